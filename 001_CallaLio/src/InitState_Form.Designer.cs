
namespace CallaLio
{
    partial class InitState_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitState_Form));
            InitializingSystem_label = new System.Windows.Forms.Label();
            SimulationTimer_timer = new System.Windows.Forms.Timer();
            InitStMainMenu_panel = new System.Windows.Forms.Panel();
            paper_PaperStatusIcon48x48_UC = new PaperStatusIcon48x48_UC();
            vacuum_VacuumStatusIcon48x48_UC = new VacuumStatusIcon48x48_UC();
            buildJet_printheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            MDS_mdsStatusIcon48x48_UC = new MDSStatusIcon48x48_UC();
            BRASATECLogo_iconClickable_UC = new IconClickable_UC();
            table_tableStatusIcon48x48_UC = new TableStatusIcon48x48_UC();
            camera_CameraStatusIcon48x48_UC = new CameraStatusIcon48x48_UC();
            carriage_CarriageStatusIcon48x48_UC = new CarriageStatusIcon48x48_UC();
            About_iconClickable_UC = new IconClickable_UC();
            supportJet_printheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            RunDiagnostics_iconClickable_UC = new IconClickable_UC();
            cable_CableStatusIcon48x48_UC = new CableStatusIcon48x48_UC();
            temperatures_ThermalStatusIcon30x48_UC = new ThermalStatusIcon30x48_UC();
            materialTank_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            plate_PlateStatusIcon48x48_UC = new PlateStatusIcon48x48_UC();
            ScreenDivider_panel = new System.Windows.Forms.Panel();
            InitStMainMenu_panel.SuspendLayout();
            SuspendLayout();
            // 
            // InitializingSystem_label
            // 
            InitializingSystem_label.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            InitializingSystem_label.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            InitializingSystem_label.ForeColor = System.Drawing.Color.DarkGreen;
            InitializingSystem_label.Location = new System.Drawing.Point(140, 15);
            InitializingSystem_label.Name = "InitializingSystem_label";
            InitializingSystem_label.Size = new System.Drawing.Size(200, 50);
            InitializingSystem_label.Text = "Initializing system, please wait...";
            InitializingSystem_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SimulationTimer_timer
            // 
            SimulationTimer_timer.Tick += new System.EventHandler(SimulationTimer_timer_Tick);
            // 
            // InitStMainMenu_panel
            // 
            InitStMainMenu_panel.Controls.Add(paper_PaperStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(vacuum_VacuumStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(buildJet_printheadStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(MDS_mdsStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(BRASATECLogo_iconClickable_UC);
            InitStMainMenu_panel.Controls.Add(table_tableStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(camera_CameraStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(carriage_CarriageStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(About_iconClickable_UC);
            InitStMainMenu_panel.Controls.Add(supportJet_printheadStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(RunDiagnostics_iconClickable_UC);
            InitStMainMenu_panel.Controls.Add(cable_CableStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(temperatures_ThermalStatusIcon30x48_UC);
            InitStMainMenu_panel.Controls.Add(materialTank_TankStatus48x48_UC);
            InitStMainMenu_panel.Controls.Add(plate_PlateStatusIcon48x48_UC);
            InitStMainMenu_panel.Controls.Add(ScreenDivider_panel);
            InitStMainMenu_panel.Controls.Add(InitializingSystem_label);
            InitStMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            InitStMainMenu_panel.Name = "InitStMainMenu_panel";
            InitStMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // paper_PaperStatusIcon48x48_UC
            // 
            paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            paper_PaperStatusIcon48x48_UC.BlinkActive = false;
            paper_PaperStatusIcon48x48_UC.DisabledImage = null;
            paper_PaperStatusIcon48x48_UC.Enabled = false;
            paper_PaperStatusIcon48x48_UC.EnabledImage = null;
            paper_PaperStatusIcon48x48_UC.GrayscaleLevel = 3;
            paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
            paper_PaperStatusIcon48x48_UC.IconName = "Text";
            paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
            paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(250, 140);
            paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            paper_PaperStatusIcon48x48_UC.MotionActive = false;
            paper_PaperStatusIcon48x48_UC.Name = "paper_PaperStatusIcon48x48_UC";
            paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperUnknown;
            paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            paper_PaperStatusIcon48x48_UC.TabIndex = 6;
            paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            paper_PaperStatusIcon48x48_UC.WarningActive = false;
            // 
            // vacuum_VacuumStatusIcon48x48_UC
            // 
            vacuum_VacuumStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            vacuum_VacuumStatusIcon48x48_UC.BlinkActive = false;
            vacuum_VacuumStatusIcon48x48_UC.DisabledImage = null;
            vacuum_VacuumStatusIcon48x48_UC.Enabled = false;
            vacuum_VacuumStatusIcon48x48_UC.EnabledImage = null;
            vacuum_VacuumStatusIcon48x48_UC.GrayscaleLevel = 3;
            vacuum_VacuumStatusIcon48x48_UC.IconBlinkEnable = false;
            vacuum_VacuumStatusIcon48x48_UC.IconName = "Text";
            vacuum_VacuumStatusIcon48x48_UC.IconNameVisible = false;
            vacuum_VacuumStatusIcon48x48_UC.Location = new System.Drawing.Point(390, 140);
            vacuum_VacuumStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            vacuum_VacuumStatusIcon48x48_UC.MotionActive = false;
            vacuum_VacuumStatusIcon48x48_UC.Name = "vacuum_VacuumStatusIcon48x48_UC";
            vacuum_VacuumStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            vacuum_VacuumStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            vacuum_VacuumStatusIcon48x48_UC.TabIndex = 69;
            vacuum_VacuumStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            vacuum_VacuumStatusIcon48x48_UC.VacuumStatus = VacuumStatusIcon48x48_UC.VacuumStatus_t.VacuumUnknown;
            vacuum_VacuumStatusIcon48x48_UC.Visible = false;
            vacuum_VacuumStatusIcon48x48_UC.WarningActive = false;
            // 
            // buildJet_printheadStatusIcon48x48_UC
            // 
            buildJet_printheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            buildJet_printheadStatusIcon48x48_UC.BlinkActive = false;
            buildJet_printheadStatusIcon48x48_UC.DisabledImage = null;
            buildJet_printheadStatusIcon48x48_UC.Enabled = false;
            buildJet_printheadStatusIcon48x48_UC.EnabledImage = null;
            buildJet_printheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            buildJet_printheadStatusIcon48x48_UC.IconBlinkEnable = false;
            buildJet_printheadStatusIcon48x48_UC.IconName = "Text";
            buildJet_printheadStatusIcon48x48_UC.IconNameVisible = false;
            buildJet_printheadStatusIcon48x48_UC.Location = new System.Drawing.Point(390, 70);
            buildJet_printheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
            buildJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            buildJet_printheadStatusIcon48x48_UC.MotionActive = false;
            buildJet_printheadStatusIcon48x48_UC.Name = "buildJet_printheadStatusIcon48x48_UC";
            buildJet_printheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetDisabled;
            buildJet_printheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            buildJet_printheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            buildJet_printheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            buildJet_printheadStatusIcon48x48_UC.TabIndex = 25;
            buildJet_printheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            buildJet_printheadStatusIcon48x48_UC.WarningActive = false;
            // 
            // MDS_mdsStatusIcon48x48_UC
            // 
            MDS_mdsStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            MDS_mdsStatusIcon48x48_UC.BlinkActive = false;
            MDS_mdsStatusIcon48x48_UC.DisabledImage = null;
            MDS_mdsStatusIcon48x48_UC.Enabled = false;
            MDS_mdsStatusIcon48x48_UC.EnabledImage = null;
            MDS_mdsStatusIcon48x48_UC.GrayscaleLevel = 3;
            MDS_mdsStatusIcon48x48_UC.IconBlinkEnable = false;
            MDS_mdsStatusIcon48x48_UC.IconName = "";
            MDS_mdsStatusIcon48x48_UC.IconNameVisible = false;
            MDS_mdsStatusIcon48x48_UC.Location = new System.Drawing.Point(110, 140);
            MDS_mdsStatusIcon48x48_UC.MDSStatus = MDSStatusIcon48x48_UC.MDSStatus_t.MDS_Unknown;
            MDS_mdsStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            MDS_mdsStatusIcon48x48_UC.MotionActive = false;
            MDS_mdsStatusIcon48x48_UC.Name = "MDS_mdsStatusIcon48x48_UC";
            MDS_mdsStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            MDS_mdsStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            MDS_mdsStatusIcon48x48_UC.TabIndex = 66;
            MDS_mdsStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            MDS_mdsStatusIcon48x48_UC.WarningActive = false;
            // 
            // BRASATECLogo_iconClickable_UC
            // 
            BRASATECLogo_iconClickable_UC.DisabledImage = null;
            BRASATECLogo_iconClickable_UC.EnabledImage = (System.Drawing.Image)resources.GetObject("BRASATECLogo_iconClickable_UC.EnabledImage");
            BRASATECLogo_iconClickable_UC.GrayscaleLevel = 3;
            BRASATECLogo_iconClickable_UC.IconName = "";
            BRASATECLogo_iconClickable_UC.IconNameVisible = true;
            BRASATECLogo_iconClickable_UC.Location = new System.Drawing.Point(10, 10);
            BRASATECLogo_iconClickable_UC.Name = "BRASATECLogo_iconClickable_UC";
            BRASATECLogo_iconClickable_UC.Size = new System.Drawing.Size(110, 50);
            BRASATECLogo_iconClickable_UC.TabIndex = 63;
            BRASATECLogo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // table_tableStatusIcon48x48_UC
            // 
            table_tableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            table_tableStatusIcon48x48_UC.BlinkActive = false;
            table_tableStatusIcon48x48_UC.DisabledImage = null;
            table_tableStatusIcon48x48_UC.EnabledImage = null;
            table_tableStatusIcon48x48_UC.GrayscaleLevel = 3;
            table_tableStatusIcon48x48_UC.IconBlinkEnable = false;
            table_tableStatusIcon48x48_UC.IconName = "";
            table_tableStatusIcon48x48_UC.IconNameVisible = false;
            table_tableStatusIcon48x48_UC.Location = new System.Drawing.Point(250, 70);
            table_tableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            table_tableStatusIcon48x48_UC.MotionActive = false;
            table_tableStatusIcon48x48_UC.Name = "table_tableStatusIcon48x48_UC";
            table_tableStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            table_tableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            table_tableStatusIcon48x48_UC.TabIndex = 58;
            table_tableStatusIcon48x48_UC.TableStatus = TableStatusIcon48x48_UC.TableStatus_t.TableUnknown;
            table_tableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            table_tableStatusIcon48x48_UC.WarningActive = false;
            // 
            // camera_CameraStatusIcon48x48_UC
            // 
            camera_CameraStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            camera_CameraStatusIcon48x48_UC.BlinkActive = false;
            camera_CameraStatusIcon48x48_UC.CameraStatus = CameraStatusIcon48x48_UC.CameraStatus_t.CameraUnknown;
            camera_CameraStatusIcon48x48_UC.DisabledImage = null;
            camera_CameraStatusIcon48x48_UC.Enabled = false;
            camera_CameraStatusIcon48x48_UC.EnabledImage = null;
            camera_CameraStatusIcon48x48_UC.GrayscaleLevel = 3;
            camera_CameraStatusIcon48x48_UC.IconBlinkEnable = false;
            camera_CameraStatusIcon48x48_UC.IconName = "Text";
            camera_CameraStatusIcon48x48_UC.IconNameVisible = false;
            camera_CameraStatusIcon48x48_UC.Location = new System.Drawing.Point(180, 140);
            camera_CameraStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            camera_CameraStatusIcon48x48_UC.MotionActive = false;
            camera_CameraStatusIcon48x48_UC.Name = "camera_CameraStatusIcon48x48_UC";
            camera_CameraStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            camera_CameraStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            camera_CameraStatusIcon48x48_UC.TabIndex = 53;
            camera_CameraStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            camera_CameraStatusIcon48x48_UC.WarningActive = false;
            // 
            // carriage_CarriageStatusIcon48x48_UC
            // 
            carriage_CarriageStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            carriage_CarriageStatusIcon48x48_UC.BlinkActive = false;
            carriage_CarriageStatusIcon48x48_UC.CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageDisabled;
            carriage_CarriageStatusIcon48x48_UC.DisabledImage = null;
            carriage_CarriageStatusIcon48x48_UC.Enabled = false;
            carriage_CarriageStatusIcon48x48_UC.EnabledImage = null;
            carriage_CarriageStatusIcon48x48_UC.GrayscaleLevel = 3;
            carriage_CarriageStatusIcon48x48_UC.IconBlinkEnable = false;
            carriage_CarriageStatusIcon48x48_UC.IconName = "Text";
            carriage_CarriageStatusIcon48x48_UC.IconNameVisible = false;
            carriage_CarriageStatusIcon48x48_UC.Location = new System.Drawing.Point(40, 140);
            carriage_CarriageStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            carriage_CarriageStatusIcon48x48_UC.MotionActive = false;
            carriage_CarriageStatusIcon48x48_UC.Name = "carriage_CarriageStatusIcon48x48_UC";
            carriage_CarriageStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            carriage_CarriageStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            carriage_CarriageStatusIcon48x48_UC.TabIndex = 48;
            carriage_CarriageStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            carriage_CarriageStatusIcon48x48_UC.WarningActive = false;
            // 
            // About_iconClickable_UC
            // 
            About_iconClickable_UC.DisabledImage = null;
            About_iconClickable_UC.EnabledImage = (System.Drawing.Image)resources.GetObject("About_iconClickable_UC.EnabledImage");
            About_iconClickable_UC.GrayscaleLevel = 3;
            About_iconClickable_UC.IconName = "About";
            About_iconClickable_UC.IconNameVisible = true;
            About_iconClickable_UC.Location = new System.Drawing.Point(365, 203);
            About_iconClickable_UC.Name = "About_iconClickable_UC";
            About_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            About_iconClickable_UC.TabIndex = 32;
            About_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            About_iconClickable_UC.Click += About_iconClickable_UC_Click;
            // 
            // supportJet_printheadStatusIcon48x48_UC
            // 
            supportJet_printheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            supportJet_printheadStatusIcon48x48_UC.BlinkActive = false;
            supportJet_printheadStatusIcon48x48_UC.DisabledImage = null;
            supportJet_printheadStatusIcon48x48_UC.Enabled = false;
            supportJet_printheadStatusIcon48x48_UC.EnabledImage = null;
            supportJet_printheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            supportJet_printheadStatusIcon48x48_UC.IconBlinkEnable = false;
            supportJet_printheadStatusIcon48x48_UC.IconName = "Text";
            supportJet_printheadStatusIcon48x48_UC.IconNameVisible = false;
            supportJet_printheadStatusIcon48x48_UC.Location = new System.Drawing.Point(320, 70);
            supportJet_printheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
            supportJet_printheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            supportJet_printheadStatusIcon48x48_UC.MotionActive = false;
            supportJet_printheadStatusIcon48x48_UC.Name = "supportJet_printheadStatusIcon48x48_UC";
            supportJet_printheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetDisabled;
            supportJet_printheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            supportJet_printheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            supportJet_printheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            supportJet_printheadStatusIcon48x48_UC.TabIndex = 26;
            supportJet_printheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            supportJet_printheadStatusIcon48x48_UC.WarningActive = false;
            // 
            // RunDiagnostics_iconClickable_UC
            // 
            RunDiagnostics_iconClickable_UC.DisabledImage = null;
            RunDiagnostics_iconClickable_UC.EnabledImage = (System.Drawing.Image)resources.GetObject("RunDiagnostics_iconClickable_UC.EnabledImage");
            RunDiagnostics_iconClickable_UC.GrayscaleLevel = 3;
            RunDiagnostics_iconClickable_UC.IconName = "Diagnostics";
            RunDiagnostics_iconClickable_UC.IconNameVisible = true;
            RunDiagnostics_iconClickable_UC.Location = new System.Drawing.Point(212, 203);
            RunDiagnostics_iconClickable_UC.Name = "RunDiagnostics_iconClickable_UC";
            RunDiagnostics_iconClickable_UC.Size = new System.Drawing.Size(92, 64);
            RunDiagnostics_iconClickable_UC.TabIndex = 20;
            RunDiagnostics_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            RunDiagnostics_iconClickable_UC.Visible = false;
            RunDiagnostics_iconClickable_UC.Click += RunDiagnostics_iconClickable_UC_Click;
            // 
            // cable_CableStatusIcon48x48_UC
            // 
            cable_CableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            cable_CableStatusIcon48x48_UC.BlinkActive = false;
            cable_CableStatusIcon48x48_UC.CableStatus = CableStatusIcon48x48_UC.CableStatus_t.CableUnknown;
            cable_CableStatusIcon48x48_UC.DisabledImage = null;
            cable_CableStatusIcon48x48_UC.EnabledImage = null;
            cable_CableStatusIcon48x48_UC.GrayscaleLevel = 3;
            cable_CableStatusIcon48x48_UC.IconBlinkEnable = false;
            cable_CableStatusIcon48x48_UC.IconName = "Text";
            cable_CableStatusIcon48x48_UC.IconNameVisible = false;
            cable_CableStatusIcon48x48_UC.Location = new System.Drawing.Point(110, 70);
            cable_CableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            cable_CableStatusIcon48x48_UC.MotionActive = false;
            cable_CableStatusIcon48x48_UC.Name = "cable_CableStatusIcon48x48_UC";
            cable_CableStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            cable_CableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            cable_CableStatusIcon48x48_UC.TabIndex = 15;
            cable_CableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            cable_CableStatusIcon48x48_UC.WarningActive = false;
            // 
            // temperatures_ThermalStatusIcon30x48_UC
            // 
            temperatures_ThermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            temperatures_ThermalStatusIcon30x48_UC.BlinkActive = false;
            temperatures_ThermalStatusIcon30x48_UC.DisabledImage = null;
            temperatures_ThermalStatusIcon30x48_UC.Enabled = false;
            temperatures_ThermalStatusIcon30x48_UC.EnabledImage = null;
            temperatures_ThermalStatusIcon30x48_UC.GrayscaleLevel = 3;
            temperatures_ThermalStatusIcon30x48_UC.IconBlinkEnable = false;
            temperatures_ThermalStatusIcon30x48_UC.IconName = "Text";
            temperatures_ThermalStatusIcon30x48_UC.IconNameVisible = false;
            temperatures_ThermalStatusIcon30x48_UC.Location = new System.Drawing.Point(49, 70);
            temperatures_ThermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            temperatures_ThermalStatusIcon30x48_UC.MotionActive = false;
            temperatures_ThermalStatusIcon30x48_UC.Name = "temperatures_ThermalStatusIcon30x48_UC";
            temperatures_ThermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            temperatures_ThermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            temperatures_ThermalStatusIcon30x48_UC.TabIndex = 10;
            temperatures_ThermalStatusIcon30x48_UC.ThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            temperatures_ThermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            temperatures_ThermalStatusIcon30x48_UC.WarningActive = false;
            // 
            // materialTank_TankStatus48x48_UC
            // 
            materialTank_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            materialTank_TankStatus48x48_UC.BlinkActive = false;
            materialTank_TankStatus48x48_UC.DisabledImage = null;
            materialTank_TankStatus48x48_UC.Enabled = false;
            materialTank_TankStatus48x48_UC.EnabledImage = null;
            materialTank_TankStatus48x48_UC.GrayscaleLevel = 3;
            materialTank_TankStatus48x48_UC.IconBlinkEnable = false;
            materialTank_TankStatus48x48_UC.Location = new System.Drawing.Point(180, 70);
            materialTank_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            materialTank_TankStatus48x48_UC.MotionActive = false;
            materialTank_TankStatus48x48_UC.Name = "materialTank_TankStatus48x48_UC";
            materialTank_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            materialTank_TankStatus48x48_UC.ShowAddMaterial = false;
            materialTank_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            materialTank_TankStatus48x48_UC.TabIndex = 8;
            materialTank_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelOK;
            materialTank_TankStatus48x48_UC.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
            materialTank_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            materialTank_TankStatus48x48_UC.WarningActive = false;
            // 
            // plate_PlateStatusIcon48x48_UC
            // 
            plate_PlateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            plate_PlateStatusIcon48x48_UC.BlinkActive = false;
            plate_PlateStatusIcon48x48_UC.DisabledImage = null;
            plate_PlateStatusIcon48x48_UC.Enabled = false;
            plate_PlateStatusIcon48x48_UC.EnabledImage = null;
            plate_PlateStatusIcon48x48_UC.GrayscaleLevel = 3;
            plate_PlateStatusIcon48x48_UC.IconBlinkEnable = false;
            plate_PlateStatusIcon48x48_UC.IconName = "Text";
            plate_PlateStatusIcon48x48_UC.IconNameVisible = false;
            plate_PlateStatusIcon48x48_UC.Location = new System.Drawing.Point(320, 140);
            plate_PlateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            plate_PlateStatusIcon48x48_UC.MotionActive = false;
            plate_PlateStatusIcon48x48_UC.Name = "plate_PlateStatusIcon48x48_UC";
            plate_PlateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateGray;
            plate_PlateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            plate_PlateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            plate_PlateStatusIcon48x48_UC.TabIndex = 7;
            plate_PlateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            plate_PlateStatusIcon48x48_UC.Visible = false;
            plate_PlateStatusIcon48x48_UC.WarningActive = false;
            // 
            // ScreenDivider_panel
            // 
            ScreenDivider_panel.BackColor = System.Drawing.Color.Black;
            ScreenDivider_panel.Location = new System.Drawing.Point(10, 195);
            ScreenDivider_panel.Name = "ScreenDivider_panel";
            ScreenDivider_panel.Size = new System.Drawing.Size(460, 2);
            // 
            // InitState_Form
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(488, 291);
            ControlBox = false;
            Controls.Add(InitStMainMenu_panel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "InitState_Form";
            Text = "System Initialization";
            Load += InitState_Form_Load;
            Closed += InitState_Form_Closed;
            InitStMainMenu_panel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label InitializingSystem_label;
        private System.Windows.Forms.Timer SimulationTimer_timer;
        private System.Windows.Forms.Panel InitStMainMenu_panel;
        private PaperStatusIcon48x48_UC paper_PaperStatusIcon48x48_UC;
        private System.Windows.Forms.Panel ScreenDivider_panel;
        private PlateStatusIcon48x48_UC plate_PlateStatusIcon48x48_UC;
        private ThermalStatusIcon30x48_UC temperatures_ThermalStatusIcon30x48_UC;
        private TankStatusIcon48x48_UC materialTank_TankStatus48x48_UC;
        private CableStatusIcon48x48_UC cable_CableStatusIcon48x48_UC;
        private IconClickable_UC RunDiagnostics_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC buildJet_printheadStatusIcon48x48_UC;
        private PrintheadStatusIcon48x48_UC supportJet_printheadStatusIcon48x48_UC;
        private IconClickable_UC About_iconClickable_UC;
        private CarriageStatusIcon48x48_UC carriage_CarriageStatusIcon48x48_UC;
        private CameraStatusIcon48x48_UC camera_CameraStatusIcon48x48_UC;
        private TableStatusIcon48x48_UC table_tableStatusIcon48x48_UC;
        private IconClickable_UC BRASATECLogo_iconClickable_UC;
        private MDSStatusIcon48x48_UC MDS_mdsStatusIcon48x48_UC;
        private VacuumStatusIcon48x48_UC vacuum_VacuumStatusIcon48x48_UC;
    }
}
