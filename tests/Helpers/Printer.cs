using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using CallaLio;

namespace Tests
{
    /// <summary>
    /// The GUI's main form as Program.Main opens it, on the test's own screen thread, and the
    /// controller stand-in it joins, started as a program of its own.
    /// </summary>
    public sealed class Printer : IDisposable
    {
        public readonly Machine Machine = new Machine();
        public EZPrinter_Form Form;
        private Process m_controller;
        private readonly StringBuilder m_said = new StringBuilder();

        /// <summary>Starts the controller stand-in and waits until it listens.</summary>
        public void StartController(string args = "")
        {
            m_controller = Machine.Start("Controller", args);
            m_controller.OutputDataReceived += (s, e) => { lock (m_said) m_said.AppendLine(e.Data); };
            m_controller.BeginOutputReadLine();
            Machine.WaitFor(() => Said.Contains("listening"), 10000);
        }

        public void StopController()
        {
            m_controller.Kill();
            m_controller.WaitForExit();
            lock (m_said) m_said.Clear();
        }

        /// <summary>What the controller printed: the commands it got, its state changes.</summary>
        public string Said
        {
            get { lock (m_said) return m_said.ToString(); }
        }

        /// <summary>Something that happens at the machine itself (a line of the stand-in's console).</summary>
        public void Operate(string line)
        {
            m_controller.StandardInput.WriteLine(line);
            m_controller.StandardInput.Flush();
        }

        /// <summary>Shows the main form, as Application.Run does.</summary>
        public void Show()
        {
            Form = new EZPrinter_Form();
            Form.Show();
        }

        /// <summary>Taps the splash, checks the boxes named, and presses Start.</summary>
        public void PressStart(params string[] checkBoxes)
        {
            Gui.Raise(Form, "Intro1_pictureBox_Click");
            foreach (string box in checkBoxes)
                Gui.Get<CheckBox>(Form, box).Checked = true;
            Gui.Get<Button>(Form, "StartTheExperience_button").PerformClick();
        }

        public EZPstatus Status
        {
            get { return Gui.Get<EZPstatus>(Form, "m_EZPstatus"); }
        }

        /// <summary>Starts the controller (with a job, if one is named) and the GUI; returns the Idle screen.</summary>
        public Form StartIdle(string job = null)
        {
            StartController("--init-seconds 1");
            if (job != null)
                Operate("job " + job);
            Show();
            PressStart();
            Xunit.Assert.True(Until(() => Screen() == "IdleState_Form"));
            return Showing("IdleState_Form");
        }

        /// <summary>Lets the screen run (its timers, its updates) until the condition holds.</summary>
        public bool Until(Func<bool> condition, int milliseconds = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Taps an icon of a form once it is enabled.</summary>
        public void Press(Form form, string icon)
        {
            Control control = Gui.Get<Control>(form, icon);
            Xunit.Assert.True(Until(() => control.Enabled, 8000), icon + " stays disabled");
            Gui.Raise(form, icon + "_Click");
        }

        public T Field<T>(string name)
        {
            return Gui.Get<T>(Form, name);
        }

        /// <summary>The visible form of that type, or null.</summary>
        public static Form Showing(string type)
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == type && f.Visible)
                    return f;
            return null;
        }

        /// <summary>The state screen on show.</summary>
        public static string Screen()
        {
            foreach (Form f in Application.OpenForms)
                if (f.Visible && f.GetType().Name.EndsWith("State_Form"))
                    return f.GetType().Name;
            return null;
        }

        /// <summary>Runs the test's screen work on a screen thread of its own; its forms go with it.</summary>
        public void Run(Action body)
        {
            Gui.OnThread(() =>
            {
                try
                {
                    body();
                }
                finally
                {
                    if (Form != null)
                        Form.Close();
                    Form[] all = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(all, 0);
                    foreach (Form f in all)
                        f.Dispose();
                }
            });
        }

        public void Dispose()
        {
            Machine.Dispose();
        }
    }
}
