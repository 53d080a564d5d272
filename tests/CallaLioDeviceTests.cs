/*
 * Drives the device screens of the GUI and checks them against the printer status and the commands
 * the screens sent. Each test runs inside m_printer.Run. It opens a screen from the Idle screen or
 * from the ready-status grid, then taps controls either by raising their handlers or by pressing
 * them. It injects controller-side events through Operate and polls status or label text through
 * Until. Commands are collected in Said and checked after Run returns. FromGrid, TableAt,
 * Calibration and Step wrap the open-and-wait patterns the tests repeat.
 */
using System;
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>The table, paper, plate, scale, camera, cutter, vacuum, cable and LED screens against the controller stand-in's devices.</summary>
    public class CallaLioDeviceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// Printer, and Dispose releases it after that test alone.
        /// </summary>
        private readonly Printer m_printer = new Printer();

        public void Dispose()
        {
            m_printer.Dispose();
        }

        /// <summary>
        /// Shortcut to the status object the printer keeps; tests read device states here when they
        /// check the controller's side rather than a screen.
        /// </summary>
        private EZPstatus Status
        {
            get { return m_printer.Status; }
        }

        /// <summary>
        /// Every wait in this class goes through here with the same 8000 limit, and a false result
        /// fails the Assert.True around it.
        /// </summary>
        private bool Until(Func<bool> condition)
        {
            return m_printer.Until(condition, 8000);
        }

        /// <summary>The ready-status grid's form for a device, as its icon opens it.</summary>
        private Form FromGrid(Form idle, string icon, string form)
        {
            // Always opens the grid from the Idle screen's ready-status icon first, because the
            // device icons are raised on that grid; each call repeats both taps even if the grid
            // was opened before.
            Gui.Raise(idle, "Idle_ReadyStatus_48x48_UC_Click");
            Gui.Raise(Printer.Showing("ReadyStatus_Form"), icon);
            // The form's type name is the failure message, so a grid icon that opens nothing names
            // the screen that was expected.
            Assert.True(Until(() => Printer.Showing(form) != null), form);
            return Printer.Showing(form);
        }

        private bool TableAt(TableDevice.TableState_t state, float mils)
        {
            // State and exact position must match at the same moment; a position alone can also be
            // passed on the way through during a move.
            return Until(() => Status.GetTableDevice().GetTableState() == state && Status.GetTableDevice().GetTablePosition_mils() == mils);
        }

        [Fact]
        public void TableMaintenanceMovesStopsAndCuts()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "TableMaint_iconClickable_UC_Click");
                Form table = Printer.Showing("TableMaint_Form");
                m_printer.Press(table, "TableBottom_iconClickable_UC");
                // The moving-down state is caught before the end position, showing that the table
                // travelled to the bottom at 8000 rather than only reporting it.
                Assert.True(Until(() => Status.GetTableDevice().GetTableState() == TableDevice.TableState_t.TableMovingDown));
                Assert.True(TableAt(TableDevice.TableState_t.TableAtPos, 8000));
                m_printer.Press(table, "TableMidway_iconClickable_UC");
                // Midway lands at 4000, half of the bottom's 8000.
                Assert.True(TableAt(TableDevice.TableState_t.TableAtPos, 4000));
                m_printer.Press(table, "TableTop_iconClickable_UC");
                Assert.True(TableAt(TableDevice.TableState_t.TableAtHome, 0));
                m_printer.Press(table, "TableTopOfFoam_iconClickable_UC");
                // Top of foam sits at 2500 and has its own TableAtTOF state; the step buttons
                // below start from it.
                Assert.True(TableAt(TableDevice.TableState_t.TableAtTOF, 2500));
                m_printer.Press(table, "tableDown25mil_iconClickable_UC");
                // Steps are relative and leave the TOF state: 2500 down 25 gives 2525, then up 10
                // gives 2515, each reported as plain TableAtPos.
                Assert.True(TableAt(TableDevice.TableState_t.TableAtPos, 2525));
                m_printer.Press(table, "tableUp10mil_iconClickable_UC");
                Assert.True(TableAt(TableDevice.TableState_t.TableAtPos, 2515));
                m_printer.Press(table, "TableHome_iconClickable_UC");
                // Home returns to 0 with TableAtHome, the same end as Top.
                Assert.True(TableAt(TableDevice.TableState_t.TableAtHome, 0));

                m_printer.Press(table, "TableBottom_iconClickable_UC");
                Control stop = Gui.Get<Control>(table, "TableActionStop_iconClickable_UC");
                // Waits until the stop button shows and the table has left 0, so the stop lands in
                // the middle of a move and not before it starts.
                Assert.True(Until(() => stop.Visible && Status.GetTableDevice().GetTablePosition_mils() > 0));
                m_printer.Press(table, "TableActionStop_iconClickable_UC");
                // After the stop the table settles as TableAtPos and the stop button hides again.
                Assert.True(Until(() => Status.GetTableDevice().GetTableState() == TableDevice.TableState_t.TableAtPos && !stop.Visible));
                // The range 1 to 7999 proves the table stopped strictly between home at 0 and the
                // bottom at 8000.
                Assert.InRange(Status.GetTableDevice().GetTablePosition_mils(), 1, 7999);

                m_printer.Press(table, "FoamCut_iconClickable_UC");
                // The foam cut is seen on the cutter/vacuum status as the cutter being in use.
                Assert.True(Until(() => Status.GetCutterVacuumDevices().GetCutterInUse()));
                Gui.Raise(table, "Table_tableStatusIcon48x48_UC_Click");
                Assert.NotNull(Printer.Showing("TableInfo_Form"));
            });
            // Said is searched as text after Run returns, so these commands must have been sent
            // with exactly these arguments.
            Assert.Contains("command TableMove 9 0", m_printer.Said);
            Assert.Contains("command FoamCut", m_printer.Said);
        }

        [Fact]
        public void PaperInfoFeedsTestsAndMovesTheCarriage()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "Paper_PaperStatusIcon48x48_UC_Click");
                Form paper = Printer.Showing("PaperInfo_Form");
                m_printer.Press(paper, "PaperAutoFeed_iconClickable_UC");
                // Auto feed puts the paper in use; the paper test then passes through PaperInTest
                // and falls back to PaperDeviceOK, so the two waits below must run in this order.
                Assert.True(Until(() => Status.GetPaperDevice().GetPaperState() == PaperDevice.PaperState_t.PaperInUse));
                m_printer.Press(paper, "PaperTest_iconClickable_UC");
                Assert.True(Until(() => Status.GetPaperDevice().GetPaperState() == PaperDevice.PaperState_t.PaperInTest));
                Assert.True(Until(() => Status.GetPaperDevice().GetPaperState() == PaperDevice.PaperState_t.PaperDeviceOK));
                m_printer.Press(paper, "OpenCover_iconClickable_UC");
                // The paper screen's own Open Cover button is checked against the cover flag in
                // the printer status.
                Assert.True(Until(() => Status.GetPrinterStatus().GetCoverOpen()));
            });
            // Each of the three presses must leave its own request in Said.
            Assert.Contains("command PaperRequest 10", m_printer.Said);
            Assert.Contains("command PaperRequest 12", m_printer.Said);
            Assert.Contains("command CarriageRequest 3", m_printer.Said);
        }

        [Fact]
        public void PlateInfoShowsThePlateAndCrossPlateUseIsConfirmed()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                Gui.Raise(idle, "FoamPlate_plateStatusIcon48x48_UC_Click");
                Form plate = Printer.Showing("PlateInfo_Form");
                // An unrecognized plate reported through Operate opens the cross-plate
                // confirmation by itself, with no tap on the plate screen.
                m_printer.Operate("plate PlateUnrecognized");
                Assert.True(Until(() => Printer.Showing("UserConfirm_Form") != null));
                // The explanation is captured while the plate is still unrecognized, so the last
                // wait can prove the label changed once Yes put the plate in use.
                string unrecognized = Gui.Text(plate, "PlateExplanation_label");
                Assert.Equal("Proceed with cross plate usage?", Gui.Text(Printer.Showing("UserConfirm_Form"), "QueryDescription_label"));
                Gui.Raise(Printer.Showing("UserConfirm_Form"), "Yes_iconClickable_UC_Click");
                Assert.True(Until(() => Status.GetPlateDevice().GetPlateState() == PlateDevice.PlateState_t.PlateInUse));
                Assert.True(Until(() => Gui.Text(plate, "PlateExplanation_label") != unrecognized));
            });
            // The Yes answer reaches the controller as this confirmation command.
            Assert.Contains("command CrossPlateUsageConfirmed 1", m_printer.Said);
        }

        private Form Calibration(Form idle)
        {
            Gui.Raise(idle, "MDSMaint_iconClickable_UC_Click");
            Form info = Printer.Showing("MDSInfo_Form");
            // Calibration is opened only after the MDS info screen reports the mechanism ready, so
            // the helper waits for that text before tapping Calibration.
            Assert.True(Until(() => Gui.Text(info, "MDSExplanation_label") == "MDS mechanism ready for use."));
            Gui.Raise(info, "MDSCalibration_iconClickable_UC_Click");
            return Printer.Showing("MDSCalibration_Form");
        }

        /// <summary>Waits for the calibration screen to show the step.</summary>
        private bool Step(Form calibration, MDSDevice.MDScalSequence_t step)
        {
            // Reads the form's private m_calibrationStep field, not a label, so the wait follows
            // the sequence value the screen itself tracks.
            return Until(() => Gui.Get<MDSDevice.MDScalSequence_t>(calibration, "m_calibrationStep") == step);
        }

        [Fact]
        public void ScaleCalibrationRunsToTheEndIsCancelledAndStartsAgain()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                Form calibration = Calibration(idle);
                m_printer.Press(calibration, "ProceedMDScalibration_iconClickable_UC");
                // The first Proceed runs to WaitingUserChipWeightSetup; two NextInstruction taps
                // come before the next Proceed.
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup));
                Gui.Raise(calibration, "NextInstruction_iconClickable_UC_Click");
                Gui.Raise(calibration, "NextInstruction_iconClickable_UC_Click");
                m_printer.Press(calibration, "ProceedMDScalibration_iconClickable_UC");
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry));
                Gui.Raise(calibration, "NextInstruction_iconClickable_UC_Click");
                // The chip weight is entered before the last Proceed, which runs the sequence to
                // its complete message.
                Gui.Raise(calibration, "ChipWeightEnter_iconClickable_UC_Click");
                m_printer.Press(calibration, "ProceedMDScalibration_iconClickable_UC");
                Assert.True(Until(() => Gui.Text(calibration, "MDScalibrationInfo_label") == "MDS calibration complete."));
                // Completion shows both on the screen's label and as MDSDeviceOK in the status.
                Assert.True(Until(() => Status.GetMDSDevice().GetMDSState() == MDSDevice.MDSState_t.MDSDeviceOK));
                Gui.Raise(calibration, "Done_iconClickable_UC_Click");

                // The second run is aborted at DoingCalChips with the Abort button and a Yes on
                // the confirmation.
                calibration = Calibration(idle);
                m_printer.Press(calibration, "ProceedMDScalibration_iconClickable_UC");
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.DoingCalChips));
                Gui.Raise(calibration, "AbortMDScalibration_iconClickable_UC_Click");
                Gui.Raise(Printer.Showing("UserConfirm_Form"), "Yes_iconClickable_UC_Click");
                Assert.True(Until(() => Gui.Text(calibration, "MDScalibrationInfo_label") == "MDS calibration failed/terminated."));
                // the run ends at its start: the open screen keeps its result
                Assert.True(Until(() => Status.GetMDSDevice().GetMDSState() == MDSDevice.MDSState_t.MDSDeviceUnknown));
                // Waits out the full 600 with a condition that never holds, so the next check
                // proves the failed text stays and did not only flash up.
                m_printer.Until(() => false, 600);
                Assert.Equal("MDS calibration failed/terminated.", Gui.Text(calibration, "MDScalibrationInfo_label"));
                Gui.Raise(calibration, "Done_iconClickable_UC_Click");
                // Another full wait gives the screen time to close after Done before the MDS
                // screen is opened again.
                m_printer.Until(() => false, 600);

                // a new calibration starts over
                Gui.Raise(idle, "MDSMaint_iconClickable_UC_Click");
                // Opened without Calibration's ready wait, so the new screen must start at CalInit
                // whatever the aborted run left behind.
                Gui.Raise(Printer.Showing("MDSInfo_Form"), "MDSCalibration_iconClickable_UC_Click");
                calibration = Printer.Showing("MDSCalibration_Form");
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.CalInit));
                m_printer.Press(calibration, "ProceedMDScalibration_iconClickable_UC");
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.DoingCalChips));
                // The restarted run passes DoingCalChips on its way to WaitingUserChipWeightSetup,
                // the same path as the first run.
                Assert.True(Step(calibration, MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup));
            });
            // The four requests cover both runs, including the abort, and are matched as sent
            // text.
            Assert.Contains("command MDSCalRequest 0 0", m_printer.Said);
            Assert.Contains("command MDSCalRequest 7 0", m_printer.Said);
            Assert.Contains("command MDSCalRequest 8 155", m_printer.Said);
            Assert.Contains("command MDSCalRequest 12 0", m_printer.Said);
        }

        [Fact]
        public void CameraInfoFollowsTheCamera()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                // The camera fault is injected from the controller side; the status must reach
                // CameraDeviceLensDirty before the grid is opened, so the info form opens on the
                // fault.
                m_printer.Operate("fault camera CameraDirtyLens");
                Assert.True(Until(() => Status.GetCameraDevice().GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty));
                Form info = FromGrid(idle, "CameraFaultIcon_Click", "CameraInfo_Form");
                Assert.True(Until(() => Gui.Text(info, "cameraExplanation_label") == "Camera lens is dirty."));
                m_printer.Operate("fault camera ok");
                // Clearing the fault with ok changes the text of the same open form, so the form
                // follows the status after it has opened.
                Assert.True(Until(() => Gui.Text(info, "cameraExplanation_label") == "Camera ready for use."));
            });
        }

        [Fact]
        public void CutterAndVacuumPowerOffAndOn()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                Form cutter = FromGrid(idle, "CutterFaultIcon_Click", "CutterInfo_Form");
                // The power toggle is pressed twice: the first press leaves no cutter power, the
                // second returns the cutter to ready.
                m_printer.Press(cutter, "CutterPowerToggle_iconClickable_UC");
                Assert.True(Until(() => Gui.Text(cutter, "CutterExplanation_label") == "No cutter power detected."));
                m_printer.Press(cutter, "CutterPowerToggle_iconClickable_UC");
                Assert.True(Until(() => Gui.Text(cutter, "CutterExplanation_label") == "Cutter ready for use."));
                m_printer.Operate("fault cutter CutterBrokenBelt");
                Assert.True(Until(() => Gui.Text(cutter, "CutterExplanation_label") == "Cutter belt broken; check/replace."));
                Form grid = Printer.Showing("ReadyStatus_Form");
                // The grid's m_cutterStatusIcon field is checked for null first, since polling can
                // start before the grid holds the icon; then its CutterStatus must follow the
                // injected belt fault.
                Assert.True(Until(() => Gui.Get<CutterStatusIcon48x48_UC>(grid, "m_cutterStatusIcon") != null
                    && Gui.Get<CutterStatusIcon48x48_UC>(grid, "m_cutterStatusIcon").CutterStatus == CutterStatusIcon48x48_UC.CutterStatus_t.CutterBrokenBelt));
                m_printer.Operate("fault cutter ok");

                Form vacuum = FromGrid(idle, "VacuumFaultIcon_Click", "VacuumInfo_Form");
                m_printer.Press(vacuum, "VacuumPowerToggle_iconClickable_UC");
                // Only the start of the text is compared, since the no-suction explanation goes on
                // past it.
                Assert.True(Until(() => Gui.Text(vacuum, "VacuumExplanation_label").StartsWith("No suction detected")));
                m_printer.Press(vacuum, "VacuumPowerToggle_iconClickable_UC");
                Assert.True(Until(() => Gui.Text(vacuum, "VacuumExplanation_label") == "Vacuum OK, ready for use"));
            });
            // Each toggle sends its request; only these two texts must appear in Said.
            Assert.Contains("command CutterRequest 22", m_printer.Said);
            Assert.Contains("command VacuumRequest 2", m_printer.Said);
        }

        [Fact]
        public void ConnectionAndCableFormsFollowTheirState()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                Form comm = FromGrid(idle, "CommConnectFaultIcon_Click", "CommConnectInfo_Form");
                // The connection form reports 3ZP connected before any cable changes.
                Assert.True(Until(() => Gui.Text(comm, "ConnectExplanation_label") == "3ZP connected."));
                m_printer.Operate("cable Fan off");
                Form cables = FromGrid(idle, "CableFaultIcon_Click", "CableDisconnectInfo_Form");
                // The list box is read as lines of the form "<name> Cable: <state>".
                ListBox list = Gui.Get<ListBox>(cables, "cables_listBox");
                Assert.True(Until(() => Gui.Lines(list).Contains("Fan Cable: CableDisconnected")));
                // The Valves line still reads connected, so the injected change touched only the
                // Fan cable.
                Assert.Contains("Valves Cable: CableConnected", Gui.Lines(list));
                m_printer.Operate("cable Fan on");
                // Turning the cable back on updates the same open list without reopening the form.
                Assert.True(Until(() => Gui.Lines(list).Contains("Fan Cable: CableConnected")));
            });
        }

        [Fact]
        public void LedPanelFollowsTheControllersLeds()
        {
            m_printer.Run(() =>
            {
                m_printer.StartIdle();
                Form leds = Printer.Showing("LEDStatusIndicators_Form");
                LED_UC power = Gui.Get<LED_UC>(leds, "Power_LED_UC"), caution = Gui.Get<LED_UC>(leds, "Caution_LED_UC");
                // ColorIndex 6 is compared as a bare value: at rest power must differ from it and
                // not blink, while caution equals it.
                Assert.True(Until(() => power.ColorIndex != 6 && !power.Blink && caution.ColorIndex == 6));
                m_printer.Operate("cover open");
                // Opening the cover moves caution off that value and makes it blink; closing the
                // cover brings it back.
                Assert.True(Until(() => caution.ColorIndex != 6 && caution.Blink));
                m_printer.Operate("cover closed");
                Assert.True(Until(() => caution.ColorIndex == 6));
            });
        }

        [Fact]
        public void StateScreenIconsFollowTheDevices()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                PaperStatusIcon48x48_UC paper = Gui.Get<PaperStatusIcon48x48_UC>(idle, "Paper_PaperStatusIcon48x48_UC");
                PlateStatusIcon48x48_UC plate = Gui.Get<PlateStatusIcon48x48_UC>(idle, "FoamPlate_plateStatusIcon48x48_UC");
                ReadyStatus_48x48_UC ready = Gui.Get<ReadyStatus_48x48_UC>(idle, "Idle_ReadyStatus_48x48_UC");
                // The Idle screen's own icons are read from its fields; paper starts as PaperOK
                // before the jam is injected.
                Assert.True(Until(() => paper.PaperStatus == PaperStatusIcon48x48_UC.PaperStatus_t.PaperOK));
                m_printer.Operate("fault paper PaperDeviceJammed");
                // A jam sets both the jammed status and the icon's warning flag.
                Assert.True(Until(() => paper.PaperStatus == PaperStatusIcon48x48_UC.PaperStatus_t.PaperJammed && paper.WarningActive));
                m_printer.Operate("plate PlateRejected");
                Assert.True(Until(() => plate.PlateStatus == PlateStatusIcon48x48_UC.PlateStatus_t.PlateRejected));

                // Four devices are faulted in turn; each string is a device and its fault, sent
                // after the fault keyword.
                foreach (string device in new[] { "table tableFaulted", "mds MDS_Fault", "cutter CutterFault", "vacuum VacuumStateBagFull" })
                    m_printer.Operate("fault " + device);
                // With these faults present the Idle screen's ready-status icon becomes visible,
                // and tapping it opens the grid.
                Assert.True(Until(() => ready.Visible));
                Gui.Raise(idle, "Idle_ReadyStatus_48x48_UC_Click");
                Form grid = Printer.Showing("ReadyStatus_Form");
                // The grid must hold an icon field for each faulted device and for paper, which is
                // still jammed; each wait's message names the field that was missing.
                foreach (string icon in new[] { "m_tableStatusIcon", "m_MDSStatusIcon", "m_cutterStatusIcon", "m_vacuumStatusIcon", "m_paperStatusIcon" })
                    Assert.True(Until(() => Gui.Get<Control>(grid, icon) != null), icon);
            });
        }
    }
}
