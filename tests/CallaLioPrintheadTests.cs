/*
 * Drives the printhead screens and checks jet states, voltages, offsets and serial numbers in the
 * printer status. The screens are reached in a chain: the Idle screen's build-printhead icon opens
 * the info screen, and each More leads on to maintenance, calibration and verification. Info,
 * Maintenance and OnScreen open each level and wait until the form is actually on screen before it
 * is used. Tests raise handlers, change jet voltages through Operate, and check the printhead
 * requests in Said.
 */
using System;
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>The printhead screens, opened where the GUI opens them, against the controller stand-in's jets.</summary>
    public class CallaLioPrintheadTests : IDisposable
    {
        private readonly Printer m_printer = new Printer();

        public void Dispose()
        {
            m_printer.Dispose();
        }

        private JetDevices Jets
        {
            // Read fresh from the printer status on each use.
            get { return m_printer.Status.GetJetDevices(); }
        }

        private bool Until(Func<bool> condition)
        {
            return m_printer.Until(condition, 6000);
        }

        private bool JetIs(JetKind_t jet, JetDevices.JetState_t state)
        {
            return Until(() => Jets.GetJetState(jet) == state);
        }

        /// <summary>The form of that type, once it is on the screen.</summary>
        private Form OnScreen(string type)
        {
            // Finding the form is not enough: the wait uses Gui.OnScreen, since a form can exist
            // without being on screen.
            Form form = Printer.Showing(type);
            Assert.NotNull(form);
            Assert.True(Until(() => Gui.OnScreen(form)), type + " is not on the screen");
            return form;
        }

        /// <summary>The build printhead's screen, from the Idle screen's menu.</summary>
        private Form Info(string job = null)
        {
            // job defaults to null and is handed to StartIdle as it stands.
            Gui.Raise(m_printer.StartIdle(job), "PrintheadInfoBuild_iconClickable_UC_Click");
            return OnScreen("PrintheadInfo_Form");
        }

        /// <summary>The maintenance screen: More on the printhead screen.</summary>
        private Form Maintenance()
        {
            // Each deeper screen is reached through More on the one before: info, maintenance,
            // calibration, verification.
            Gui.Raise(Info(), "MoreInfo_iconClickable_UC_Click");
            return OnScreen("PrintheadMaintenance_Form");
        }

        [Fact]
        public void PrintheadInfoRecoversSetsUpAndStops()
        {
            m_printer.Run(() =>
            {
                Form info = Info();
                // Serial B1001 shows the build jet's data has arrived, before any action is
                // tapped.
                Assert.True(Until(() => Jets.BuildJet.GetJetSerialNumber() == "B1001"));
                Gui.Raise(info, "QuickRecoverBldJet_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetQuickRecovery));
                Gui.Raise(info, "JetActionStop_iconClickable_UC_Click");
                // Quick recovery is ended by the shared stop, which returns the build jet to
                // JetOK.
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetOK));
                Gui.Raise(info, "FullRecoverSptJet_iconClickable_UC_Click");
                // Full recovery on the support jet is left running; the setup tap that follows
                // acts on the build jet.
                Assert.True(JetIs(JetKind_t.JetSpt, JetDevices.JetState_t.JetFullRecovery));
                Gui.Raise(info, "PrintheadSetupBld_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetTest));

                // the screen stays up while the system changes state and its popups change owner
                m_printer.Operate("state diag");
                Assert.True(Until(() => Printer.Screen() == "DiagnosticState_Form"));
                // The printhead screen must still be on screen after the state screen has changed.
                Assert.True(Until(() => Gui.OnScreen(info)), "the printhead screen left the screen");
            });
            Assert.Contains("command PrintheadRequest 146", m_printer.Said);
            Assert.Contains("command PrintheadRequest 114", m_printer.Said);
        }

        [Fact]
        public void MaintenanceRunsEachActionOnEachJet()
        {
            m_printer.Run(() =>
            {
                Form maintenance = Maintenance();
                // actions and states are parallel arrays: action i must put the jet into
                // states[i].
                string[] actions = { "Fire", "Purge", "FirePurge", "Wipe", "Test", "MultiTest" };
                JetDevices.JetState_t[] states = { JetDevices.JetState_t.JetFire, JetDevices.JetState_t.JetPurge, JetDevices.JetState_t.JetFirePurge,
                    JetDevices.JetState_t.JetWipe, JetDevices.JetState_t.JetTest, JetDevices.JetState_t.JetMultiTest };
                foreach (string jet in new[] { "Build", "Support" })
                {
                    for (int i = 0; i < actions.Length; i++)
                    {
                        // Handler names are built from jet, Jet, action and _iconClickable_UC_;
                        // only the support wipe handler ends in lowercase click, giving
                        // SupportJetWipe_iconClickable_UC_click.
                        string handler = jet + "Jet" + actions[i] + "_iconClickable_UC_" + (jet + actions[i] == "SupportWipe" ? "click" : "Click");
                        Gui.Raise(maintenance, handler);
                        Assert.True(JetIs(jet == "Build" ? JetKind_t.JetBld : JetKind_t.JetSpt, states[i]), handler);
                        Gui.Raise(maintenance, "JetActionStop_iconClickable_UC_Click");
                        // After each stop the JetBldSpt kind must report JetOK before the next
                        // action, so no two actions overlap.
                        Assert.True(Until(() => Jets.GetJetState(JetKind_t.JetBldSpt) == JetDevices.JetState_t.JetOK), handler + " stop");
                    }
                }
            });
        }

        [Fact]
        public void CalibrationCalibratesVolumeAndOffset()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(Maintenance(), "MoreInfo_iconClickable_UC_Click");
                Form calibration = OnScreen("PrintheadCalibration_Form");
                Gui.Raise(calibration, "BuildJetCalLowVol_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetInCalibration));
                // Low-volume calibration passes through JetInCalibration and ends back at JetOK.
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetOK));
                Gui.Raise(calibration, "SupportJetCalOffset_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetSpt, JetDevices.JetState_t.JetInCalibration));
                Gui.Raise(calibration, "BuildJetMultiTest_iconClickable_UC_Click");
                // MultiTest from calibration is checked through its request in Said, not through a
                // jet state.
                Assert.True(Until(() => m_printer.Said.Contains("command PrintheadRequest 105")));
            });
            Assert.Contains("command PrintheadRequest 121", m_printer.Said);
            Assert.Contains("command PrintheadRequest 127", m_printer.Said);
            Assert.Contains("command PrintheadRequest 105", m_printer.Said);
        }

        [Fact]
        public void VerificationAdjustsAndRestoresVoltagesAndOffsets()
        {
            m_printer.Run(() =>
            {
                Form maintenance = Maintenance();
                // Set before the verification screen opens; the screen's m_selectedJet, read
                // below, decides which descriptor the voltage checks use.
                Jets.SetUserSelectedJet(JetKind_t.JetBld);
                Gui.Raise(maintenance, "MoreInfo_iconClickable_UC_Click");
                Gui.Raise(OnScreen("PrintheadCalibration_Form"), "MoreInfo_iconClickable_UC_Click");
                Form verification = OnScreen("PrintheadVerification_Form");
                // the voltage buttons act on the printhead the screen was opened for
                JetDevices.JetDeviceDescriptor jet = Gui.Get<JetKind_t>(verification, "m_selectedJet") == JetKind_t.JetBld ? Jets.BuildJet : Jets.SupportJet;
                // The fire voltage starts at 70, the value the factory reset returns it to below.
                Assert.True(Until(() => jet.GetCurrentVoltages().highVolFireVoltage == 70));

                Gui.Raise(verification, "BuildJetChipLowVol_iconClickable_UC_Click");
                // The failure message carries the build jet's current state.
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetTest), Jets.GetJetState(JetKind_t.JetBld).ToString());
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetOK));

                Gui.Raise(verification, "HighVolPlus_button_Click");
                // Plus raises the fire voltage by one, from 70 to 71.
                Assert.True(Until(() => jet.GetCurrentVoltages().highVolFireVoltage == 71));
                Gui.Raise(verification, "FactoryValuesSet_button_Click");
                Assert.True(Until(() => jet.GetCurrentVoltages().highVolFireVoltage == 70), "factory");

                // a printhead at the top of its range refuses a step beyond it
                m_printer.Operate("volts build 60 100");
                // After the Operate line the build jet's highVolFireVoltage reads 100.
                Assert.True(Until(() => jet.GetCurrentVoltages().highVolFireVoltage == 100));
                // Plus stays enabled at 100, so the limit shows in the reply: the step to 101 is
                // refused, the refusal appears in Said, and the voltage stays at 100.
                Assert.True(Until(() => Gui.Get<Button>(verification, "HighVolPlus_button").Enabled));
                Gui.Raise(verification, "HighVolPlus_button_Click");
                Assert.True(Until(() => m_printer.Said.Contains("refused: fire voltage 101")));
                Assert.Equal(100, jet.GetCurrentVoltages().highVolFireVoltage);

                Gui.Raise(verification, "OffsetXaxisBldMinus_button_Click");
                // The X-axis minus button drives the build jet's offset below zero.
                Assert.True(Until(() => Jets.BuildJet.GetJetOffset_mil().Xaxis < 0), "offset");
            });
            Assert.Contains("command PrintheadRequest 140", m_printer.Said);
        }

        [Fact]
        public void ReplaceStepsThroughToANewPrintheadOrIsCancelled()
        {
            m_printer.Run(() =>
            {
                Form info = Info();
                Assert.True(Until(() => Jets.BuildJet.GetJetSerialNumber() == "B1001"));

                // cancelled: Done before the steps are through, the printhead stays
                Gui.Raise(info, "ReplaceBldJet_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetUserReplace));
                Gui.Raise(Printer.Showing("PrintheadReplace_Form"), "Done_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetOK));
                // Done before the steps are through keeps serial B1001.
                Assert.Equal("B1001", Jets.BuildJet.GetJetSerialNumber());

                Gui.Raise(info, "ReplaceBldJet_iconClickable_UC_Click");
                Assert.True(JetIs(JetKind_t.JetBld, JetDevices.JetState_t.JetUserReplace));
                Form replace = Printer.Showing("PrintheadReplace_Form");
                // Fifteen NextImage taps step through the replace images before Setup and Done;
                // the 500 wait lets setup run before Done is tapped.
                for (int step = 0; step < 15; step++)
                    Gui.Raise(replace, "NextImage_iconClickable_UC_Click");
                Gui.Raise(replace, "PrintheadSetup_iconClickable_UC_Click");
                m_printer.Until(() => false, 500);
                Gui.Raise(replace, "Done_iconClickable_UC_Click");
                // Only the full run changes the build serial, to B1002.
                Assert.True(Until(() => Jets.BuildJet.GetJetSerialNumber() == "B1002"));
            });
        }

        [Fact]
        public void TheLastTestsResultShows()
        {
            m_printer.Run(() =>
            {
                // the power-up tests passed; a printhead that fires no higher than it holds fails its next test
                Form maintenance = Maintenance();
                Form info = Printer.Showing("PrintheadInfo_Form");
                // Starts from the ready text left by the power-up tests.
                Assert.True(Until(() => Gui.Text(info, "JetExplanation_label") == "Printhead ready for use."));
                m_printer.Operate("volts build 15 70");
                Gui.Raise(maintenance, "BuildJetTest_iconClickable_UC_Click");
                // After volts 15 70 the build test fails and the label says so; the assertion
                // message shows the actual label.
                Assert.True(Until(() => Gui.Text(info, "JetExplanation_label") == "Printhead failed last test."), Gui.Text(info, "JetExplanation_label"));
                m_printer.Operate("volts build 60 70");
                Gui.Raise(maintenance, "BuildJetMultiTest_iconClickable_UC_Click");
                // Restoring 60 70 and running MultiTest brings the ready text back.
                Assert.True(Until(() => Gui.Text(info, "JetExplanation_label") == "Printhead ready for use."), Gui.Text(info, "JetExplanation_label"));
            });
        }

        [Fact]
        public void WaitingScreenIconsFollowTheJetsChecks()
        {
            m_printer.Run(() =>
            {
                // before a job runs the controller tests both printheads, and the waiting screen shows them
                Form idle = m_printer.StartIdle("Demo 1000");
                // The build jet's volts are set before the job starts, so the build jet fails its
                // pre-job test.
                m_printer.Operate("volts build 15 70");
                Gui.Raise(idle, "StartJob_iconClickable_UC_Click");
                Assert.True(Until(() => Printer.Screen() == "JobWaitingState_Form"));
                Form waiting = Printer.Showing("JobWaitingState_Form");
                PrintheadStatusIcon48x48_UC build = Gui.Get<PrintheadStatusIcon48x48_UC>(waiting, "JetBuild_PrintheadStatusIcon48x48_UC");
                Assert.True(Until(() => build.PrintheadStatus == PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetTest), build.PrintheadStatus.ToString());
                // Starts a support purge straight through the status object, not through a screen;
                // the support icon shows it as JetPurge.
                m_printer.Status.CmdJetPurgeSupport();
                PrintheadStatusIcon48x48_UC support = Gui.Get<PrintheadStatusIcon48x48_UC>(waiting, "JetSupport_PrintheadStatusIcon48x48_UC");
                Assert.True(Until(() => support.PrintheadStatus == PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetPurge), support.PrintheadStatus.ToString());
                Assert.True(Until(() => build.PrintheadStatus == PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetOK), build.PrintheadStatus.ToString());
                // Once build is back at JetOK its result is JetTestFailSoft, while support keeps
                // JetTestOK.
                Assert.Equal(PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestFailSoft, build.PrintheadTest);
                Assert.Equal(PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK, support.PrintheadTest);
            });
        }
    }
}
