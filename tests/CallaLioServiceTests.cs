/*
 * Drives the whole printer program through a Printer harness and checks what its screens show
 * against the state the controller reports. Each test starts the program, or the Init sequence,
 * inside m_printer.Run. It reaches forms and controls by name through Gui, raises their click
 * handlers, and polls with Until until the screen catches up. Controller changes are injected with
 * Operate. Commands the GUI sent are read back from Said, either inside Run while waiting or after
 * Run returns. Each test's Printer is disposed through Dispose once the test ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>Power-up results, diagnostics, About, the functional and network tests, and the simulation panel.</summary>
    public class CallaLioServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every test and disposes it afterwards, so
        /// no printer state is carried from one test to the next.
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
        /// Until returns false when the condition does not hold within the limit, so every wait is
        /// wrapped in Assert.True and a stalled screen fails the test instead of hanging it.
        /// </summary>
        private bool Until(Func<bool> condition)
        {
            return m_printer.Until(condition, 10000);
        }

        [Fact]
        public void InitShowsPowerUpResultsAboutAndEndsInDiagnostics()
        {
            m_printer.Run(() =>
            {
                // The controller is started with an init length of 6 so that the device tests
                // below are seen one at a time.
                m_printer.StartController("--init-seconds 6");
                // The camera fault is injected before Start is pressed, so the camera's power-up
                // test is the one that reports it.
                m_printer.Operate("fault camera CameraFault");
                m_printer.Show();
                m_printer.PressStart();
                Assert.True(Until(() => Printer.Screen() == "InitState_Form"));
                Form init = Printer.Showing("InitState_Form");
                CameraStatusIcon48x48_UC camera = Gui.Get<CameraStatusIcon48x48_UC>(init, "camera_CameraStatusIcon48x48_UC");
                PaperStatusIcon48x48_UC paper = Gui.Get<PaperStatusIcon48x48_UC>(init, "paper_PaperStatusIcon48x48_UC");
                // the devices pass their tests one after the other: the camera reports its fault before the paper is tested
                Assert.True(Until(() => camera.CameraStatus == CameraStatusIcon48x48_UC.CameraStatus_t.CameraFault));
                // The paper is checked at the moment the camera fault appears: it must still be
                // unknown, which proves the devices are tested in order rather than all at once.
                Assert.Equal(PaperStatusIcon48x48_UC.PaperStatus_t.PaperUnknown, paper.PaperStatus);
                Assert.True(Until(() => paper.PaperStatus == PaperStatusIcon48x48_UC.PaperStatus_t.PaperOK));
                // the printheads, tested last, show their result before Init ends
                PrintheadStatusIcon48x48_UC build = Gui.Get<PrintheadStatusIcon48x48_UC>(init, "buildJet_printheadStatusIcon48x48_UC");
                Assert.Equal(PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown, build.PrintheadStatus);
                Assert.True(Until(() => build.PrintheadStatus == PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetOK));

                // About is opened from the Init screen while Init is still running, and the serial
                // numbers come from the controller's reported data.
                Gui.Raise(init, "About_iconClickable_UC_Click");
                Form about = Printer.Showing("AboutSystem_Form");
                Assert.Equal("1001", Gui.Text(about, "About_PrinterSN_label"));
                Assert.Equal("5001", Gui.Text(about, "About_ControlBdSN_label"));
                // as large as the screen, so at the screen's own location
                Assert.Equal(m_printer.Status.GetPrimaryScreenLocation(), about.Location);
                Gui.Raise(about, "GoBack_iconClickable_UC_Click");

                // After About is closed, Init must still finish on its own and hand over to
                // diagnostics.
                Assert.True(Until(() => Printer.Screen() == "DiagnosticState_Form"));
            });
            // After Run returns, the recorded lines must include "state diag", so Init reached
            // diagnostics through the controller and not only on screen.
            Assert.Contains("state diag", m_printer.Said);
        }

        [Fact]
        public void DiagnosticScreenShowsWhileTheControllerIsInDiagnostics()
        {
            m_printer.Run(() =>
            {
                m_printer.StartIdle();
                // The screen follows the controller's state in both directions, into diagnostics
                // and back to idle, with no button pressed.
                m_printer.Operate("state diag");
                Assert.True(Until(() => Printer.Screen() == "DiagnosticState_Form"));
                m_printer.Operate("state idle");
                Assert.True(Until(() => Printer.Screen() == "IdleState_Form"));
            });
        }

        [Fact]
        public void RunDiagnosticsInSimulation()
        {
            m_printer.Run(() =>
            {
                m_printer.Show();
                // Start is pressed with the simulation checkbox ticked, so Init runs without the
                // controller started in the other tests.
                m_printer.PressStart("SimulationMode_checkBox");
                Assert.True(Until(() => Printer.Screen() == "InitState_Form"));
                Gui.Raise(Printer.Showing("InitState_Form"), "RunDiagnostics_iconClickable_UC_Click");
                Assert.True(Until(() => Printer.Screen() == "DiagnosticState_Form"));
            });
        }

        [Fact]
        public void FunctionalTestsSendTheirCommandsAndShowResults()
        {
            m_printer.Run(() =>
            {
                // StartIdle returns the Idle form, and the functional test screen is opened from
                // its icon.
                Gui.Raise(m_printer.StartIdle(), "FunctionalTest_iconClickable_UC_Click");
                Form test = Printer.Showing("FunctionalTest_Form");
                // The helper clicks one icon and waits for that icon's result, and passes the icon
                // name as the failure message so that a stalled step names itself.
                Action<string, Func<bool>> press = (icon, result) =>
                {
                    m_printer.Press(test, icon + "_iconClickable_UC");
                    Assert.True(Until(result), icon);
                };
                // TableDown and TableUp run in this order, so the table must reach 500 mils and
                // then come back to 0.
                press("TableDown", () => Status.GetTableDevice().GetTablePosition_mils() == 500);
                press("TableUp", () => Status.GetTableDevice().GetTablePosition_mils() == 0);
                press("PaperAdvance", () => Status.GetPaperDevice().GetPaperState() == PaperDevice.PaperState_t.PaperInUse);
                press("PaperSolenoid", () => Status.GetPaperDevice().GetPaperState() == PaperDevice.PaperState_t.PaperInTest);
                // Optic scan and the carriage and fan buttons change no device the GUI reads back,
                // so they are checked through the command lines recorded in Said.
                press("OpticScan", () => m_printer.Said.Contains("command CameraRequest 2 2"));
                press("CarriagePark", () => m_printer.Said.Contains("command CarriageRequest 0 0"));
                press("CarriageHome", () => m_printer.Said.Contains("command CarriageRequest 2 0"));
                press("CutterPickup", () => Status.GetCutterVacuumDevices().GetCutterInUse());
                // The cutter and vacuum power buttons are checked by the no-power and no-suction
                // states the controller then reports.
                press("CutterPower", () => Status.GetCutterVacuumDevices().GetCutterState() == CutterVacuumDevices.CutterState_t.CutterDeviceNoPower);
                press("VacuumPower", () => Status.GetCutterVacuumDevices().GetVacuumState() == CutterVacuumDevices.VacuumState_t.VacDevNoSuction);
                press("CoolingFanPower", () => m_printer.Said.Contains("command CoolingFanRequest 2 0"));
            });
        }

        [Fact]
        public void NetworkTestPingsAndWritesItsResults()
        {
            // the vendor's host is this machine (an /etc/hosts line, see README); loopback answers, other addresses time out
            string results = Path.Combine(Environment.CurrentDirectory, @"\Storage Card\NetworkTestResults.txt");
            // The file from an earlier run is removed first, so the checks after Run read only
            // what this run wrote.
            File.Delete(results);
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "FunctionalTest_iconClickable_UC_Click");
                Form test = Printer.Showing("FunctionalTest_Form");
                Button net = Gui.Get<Button>(test, "NetTest_button");
                // The button is disabled at first, so the click waits until it is enabled.
                Assert.True(Until(() => net.Enabled));
                net.PerformClick();
                // The text is checked right after the click with no wait, so the whole network
                // test must finish inside the click.
                Assert.Equal("Passed", net.Text);
            });
            // The results file is read after Run returns, and the DNS, ICMP and loopback lines
            // must all be in it.
            string written = File.ReadAllText(results);
            Assert.Contains("DNS_OK: True", written);
            Assert.Contains("ZalbefenReachableIcmp: True", written);
            Assert.Contains("127.0.0.1", written);
        }

        [Fact]
        public void SteeringWheelChangesTheSimulatedPrinter()
        {
            m_printer.Run(() =>
            {
                m_printer.Show();
                // Simulation and quick start together skip straight to the Idle screen, and the
                // steering wheel form opens beside it.
                m_printer.PressStart("SimulationMode_checkBox", "QuickStart_checkBox");
                Assert.True(Until(() => Printer.Screen() == "IdleState_Form"));
                Form idle = Printer.Showing("IdleState_Form"), wheel = Printer.Showing("DemoSteeringWheel_Form");
                // Each wheel button is waited on until it is enabled before it is clicked, and its
                // name is the failure message.
                Action<string> press = name =>
                {
                    Button button = Gui.Get<Button>(wheel, name + "_button");
                    Assert.True(Until(() => button.Enabled), name);
                    button.PerformClick();
                };
                PaperStatusIcon48x48_UC paper = Gui.Get<PaperStatusIcon48x48_UC>(idle, "Paper_PaperStatusIcon48x48_UC");
                ReadyStatus_48x48_UC ready = Gui.Get<ReadyStatus_48x48_UC>(idle, "Idle_ReadyStatus_48x48_UC");

                press("InducePaperJam");
                Assert.True(Until(() => paper.PaperStatus == PaperStatusIcon48x48_UC.PaperStatus_t.PaperJammed));
                press("InduceDisconnectError");
                // The disconnect must show both in the cable collection and on the ready icon
                // before the next fault is induced.
                Assert.True(Until(() => Status.GetCableCollection().GetAnyCableDisconnectActive() && ready.Visible));
                // The clear is pressed without a wait, so the camera fault that follows is induced
                // with the cable state already cleared.
                press("InduceDisconnectErrorClear");
                press("induceCameraFault");
                // Either a camera caution or a camera fault is accepted as the result.
                Assert.True(Until(() => Status.GetCameraDevice().GetCameraCautionActive() || Status.GetCameraDevice().GetCameraFaultActive()));
                press("InduceThermalError");
                Assert.True(Until(() => Status.GetThermalDevices().GetAnyThermalFaultActive()));

                // the cover opened from the Idle screen: a cross-used plate asks for confirmation, a new roll clears the jam
                Gui.Raise(idle, "OpenCover_iconClickable_UC_Click");
                // The cover must be reported open before the jam is cleared and the plate
                // inserted, because the steps below rely on the open cover.
                Assert.True(Until(() => Status.GetPrinterStatus().GetCoverOpen()));
                press("InducePaperJamClear");
                Assert.True(Until(() => paper.PaperStatus == PaperStatusIcon48x48_UC.PaperStatus_t.PaperOK));
                press("InsertCrossPlate");
                press("CloseCover");
                // Closing the cover over the cross plate must bring up the confirmation form
                // before anything else moves on.
                Assert.True(Until(() => Printer.Showing("UserConfirm_Form") != null));
                Gui.Raise(Printer.Showing("UserConfirm_Form"), "Yes_iconClickable_UC_Click");
                // Answering yes must leave the plate recognized, whatever its state.
                Assert.True(Until(() => Status.GetPlateDevice().GetPlateState() != PlateDevice.PlateState_t.PlateUnrecognized));
            });
        }
    }
}
