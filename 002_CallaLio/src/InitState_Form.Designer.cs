namespace CallaLio
{
    partial class InitState_Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitState_Form));
            this.InitializingSystem_label = new System.Windows.Forms.Label();
            this.SimulationTimer_timer = new System.Windows.Forms.Timer();
            this.InitStMainMenu_panel = new System.Windows.Forms.Panel();
            this.paper_PaperStatusIcon48x48_UC = new CallaLio.PaperStatusIcon48x48_UC();
            this.vacuum_VacuumStatusIcon48x48_UC = new CallaLio.VacuumStatusIcon48x48_UC();
            this.buildJet_printheadStatusIcon48x48_UC = new CallaLio.PrintheadStatusIcon48x48_UC();
            this.MDS_mdsStatusIcon48x48_UC = new CallaLio.MDSStatusIcon48x48_UC();
            this.BRASATECLogo_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.table_tableStatusIcon48x48_UC = new CallaLio.TableStatusIcon48x48_UC();
            this.camera_CameraStatusIcon48x48_UC = new CallaLio.CameraStatusIcon48x48_UC();
            this.carriage_CarriageStatusIcon48x48_UC = new CallaLio.CarriageStatusIcon48x48_UC();
            this.About_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.supportJet_printheadStatusIcon48x48_UC = new CallaLio.PrintheadStatusIcon48x48_UC();
            this.RunDiagnostics_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.cable_CableStatusIcon48x48_UC = new CallaLio.CableStatusIcon48x48_UC();
            this.temperatures_ThermalStatusIcon30x48_UC = new CallaLio.ThermalStatusIcon30x48_UC();
            this.materialTank_TankStatus48x48_UC = new CallaLio.TankStatusIcon48x48_UC();
            this.plate_PlateStatusIcon48x48_UC = new CallaLio.PlateStatusIcon48x48_UC();
            this.ScreenDivider_panel = new System.Windows.Forms.Panel();
            this.InitStMainMenu_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // InitializingSystem_label
            // 

            this.InitializingSystem_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InitializingSystem_label.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.InitializingSystem_label.ForeColor = System.Drawing.Color.DarkGreen;
            this.InitializingSystem_label.Location = new System.Drawing.Point(140, 15);
            this.InitializingSystem_label.Name = "InitializingSystem_label";
            this.InitializingSystem_label.Size = new System.Drawing.Size(200, 50);
            this.InitializingSystem_label.Text = "Initializing system, please wait...";
            this.InitializingSystem_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SimulationTimer_timer
            // 
            this.SimulationTimer_timer.Tick += new System.EventHandler(this.SimulationTimer_timer_Tick);
            // 
            // InitStMainMenu_panel
            // 
            this.InitStMainMenu_panel.Controls.Add(this.paper_PaperStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.vacuum_VacuumStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.buildJet_printheadStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.MDS_mdsStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.BRASATECLogo_iconClickable_UC);
            this.InitStMainMenu_panel.Controls.Add(this.table_tableStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.camera_CameraStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.carriage_CarriageStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.About_iconClickable_UC);
            this.InitStMainMenu_panel.Controls.Add(this.supportJet_printheadStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.RunDiagnostics_iconClickable_UC);
            this.InitStMainMenu_panel.Controls.Add(this.cable_CableStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.temperatures_ThermalStatusIcon30x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.materialTank_TankStatus48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.plate_PlateStatusIcon48x48_UC);
            this.InitStMainMenu_panel.Controls.Add(this.ScreenDivider_panel);
            this.InitStMainMenu_panel.Controls.Add(this.InitializingSystem_label);
            this.InitStMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.InitStMainMenu_panel.Name = "InitStMainMenu_panel";
            this.InitStMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // paper_PaperStatusIcon48x48_UC
            // 
            this.paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.paper_PaperStatusIcon48x48_UC.BlinkActive = false;
            this.paper_PaperStatusIcon48x48_UC.DisabledImage = null;
            this.paper_PaperStatusIcon48x48_UC.Enabled = false;
            this.paper_PaperStatusIcon48x48_UC.EnabledImage = null;
            this.paper_PaperStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
            this.paper_PaperStatusIcon48x48_UC.IconName = "Text";
            this.paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
            this.paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(250, 140);
            this.paper_PaperStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.paper_PaperStatusIcon48x48_UC.MotionActive = false;
            this.paper_PaperStatusIcon48x48_UC.Name = "paper_PaperStatusIcon48x48_UC";
            this.paper_PaperStatusIcon48x48_UC.PaperStatus = CallaLio.PaperStatusIcon48x48_UC.PaperStatus_t.PaperUnknown;
            this.paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.paper_PaperStatusIcon48x48_UC.TabIndex = 6;
            this.paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.paper_PaperStatusIcon48x48_UC.WarningActive = false;
            // 
            // vacuum_VacuumStatusIcon48x48_UC
            // 
            this.vacuum_VacuumStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.vacuum_VacuumStatusIcon48x48_UC.BlinkActive = false;
            this.vacuum_VacuumStatusIcon48x48_UC.DisabledImage = null;
            this.vacuum_VacuumStatusIcon48x48_UC.Enabled = false;
            this.vacuum_VacuumStatusIcon48x48_UC.EnabledImage = null;
            this.vacuum_VacuumStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.vacuum_VacuumStatusIcon48x48_UC.IconBlinkEnable = false;
            this.vacuum_VacuumStatusIcon48x48_UC.IconName = "Text";
            this.vacuum_VacuumStatusIcon48x48_UC.IconNameVisible = false;
            this.vacuum_VacuumStatusIcon48x48_UC.Location = new System.Drawing.Point(390, 140);
            this.vacuum_VacuumStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.vacuum_VacuumStatusIcon48x48_UC.MotionActive = false;
            this.vacuum_VacuumStatusIcon48x48_UC.Name = "vacuum_VacuumStatusIcon48x48_UC";
            this.vacuum_VacuumStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.vacuum_VacuumStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.vacuum_VacuumStatusIcon48x48_UC.TabIndex = 69;
            this.vacuum_VacuumStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.vacuum_VacuumStatusIcon48x48_UC.VacuumStatus = CallaLio.VacuumStatusIcon48x48_UC.VacuumStatus_t.VacuumUnknown;
            this.vacuum_VacuumStatusIcon48x48_UC.Visible = false;
            this.vacuum_VacuumStatusIcon48x48_UC.WarningActive = false;
            // 
            // buildJet_printheadStatusIcon48x48_UC
            // 
            this.buildJet_printheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.buildJet_printheadStatusIcon48x48_UC.BlinkActive = false;
            this.buildJet_printheadStatusIcon48x48_UC.DisabledImage = null;
            this.buildJet_printheadStatusIcon48x48_UC.Enabled = false;
            this.buildJet_printheadStatusIcon48x48_UC.EnabledImage = null;
            this.buildJet_printheadStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.buildJet_printheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.buildJet_printheadStatusIcon48x48_UC.IconName = "Text";
            this.buildJet_printheadStatusIcon48x48_UC.IconNameVisible = false;
            this.buildJet_printheadStatusIcon48x48_UC.Location = new System.Drawing.Point(390, 70);
            this.buildJet_printheadStatusIcon48x48_UC.MaterialKind = CallaLio.MaterialKind_t.BuildMaterial;
            this.buildJet_printheadStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.buildJet_printheadStatusIcon48x48_UC.MotionActive = false;
            this.buildJet_printheadStatusIcon48x48_UC.Name = "buildJet_printheadStatusIcon48x48_UC";
            this.buildJet_printheadStatusIcon48x48_UC.PrintheadStatus = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetDisabled;
            this.buildJet_printheadStatusIcon48x48_UC.PrintheadTest = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.buildJet_printheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.buildJet_printheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.buildJet_printheadStatusIcon48x48_UC.TabIndex = 25;
            this.buildJet_printheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.buildJet_printheadStatusIcon48x48_UC.WarningActive = false;
            // 
            // MDS_mdsStatusIcon48x48_UC
            // 
            this.MDS_mdsStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.MDS_mdsStatusIcon48x48_UC.BlinkActive = false;
            this.MDS_mdsStatusIcon48x48_UC.DisabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.Enabled = false;
            this.MDS_mdsStatusIcon48x48_UC.EnabledImage = null;
            this.MDS_mdsStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.MDS_mdsStatusIcon48x48_UC.IconBlinkEnable = false;
            this.MDS_mdsStatusIcon48x48_UC.IconName = "";
            this.MDS_mdsStatusIcon48x48_UC.IconNameVisible = false;
            this.MDS_mdsStatusIcon48x48_UC.Location = new System.Drawing.Point(110, 140);
            this.MDS_mdsStatusIcon48x48_UC.MDSStatus = CallaLio.MDSStatusIcon48x48_UC.MDSStatus_t.MDS_Unknown;
            this.MDS_mdsStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.MDS_mdsStatusIcon48x48_UC.MotionActive = false;
            this.MDS_mdsStatusIcon48x48_UC.Name = "MDS_mdsStatusIcon48x48_UC";
            this.MDS_mdsStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.MDS_mdsStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.MDS_mdsStatusIcon48x48_UC.TabIndex = 66;
            this.MDS_mdsStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.MDS_mdsStatusIcon48x48_UC.WarningActive = false;
            // 
            // BRASATECLogo_iconClickable_UC
            // 
            this.BRASATECLogo_iconClickable_UC.DisabledImage = null;
            this.BRASATECLogo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BRASATECLogo_iconClickable_UC.EnabledImage")));
            this.BRASATECLogo_iconClickable_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.BRASATECLogo_iconClickable_UC.IconName = "";
            this.BRASATECLogo_iconClickable_UC.IconNameVisible = true;
            this.BRASATECLogo_iconClickable_UC.Location = new System.Drawing.Point(10, 10);
            this.BRASATECLogo_iconClickable_UC.Name = "BRASATECLogo_iconClickable_UC";
            this.BRASATECLogo_iconClickable_UC.Size = new System.Drawing.Size(110, 50);
            this.BRASATECLogo_iconClickable_UC.TabIndex = 63;
            this.BRASATECLogo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            // 
            // table_tableStatusIcon48x48_UC
            // 
            this.table_tableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.table_tableStatusIcon48x48_UC.BlinkActive = false;
            this.table_tableStatusIcon48x48_UC.DisabledImage = null;
            this.table_tableStatusIcon48x48_UC.EnabledImage = null;
            this.table_tableStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.table_tableStatusIcon48x48_UC.IconBlinkEnable = false;
            this.table_tableStatusIcon48x48_UC.IconName = "";
            this.table_tableStatusIcon48x48_UC.IconNameVisible = false;
            this.table_tableStatusIcon48x48_UC.Location = new System.Drawing.Point(250, 70);
            this.table_tableStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.table_tableStatusIcon48x48_UC.MotionActive = false;
            this.table_tableStatusIcon48x48_UC.Name = "table_tableStatusIcon48x48_UC";
            this.table_tableStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.table_tableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.table_tableStatusIcon48x48_UC.TabIndex = 58;
            this.table_tableStatusIcon48x48_UC.TableStatus = CallaLio.TableStatusIcon48x48_UC.TableStatus_t.TableUnknown;
            this.table_tableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.table_tableStatusIcon48x48_UC.WarningActive = false;
            // 
            // camera_CameraStatusIcon48x48_UC
            // 
            this.camera_CameraStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.camera_CameraStatusIcon48x48_UC.BlinkActive = false;
            this.camera_CameraStatusIcon48x48_UC.CameraStatus = CallaLio.CameraStatusIcon48x48_UC.CameraStatus_t.CameraUnknown;
            this.camera_CameraStatusIcon48x48_UC.DisabledImage = null;
            this.camera_CameraStatusIcon48x48_UC.Enabled = false;
            this.camera_CameraStatusIcon48x48_UC.EnabledImage = null;
            this.camera_CameraStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.camera_CameraStatusIcon48x48_UC.IconBlinkEnable = false;
            this.camera_CameraStatusIcon48x48_UC.IconName = "Text";
            this.camera_CameraStatusIcon48x48_UC.IconNameVisible = false;
            this.camera_CameraStatusIcon48x48_UC.Location = new System.Drawing.Point(180, 140);
            this.camera_CameraStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.camera_CameraStatusIcon48x48_UC.MotionActive = false;
            this.camera_CameraStatusIcon48x48_UC.Name = "camera_CameraStatusIcon48x48_UC";
            this.camera_CameraStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.camera_CameraStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.camera_CameraStatusIcon48x48_UC.TabIndex = 53;
            this.camera_CameraStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.camera_CameraStatusIcon48x48_UC.WarningActive = false;
            // 
            // carriage_CarriageStatusIcon48x48_UC
            // 
            this.carriage_CarriageStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.carriage_CarriageStatusIcon48x48_UC.BlinkActive = false;
            this.carriage_CarriageStatusIcon48x48_UC.CarriageStatus = CallaLio.CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageDisabled;
            this.carriage_CarriageStatusIcon48x48_UC.DisabledImage = null;
            this.carriage_CarriageStatusIcon48x48_UC.Enabled = false;
            this.carriage_CarriageStatusIcon48x48_UC.EnabledImage = null;
            this.carriage_CarriageStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.carriage_CarriageStatusIcon48x48_UC.IconBlinkEnable = false;
            this.carriage_CarriageStatusIcon48x48_UC.IconName = "Text";
            this.carriage_CarriageStatusIcon48x48_UC.IconNameVisible = false;
            this.carriage_CarriageStatusIcon48x48_UC.Location = new System.Drawing.Point(40, 140);
            this.carriage_CarriageStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.carriage_CarriageStatusIcon48x48_UC.MotionActive = false;
            this.carriage_CarriageStatusIcon48x48_UC.Name = "carriage_CarriageStatusIcon48x48_UC";
            this.carriage_CarriageStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.carriage_CarriageStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.carriage_CarriageStatusIcon48x48_UC.TabIndex = 48;
            this.carriage_CarriageStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.carriage_CarriageStatusIcon48x48_UC.WarningActive = false;
            // 
            // About_iconClickable_UC
            // 
            this.About_iconClickable_UC.DisabledImage = null;
            this.About_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("About_iconClickable_UC.EnabledImage")));
            this.About_iconClickable_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.About_iconClickable_UC.IconName = "About";
            this.About_iconClickable_UC.IconNameVisible = true;
            this.About_iconClickable_UC.Location = new System.Drawing.Point(365, 203);
            this.About_iconClickable_UC.Name = "About_iconClickable_UC";
            this.About_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.About_iconClickable_UC.TabIndex = 32;
            this.About_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.About_iconClickable_UC.Click += new System.EventHandler(this.About_iconClickable_UC_Click);
            // 
            // supportJet_printheadStatusIcon48x48_UC
            // 
            this.supportJet_printheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.supportJet_printheadStatusIcon48x48_UC.BlinkActive = false;
            this.supportJet_printheadStatusIcon48x48_UC.DisabledImage = null;
            this.supportJet_printheadStatusIcon48x48_UC.Enabled = false;
            this.supportJet_printheadStatusIcon48x48_UC.EnabledImage = null;
            this.supportJet_printheadStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.supportJet_printheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.supportJet_printheadStatusIcon48x48_UC.IconName = "Text";
            this.supportJet_printheadStatusIcon48x48_UC.IconNameVisible = false;
            this.supportJet_printheadStatusIcon48x48_UC.Location = new System.Drawing.Point(320, 70);
            this.supportJet_printheadStatusIcon48x48_UC.MaterialKind = CallaLio.MaterialKind_t.SupportMaterial;
            this.supportJet_printheadStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.supportJet_printheadStatusIcon48x48_UC.MotionActive = false;
            this.supportJet_printheadStatusIcon48x48_UC.Name = "supportJet_printheadStatusIcon48x48_UC";
            this.supportJet_printheadStatusIcon48x48_UC.PrintheadStatus = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetDisabled;
            this.supportJet_printheadStatusIcon48x48_UC.PrintheadTest = CallaLio.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
            this.supportJet_printheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.supportJet_printheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.supportJet_printheadStatusIcon48x48_UC.TabIndex = 26;
            this.supportJet_printheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.supportJet_printheadStatusIcon48x48_UC.WarningActive = false;
            // 
            // RunDiagnostics_iconClickable_UC
            // 
            this.RunDiagnostics_iconClickable_UC.DisabledImage = null;
            this.RunDiagnostics_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("RunDiagnostics_iconClickable_UC.EnabledImage")));
            this.RunDiagnostics_iconClickable_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.RunDiagnostics_iconClickable_UC.IconName = "Diagnostics";
            this.RunDiagnostics_iconClickable_UC.IconNameVisible = true;
            this.RunDiagnostics_iconClickable_UC.Location = new System.Drawing.Point(212, 203);
            this.RunDiagnostics_iconClickable_UC.Name = "RunDiagnostics_iconClickable_UC";
            this.RunDiagnostics_iconClickable_UC.Size = new System.Drawing.Size(92, 64);
            this.RunDiagnostics_iconClickable_UC.TabIndex = 20;
            this.RunDiagnostics_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.RunDiagnostics_iconClickable_UC.Visible = false;
            this.RunDiagnostics_iconClickable_UC.Click += new System.EventHandler(this.RunDiagnostics_iconClickable_UC_Click);
            // 
            // cable_CableStatusIcon48x48_UC
            // 
            this.cable_CableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.cable_CableStatusIcon48x48_UC.BlinkActive = false;
            this.cable_CableStatusIcon48x48_UC.CableStatus = CallaLio.CableStatusIcon48x48_UC.CableStatus_t.CableUnknown;
            this.cable_CableStatusIcon48x48_UC.DisabledImage = null;
            this.cable_CableStatusIcon48x48_UC.EnabledImage = null;
            this.cable_CableStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.cable_CableStatusIcon48x48_UC.IconBlinkEnable = false;
            this.cable_CableStatusIcon48x48_UC.IconName = "Text";
            this.cable_CableStatusIcon48x48_UC.IconNameVisible = false;
            this.cable_CableStatusIcon48x48_UC.Location = new System.Drawing.Point(110, 70);
            this.cable_CableStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.cable_CableStatusIcon48x48_UC.MotionActive = false;
            this.cable_CableStatusIcon48x48_UC.Name = "cable_CableStatusIcon48x48_UC";
            this.cable_CableStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.cable_CableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.cable_CableStatusIcon48x48_UC.TabIndex = 15;
            this.cable_CableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.cable_CableStatusIcon48x48_UC.WarningActive = false;
            // 
            // temperatures_ThermalStatusIcon30x48_UC
            // 
            this.temperatures_ThermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.temperatures_ThermalStatusIcon30x48_UC.BlinkActive = false;
            this.temperatures_ThermalStatusIcon30x48_UC.DisabledImage = null;
            this.temperatures_ThermalStatusIcon30x48_UC.Enabled = false;
            this.temperatures_ThermalStatusIcon30x48_UC.EnabledImage = null;
            this.temperatures_ThermalStatusIcon30x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.temperatures_ThermalStatusIcon30x48_UC.IconBlinkEnable = false;
            this.temperatures_ThermalStatusIcon30x48_UC.IconName = "Text";
            this.temperatures_ThermalStatusIcon30x48_UC.IconNameVisible = false;
            this.temperatures_ThermalStatusIcon30x48_UC.Location = new System.Drawing.Point(49, 70);
            this.temperatures_ThermalStatusIcon30x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.temperatures_ThermalStatusIcon30x48_UC.MotionActive = false;
            this.temperatures_ThermalStatusIcon30x48_UC.Name = "temperatures_ThermalStatusIcon30x48_UC";
            this.temperatures_ThermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.temperatures_ThermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.temperatures_ThermalStatusIcon30x48_UC.TabIndex = 10;
            this.temperatures_ThermalStatusIcon30x48_UC.ThermalStatus = CallaLio.ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            this.temperatures_ThermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.temperatures_ThermalStatusIcon30x48_UC.WarningActive = false;
            // 
            // materialTank_TankStatus48x48_UC
            // 
            this.materialTank_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.materialTank_TankStatus48x48_UC.BlinkActive = false;
            this.materialTank_TankStatus48x48_UC.DisabledImage = null;
            this.materialTank_TankStatus48x48_UC.Enabled = false;
            this.materialTank_TankStatus48x48_UC.EnabledImage = null;
            this.materialTank_TankStatus48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.materialTank_TankStatus48x48_UC.IconBlinkEnable = false;
            this.materialTank_TankStatus48x48_UC.Location = new System.Drawing.Point(180, 70);
            this.materialTank_TankStatus48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.materialTank_TankStatus48x48_UC.MotionActive = false;
            this.materialTank_TankStatus48x48_UC.Name = "materialTank_TankStatus48x48_UC";
            this.materialTank_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.materialTank_TankStatus48x48_UC.ShowAddMaterial = false;
            this.materialTank_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.materialTank_TankStatus48x48_UC.TabIndex = 8;
            this.materialTank_TankStatus48x48_UC.TankLevel = CallaLio.TankStatusIcon48x48_UC.TankLevel_t.LevelOK;
            this.materialTank_TankStatus48x48_UC.TankMaterial = CallaLio.MaterialKind_t.UnspecifiedMaterial;
            this.materialTank_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.materialTank_TankStatus48x48_UC.WarningActive = false;
            // 
            // plate_PlateStatusIcon48x48_UC
            // 
            this.plate_PlateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.plate_PlateStatusIcon48x48_UC.BlinkActive = false;
            this.plate_PlateStatusIcon48x48_UC.DisabledImage = null;
            this.plate_PlateStatusIcon48x48_UC.Enabled = false;
            this.plate_PlateStatusIcon48x48_UC.EnabledImage = null;
            this.plate_PlateStatusIcon48x48_UC.GrayscaleLevel = CallaLio.IconClickable_UC.GrayscaleLevel_t.Grayscale5;
            this.plate_PlateStatusIcon48x48_UC.IconBlinkEnable = false;
            this.plate_PlateStatusIcon48x48_UC.IconName = "Text";
            this.plate_PlateStatusIcon48x48_UC.IconNameVisible = false;
            this.plate_PlateStatusIcon48x48_UC.Location = new System.Drawing.Point(320, 140);
            this.plate_PlateStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.StatusNone;
            this.plate_PlateStatusIcon48x48_UC.MotionActive = false;
            this.plate_PlateStatusIcon48x48_UC.Name = "plate_PlateStatusIcon48x48_UC";
            this.plate_PlateStatusIcon48x48_UC.PlateStatus = CallaLio.PlateStatusIcon48x48_UC.PlateStatus_t.PlateGray;
            this.plate_PlateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.plate_PlateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.plate_PlateStatusIcon48x48_UC.TabIndex = 7;
            this.plate_PlateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.plate_PlateStatusIcon48x48_UC.Visible = false;
            this.plate_PlateStatusIcon48x48_UC.WarningActive = false;
            // 
            // ScreenDivider_panel
            // 
            this.ScreenDivider_panel.BackColor = System.Drawing.Color.Black;
            this.ScreenDivider_panel.Location = new System.Drawing.Point(10, 195);
            this.ScreenDivider_panel.Name = "ScreenDivider_panel";
            this.ScreenDivider_panel.Size = new System.Drawing.Size(460, 2);
            // 
            // InitState_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(488, 291);
            this.ControlBox = false;
            this.Controls.Add(this.InitStMainMenu_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InitState_Form";
            this.Text = "System Initialization";
            this.Load += new System.EventHandler(this.InitState_Form_Load);
            this.Closed += new System.EventHandler(this.InitState_Form_Closed);
            this.InitStMainMenu_panel.ResumeLayout(false);
            this.ResumeLayout(false);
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
