using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Reaches into a program's forms as its own code does: its handlers, its controls.</summary>
    public static class Gui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static Type TypeOf(string program, string type)
        {
            return Assembly.LoadFrom(Machine.Program(program)).GetType(type, true);
        }

        public static object New(string program, string type, params object[] args)
        {
            return Activator.CreateInstance(TypeOf(program, type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            try
            {
                return t.GetMethod(method, All).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Raises an event handler of the form, as a click or tick does.</summary>
        public static void Raise(object form, string handler, object sender = null)
        {
            Call(form, handler, sender, EventArgs.Empty);
        }

        /// <summary>The text of a form's label.</summary>
        public static string Text(object form, string label)
        {
            return Get<Label>(form, label).Text;
        }

        public static T Get<T>(object target, string field)
        {
            Type t = target as Type ?? target.GetType();
            return (T)t.GetField(field, All).GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Whether the control's window is on the screen: mapped, and its parents with it, as X
        /// reports it (a form can report Visible while X shows nothing of it).
        /// </summary>
        public static bool OnScreen(Control control)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("xwininfo", "-id " + control.Handle.ToInt64());
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (System.Diagnostics.Process x = System.Diagnostics.Process.Start(info))
            {
                string said = x.StandardOutput.ReadToEnd();
                x.WaitForExit();
                return said.Contains("Map State: IsViewable");
            }
        }

        public static string Lines(ListBox box)
        {
            string[] lines = new string[box.Items.Count];
            for (int i = 0; i < lines.Length; i++)
                lines[i] = box.Items[i].ToString();
            return string.Join("\n", lines);
        }

        /// <summary>
        /// Runs a test's screen work on a thread of its own, whose message queue goes with it, so
        /// that a program's Application.Exit ends only that thread's loops. Mono may hand a new
        /// thread the queue of an ended one, with its quit still pending: a dialog that closes
        /// itself first takes any such quit.
        /// </summary>
        public static void OnThread(Action body)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo failure = null;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                try
                {
                    using (Form flush = new Form())
                    {
                        flush.Shown += delegate { flush.Close(); };
                        flush.ShowDialog();
                    }
                    body();
                }
                catch (Exception e)
                {
                    failure = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e);
                }
            });
            t.Start();
            t.Join();
            if (failure != null)
                failure.Throw();
        }

        /// <summary>
        /// Answers each message box that 'open' raises with the next button of 'buttons', and
        /// returns the texts of the boxes in the order they came.
        /// </summary>
        public static System.Collections.Generic.List<string> Answering(Action open, params string[] buttons)
        {
            System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible || seen.Count >= buttons.Length)
                        continue;
                    seen.Add(Get<string>(f, "msgbox_text"));
                    foreach (Control c in f.Controls)
                        if (c is Button && c.Text.Replace("&", "") == buttons[seen.Count - 1])
                            ((Button)c).PerformClick();
                    break;
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return seen;
        }

        /// <summary>
        /// Runs the action on the first dialog of the given type that opens while 'open' runs
        /// (the dialog's own modal loop calls it), then closes that dialog.
        /// </summary>
        public static void OnDialog(string typeName, Action<Form> action, Action open)
        {
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        timer.Stop();
                        try
                        {
                            action(f);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        f.Close();
                        break;
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
                throw new Exception("in " + typeName, failure);
        }
    }
}
