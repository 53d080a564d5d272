/*
 * Drives the GUI's main form through a Printer fixture, with or without a separately started
 * controller process. Each test sets the controller up by its command-line flags and shows the
 * form inside Run. It then polls with Until, under explicit deadlines, for the name of the top
 * screen, private fields read by name and the connection label. xUnit creates the class anew for
 * every test and calls Dispose afterwards, so no Printer or controller is shared between tests.
 * After Run returns, Said holds what the controller printed and is searched for the commands the
 * GUI sent.
 */
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The GUI from its main form, joined to the controller stand-in (a program of its own), or
    /// in Simulation mode without one.
    /// </summary>
    public class CallaLioTests : System.IDisposable
    {
        /// <summary>
        /// Owned by this test instance and released in Dispose, so state from one test never
        /// reaches the next.
        /// </summary>
        private readonly Printer m_printer = new Printer();

        public void Dispose()
        {
            m_printer.Dispose();
        }

        [Fact]
        public void SplashCountsDownThenStartsAndConnects()
        {
            Printer p = m_printer;
            p.StartController("--init-seconds 60");
            p.Run(() =>
            {
                p.Show();
                int start = p.Field<int>("m_splashScreenCounter_tix");
                // The counter is sampled once and must fall by at least five within three seconds:
                // from 100 the wait ends once it reads 95 or less.
                Assert.True(p.Until(() => p.Field<int>("m_splashScreenCounter_tix") < start - 4, 3000));
                Assert.True(p.Field<Panel>("EZPrinterIntro1_panel").Visible);

                // No start button is pressed here, so reaching the Init screen depends on the
                // splash count running out by itself, and the 25-second deadline has to cover the
                // whole countdown.
                Assert.True(p.Until(() => Printer.Screen() == "InitState_Form", 25000));
                Assert.Equal(0, p.Field<int>("m_splashScreenCounter_tix"));
                Assert.False(p.Field<Button>("StartTheExperience_button").Visible);
                Assert.True(p.Until(() => p.Field<Label>("ConnectionStatus_label").Text == "Connected.", 6000));
            });
            // Checked after Run, once the GUI has stopped; a NoOp in the controller's output shows
            // the GUI sent it at least one command.
            Assert.Contains("command NoOp", p.Said);
        }

        [Fact]
        public void ScreensFollowTheControllerAndReconnect()
        {
            Printer p = m_printer;
            p.StartController("--init-seconds 2");
            p.Run(() =>
            {
                p.Show();
                p.PressStart();
                Assert.True(p.Until(() => Printer.Screen() == "InitState_Form"));
                Assert.True(p.Until(() => Printer.Screen() == "IdleState_Form"));
                p.Operate("job Demo 1000");
                // Each pair is a state ordered from the controller and the screen expected for it.
                // Paused keeps the running screen, and the last pair returns to Idle so the checks
                // after the loop see standby.
                string[][] steps =
                {
                    new[] { "waiting", "JobWaitingState_Form" }, new[] { "running", "JobRunningState_Form" },
                    new[] { "paused", "JobRunningState_Form" }, new[] { "diag", "DiagnosticState_Form" },
                    new[] { "standby", "IdleState_Form" },
                };
                PrinterStatus status = p.Status.GetPrinterStatus();
                foreach (string[] step in steps)
                {
                    p.Operate("state " + step[0]);
                    // The failure message names the step and the screen actually showing, so a
                    // stall points at the transition that failed.
                    Assert.True(p.Until(() => Printer.Screen() == step[1], 5000), step[0] + ": " + Printer.Screen());
                }
                // Read from the object fetched before the loop; the test expects it to hold the
                // latest reported state, not the one at fetch time.
                Assert.Equal(PrinterStatus.PrinterState_t.Standby_st, status.GetSystemState());
                Assert.Equal(PrinterStatus.CommState_t.Connected, status.GetSSIctrlCommState());
                Assert.True(p.Until(() => p.Field<Label>("ConnectionStatus_label").Text == "Connected.", 6000));

                // the controller restarts: it comes back in its Init state, and the GUI rejoins it
                p.StopController();
                p.StartController("--init-seconds 60");
                // The long init keeps the restarted controller in Init, so seeing that screen
                // again after Idle proves the GUI noticed the restart and rejoined.
                Assert.True(p.Until(() => Printer.Screen() == "InitState_Form", 20000), "after restart: " + Printer.Screen());
            });
            Assert.Contains("command NoOp", p.Said);
        }

        [Fact]
        public void SimulationModeRunsFromInitToIdleWithoutController()
        {
            Printer p = m_printer;
            p.Run(() =>
            {
                p.Show();
                p.PressStart("SimulationMode_checkBox");
                // No controller is started in this test, so every screen change and the Simulation
                // Mode label must come from the GUI alone; the 40-second wait covers its simulated
                // init.
                Assert.True(p.Until(() => Printer.Screen() == "InitState_Form", 5000));
                Assert.NotNull(Printer.Showing("LEDStatusIndicators_Form"));
                Assert.NotNull(Printer.Showing("DemoSteeringWheel_Form"));
                Assert.True(p.Until(() => Printer.Screen() == "IdleState_Form", 40000), "still " + Printer.Screen());
                Assert.Equal("Simulation Mode", p.Field<Label>("ConnectionStatus_label").Text);
            });
        }

        [Fact]
        public void VersionMismatchAndCloseCoverNotices()
        {
            Printer p = m_printer;
            // The controller reports revision 42, which the test expects to differ from the GUI's
            // own, so at first only the mismatch notice appears.
            p.StartController("--init-seconds 60 --revision 42");
            p.Run(() =>
            {
                p.Show();
                p.PressStart();
                Assert.True(p.Until(() => p.Field<UserNotice_Form>("m_SWMismatchForm") != null));
                Assert.True(p.Field<UserNotice_Form>("m_SWMismatchForm").Visible);
                Assert.Null(p.Field<UserNotice_Form>("m_closeCoverForm"));

                p.Operate("cover open");
                Assert.True(p.Until(() => p.Field<UserNotice_Form>("m_closeCoverForm") != null, 5000));
                Assert.True(p.Field<UserNotice_Form>("m_closeCoverForm").Visible);
                p.Operate("cover closed");
                // The cover notice field goes back to null once the cover closes, so the notice is
                // expected to be released, not just hidden.
                Assert.True(p.Until(() => p.Field<UserNotice_Form>("m_closeCoverForm") == null, 5000));
            });
        }

        [Fact]
        public void SameRevisionShowsNoMismatchNotice()
        {
            Printer p = m_printer;
            p.Run(() =>
            {
                p.StartIdle();
                // A condition that is never true turns Until into a plain 1.5-second wait, giving
                // a mismatch notice time to appear before the null check.
                p.Until(() => false, 1500);
                Assert.Null(p.Field<UserNotice_Form>("m_SWMismatchForm"));
            });
        }

        [Fact]
        public void LogLinesReachTheLogServerThroughTheLoggerSetting()
        {
            Machine m = m_printer.Machine;
            // 127.1 is this machine's loopback address written short; the Logger adds a
            // destination for any address other than the literal 127.1.1.1 and 127.0.0.1.
            m.SetValues(false, "SOFTWARE\\Zalbefen\\BRASATEC\\Logger", "LogServer", "127.1");
            // The log server is started and its port awaited before the GUI runs, because UDP
            // datagrams sent to a port nobody holds are dropped.
            m.Start("LogServer");
            Assert.True(Machine.WaitFor(() => Machine.UdpPortTaken(61453)));
            m.Start("CallaLio");
            // The GUI's error line has to travel by UDP to the server and land in the server's
            // default working file under the machine folder; the file's contents serve as the
            // failure message.
            Assert.True(Machine.WaitFor(() => m.Read("\\Hard Disk\\System\\BRASATECLog_1.txt").Contains("Error EZPStrings")),
                m.Read("\\Hard Disk\\System\\BRASATECLog_1.txt"));
        }
    }
}
