namespace CallaLio
{
    partial class IdleState_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdleState_Form));
            this.PrinterStatus_groupBox_pannel = new System.Windows.Forms.Panel();
            this.GUI_networkStatusIcon60x24_UC = new NetworkStatusIcon60x24_UC();
            this.Quit_button = new System.Windows.Forms.Button();
            this.SteeringWheelRequest_pictureBox = new System.Windows.Forms.PictureBox();
            this.Idle_ReadyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.Printheads_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
            this.ModelJob_jobStatusIcon48x48_UC = new JobStatusIcon48x48_UC();
            this.FoamPlate_plateStatusIcon48x48_UC = new PlateStatusIcon48x48_UC();
            this.Paper_PaperStatusIcon48x48_UC = new PaperStatusIcon48x48_UC();
            this.SystemTemps_thermalStatusIcon30x48_UC = new ThermalStatusIcon30x48_UC();
            this.Support_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.Build_TankStatus48x48_UC = new TankStatusIcon48x48_UC();
            this.ScreenDelimiter1_panel = new System.Windows.Forms.Panel();
            this.JobName_label = new System.Windows.Forms.Label();
            this.IdleStateSubMenu1_panel = new System.Windows.Forms.Panel();
            this.HiddenFeatureActivation_pictureBox = new System.Windows.Forms.PictureBox();
            this.TankMaint_iconClickable_UC = new IconClickable_UC();
            this.PrintheadInfoSupport_iconClickable_UC = new IconClickable_UC();
            this.PrintheadInfoBuild_iconClickable_UC = new IconClickable_UC();
            this.ThermalMaint_iconClickable_UC = new IconClickable_UC();
            this.MoreInfoSubMenu1_iconClickable_UC = new IconClickable_UC();
            this.JobStatus_iconClickable_UC = new IconClickable_UC();
            this.PlateTrim_iconClickable_UC = new IconClickable_UC();
            this.EnterStandby_iconClickable_UC = new IconClickable_UC();
            this.GoBackSubMenu1_iconClickable48x48_UC = new IconClickable_UC();
            this.ClearJobJewelry_iconClickable_UC = new IconClickable_UC();
            this.ClearJobDental_iconClickable_UC = new IconClickable_UC();
            this.IdleStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.WakeSystem_iconClickable_UC = new IconClickable_UC();
            this.StartJob_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.StatusDebug1_panel = new System.Windows.Forms.Panel();
            this.cutterVacStatusDebug_label = new System.Windows.Forms.Label();
            this.cameraStatusDebug_label = new System.Windows.Forms.Label();
            this.SkipCal_checkBox = new System.Windows.Forms.CheckBox();
            this.systemStateDebug_label = new System.Windows.Forms.Label();
            this.tanksStatusDebug_label = new System.Windows.Forms.Label();
            this.jobStatusDebug_label = new System.Windows.Forms.Label();
            this.tableStatusDebug_label = new System.Windows.Forms.Label();
            this.plateStatusDebug_label = new System.Windows.Forms.Label();
            this.jetBldStatusDebug_label = new System.Windows.Forms.Label();
            this.paperStatusDebug_label = new System.Windows.Forms.Label();
            this.jetSptStatusDebug_label = new System.Windows.Forms.Label();
            this.IdleStateSimulationTimer_timer = new System.Windows.Forms.Timer();
            this.IdleStateSubMenu2_panel = new System.Windows.Forms.Panel();
            this.OneTouchLogRetrieval_iconClickable_UC = new IconClickable_UC();
            this.MDSMaint_iconClickable_UC = new IconClickable_UC();
            this.CameraMaint_iconClickable_UC = new IconClickable_UC();
            this.GoBackSubMenu2_iconClickable48x48_UC = new IconClickable_UC();
            this.TableMaint_iconClickable_UC = new IconClickable_UC();
            this.Diagnostics_iconClickable_UC = new IconClickable_UC();
            this.About_iconClickable_UC = new IconClickable_UC();
            this.FunctionalTest_iconClickable_UC = new IconClickable_UC();
            this.PrintheadMaint_iconClickable_UC = new IconClickable_UC();
            this.PrinterStatus_groupBox_pannel.SuspendLayout();
            this.IdleStateSubMenu1_panel.SuspendLayout();
            this.IdleStateMainMenu_panel.SuspendLayout();
            this.StatusDebug1_panel.SuspendLayout();
            this.IdleStateSubMenu2_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrinterStatus_groupBox_pannel
            // 
            this.PrinterStatus_groupBox_pannel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.GUI_networkStatusIcon60x24_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Quit_button);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.SteeringWheelRequest_pictureBox);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Idle_ReadyStatus_48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Printheads_PrintheadStatusIcon48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.ModelJob_jobStatusIcon48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.FoamPlate_plateStatusIcon48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Paper_PaperStatusIcon48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.SystemTemps_thermalStatusIcon30x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Support_TankStatus48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.Build_TankStatus48x48_UC);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.ScreenDelimiter1_panel);
            this.PrinterStatus_groupBox_pannel.Controls.Add(this.JobName_label);
            this.PrinterStatus_groupBox_pannel.Location = new System.Drawing.Point(0, 0);
            this.PrinterStatus_groupBox_pannel.Name = "PrinterStatus_groupBox_pannel";
            this.PrinterStatus_groupBox_pannel.Size = new System.Drawing.Size(480, 100);
            // 
            // GUI_networkStatusIcon60x24_UC
            // 
            this.GUI_networkStatusIcon60x24_UC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.GUI_networkStatusIcon60x24_UC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.GUI_networkStatusIcon60x24_UC.Location = new System.Drawing.Point(418, 72);
            this.GUI_networkStatusIcon60x24_UC.Name = "GUI_networkStatusIcon60x24_UC";
            this.GUI_networkStatusIcon60x24_UC.NetworkStatus = NetworkStatusIcon60x24_UC.NetworkStatus_t.NetworkUnknown;
            this.GUI_networkStatusIcon60x24_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.GUI_networkStatusIcon60x24_UC.Size = new System.Drawing.Size(60, 24);
            this.GUI_networkStatusIcon60x24_UC.TabIndex = 90;
            this.GUI_networkStatusIcon60x24_UC.Click += new System.EventHandler(this.GUI_networkStatusIcon60x24_UC_Click);
            // 
            // Quit_button
            // 
            this.Quit_button.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Quit_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Quit_button.Location = new System.Drawing.Point(27, 66);
            this.Quit_button.Name = "Quit_button";
            this.Quit_button.Size = new System.Drawing.Size(30, 24);
            this.Quit_button.TabIndex = 28;
            this.Quit_button.Text = "Quit";
            this.Quit_button.Visible = false;
            this.Quit_button.Click += new System.EventHandler(this.Quit_button_Click);
            // 
            // SteeringWheelRequest_pictureBox
            // 
            this.SteeringWheelRequest_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SteeringWheelRequest_pictureBox.Image")));
            this.SteeringWheelRequest_pictureBox.Location = new System.Drawing.Point(11, 66);
            this.SteeringWheelRequest_pictureBox.Name = "SteeringWheelRequest_pictureBox";
            this.SteeringWheelRequest_pictureBox.Size = new System.Drawing.Size(24, 24);
            this.SteeringWheelRequest_pictureBox.Visible = false;
            this.SteeringWheelRequest_pictureBox.Click += new System.EventHandler(this.SteeringWheelRequest_pictureBox_Click);
            // 
            // Idle_ReadyStatus_48x48_UC
            // 
            this.Idle_ReadyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Idle_ReadyStatus_48x48_UC.BlinkActive = false;
            this.Idle_ReadyStatus_48x48_UC.DisabledImage = null;
            this.Idle_ReadyStatus_48x48_UC.EnabledImage = null;
            this.Idle_ReadyStatus_48x48_UC.GrayscaleLevel = 3;
            this.Idle_ReadyStatus_48x48_UC.IconBlinkEnable = false;
            this.Idle_ReadyStatus_48x48_UC.IconName = "Status";
            this.Idle_ReadyStatus_48x48_UC.IconNameVisible = false;
            this.Idle_ReadyStatus_48x48_UC.Location = new System.Drawing.Point(399, 1);
            this.Idle_ReadyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Idle_ReadyStatus_48x48_UC.MotionActive = false;
            this.Idle_ReadyStatus_48x48_UC.Name = "Idle_ReadyStatus_48x48_UC";
            this.Idle_ReadyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.ReadyIcon;
            this.Idle_ReadyStatus_48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Idle_ReadyStatus_48x48_UC.Size = new System.Drawing.Size(80, 64);
            this.Idle_ReadyStatus_48x48_UC.StatusText = "";
            this.Idle_ReadyStatus_48x48_UC.StatusTextAuto = false;
            this.Idle_ReadyStatus_48x48_UC.TabIndex = 72;
            this.Idle_ReadyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Idle_ReadyStatus_48x48_UC.WarningActive = false;
            this.Idle_ReadyStatus_48x48_UC.Click += new System.EventHandler(this.Idle_ReadyStatus_48x48_UC_Click);
            // 
            // Printheads_PrintheadStatusIcon48x48_UC
            // 
            this.Printheads_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Printheads_PrintheadStatusIcon48x48_UC.BlinkActive = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.DisabledImage = null;
            this.Printheads_PrintheadStatusIcon48x48_UC.EnabledImage = null;
            this.Printheads_PrintheadStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Printheads_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.IconName = "Printhd";
            this.Printheads_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(344, 11);
            this.Printheads_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.Printheads_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Printheads_PrintheadStatusIcon48x48_UC.MotionActive = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.Name = "Printheads_PrintheadStatusIcon48x48_UC";
            this.Printheads_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
            this.Printheads_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
            this.Printheads_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Printheads_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Printheads_PrintheadStatusIcon48x48_UC.TabIndex = 83;
            this.Printheads_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Printheads_PrintheadStatusIcon48x48_UC.Visible = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.WarningActive = false;
            this.Printheads_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Printheads_PrintheadStatusIcon48x48_UC_Click);
            // 
            // ModelJob_jobStatusIcon48x48_UC
            // 
            this.ModelJob_jobStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.ModelJob_jobStatusIcon48x48_UC.BlinkActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.DisabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.EnabledImage = null;
            this.ModelJob_jobStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable = false;
            this.ModelJob_jobStatusIcon48x48_UC.IconName = "Text";
            this.ModelJob_jobStatusIcon48x48_UC.IconNameVisible = false;
            this.ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobUnknown;
            this.ModelJob_jobStatusIcon48x48_UC.Location = new System.Drawing.Point(244, 11);
            this.ModelJob_jobStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.ModelJob_jobStatusIcon48x48_UC.MotionActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.Name = "ModelJob_jobStatusIcon48x48_UC";
            this.ModelJob_jobStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.ModelJob_jobStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.ModelJob_jobStatusIcon48x48_UC.TabIndex = 52;
            this.ModelJob_jobStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.ModelJob_jobStatusIcon48x48_UC.WarningActive = false;
            this.ModelJob_jobStatusIcon48x48_UC.Click += new System.EventHandler(this.JobModel_jobStatusIcon48x48_UC_Click);
            // 
            // FoamPlate_plateStatusIcon48x48_UC
            // 
            this.FoamPlate_plateStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.FoamPlate_plateStatusIcon48x48_UC.BlinkActive = false;
            this.FoamPlate_plateStatusIcon48x48_UC.DisabledImage = null;
            this.FoamPlate_plateStatusIcon48x48_UC.EnabledImage = null;
            this.FoamPlate_plateStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.FoamPlate_plateStatusIcon48x48_UC.IconBlinkEnable = false;
            this.FoamPlate_plateStatusIcon48x48_UC.IconName = "Text";
            this.FoamPlate_plateStatusIcon48x48_UC.IconNameVisible = false;
            this.FoamPlate_plateStatusIcon48x48_UC.Location = new System.Drawing.Point(185, 11);
            this.FoamPlate_plateStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.FoamPlate_plateStatusIcon48x48_UC.MotionActive = false;
            this.FoamPlate_plateStatusIcon48x48_UC.Name = "FoamPlate_plateStatusIcon48x48_UC";
            this.FoamPlate_plateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
            this.FoamPlate_plateStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.FoamPlate_plateStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.FoamPlate_plateStatusIcon48x48_UC.TabIndex = 37;
            this.FoamPlate_plateStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.FoamPlate_plateStatusIcon48x48_UC.WarningActive = false;
            this.FoamPlate_plateStatusIcon48x48_UC.Click += new System.EventHandler(this.FoamPlate_plateStatusIcon48x48_UC_Click);
            // 
            // Paper_PaperStatusIcon48x48_UC
            // 
            this.Paper_PaperStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Paper_PaperStatusIcon48x48_UC.BlinkActive = false;
            this.Paper_PaperStatusIcon48x48_UC.DisabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.EnabledImage = null;
            this.Paper_PaperStatusIcon48x48_UC.GrayscaleLevel = 3;
            this.Paper_PaperStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Paper_PaperStatusIcon48x48_UC.IconName = "Text";
            this.Paper_PaperStatusIcon48x48_UC.IconNameVisible = false;
            this.Paper_PaperStatusIcon48x48_UC.Location = new System.Drawing.Point(126, 11);
            this.Paper_PaperStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Paper_PaperStatusIcon48x48_UC.MotionActive = false;
            this.Paper_PaperStatusIcon48x48_UC.Name = "Paper_PaperStatusIcon48x48_UC";
            this.Paper_PaperStatusIcon48x48_UC.PaperStatus = PaperStatusIcon48x48_UC.PaperStatus_t.PaperUnknown;
            this.Paper_PaperStatusIcon48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Paper_PaperStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Paper_PaperStatusIcon48x48_UC.TabIndex = 77;
            this.Paper_PaperStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Paper_PaperStatusIcon48x48_UC.WarningActive = false;
            this.Paper_PaperStatusIcon48x48_UC.Click += new System.EventHandler(this.Paper_PaperStatusIcon48x48_UC_Click);
            // 
            // SystemTemps_thermalStatusIcon30x48_UC
            // 
            this.SystemTemps_thermalStatusIcon30x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.SystemTemps_thermalStatusIcon30x48_UC.BlinkActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.DisabledImage = null;
            this.SystemTemps_thermalStatusIcon30x48_UC.EnabledImage = null;
            this.SystemTemps_thermalStatusIcon30x48_UC.GrayscaleLevel = 3;
            this.SystemTemps_thermalStatusIcon30x48_UC.IconBlinkEnable = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.IconName = "Text";
            this.SystemTemps_thermalStatusIcon30x48_UC.IconNameVisible = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Location = new System.Drawing.Point(303, 11);
            this.SystemTemps_thermalStatusIcon30x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.SystemTemps_thermalStatusIcon30x48_UC.MotionActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Name = "SystemTemps_thermalStatusIcon30x48_UC";
            this.SystemTemps_thermalStatusIcon30x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.SystemTemps_thermalStatusIcon30x48_UC.Size = new System.Drawing.Size(30, 48);
            this.SystemTemps_thermalStatusIcon30x48_UC.TabIndex = 19;
            this.SystemTemps_thermalStatusIcon30x48_UC.ThermalStatus = ThermalStatusIcon30x48_UC.ThermalStatus_t.ThermalUnknown;
            this.SystemTemps_thermalStatusIcon30x48_UC.TransparentColor = System.Drawing.Color.White;
            this.SystemTemps_thermalStatusIcon30x48_UC.Visible = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.WarningActive = false;
            this.SystemTemps_thermalStatusIcon30x48_UC.Click += new System.EventHandler(this.SystemTemps_thermalStatusIcon30x48_UC_Click);
            // 
            // Support_TankStatus48x48_UC
            // 
            this.Support_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Support_TankStatus48x48_UC.BlinkActive = false;
            this.Support_TankStatus48x48_UC.DisabledImage = null;
            this.Support_TankStatus48x48_UC.EnabledImage = null;
            this.Support_TankStatus48x48_UC.GrayscaleLevel = 3;
            this.Support_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Support_TankStatus48x48_UC.IconName = "Text";
            this.Support_TankStatus48x48_UC.IconNameVisible = false;
            this.Support_TankStatus48x48_UC.Location = new System.Drawing.Point(8, 11);
            this.Support_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Support_TankStatus48x48_UC.MotionActive = false;
            this.Support_TankStatus48x48_UC.Name = "Support_TankStatus48x48_UC";
            this.Support_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Support_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Support_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Support_TankStatus48x48_UC.TabIndex = 66;
            this.Support_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Support_TankStatus48x48_UC.TankMaterial = MaterialKind_t.SupportMaterial;
            this.Support_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Transparent;
            this.Support_TankStatus48x48_UC.WarningActive = false;
            this.Support_TankStatus48x48_UC.Click += new System.EventHandler(this.Support_TankStatus48x48_UC_Click);
            // 
            // Build_TankStatus48x48_UC
            // 
            this.Build_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Build_TankStatus48x48_UC.BlinkActive = false;
            this.Build_TankStatus48x48_UC.DisabledImage = null;
            this.Build_TankStatus48x48_UC.EnabledImage = null;
            this.Build_TankStatus48x48_UC.GrayscaleLevel = 3;
            this.Build_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Build_TankStatus48x48_UC.IconName = "Text";
            this.Build_TankStatus48x48_UC.IconNameVisible = false;
            this.Build_TankStatus48x48_UC.Location = new System.Drawing.Point(67, 11);
            this.Build_TankStatus48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Build_TankStatus48x48_UC.MotionActive = false;
            this.Build_TankStatus48x48_UC.Name = "Build_TankStatus48x48_UC";
            this.Build_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Build_TankStatus48x48_UC.ShowAddMaterial = true;
            this.Build_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Build_TankStatus48x48_UC.TabIndex = 65;
            this.Build_TankStatus48x48_UC.TankLevel = TankStatusIcon48x48_UC.TankLevel_t.LevelUnknown;
            this.Build_TankStatus48x48_UC.TankMaterial = MaterialKind_t.BuildMaterial;
            this.Build_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.Transparent;
            this.Build_TankStatus48x48_UC.WarningActive = false;
            this.Build_TankStatus48x48_UC.Click += new System.EventHandler(this.Build_TankStatus48x48_UC_Click);
            // 
            // ScreenDelimiter1_panel
            // 
            this.ScreenDelimiter1_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ScreenDelimiter1_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScreenDelimiter1_panel.Location = new System.Drawing.Point(10, 97);
            this.ScreenDelimiter1_panel.Name = "ScreenDelimiter1_panel";
            this.ScreenDelimiter1_panel.Size = new System.Drawing.Size(460, 2);
            // 
            // JobName_label
            // 
            this.JobName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.JobName_label.Location = new System.Drawing.Point(50, 68);
            this.JobName_label.Name = "JobName_label";
            this.JobName_label.Size = new System.Drawing.Size(361, 26);
            this.JobName_label.Text = "job-name";
            // 
            // IdleStateSubMenu1_panel
            // 
            this.IdleStateSubMenu1_panel.Controls.Add(this.HiddenFeatureActivation_pictureBox);
            this.IdleStateSubMenu1_panel.Controls.Add(this.TankMaint_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.PrintheadInfoSupport_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.PrintheadInfoBuild_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.ThermalMaint_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.MoreInfoSubMenu1_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.JobStatus_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.PlateTrim_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.EnterStandby_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.GoBackSubMenu1_iconClickable48x48_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.ClearJobJewelry_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Controls.Add(this.ClearJobDental_iconClickable_UC);
            this.IdleStateSubMenu1_panel.Location = new System.Drawing.Point(0, 280);
            this.IdleStateSubMenu1_panel.Name = "IdleStateSubMenu1_panel";
            this.IdleStateSubMenu1_panel.Size = new System.Drawing.Size(480, 274);
            this.IdleStateSubMenu1_panel.Visible = false;
            // 
            // HiddenFeatureActivation_pictureBox
            // 
            this.HiddenFeatureActivation_pictureBox.Location = new System.Drawing.Point(406, 10);
            this.HiddenFeatureActivation_pictureBox.Name = "HiddenFeatureActivation_pictureBox";
            this.HiddenFeatureActivation_pictureBox.Size = new System.Drawing.Size(64, 64);
            this.HiddenFeatureActivation_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HiddenFeatureActivation_pictureBox_MouseDown);
            this.HiddenFeatureActivation_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HiddenFeatureActivation_pictureBox_MouseUp);
            // 
            // TankMaint_iconClickable_UC
            // 
            this.TankMaint_iconClickable_UC.DisabledImage = null;
            this.TankMaint_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.TankMaint_iconClickable_UC_EnabledImage;
            this.TankMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.TankMaint_iconClickable_UC.IconName = "Tanks";
            this.TankMaint_iconClickable_UC.IconNameVisible = true;
            this.TankMaint_iconClickable_UC.Location = new System.Drawing.Point(248, 105);
            this.TankMaint_iconClickable_UC.Name = "TankMaint_iconClickable_UC";
            this.TankMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TankMaint_iconClickable_UC.TabIndex = 45;
            this.TankMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankMaint_iconClickable_UC.Click += new System.EventHandler(this.TankInfo_iconClickable_UC_Click);
            // 
            // PrintheadInfoSupport_iconClickable_UC
            // 
            this.PrintheadInfoSupport_iconClickable_UC.DisabledImage = null;
            this.PrintheadInfoSupport_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.PrintheadInfoSupport_iconClickable_UC_EnabledImage;
            this.PrintheadInfoSupport_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadInfoSupport_iconClickable_UC.IconName = "Support";
            this.PrintheadInfoSupport_iconClickable_UC.IconNameVisible = true;
            this.PrintheadInfoSupport_iconClickable_UC.Location = new System.Drawing.Point(104, 105);
            this.PrintheadInfoSupport_iconClickable_UC.Name = "PrintheadInfoSupport_iconClickable_UC";
            this.PrintheadInfoSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadInfoSupport_iconClickable_UC.TabIndex = 46;
            this.PrintheadInfoSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadInfoSupport_iconClickable_UC.Click += new System.EventHandler(this.PrintheadInfoSupport_iconClickable_UC_Click);
            // 
            // PrintheadInfoBuild_iconClickable_UC
            // 
            this.PrintheadInfoBuild_iconClickable_UC.DisabledImage = null;
            this.PrintheadInfoBuild_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.PrintheadInfoBuild_iconClickable_UC_EnabledImage;
            this.PrintheadInfoBuild_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadInfoBuild_iconClickable_UC.IconName = "Build";
            this.PrintheadInfoBuild_iconClickable_UC.IconNameVisible = true;
            this.PrintheadInfoBuild_iconClickable_UC.Location = new System.Drawing.Point(176, 105);
            this.PrintheadInfoBuild_iconClickable_UC.Name = "PrintheadInfoBuild_iconClickable_UC";
            this.PrintheadInfoBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadInfoBuild_iconClickable_UC.TabIndex = 44;
            this.PrintheadInfoBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadInfoBuild_iconClickable_UC.Click += new System.EventHandler(this.PrintheadInfoBuild_iconClickable_UC_Click);
            // 
            // ThermalMaint_iconClickable_UC
            // 
            this.ThermalMaint_iconClickable_UC.DisabledImage = null;
            this.ThermalMaint_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.ThermalMaint_iconClickable_UC_EnabledImage;
            this.ThermalMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.ThermalMaint_iconClickable_UC.IconName = "Thermal";
            this.ThermalMaint_iconClickable_UC.IconNameVisible = true;
            this.ThermalMaint_iconClickable_UC.Location = new System.Drawing.Point(32, 105);
            this.ThermalMaint_iconClickable_UC.Name = "ThermalMaint_iconClickable_UC";
            this.ThermalMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ThermalMaint_iconClickable_UC.TabIndex = 42;
            this.ThermalMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ThermalMaint_iconClickable_UC.Click += new System.EventHandler(this.ThermalMaint_iconClickable_UC_Click);
            // 
            // MoreInfoSubMenu1_iconClickable_UC
            // 
            this.MoreInfoSubMenu1_iconClickable_UC.DisabledImage = null;
            this.MoreInfoSubMenu1_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.GoNext_48x48;
            this.MoreInfoSubMenu1_iconClickable_UC.GrayscaleLevel = 3;
            this.MoreInfoSubMenu1_iconClickable_UC.IconName = "More";
            this.MoreInfoSubMenu1_iconClickable_UC.IconNameVisible = true;
            this.MoreInfoSubMenu1_iconClickable_UC.Location = new System.Drawing.Point(402, 200);
            this.MoreInfoSubMenu1_iconClickable_UC.Name = "MoreInfoSubMenu1_iconClickable_UC";
            this.MoreInfoSubMenu1_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfoSubMenu1_iconClickable_UC.TabIndex = 13;
            this.MoreInfoSubMenu1_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfoSubMenu1_iconClickable_UC.Click += new System.EventHandler(this.MoreInfoSubMenu1_iconClickable_UC_Click);
            // 
            // JobStatus_iconClickable_UC
            // 
            this.JobStatus_iconClickable_UC.DisabledImage = null;
            this.JobStatus_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.JobStatus_iconClickable_UC_EnabledImage;
            this.JobStatus_iconClickable_UC.GrayscaleLevel = 3;
            this.JobStatus_iconClickable_UC.IconName = "Job Info";
            this.JobStatus_iconClickable_UC.IconNameVisible = true;
            this.JobStatus_iconClickable_UC.Location = new System.Drawing.Point(32, 195);
            this.JobStatus_iconClickable_UC.Name = "JobStatus_iconClickable_UC";
            this.JobStatus_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.JobStatus_iconClickable_UC.TabIndex = 36;
            this.JobStatus_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.JobStatus_iconClickable_UC.Click += new System.EventHandler(this.JobStatus_iconClickable_UC_Click);
            // 
            // PlateTrim_iconClickable_UC
            // 
            this.PlateTrim_iconClickable_UC.DisabledImage = null;
            this.PlateTrim_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.FoamTrimCut_48x48;
            this.PlateTrim_iconClickable_UC.GrayscaleLevel = 3;
            this.PlateTrim_iconClickable_UC.IconName = "Plate Trim";
            this.PlateTrim_iconClickable_UC.IconNameVisible = true;
            this.PlateTrim_iconClickable_UC.Location = new System.Drawing.Point(176, 195);
            this.PlateTrim_iconClickable_UC.Name = "PlateTrim_iconClickable_UC";
            this.PlateTrim_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PlateTrim_iconClickable_UC.TabIndex = 33;
            this.PlateTrim_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PlateTrim_iconClickable_UC.Click += new System.EventHandler(this.PlateTrim_iconClickable_UC_Click);
            // 
            // EnterStandby_iconClickable_UC
            // 
            this.EnterStandby_iconClickable_UC.DisabledImage = null;
            this.EnterStandby_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Face_Snooze_48x48;
            this.EnterStandby_iconClickable_UC.GrayscaleLevel = 3;
            this.EnterStandby_iconClickable_UC.IconName = "Standby";
            this.EnterStandby_iconClickable_UC.IconNameVisible = true;
            this.EnterStandby_iconClickable_UC.Location = new System.Drawing.Point(248, 195);
            this.EnterStandby_iconClickable_UC.Name = "EnterStandby_iconClickable_UC";
            this.EnterStandby_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.EnterStandby_iconClickable_UC.TabIndex = 27;
            this.EnterStandby_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.EnterStandby_iconClickable_UC.Click += new System.EventHandler(this.EnterStandby_iconClickable_UC_Click);
            // 
            // GoBackSubMenu1_iconClickable48x48_UC
            // 
            this.GoBackSubMenu1_iconClickable48x48_UC.DisabledImage = null;
            this.GoBackSubMenu1_iconClickable48x48_UC.EnabledImage = CallaLio.Properties.Resources.GoPrevious_48x48;
            this.GoBackSubMenu1_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.GoBackSubMenu1_iconClickable48x48_UC.IconName = "Back";
            this.GoBackSubMenu1_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBackSubMenu1_iconClickable48x48_UC.Location = new System.Drawing.Point(5, 10);
            this.GoBackSubMenu1_iconClickable48x48_UC.Name = "GoBackSubMenu1_iconClickable48x48_UC";
            this.GoBackSubMenu1_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.GoBackSubMenu1_iconClickable48x48_UC.TabIndex = 18;
            this.GoBackSubMenu1_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.GoBackSubMenu1_iconClickable48x48_UC.Click += new System.EventHandler(this.GoBackSubMenu1_iconClickable48x48_UC_Click);
            // 
            // ClearJobJewelry_iconClickable_UC
            // 
            this.ClearJobJewelry_iconClickable_UC.DisabledImage = null;
            this.ClearJobJewelry_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.ClearJobJewelry_iconClickable_UC_EnabledImage;
            this.ClearJobJewelry_iconClickable_UC.GrayscaleLevel = 3;
            this.ClearJobJewelry_iconClickable_UC.IconName = "Clear Job";
            this.ClearJobJewelry_iconClickable_UC.IconNameVisible = true;
            this.ClearJobJewelry_iconClickable_UC.Location = new System.Drawing.Point(104, 195);
            this.ClearJobJewelry_iconClickable_UC.Name = "ClearJobJewelry_iconClickable_UC";
            this.ClearJobJewelry_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ClearJobJewelry_iconClickable_UC.TabIndex = 24;
            this.ClearJobJewelry_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ClearJobJewelry_iconClickable_UC.Click += new System.EventHandler(this.ClearJob_iconClickable_UC_Click);
            // 
            // ClearJobDental_iconClickable_UC
            // 
            this.ClearJobDental_iconClickable_UC.DisabledImage = null;
            this.ClearJobDental_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.ClearJobDental_iconClickable_UC_EnabledImage;
            this.ClearJobDental_iconClickable_UC.GrayscaleLevel = 3;
            this.ClearJobDental_iconClickable_UC.IconName = "Clear Job";
            this.ClearJobDental_iconClickable_UC.IconNameVisible = true;
            this.ClearJobDental_iconClickable_UC.Location = new System.Drawing.Point(119, 183);
            this.ClearJobDental_iconClickable_UC.Name = "ClearJobDental_iconClickable_UC";
            this.ClearJobDental_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ClearJobDental_iconClickable_UC.TabIndex = 47;
            this.ClearJobDental_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ClearJobDental_iconClickable_UC.Click += new System.EventHandler(this.ClearJob_iconClickable_UC_Click);
            // 
            // IdleStateMainMenu_panel
            // 
            this.IdleStateMainMenu_panel.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.WakeSystem_iconClickable_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.StartJob_iconClickable_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.OpenCover_iconClickable_UC);
            this.IdleStateMainMenu_panel.Controls.Add(this.PrinterStatus_groupBox_pannel);
            this.IdleStateMainMenu_panel.Controls.Add(this.StatusDebug1_panel);
            this.IdleStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.IdleStateMainMenu_panel.Name = "IdleStateMainMenu_panel";
            this.IdleStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.GoNext_48x48;
            this.MoreInfo_iconClickable_UC.GrayscaleLevel = 3;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(402, 200);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 11;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // WakeSystem_iconClickable_UC
            // 
            this.WakeSystem_iconClickable_UC.DisabledImage = null;
            this.WakeSystem_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Face_WakeFromSnooze_48x48;
            this.WakeSystem_iconClickable_UC.GrayscaleLevel = 3;
            this.WakeSystem_iconClickable_UC.IconName = "Wake";
            this.WakeSystem_iconClickable_UC.IconNameVisible = true;
            this.WakeSystem_iconClickable_UC.Location = new System.Drawing.Point(250, 200);
            this.WakeSystem_iconClickable_UC.Name = "WakeSystem_iconClickable_UC";
            this.WakeSystem_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.WakeSystem_iconClickable_UC.TabIndex = 10;
            this.WakeSystem_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.WakeSystem_iconClickable_UC.Click += new System.EventHandler(this.WakeSystem_iconClickable_UC_Click);
            // 
            // StartJob_iconClickable_UC
            // 
            this.StartJob_iconClickable_UC.DisabledImage = null;
            this.StartJob_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.StartJob_iconClickable_UC_EnabledImage;
            this.StartJob_iconClickable_UC.GrayscaleLevel = 3;
            this.StartJob_iconClickable_UC.IconName = "Start Job";
            this.StartJob_iconClickable_UC.IconNameVisible = true;
            this.StartJob_iconClickable_UC.Location = new System.Drawing.Point(150, 200);
            this.StartJob_iconClickable_UC.Name = "StartJob_iconClickable_UC";
            this.StartJob_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.StartJob_iconClickable_UC.TabIndex = 8;
            this.StartJob_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.StartJob_iconClickable_UC.Click += new System.EventHandler(this.StartJob_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(50, 200);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 6;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // StatusDebug1_panel
            // 
            this.StatusDebug1_panel.Controls.Add(this.cutterVacStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.cameraStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.SkipCal_checkBox);
            this.StatusDebug1_panel.Controls.Add(this.systemStateDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tanksStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jobStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.tableStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.plateStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetBldStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.paperStatusDebug_label);
            this.StatusDebug1_panel.Controls.Add(this.jetSptStatusDebug_label);
            this.StatusDebug1_panel.Location = new System.Drawing.Point(1, 100);
            this.StatusDebug1_panel.Name = "StatusDebug1_panel";
            this.StatusDebug1_panel.Size = new System.Drawing.Size(450, 94);
            // 
            // cutterVacStatusDebug_label
            // 
            this.cutterVacStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cutterVacStatusDebug_label.Location = new System.Drawing.Point(179, 57);
            this.cutterVacStatusDebug_label.Name = "cutterVacStatusDebug_label";
            this.cutterVacStatusDebug_label.Size = new System.Drawing.Size(270, 15);
            this.cutterVacStatusDebug_label.Text = "cutter/vuc:";
            // 
            // cameraStatusDebug_label
            // 
            this.cameraStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cameraStatusDebug_label.Location = new System.Drawing.Point(179, 43);
            this.cameraStatusDebug_label.Name = "cameraStatusDebug_label";
            this.cameraStatusDebug_label.Size = new System.Drawing.Size(270, 15);
            this.cameraStatusDebug_label.Text = "camera:";
            this.cameraStatusDebug_label.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
            // 
            // SkipCal_checkBox
            // 
            this.SkipCal_checkBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.SkipCal_checkBox.Location = new System.Drawing.Point(175, 71);
            this.SkipCal_checkBox.Name = "SkipCal_checkBox";
            this.SkipCal_checkBox.Size = new System.Drawing.Size(67, 20);
            this.SkipCal_checkBox.TabIndex = 14;
            this.SkipCal_checkBox.Text = "skip cal";
            this.SkipCal_checkBox.Visible = false;
            // 
            // systemStateDebug_label
            // 
            this.systemStateDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.systemStateDebug_label.Location = new System.Drawing.Point(1, 15);
            this.systemStateDebug_label.Name = "systemStateDebug_label";
            this.systemStateDebug_label.Size = new System.Drawing.Size(170, 15);
            this.systemStateDebug_label.Text = "system:";
            // 
            // tanksStatusDebug_label
            // 
            this.tanksStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tanksStatusDebug_label.Location = new System.Drawing.Point(179, 29);
            this.tanksStatusDebug_label.Name = "tanksStatusDebug_label";
            this.tanksStatusDebug_label.Size = new System.Drawing.Size(270, 15);
            this.tanksStatusDebug_label.Text = "tanks:";
            // 
            // jobStatusDebug_label
            // 
            this.jobStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jobStatusDebug_label.Location = new System.Drawing.Point(1, 1);
            this.jobStatusDebug_label.Name = "jobStatusDebug_label";
            this.jobStatusDebug_label.Size = new System.Drawing.Size(170, 15);
            this.jobStatusDebug_label.Text = "job:";
            // 
            // tableStatusDebug_label
            // 
            this.tableStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tableStatusDebug_label.Location = new System.Drawing.Point(1, 43);
            this.tableStatusDebug_label.Name = "tableStatusDebug_label";
            this.tableStatusDebug_label.Size = new System.Drawing.Size(170, 15);
            this.tableStatusDebug_label.Text = "table:";
            this.tableStatusDebug_label.ParentChanged += new System.EventHandler(this.tableStatusDebug_label_ParentChanged);
            // 
            // plateStatusDebug_label
            // 
            this.plateStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.plateStatusDebug_label.Location = new System.Drawing.Point(1, 29);
            this.plateStatusDebug_label.Name = "plateStatusDebug_label";
            this.plateStatusDebug_label.Size = new System.Drawing.Size(170, 15);
            this.plateStatusDebug_label.Text = "plate:";
            // 
            // jetBldStatusDebug_label
            // 
            this.jetBldStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetBldStatusDebug_label.Location = new System.Drawing.Point(179, 1);
            this.jetBldStatusDebug_label.Name = "jetBldStatusDebug_label";
            this.jetBldStatusDebug_label.Size = new System.Drawing.Size(270, 15);
            this.jetBldStatusDebug_label.Text = "jetB:";
            // 
            // paperStatusDebug_label
            // 
            this.paperStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.paperStatusDebug_label.Location = new System.Drawing.Point(1, 57);
            this.paperStatusDebug_label.Name = "paperStatusDebug_label";
            this.paperStatusDebug_label.Size = new System.Drawing.Size(170, 15);
            this.paperStatusDebug_label.Text = "paper:";
            // 
            // jetSptStatusDebug_label
            // 
            this.jetSptStatusDebug_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.jetSptStatusDebug_label.Location = new System.Drawing.Point(179, 15);
            this.jetSptStatusDebug_label.Name = "jetSptStatusDebug_label";
            this.jetSptStatusDebug_label.Size = new System.Drawing.Size(270, 15);
            this.jetSptStatusDebug_label.Text = "jetS:";
            // 
            // IdleStateSimulationTimer_timer
            // 
            this.IdleStateSimulationTimer_timer.Tick += new System.EventHandler(this.IdleStateSimulationTimer_timer_Tick);
            // 
            // IdleStateSubMenu2_panel
            // 
            this.IdleStateSubMenu2_panel.Controls.Add(this.OneTouchLogRetrieval_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.MDSMaint_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.CameraMaint_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.GoBackSubMenu2_iconClickable48x48_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.TableMaint_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.Diagnostics_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.About_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Controls.Add(this.FunctionalTest_iconClickable_UC);
            this.IdleStateSubMenu2_panel.Location = new System.Drawing.Point(0, 566);
            this.IdleStateSubMenu2_panel.Name = "IdleStateSubMenu2_panel";
            this.IdleStateSubMenu2_panel.Size = new System.Drawing.Size(480, 274);
            this.IdleStateSubMenu2_panel.Visible = false;
            // 
            // OneTouchLogRetrieval_iconClickable_UC
            // 
            this.OneTouchLogRetrieval_iconClickable_UC.DisabledImage = null;
            this.OneTouchLogRetrieval_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.CopyLogFilesToStorageCard_48X48;
            this.OneTouchLogRetrieval_iconClickable_UC.GrayscaleLevel = 3;
            this.OneTouchLogRetrieval_iconClickable_UC.IconName = "Copy Logs";
            this.OneTouchLogRetrieval_iconClickable_UC.IconNameVisible = true;
            this.OneTouchLogRetrieval_iconClickable_UC.Location = new System.Drawing.Point(320, 195);
            this.OneTouchLogRetrieval_iconClickable_UC.Name = "OneTouchLogRetrieval_iconClickable_UC";
            this.OneTouchLogRetrieval_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OneTouchLogRetrieval_iconClickable_UC.TabIndex = 46;
            this.OneTouchLogRetrieval_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OneTouchLogRetrieval_iconClickable_UC.Click += new System.EventHandler(this.OneTouchLogRetrieval_iconClickable_UC_Click);
            // 
            // MDSMaint_iconClickable_UC
            // 
            this.MDSMaint_iconClickable_UC.DisabledImage = null;
            this.MDSMaint_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.MDSMaint_iconClickable_UC_EnabledImage;
            this.MDSMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.MDSMaint_iconClickable_UC.IconName = "MDS";
            this.MDSMaint_iconClickable_UC.IconNameVisible = true;
            this.MDSMaint_iconClickable_UC.Location = new System.Drawing.Point(250, 105);
            this.MDSMaint_iconClickable_UC.Name = "MDSMaint_iconClickable_UC";
            this.MDSMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MDSMaint_iconClickable_UC.TabIndex = 45;
            this.MDSMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MDSMaint_iconClickable_UC.Click += new System.EventHandler(this.MDSMaint_iconClickable_UC_Click);
            // 
            // CameraMaint_iconClickable_UC
            // 
            this.CameraMaint_iconClickable_UC.DisabledImage = null;
            this.CameraMaint_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.CameraMaint_iconClickable_UC_EnabledImage;
            this.CameraMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.CameraMaint_iconClickable_UC.IconName = "Camera";
            this.CameraMaint_iconClickable_UC.IconNameVisible = true;
            this.CameraMaint_iconClickable_UC.Location = new System.Drawing.Point(320, 105);
            this.CameraMaint_iconClickable_UC.Name = "CameraMaint_iconClickable_UC";
            this.CameraMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CameraMaint_iconClickable_UC.TabIndex = 44;
            this.CameraMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CameraMaint_iconClickable_UC.Click += new System.EventHandler(this.CameraMaint_iconClickable_UC_Click);
            // 
            // GoBackSubMenu2_iconClickable48x48_UC
            // 
            this.GoBackSubMenu2_iconClickable48x48_UC.DisabledImage = null;
            this.GoBackSubMenu2_iconClickable48x48_UC.EnabledImage = CallaLio.Properties.Resources.GoPrevious_48x48;
            this.GoBackSubMenu2_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.GoBackSubMenu2_iconClickable48x48_UC.IconName = "Back";
            this.GoBackSubMenu2_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBackSubMenu2_iconClickable48x48_UC.Location = new System.Drawing.Point(5, 10);
            this.GoBackSubMenu2_iconClickable48x48_UC.Name = "GoBackSubMenu2_iconClickable48x48_UC";
            this.GoBackSubMenu2_iconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
            this.GoBackSubMenu2_iconClickable48x48_UC.TabIndex = 19;
            this.GoBackSubMenu2_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.GoBackSubMenu2_iconClickable48x48_UC.Click += new System.EventHandler(this.GoBackSubMenu2_iconClickable48x48_UC_Click);
            // 
            // TableMaint_iconClickable_UC
            // 
            this.TableMaint_iconClickable_UC.DisabledImage = null;
            this.TableMaint_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Table_PositionMiddle_48X48;
            this.TableMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.TableMaint_iconClickable_UC.IconName = "Table";
            this.TableMaint_iconClickable_UC.IconNameVisible = true;
            this.TableMaint_iconClickable_UC.Location = new System.Drawing.Point(176, 105);
            this.TableMaint_iconClickable_UC.Name = "TableMaint_iconClickable_UC";
            this.TableMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableMaint_iconClickable_UC.TabIndex = 43;
            this.TableMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableMaint_iconClickable_UC.Click += new System.EventHandler(this.TableMaint_iconClickable_UC_Click);
            // 
            // Diagnostics_iconClickable_UC
            // 
            this.Diagnostics_iconClickable_UC.DisabledImage = null;
            this.Diagnostics_iconClickable_UC.Enabled = false;
            this.Diagnostics_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Diagnostics_iconClickable_UC_EnabledImage;
            this.Diagnostics_iconClickable_UC.GrayscaleLevel = 3;
            this.Diagnostics_iconClickable_UC.IconName = "Diagnostics";
            this.Diagnostics_iconClickable_UC.IconNameVisible = true;
            this.Diagnostics_iconClickable_UC.Location = new System.Drawing.Point(250, 195);
            this.Diagnostics_iconClickable_UC.Name = "Diagnostics_iconClickable_UC";
            this.Diagnostics_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Diagnostics_iconClickable_UC.TabIndex = 41;
            this.Diagnostics_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Diagnostics_iconClickable_UC.Click += new System.EventHandler(this.Diagnostics_iconClickable_UC_Click);
            // 
            // About_iconClickable_UC
            // 
            this.About_iconClickable_UC.DisabledImage = null;
            this.About_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.i_Help_48x48;
            this.About_iconClickable_UC.GrayscaleLevel = 3;
            this.About_iconClickable_UC.IconName = "About";
            this.About_iconClickable_UC.IconNameVisible = true;
            this.About_iconClickable_UC.Location = new System.Drawing.Point(390, 195);
            this.About_iconClickable_UC.Name = "About_iconClickable_UC";
            this.About_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.About_iconClickable_UC.TabIndex = 30;
            this.About_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.About_iconClickable_UC.Click += new System.EventHandler(this.About_iconClickable_UC_Click);
            // 
            // FunctionalTest_iconClickable_UC
            // 
            this.FunctionalTest_iconClickable_UC.DisabledImage = null;
            this.FunctionalTest_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.FunctionalTest_iconClickable_UC_EnabledImage;
            this.FunctionalTest_iconClickable_UC.GrayscaleLevel = 3;
            this.FunctionalTest_iconClickable_UC.IconName = "Funct Test";
            this.FunctionalTest_iconClickable_UC.IconNameVisible = true;
            this.FunctionalTest_iconClickable_UC.Location = new System.Drawing.Point(176, 195);
            this.FunctionalTest_iconClickable_UC.Name = "FunctionalTest_iconClickable_UC";
            this.FunctionalTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FunctionalTest_iconClickable_UC.TabIndex = 39;
            this.FunctionalTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FunctionalTest_iconClickable_UC.Click += new System.EventHandler(this.FunctionalTest_iconClickable_UC_Click);
            // 
            // PrintheadMaint_iconClickable_UC
            // 
            this.PrintheadMaint_iconClickable_UC.DisabledImage = null;
            this.PrintheadMaint_iconClickable_UC.EnabledImage = null;
            this.PrintheadMaint_iconClickable_UC.GrayscaleLevel = 3;
            this.PrintheadMaint_iconClickable_UC.IconName = "";
            this.PrintheadMaint_iconClickable_UC.IconNameVisible = true;
            this.PrintheadMaint_iconClickable_UC.Location = new System.Drawing.Point(8, 13);
            this.PrintheadMaint_iconClickable_UC.Name = "PrintheadMaint_iconClickable_UC";
            this.PrintheadMaint_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.PrintheadMaint_iconClickable_UC.TabIndex = 21;
            this.PrintheadMaint_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.PrintheadMaint_iconClickable_UC.Visible = false;
            this.PrintheadMaint_iconClickable_UC.Click += new System.EventHandler(this.PrintheadMaint_iconClickable_UC_Click);
            // 
            // IdleState_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 848);
            this.ControlBox = false;
            this.Controls.Add(this.IdleStateSubMenu2_panel);
            this.Controls.Add(this.IdleStateMainMenu_panel);
            this.Controls.Add(this.IdleStateSubMenu1_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IdleState_Form";
            this.Text = " Idle State";
            this.Load += new System.EventHandler(this.IdleState_Form_Load);
            this.Closed += new System.EventHandler(this.IdleState_Form_Closed);
            this.PrinterStatus_groupBox_pannel.ResumeLayout(false);
            this.IdleStateSubMenu1_panel.ResumeLayout(false);
            this.IdleStateMainMenu_panel.ResumeLayout(false);
            this.StatusDebug1_panel.ResumeLayout(false);
            this.IdleStateSubMenu2_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel PrinterStatus_groupBox_pannel;
        private System.Windows.Forms.Panel IdleStateSubMenu1_panel;
        private System.Windows.Forms.Label JobName_label;
        private System.Windows.Forms.Panel IdleStateMainMenu_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC StartJob_iconClickable_UC;
        private IconClickable_UC WakeSystem_iconClickable_UC;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private IconClickable_UC GoBackSubMenu1_iconClickable48x48_UC;
        private IconClickable_UC PrintheadMaint_iconClickable_UC;
        private IconClickable_UC EnterStandby_iconClickable_UC;
        private IconClickable_UC About_iconClickable_UC;
        private IconClickable_UC PlateTrim_iconClickable_UC;
        private IconClickable_UC ClearJobJewelry_iconClickable_UC;
        private IconClickable_UC JobStatus_iconClickable_UC;
        private IconClickable_UC FunctionalTest_iconClickable_UC;
        private ThermalStatusIcon30x48_UC SystemTemps_thermalStatusIcon30x48_UC;
        private PlateStatusIcon48x48_UC FoamPlate_plateStatusIcon48x48_UC;
        private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
        private TankStatusIcon48x48_UC Build_TankStatus48x48_UC;
        private TankStatusIcon48x48_UC Support_TankStatus48x48_UC;
        private ReadyStatus_48x48_UC Idle_ReadyStatus_48x48_UC;
        private System.Windows.Forms.Panel ScreenDelimiter1_panel;
        private PaperStatusIcon48x48_UC Paper_PaperStatusIcon48x48_UC;
        private System.Windows.Forms.Timer IdleStateSimulationTimer_timer;
        private IconClickable_UC MoreInfoSubMenu1_iconClickable_UC;
        private IconClickable_UC Diagnostics_iconClickable_UC;
        private PrintheadStatusIcon48x48_UC Printheads_PrintheadStatusIcon48x48_UC;
        private System.Windows.Forms.PictureBox SteeringWheelRequest_pictureBox;
        private IconClickable_UC ThermalMaint_iconClickable_UC;
        private System.Windows.Forms.Label systemStateDebug_label;
        private System.Windows.Forms.Label jobStatusDebug_label;
        private System.Windows.Forms.Label plateStatusDebug_label;
        private System.Windows.Forms.Label paperStatusDebug_label;
        private System.Windows.Forms.Label jetSptStatusDebug_label;
        private System.Windows.Forms.Label jetBldStatusDebug_label;
        private System.Windows.Forms.Label tableStatusDebug_label;
        private System.Windows.Forms.Label tanksStatusDebug_label;
        private System.Windows.Forms.Button Quit_button;
        private System.Windows.Forms.Panel StatusDebug1_panel;
        private IconClickable_UC TableMaint_iconClickable_UC;
        private IconClickable_UC CameraMaint_iconClickable_UC;
        private IconClickable_UC PrintheadInfoBuild_iconClickable_UC;
        private IconClickable_UC PrintheadInfoSupport_iconClickable_UC;
        private System.Windows.Forms.CheckBox SkipCal_checkBox;
        private System.Windows.Forms.Panel IdleStateSubMenu2_panel;
        private IconClickable_UC GoBackSubMenu2_iconClickable48x48_UC;
        private IconClickable_UC TankMaint_iconClickable_UC;
        private System.Windows.Forms.PictureBox HiddenFeatureActivation_pictureBox;
        private IconClickable_UC MDSMaint_iconClickable_UC;
        private IconClickable_UC ClearJobDental_iconClickable_UC;
        private NetworkStatusIcon60x24_UC GUI_networkStatusIcon60x24_UC;
        private System.Windows.Forms.Label cameraStatusDebug_label;
        private System.Windows.Forms.Label cutterVacStatusDebug_label;
        private IconClickable_UC OneTouchLogRetrieval_iconClickable_UC;
    }
}
