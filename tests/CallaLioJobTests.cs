/*
 * Drives job control from the Idle, waiting, running, cutback, job info, ready-status and barcode
 * screens, and checks the printer's system and job state and the commands in Said. Running starts
 * a Demo 1000 job and returns the running screen. Confirm answers the confirmation that many
 * actions open before they take effect. Tests inject controller events with Operate and wait
 * through Until with a 6000 limit. Several tests depend on order: a job is paused before its
 * cutback, and Quit must come last in the Idle test because it disposes the main form.
 */
using System;
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Job control on the GUI's state screens, joined to the controller stand-in: each action is
    /// the handler its tap runs; the stand-in's answer is what the screen then shows.
    /// </summary>
    public class CallaLioJobTests : IDisposable
    {
        /// <summary>
        /// A fresh Printer for each test, released by Dispose.
        /// </summary>
        private readonly Printer m_printer = new Printer();

        public void Dispose()
        {
            m_printer.Dispose();
        }

        private EZPstatus Status
        {
            get { return m_printer.Status; }
        }

        /// <summary>
        /// The current system state, the value most job tests wait on.
        /// </summary>
        private PrinterStatus.PrinterState_t State
        {
            get { return Status.GetPrinterStatus().GetSystemState(); }
        }

        private bool Until(Func<bool> condition)
        {
            // Job waits use a 6000 limit, shorter than the device tests' 8000.
            return m_printer.Until(condition, 6000);
        }

        /// <summary>Answers the confirmation that opens with Yes or No.</summary>
        private void Confirm(bool yes)
        {
            // Waits until the confirmation shows before answering it, since it opens after the
            // tapped handler has run.
            Assert.True(Until(() => Printer.Showing("UserConfirm_Form") != null));
            Gui.Raise(Printer.Showing("UserConfirm_Form"), yes ? "Yes_iconClickable_UC_Click" : "No_iconClickable_UC_Click");
        }

        /// <summary>Starts the job from the Idle screen and waits for the running screen.</summary>
        private Form Running()
        {
            // Demo 1000 is the job passed to StartIdle; tests that use this job pause it or cut it
            // back while it is still running.
            Gui.Raise(m_printer.StartIdle("Demo 1000"), "StartJob_iconClickable_UC_Click");
            Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobRunning_st));
            return Printer.Showing("JobRunningState_Form");
        }

        [Fact]
        public void IdleScreenActions()
        {
            Printer p = m_printer;
            p.Run(() =>
            {
                Form idle = m_printer.StartIdle("Demo 10");
                Gui.Raise(idle, "GUI_networkStatusIcon60x24_UC_Click");
                // The network icon's request is seen as GUILockoutActiveRemoteGUIs in the lockout
                // state.
                Assert.True(Until(() => Status.GetPrinterStatus().GetGUILockoutState() == PrinterStatus.GUILockoutState_t.GUILockoutActiveRemoteGUIs));

                Gui.Raise(idle, "PlateTrim_iconClickable_UC_Click");
                // Plate trim asks for confirmation first; only after the Yes does the plate reach
                // PlateTrimming.
                Confirm(true);
                Assert.True(Until(() => Status.GetPlateDevice().GetPlateState() == PlateDevice.PlateState_t.PlateTrimming));

                Gui.Raise(idle, "OneTouchLogRetrieval_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetPrinterStatus().GetOneTouchLogRetrievalState() == PrinterStatus.OneTouchLogRetrieval_t.CopyAllSuccess));
                // Printer.Field reads the private notice form, which must be visible once
                // retrieval reports CopyAllSuccess.
                Assert.True(p.Field<UserNotice_Form>("m_oneTouchLogRetrieval_Form").Visible);

                Gui.Raise(idle, "EnterStandby_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.Standby_st));
                Gui.Raise(idle, "WakeSystem_iconClickable_UC_Click");
                // Standby and wake are paired; the wake tap is proven by the return to Idle_st.
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.Idle_st));

                Gui.Raise(idle, "ClearJob_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobNone));

                Gui.Raise(idle, "OpenCover_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetPrinterStatus().GetCoverOpen()));

                // Quit comes last because it disposes the main form, after which no handler can be
                // raised on it.
                Gui.Raise(idle, "Quit_button_Click");
                Assert.True(Until(() => p.Form.IsDisposed));
            });
            // Said is searched as text, so any arguments after each command name are ignored here.
            foreach (string command in new[] { "LockoutRequest", "TrimCut", "OneTouchLogRetrieval", "EnterStandby", "WakeSystem", "ClearJob", "OpenCover" })
                Assert.Contains("command " + command, m_printer.Said);
        }

        [Fact]
        public void JobWaitingScreenPauses()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle("Demo 1000"), "StartJob_iconClickable_UC_Click");
                // A Demo 1000 job shows the waiting screen first; pausing from there moves the GUI
                // to the running screen in the paused state.
                Assert.True(Until(() => Printer.Screen() == "JobWaitingState_Form"));
                Gui.Raise(Printer.Showing("JobWaitingState_Form"), "PauseJob_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobPaused_st));
                Assert.Equal("JobRunningState_Form", Printer.Screen());
            });
        }

        [Fact]
        public void JobRunningScreenActions()
        {
            m_printer.Run(() =>
            {
                Form running = Running();
                Gui.Raise(running, "JobPause_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobPaused_st));
                Gui.Raise(running, "ResumeJob_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobRunning_st));

                Gui.Raise(running, "TerminateJob_iconClickable_UC_Click");
                Confirm(false);
                // Answering No must leave the job running; the full 1000 wait gives a terminate
                // that wrongly went through time to show before the state is read.
                m_printer.Until(() => false, 1000);
                Assert.Equal(PrinterStatus.PrinterState_t.JobRunning_st, State);

                Gui.Raise(running, "JobPause_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobPaused_st));
                Gui.Raise(running, "Cutback_iconClickable_UC_Click");
                Assert.NotNull(Printer.Showing("JobCutback_Form"));
                // Cutback opens while paused; only its opening is checked, so the form is closed
                // directly.
                Printer.Showing("JobCutback_Form").Close();
                Gui.Raise(running, "OpenCover_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetPrinterStatus().GetCoverOpen()));
                // The cover is closed through Operate, so the terminate below runs with the cover
                // shut.
                m_printer.Operate("cover closed");
                Assert.True(Until(() => !Status.GetPrinterStatus().GetCoverOpen()));

                Gui.Raise(running, "TerminateJob_iconClickable_UC_Click");
                Confirm(true);
                // Terminate with Yes returns to Idle_st and to the Idle screen.
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.Idle_st));
                Assert.Equal("IdleState_Form", Printer.Screen());
            });
            // A terminated job must not send FinishJob.
            Assert.DoesNotContain("command FinishJob", m_printer.Said);
        }

        [Fact]
        public void FinishEndsACompleteJob()
        {
            m_printer.Run(() =>
            {
                // With 12 instead of 1000 passed to StartIdle, the job reaches JobComplete within
                // the wait.
                Gui.Raise(m_printer.StartIdle("Demo 12"), "StartJob_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobRunning_st));
                Form running = Printer.Showing("JobRunningState_Form");
                // its last layer done, the job waits on its screen, where Finish takes Terminate's place
                Assert.True(Until(() => Status.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobComplete));
                Assert.Equal("JobRunningState_Form", Printer.Screen());
                Assert.True(Until(() => !Gui.Get<Control>(running, "TerminateJob_iconClickable_UC").Visible));
                Assert.True(Gui.OnScreen(Gui.Get<Control>(running, "FinishJob_iconClickable_UC")));
                m_printer.Press(running, "FinishJob_iconClickable_UC");
                // Finish returns the system to idle while the job stays JobComplete; it is not
                // cleared.
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.Idle_st
                    && Status.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobComplete));
            });
            Assert.Contains("command FinishJob", m_printer.Said);
        }

        [Fact]
        public void CutbackCutsLayersAndRefusesMoreThanPrinted()
        {
            m_printer.Run(() =>
            {
                Form running = Running();
                // Waits for at least 3 printed layers, so the cutback has layers to remove.
                Assert.True(Until(() => Status.GetJobModel().GetJobNumberOfLayersPrinted() >= 3));
                Gui.Raise(running, "JobPause_iconClickable_UC_Click");
                Assert.True(Until(() => State == PrinterStatus.PrinterState_t.JobPaused_st));
                // The count is read after the pause, so it stays fixed for the cutback checks.
                uint printed = Status.GetJobModel().GetJobNumberOfLayersPrinted();
                Gui.Raise(running, "Cutback_iconClickable_UC_Click");
                Form cutback = Printer.Showing("JobCutback_Form");

                // more layers than were printed is brought back to what was printed
                Gui.Call(cutback, "Increase_UpDownArrow_UC_MouseDown", null, null);
                // Holding the increase arrow through its MouseDown handler makes the count climb
                // until it reaches the printed count; MouseUp then releases it.
                Assert.True(Until(() => Gui.Get<int>(cutback, "m_numberOfLayersToCut") >= (int)printed));
                Gui.Call(cutback, "Increase_UpDownArrow_UC_MouseUp", null, null);
                m_printer.Until(() => false, 600);
                // After the settle wait the count must equal printed exactly; for example, with 5
                // printed it stays 5 however long the arrow was held.
                Assert.Equal((int)printed, Gui.Get<int>(cutback, "m_numberOfLayersToCut"));

                Gui.Call(cutback, "Decrease_UpDownArrow_UC_MouseDown", null, null);
                // Decrease is held until the count is 2 or less and then released; the count must
                // still be above 0.
                Assert.True(Until(() => Gui.Get<int>(cutback, "m_numberOfLayersToCut") <= 2));
                Gui.Call(cutback, "Decrease_UpDownArrow_UC_MouseUp", null, null);
                m_printer.Until(() => false, 600);
                int cut = Gui.Get<int>(cutback, "m_numberOfLayersToCut");
                Assert.True(cut > 0);
                // PerformCut must be enabled for the positive count before it is tapped.
                Assert.True(Until(() => Gui.Get<Control>(cutback, "PerformCut_iconClickable_UC").Enabled));
                Gui.Raise(cutback, "PerformCut_iconClickable_UC_Click");
                // The printed count drops by exactly the cut: 5 printed with 2 cut leaves 3.
                Assert.True(Until(() => Status.GetJobModel().GetJobNumberOfLayersPrinted() == printed - (uint)cut));
                Gui.Raise(cutback, "AbortJobCutback_iconClickable_UC_Click");
            });
            Assert.Contains("command ModelCutbackRequest 3", m_printer.Said);
        }

        [Fact]
        public void JobInfoShowsTheJobAndClearsIt()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle("Demo 10");
                // Waits for the job name Demo, taken from StartIdle's argument, before the job
                // screen is opened.
                Assert.True(Until(() => Status.GetJobModel().GetJobName() == "Demo"));
                Gui.Raise(idle, "JobModel_jobStatusIcon48x48_UC_Click");
                Form info = Printer.Showing("JobInfo_Form");
                Assert.NotNull(info);
                Gui.Raise(info, "OpenCover_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetPrinterStatus().GetCoverOpen()));
                Gui.Raise(info, "ClearJob_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetJobModel().GetJobState() == JobModel.JobModelState_t.JobNone));
            });
        }

        [Fact]
        public void ReadyStatusIconsOpenTheirDevicesForms()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "Idle_ReadyStatus_48x48_UC_Click");
                Form grid = Printer.Showing("ReadyStatus_Form");
                Assert.NotNull(grid);
                // Reflects over the grid's non-public instance methods and raises each handler
                // whose name ends in FaultIcon_Click, so a new icon is covered without editing the
                // test.
                foreach (System.Reflection.MethodInfo click in grid.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                {
                    if (!click.Name.EndsWith("FaultIcon_Click"))
                        continue;
                    int before = Application.OpenForms.Count;
                    Gui.Raise(grid, click.Name);
                    m_printer.Until(() => false, 300);
                    // Each handler must raise the open-form count within a 300 wait; handlers with
                    // Jet in the name pass even when nothing opens.
                    Assert.True(Application.OpenForms.Count > before || click.Name.Contains("Jet"), click.Name + " opened nothing");
                }
            });
        }

        [Fact]
        public void JobStatusFetchesTheJobLogFromTheController()
        {
            m_printer.Run(() =>
            {
                Form running = Running();
                // DateTime's default year is 1, so a year past 2000 means the job's real start
                // time has been reported.
                Assert.True(Until(() => Status.GetJobModel().GetJobStartTime().Year > 2000));
                Gui.Raise(running, "JobStatus_iconClickable_UC_Click");
                Form status = Printer.Showing("JobStatus_Form");
                Assert.NotNull(status);
                DateTime start = Status.GetJobModel().GetJobStartTime();
                // The log is expected in the temp folder, named by the start time as twelve digits
                // from year to minute, followed by _Demo.JobStats.txt.
                string saved = System.IO.Path.Combine(System.IO.Path.GetTempPath(), start.ToString("yyyyMMddHHmm") + "_Demo.JobStats.txt");
                // Deleted first, so the existence check proves this tap wrote the file;
                // File.Delete does nothing when the file is absent.
                System.IO.File.Delete(saved);
                Gui.Raise(status, "JobLog_iconClickable_UC_Click");
                Assert.True(Until(() => System.IO.File.Exists(saved) && System.IO.File.ReadAllText(saved).Contains("Layers printed")));
                Assert.Contains("Job Demo", System.IO.File.ReadAllText(saved));
            });
            // The log is fetched from the controller's Jobs folder, which shows up as a read line
            // in Said.
            Assert.Contains("tftp read ..\\Jobs\\", m_printer.Said);
        }

        [Fact]
        public void BarcodeNoticeAndEntry()
        {
            m_printer.Run(() =>
            {
                m_printer.StartIdle();
                // The nag comes from the controller side; the notice's Build button opens the
                // entry form, which is cancelled here.
                m_printer.Operate("nag build");
                Assert.True(Until(() => Printer.Showing("BarcodeNeeded_Form") != null));
                Gui.Raise(Printer.Showing("BarcodeNeeded_Form"), "BarcodeNeededBuild_iconClickable_UC_Click");
                Assert.True(Until(() => Printer.Showing("BarcodeEntry_Form") != null));
                Gui.Raise(Printer.Showing("BarcodeEntry_Form"), "Cancel_iconClickable_UC_Click");

                // A failed scan opens the entry form directly, without the notice.
                m_printer.Operate("scanfail build");
                Assert.True(Until(() => Printer.Showing("BarcodeEntry_Form") != null));
                Form entry = Printer.Showing("BarcodeEntry_Form");
                // Apply stays hidden until digits are entered; tapping 4, 2 and 7 makes it
                // visible.
                Assert.False(Gui.Get<Control>(entry, "ApplyValue_iconClickable_UC").Visible);
                foreach (string digit in new[] { "button4", "button2", "button7" })
                    Gui.Raise(entry, digit + "_Click");
                Assert.True(Gui.Get<Control>(entry, "ApplyValue_iconClickable_UC").Visible);
                Gui.Raise(entry, "Apply_iconClickable_UC_Click");
                // Applying clears NagForMaterialBarcode on the build tank's private
                // m_materialAdded object.
                Assert.True(Until(() => !Gui.Get<bool>(Gui.Get<object>(Status.GetTankDevices().BuildTank, "m_materialAdded"), "NagForMaterialBarcode")));
            });
            // The digits arrive in tap order as 427 at the end of the ManualBarcode command.
            Assert.Contains("command ManualBarcode 0 0 427", m_printer.Said);
        }
    }
}
