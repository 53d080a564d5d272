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
            return Activator.CreateInstance(TypeOf(program, type), All, null, args, null);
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

        public static T Get<T>(object target, string field)
        {
            Type t = target as Type ?? target.GetType();
            return (T)t.GetField(field, All).GetValue(target is Type ? null : target);
        }

        public static string Lines(ListBox box)
        {
            string[] lines = new string[box.Items.Count];
            for (int i = 0; i < lines.Length; i++)
                lines[i] = box.Items[i].ToString();
            return string.Join("\n", lines);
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
