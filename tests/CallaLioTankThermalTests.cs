using System;
using System.Windows.Forms;
using CallaLio;
using Xunit;

namespace Tests
{
    /// <summary>The tank and temperature screens, opened where the GUI opens them, against the controller stand-in's tanks and zones.</summary>
    public class CallaLioTankThermalTests : IDisposable
    {
        private readonly Printer m_printer = new Printer();

        public void Dispose()
        {
            m_printer.Dispose();
        }

        private bool Until(Func<bool> condition)
        {
            return m_printer.Until(condition, 8000);
        }

        private TankDevices Tanks
        {
            get { return m_printer.Status.GetTankDevices(); }
        }

        [Fact]
        public void TankInfoShowsEachTanksMaterialAndLevel()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "TankInfo_iconClickable_UC_Click");
                Form info = Printer.Showing("TankInfo_Form");
                TankDevice_UC build = Gui.Get<TankDevice_UC>(info, "Build_TankDevice_UC"), support = Gui.Get<TankDevice_UC>(info, "Support_TankDevice_UC");
                Assert.True(Until(() => build.TankLevel == TankDevices.MaterialLevel_t.LevelOK));
                Assert.Equal("3Z™Model", Gui.Text(info, "LastAddedBrandBuild_label"));
                Assert.Equal("3Z™Support", Gui.Text(info, "LastAddedBrandSupport_label"));
                Assert.Equal(string.Format("{0}/{1}/{2}", DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Year), Gui.Text(info, "LastAddedDateBuild_label"));
                m_printer.Operate("tank support 5");
                Assert.True(Until(() => support.TankLevel == TankDevices.MaterialLevel_t.LevelVeryLow));
                Assert.Equal(TankDevices.MaterialLevel_t.LevelOK, build.TankLevel);
            });
        }

        [Fact]
        public void TankMaintenanceAddsMaterialAndCalibratesTheLevel()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                Gui.Raise(idle, "Build_TankStatus48x48_UC_Click");
                Form maintenance = Printer.Showing("TankMaintenance_Form");
                IconClickable_UC add = Gui.Get<IconClickable_UC>(maintenance, "AddMaterialBuild_iconClickable_UC");
                Assert.True(Until(() => add.Enabled));
                // the code refuses to add material while the cover is open
                m_printer.Operate("cover open");
                Assert.True(Until(() => !add.Enabled));
                m_printer.Operate("cover closed");
                Assert.True(Until(() => add.Enabled));

                Gui.Raise(maintenance, "AddMaterialBuild_iconClickable_UC_Click");
                IconClickable_UC ready = Gui.Get<IconClickable_UC>(maintenance, "ReadyToReadBarcode_iconClickable_UC");
                Assert.True(Until(() => ready.Enabled));
                Gui.Raise(maintenance, "ReadyToReadBarcode_iconClickable_UC_Click");
                Assert.True(Until(() => Gui.Text(maintenance, "LastAddedCode_label") == "100001"));
                Assert.Equal(TankDevices.MaterialLevel_t.LevelFull, Tanks.BuildTank.GetMaterialLevel());
                m_printer.Operate("cover closed");

                Gui.Raise(maintenance, "TankLevelCalibration_iconClickable_UC_Click");
                UserEntry_UC depth = Gui.Get<UserEntry_UC>(maintenance, "MeasuredTankDepth_UserEntry_UC");
                depth.InitValue = 9;
                Gui.Raise(depth, "UserEnterApply_iconClickable_UC_Click");
                Assert.True(Until(() => Tanks.BuildTank.GetMaterialDepth_percent() == 75));
            });
            Assert.Contains("command TankRequest 2 1", m_printer.Said);
            Assert.Contains("command TankRequest 3 1", m_printer.Said);
            Assert.Contains("command TankRequest 0 900", m_printer.Said);
        }

        [Fact]
        public void TankIconsFollowTheLevelsAndFaults()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                TankStatusIcon48x48_UC build = Gui.Get<TankStatusIcon48x48_UC>(idle, "Build_TankStatus48x48_UC");
                TankStatusIcon48x48_UC support = Gui.Get<TankStatusIcon48x48_UC>(idle, "Support_TankStatus48x48_UC");
                Assert.True(Until(() => build.GetTankLevel() == TankDevices.MaterialLevel_t.LevelOK));
                m_printer.Operate("tank build 0");
                Assert.True(Until(() => build.GetTankLevel() == TankDevices.MaterialLevel_t.LevelEmpty && build.WarningActive));
                m_printer.Operate("tank support 20");
                Assert.True(Until(() => support.GetTankLevel() == TankDevices.MaterialLevel_t.LevelLow));
                m_printer.Operate("fault cutter CutterFault");
                Assert.True(Until(() => Gui.Get<ReadyStatus_48x48_UC>(idle, "Idle_ReadyStatus_48x48_UC").Visible));
                Gui.Raise(idle, "Idle_ReadyStatus_48x48_UC_Click");
                Form grid = Printer.Showing("ReadyStatus_Form");
                // one tank empty, the other low: the grid's tank icon shows the empty one
                Assert.True(Until(() => Gui.Get<TankStatusIcon48x48_UC>(grid, "m_tankStatusIcon") != null
                    && Gui.Get<TankStatusIcon48x48_UC>(grid, "m_tankStatusIcon").GetTankLevel() == TankDevices.MaterialLevel_t.LevelEmpty));

                m_printer.Operate("tank support fault");
                // the icon has no fault picture: a faulted tank shows as unknown, and the grid lists it
                Assert.True(Until(() => Tanks.GetTankFaultActive() && support.GetTankLevel() == TankDevices.MaterialLevel_t.LevelUnknown));
                Gui.Raise(grid, "TankFaultIcon_Click");
                Form info = Printer.Showing("TankInfo_Form");
                Assert.Equal(TankDevices.MaterialLevel_t.LevelEmpty, Gui.Get<TankDevice_UC>(info, "Build_TankDevice_UC").TankLevel);
            });
        }

        [Fact]
        public void TemperatureInfoShowsTheSixZones()
        {
            m_printer.Run(() =>
            {
                Gui.Raise(m_printer.StartIdle(), "ThermalMaint_iconClickable_UC_Click");
                Form info = Printer.Showing("TemperatureInfo_Form");
                string[] zones = { "BuildJet", "BuildLine", "SupportJet", "SupportLine", "MaterialTanks", "Chamber" };
                int[] setPoints = { 115, 100, 115, 100, 95, 35 };
                for (int i = 0; i < zones.Length; i++)
                {
                    ThermalDevice_UC zone = Gui.Get<ThermalDevice_UC>(info, zones[i] + "_ThermalDevice_UC");
                    Assert.True(Until(() => Gui.Get<Label>(zone, "ThermalReading_label").Text == setPoints[i] + "°C"), zones[i]);
                    Assert.Equal(setPoints[i] + 5 + "°C", Gui.Get<Label>(zone, "UpperLimit_label").Text);
                    Assert.Equal(setPoints[i] - 5 + "°C", Gui.Get<Label>(zone, "LowerLimit_label").Text);
                }
            });
        }

        [Fact]
        public void ThermalPropertiesSendASetPointAndAnOffset()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                // service mode: the hidden spot held for three seconds
                Gui.Call(idle, "HiddenFeatureActivation_pictureBox_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(Until(() => m_printer.Status.GetPrinterStatus().GetServiceMode()));
                Gui.Call(idle, "HiddenFeatureActivation_pictureBox_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Gui.Raise(idle, "ThermalMaint_iconClickable_UC_Click");
                Gui.Raise(Printer.Showing("TemperatureInfo_Form"), "BuildLine_ThermalDevice_UC_Click");
                Form properties = Printer.Showing("ThermalDeviceProperties_Form");
                UserEntry_UC setPoint = Gui.Get<UserEntry_UC>(properties, "ThermalSetPt_UserEntry_UC");
                Assert.True(Until(() => setPoint.Enabled && Gui.Text(properties, "CurrentReading_label").Contains(" 100 ")));

                setPoint.InitValue = 110;
                Gui.Raise(setPoint, "UserEnterApply_iconClickable_UC_Click");
                Assert.True(Until(() => Gui.Text(properties, "SetPointCurrent_label").StartsWith("set point (°C):  110")));
                Assert.Equal(System.Drawing.Color.Yellow, Gui.Get<Label>(properties, "SetPointCurrent_label").BackColor);
                // a set point beyond the zone's range is held at its upper limit
                setPoint.InitValue = 200;
                Assert.Equal(150, setPoint.InitValue);

                Gui.Raise(properties, "ThermalCalibration_iconClickable_UC_Click");
                UserEntry_UC measured = Gui.Get<UserEntry_UC>(properties, "ThermalCalValue_UserEntry_UC");
                Assert.True(Until(() => m_printer.Status.GetThermalDevices().BuildLine.GetReading_degC() == 110 && measured.Enabled));
                measured.InitValue = 104;
                Gui.Raise(measured, "UserEnterApply_iconClickable_UC_Click");
                Assert.True(Until(() => Gui.Text(properties, "CalibratedOffset_label").EndsWith("offset (°C):  6")));
            });
            Assert.Contains("command ThermalSetPoint 2 110", m_printer.Said);
            Assert.Contains("command ThermalOffset 2 104", m_printer.Said);
        }

        [Fact]
        public void ThermalIconsFollowTheZones()
        {
            m_printer.Run(() =>
            {
                Form idle = m_printer.StartIdle();
                ThermalStatusIcon30x48_UC temps = Gui.Get<ThermalStatusIcon30x48_UC>(idle, "SystemTemps_thermalStatusIcon30x48_UC");
                Assert.True(Until(() => temps.Visible && temps.ThermalStatus == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalStablization));
                Assert.True(Until(() => !temps.Visible));

                Gui.Raise(idle, "ThermalMaint_iconClickable_UC_Click");
                Form info = Printer.Showing("TemperatureInfo_Form");
                ThermalStatusIcon30x48_UC buildJet = Gui.Get<ThermalStatusIcon30x48_UC>(Gui.Get<ThermalDevice_UC>(info, "BuildJet_ThermalDevice_UC"), "ThermalStatusIcon_UC");
                ThermalStatusIcon30x48_UC chamber = Gui.Get<ThermalStatusIcon30x48_UC>(Gui.Get<ThermalDevice_UC>(info, "Chamber_ThermalDevice_UC"), "ThermalStatusIcon_UC");
                Assert.True(Until(() => buildJet.ThermalStatus == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal));
                m_printer.Operate("zone 0 130");
                Assert.True(Until(() => buildJet.ThermalStatus == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultOver));
                m_printer.Operate("zone 5 comm");
                Assert.True(Until(() => chamber.ThermalStatus == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalFaultComm));

                Gui.Raise(idle, "Idle_ReadyStatus_48x48_UC_Click");
                Form grid = Printer.Showing("ReadyStatus_Form");
                Assert.True(Until(() => Gui.Get<ThermalStatusIcon30x48_UC>(grid, "m_thermalStatusIcon") != null));
                m_printer.Operate("zone 0 ok");
                m_printer.Operate("zone 5 ok");
                Assert.True(Until(() => buildJet.ThermalStatus == ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalNormal));
            });
        }
    }
}
