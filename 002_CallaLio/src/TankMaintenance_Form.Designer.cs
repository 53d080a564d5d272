using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CallaLio
{
    partial class TankMaintenance_Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                MyDispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TankMaintenance_Form));
            this.CalibrationTitle_label = new Label();
            this.UpdateTankProperties_timer = new Timer();
            this.DepthCalibration_panel = new Panel();
            this.MeasuredTankDepth_UserEntry_UC = new UserEntry_UC();
            this.MeasuredTankDepthTitle_label = new Label();
            this.UnitsSelect_cm_Button = new RadioButton();
            this.UnitsSelect_in_Button = new RadioButton();
            this.AddMaterial_panel = new Panel();
            this.PlaceBarcodeSticker_label = new Label();
            this.CoverBroken_iconClickable_UC = new IconClickable_UC();
            this.ReadyToReadBarcode_iconClickable_UC = new IconClickable_UC();
            this.imageFootprint_panel = new Panel();
            this.MaterialDepthDebug_label = new Label();
            this.separator_panel = new Panel();
            this.TankMaintenanceAction_panel = new Panel();
            this.TankLevelCalibration_iconClickable_UC = new IconClickable_UC();
            this.AddMaterialBuild_iconClickable_UC = new IconClickable_UC();
            this.TankInfo_iconClickable_UC = new IconClickable_UC();
            this.AddMaterialSupport_iconClickable_UC = new IconClickable_UC();
            this.LastAddedCode_label = new Label();
            this.LastAddedDate_label = new Label();
            this.LastAddedBrand_label = new Label();
            this.TankExplanation_label = new Label();
            this.BarcodeNumberTitle_label = new Label();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.tankStatusIcon_tankDevice_UC = new TankDevice_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.DepthCalibration_panel.SuspendLayout();
            this.AddMaterial_panel.SuspendLayout();
            this.TankMaintenanceAction_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CalibrationTitle_label
            // 
            this.CalibrationTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.CalibrationTitle_label.Location = new System.Drawing.Point(8, 3);
            this.CalibrationTitle_label.Name = "CalibrationTitle_label";
            this.CalibrationTitle_label.Size = new System.Drawing.Size(109, 20);
            this.CalibrationTitle_label.Text = "Calibration";
            // 
            // UpdateTankProperties_timer
            // 
            this.UpdateTankProperties_timer.Interval = 250;
            this.UpdateTankProperties_timer.Tick += new System.EventHandler(this.UpdateTankProperties_timer_Tick);
            // 
            // DepthCalibration_panel
            // 
            this.DepthCalibration_panel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DepthCalibration_panel.BackColor = System.Drawing.Color.Ivory;
            this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepth_UserEntry_UC);
            this.DepthCalibration_panel.Controls.Add(this.MeasuredTankDepthTitle_label);
            this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_cm_Button);
            this.DepthCalibration_panel.Controls.Add(this.UnitsSelect_in_Button);
            this.DepthCalibration_panel.Controls.Add(this.CalibrationTitle_label);
            this.DepthCalibration_panel.Location = new System.Drawing.Point(69, 185);
            this.DepthCalibration_panel.Name = "DepthCalibration_panel";
            this.DepthCalibration_panel.Size = new System.Drawing.Size(347, 80);
            this.DepthCalibration_panel.Visible = false;
            // 
            // MeasuredTankDepth_UserEntry_UC
            // 
            this.MeasuredTankDepth_UserEntry_UC.BackColor = System.Drawing.Color.Ivory;
            this.MeasuredTankDepth_UserEntry_UC.ImpliedDecimalPt = true;
            this.MeasuredTankDepth_UserEntry_UC.InitValue = 0;
            this.MeasuredTankDepth_UserEntry_UC.Location = new System.Drawing.Point(138, 5);
            this.MeasuredTankDepth_UserEntry_UC.Maximum = 100;
            this.MeasuredTankDepth_UserEntry_UC.Minimum = 0;
            this.MeasuredTankDepth_UserEntry_UC.Name = "MeasuredTankDepth_UserEntry_UC";
            this.MeasuredTankDepth_UserEntry_UC.Size = new System.Drawing.Size(186, 70);
            this.MeasuredTankDepth_UserEntry_UC.TabIndex = 47;
            this.MeasuredTankDepth_UserEntry_UC.Units = "";
            // 
            // MeasuredTankDepthTitle_label
            // 
            this.MeasuredTankDepthTitle_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.MeasuredTankDepthTitle_label.Location = new System.Drawing.Point(15, 33);
            this.MeasuredTankDepthTitle_label.Name = "MeasuredTankDepthTitle_label";
            this.MeasuredTankDepthTitle_label.Size = new System.Drawing.Size(118, 19);
            this.MeasuredTankDepthTitle_label.Text = "Measured Depth:";
            this.MeasuredTankDepthTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UnitsSelect_cm_Button
            // 
            this.UnitsSelect_cm_Button.Location = new System.Drawing.Point(84, 55);
            this.UnitsSelect_cm_Button.Name = "UnitsSelect_cm_Button";
            this.UnitsSelect_cm_Button.Size = new System.Drawing.Size(50, 20);
            this.UnitsSelect_cm_Button.TabIndex = 44;
            this.UnitsSelect_cm_Button.TabStop = false;
            this.UnitsSelect_cm_Button.Text = "cm";
            this.UnitsSelect_cm_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_cm_Button_CheckedChanged);
            // 
            // UnitsSelect_in_Button
            // 
            this.UnitsSelect_in_Button.Location = new System.Drawing.Point(16, 55);
            this.UnitsSelect_in_Button.Name = "UnitsSelect_in_Button";
            this.UnitsSelect_in_Button.Size = new System.Drawing.Size(50, 20);
            this.UnitsSelect_in_Button.TabIndex = 43;
            this.UnitsSelect_in_Button.TabStop = false;
            this.UnitsSelect_in_Button.Text = "inch";
            this.UnitsSelect_in_Button.CheckedChanged += new System.EventHandler(this.UnitsSelect_in_Button_CheckedChanged);
            // 
            // AddMaterial_panel
            // 
            this.AddMaterial_panel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.AddMaterial_panel.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterial_panel.Controls.Add(this.PlaceBarcodeSticker_label);
            this.AddMaterial_panel.Controls.Add(this.CoverBroken_iconClickable_UC);
            this.AddMaterial_panel.Controls.Add(this.ReadyToReadBarcode_iconClickable_UC);
            this.AddMaterial_panel.Location = new System.Drawing.Point(53, 211);
            this.AddMaterial_panel.Name = "AddMaterial_panel";
            this.AddMaterial_panel.Size = new System.Drawing.Size(340, 80);
            this.AddMaterial_panel.Visible = false;
            // 
            // PlaceBarcodeSticker_label
            // 
            this.PlaceBarcodeSticker_label.Location = new System.Drawing.Point(3, 5);
            this.PlaceBarcodeSticker_label.Name = "PlaceBarcodeSticker_label";
            this.PlaceBarcodeSticker_label.Size = new System.Drawing.Size(257, 72);
            this.PlaceBarcodeSticker_label.Text = "Remove and place the barcode sticker on the center of the paper, add the material stick to the tank and re-cap, close cover, then press ready.";
            this.PlaceBarcodeSticker_label.Visible = false;
            // 
            // CoverBroken_iconClickable_UC
            // 
            this.CoverBroken_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoverBroken_iconClickable_UC.DisabledImage = null;
            this.CoverBroken_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("CoverBroken_iconClickable_UC.EnabledImage")));
            this.CoverBroken_iconClickable_UC.GrayscaleLevel = 3;
            this.CoverBroken_iconClickable_UC.IconName = "";
            this.CoverBroken_iconClickable_UC.IconNameVisible = true;
            this.CoverBroken_iconClickable_UC.Location = new System.Drawing.Point(138, 8);
            this.CoverBroken_iconClickable_UC.Name = "CoverBroken_iconClickable_UC";
            this.CoverBroken_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CoverBroken_iconClickable_UC.TabIndex = 99;
            this.CoverBroken_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoverBroken_iconClickable_UC.Visible = false;
            this.CoverBroken_iconClickable_UC.Click += new System.EventHandler(this.CoverBroken_iconClickable_UC_Click);
            // 
            // ReadyToReadBarcode_iconClickable_UC
            // 
            this.ReadyToReadBarcode_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReadyToReadBarcode_iconClickable_UC.DisabledImage = ((Image) (resources.GetObject("ReadyToReadBarcode_iconClickable_UC.DisabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("ReadyToReadBarcode_iconClickable_UC.EnabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.GrayscaleLevel = 3;
            this.ReadyToReadBarcode_iconClickable_UC.IconName = "Ready";
            this.ReadyToReadBarcode_iconClickable_UC.IconNameVisible = true;
            this.ReadyToReadBarcode_iconClickable_UC.Location = new System.Drawing.Point(110, 8);
            this.ReadyToReadBarcode_iconClickable_UC.Name = "ReadyToReadBarcode_iconClickable_UC";
            this.ReadyToReadBarcode_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReadyToReadBarcode_iconClickable_UC.TabIndex = 37;
            this.ReadyToReadBarcode_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReadyToReadBarcode_iconClickable_UC.Click += new System.EventHandler(this.ReadyToReadBarcode_iconClickable_UC_Click);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(164, 17);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // MaterialDepthDebug_label
            // 
            this.MaterialDepthDebug_label.Location = new System.Drawing.Point(329, 93);
            this.MaterialDepthDebug_label.Name = "MaterialDepthDebug_label";
            this.MaterialDepthDebug_label.Size = new System.Drawing.Size(97, 20);
            this.MaterialDepthDebug_label.Text = "(quantity)";
            this.MaterialDepthDebug_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MaterialDepthDebug_label.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(10, 146);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(420, 2);
            // 
            // TankMaintenanceAction_panel
            // 
            this.TankMaintenanceAction_panel.BackColor = System.Drawing.Color.Ivory;
            this.TankMaintenanceAction_panel.Controls.Add(this.TankLevelCalibration_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialBuild_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.TankInfo_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialSupport_iconClickable_UC);
            this.TankMaintenanceAction_panel.Location = new System.Drawing.Point(91, 152);
            this.TankMaintenanceAction_panel.Name = "TankMaintenanceAction_panel";
            this.TankMaintenanceAction_panel.Size = new System.Drawing.Size(340, 80);
            // 
            // TankLevelCalibration_iconClickable_UC
            // 
            this.TankLevelCalibration_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankLevelCalibration_iconClickable_UC.DisabledImage = null;
            this.TankLevelCalibration_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("TankLevelCalibration_iconClickable_UC.EnabledImage")));
            this.TankLevelCalibration_iconClickable_UC.GrayscaleLevel = 3;
            this.TankLevelCalibration_iconClickable_UC.IconName = "Calibrate";
            this.TankLevelCalibration_iconClickable_UC.IconNameVisible = true;
            this.TankLevelCalibration_iconClickable_UC.Location = new System.Drawing.Point(236, 9);
            this.TankLevelCalibration_iconClickable_UC.Name = "TankLevelCalibration_iconClickable_UC";
            this.TankLevelCalibration_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TankLevelCalibration_iconClickable_UC.TabIndex = 59;
            this.TankLevelCalibration_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankLevelCalibration_iconClickable_UC.Click += new System.EventHandler(this.TankLevelCalibration_iconClickable_UC_Click);
            // 
            // AddMaterialBuild_iconClickable_UC
            // 
            this.AddMaterialBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialBuild_iconClickable_UC.DisabledImage = null;
            this.AddMaterialBuild_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("AddMaterialBuild_iconClickable_UC.EnabledImage")));
            this.AddMaterialBuild_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialBuild_iconClickable_UC.IconName = "Add";
            this.AddMaterialBuild_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialBuild_iconClickable_UC.Location = new System.Drawing.Point(130, 9);
            this.AddMaterialBuild_iconClickable_UC.Name = "AddMaterialBuild_iconClickable_UC";
            this.AddMaterialBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialBuild_iconClickable_UC.TabIndex = 60;
            this.AddMaterialBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialBuild_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialBuild_iconClickable_UC_Click);
            // 
            // TankInfo_iconClickable_UC
            // 
            this.TankInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TankInfo_iconClickable_UC.DisabledImage = null;
            this.TankInfo_iconClickable_UC.Enabled = false;
            this.TankInfo_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("TankInfo_iconClickable_UC.EnabledImage")));
            this.TankInfo_iconClickable_UC.GrayscaleLevel = 3;
            this.TankInfo_iconClickable_UC.IconName = "Info";
            this.TankInfo_iconClickable_UC.IconNameVisible = true;
            this.TankInfo_iconClickable_UC.Location = new System.Drawing.Point(28, 9);
            this.TankInfo_iconClickable_UC.Name = "TankInfo_iconClickable_UC";
            this.TankInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TankInfo_iconClickable_UC.TabIndex = 63;
            this.TankInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TankInfo_iconClickable_UC.Visible = false;
            this.TankInfo_iconClickable_UC.Click += new System.EventHandler(this.TankInfo_iconClickable_UC_Click);
            // 
            // AddMaterialSupport_iconClickable_UC
            // 
            this.AddMaterialSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialSupport_iconClickable_UC.DisabledImage = null;
            this.AddMaterialSupport_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("AddMaterialSupport_iconClickable_UC.EnabledImage")));
            this.AddMaterialSupport_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialSupport_iconClickable_UC.IconName = "Add";
            this.AddMaterialSupport_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialSupport_iconClickable_UC.Location = new System.Drawing.Point(166, 6);
            this.AddMaterialSupport_iconClickable_UC.Name = "AddMaterialSupport_iconClickable_UC";
            this.AddMaterialSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialSupport_iconClickable_UC.TabIndex = 64;
            this.AddMaterialSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialSupport_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialSupport_iconClickable_UC_Click);
            // 
            // LastAddedCode_label
            // 
            this.LastAddedCode_label.Location = new System.Drawing.Point(93, 108);
            this.LastAddedCode_label.Name = "LastAddedCode_label";
            this.LastAddedCode_label.Size = new System.Drawing.Size(70, 16);
            this.LastAddedCode_label.Text = "000000";
            // 
            // LastAddedDate_label
            // 
            this.LastAddedDate_label.Location = new System.Drawing.Point(8, 108);
            this.LastAddedDate_label.Name = "LastAddedDate_label";
            this.LastAddedDate_label.Size = new System.Drawing.Size(85, 16);
            this.LastAddedDate_label.Text = "10-06-2088";
            this.LastAddedDate_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LastAddedBrand_label
            // 
            this.LastAddedBrand_label.Location = new System.Drawing.Point(78, 71);
            this.LastAddedBrand_label.Name = "LastAddedBrand_label";
            this.LastAddedBrand_label.Size = new System.Drawing.Size(80, 16);
            this.LastAddedBrand_label.Text = "3Z-Material";
            this.LastAddedBrand_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LastAddedBrand_label.Visible = false;
            // 
            // TankExplanation_label
            // 
            this.TankExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.TankExplanation_label.Location = new System.Drawing.Point(163, 120);
            this.TankExplanation_label.Name = "TankExplanation_label";
            this.TankExplanation_label.Size = new System.Drawing.Size(263, 23);
            this.TankExplanation_label.Text = "tank explanation text";
            // 
            // BarcodeNumberTitle_label
            // 
            this.BarcodeNumberTitle_label.Location = new System.Drawing.Point(8, 89);
            this.BarcodeNumberTitle_label.Name = "BarcodeNumberTitle_label";
            this.BarcodeNumberTitle_label.Size = new System.Drawing.Size(120, 16);
            this.BarcodeNumberTitle_label.Text = "Material last added:";
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 65;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // tankStatusIcon_tankDevice_UC
            // 
            this.tankStatusIcon_tankDevice_UC.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
            this.tankStatusIcon_tankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.tankStatusIcon_tankDevice_UC.DeviceName = "Tank-Name";
            this.tankStatusIcon_tankDevice_UC.DeviceNameVisible = false;
            this.tankStatusIcon_tankDevice_UC.Location = new System.Drawing.Point(362, 4);
            this.tankStatusIcon_tankDevice_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
            this.tankStatusIcon_tankDevice_UC.Name = "tankStatusIcon_tankDevice_UC";
            this.tankStatusIcon_tankDevice_UC.Size = new System.Drawing.Size(73, 86);
            this.tankStatusIcon_tankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.Automatic;
            this.tankStatusIcon_tankDevice_UC.TabIndex = 20;
            this.tankStatusIcon_tankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.tankStatusIcon_tankDevice_UC.Click += new System.EventHandler(this.tankStatusIcon_tankDevice_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((Image) (resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 13;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.DoubleClick += new System.EventHandler(this.Done_iconClickable_UC_Click);
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TankMaintenance_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 235);
            this.ControlBox = false;
            this.Controls.Add(this.BarcodeNumberTitle_label);
            this.Controls.Add(this.TankExplanation_label);
            this.Controls.Add(this.AddMaterial_panel);
            this.Controls.Add(this.DepthCalibration_panel);
            this.Controls.Add(this.TankMaintenanceAction_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.LastAddedBrand_label);
            this.Controls.Add(this.LastAddedCode_label);
            this.Controls.Add(this.LastAddedDate_label);
            this.Controls.Add(this.MaterialDepthDebug_label);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.tankStatusIcon_tankDevice_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankMaintenance_Form";
            this.Text = "Tank Maintenance";
            this.Load += new System.EventHandler(this.TankDeviceProperties_Form_Load);
            this.DepthCalibration_panel.ResumeLayout(false);
            this.AddMaterial_panel.ResumeLayout(false);
            this.TankMaintenanceAction_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label LastAddedBrand_label;
        private Label LastAddedCode_label;
        private Label LastAddedDate_label;
        private IconClickable_UC Done_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private Panel AddMaterial_panel;
        private Panel DepthCalibration_panel;
        private Panel TankMaintenanceAction_panel;
        private Panel imageFootprint_panel;
        private Panel separator_panel;
        private IconClickable_UC AddMaterialBuild_iconClickable_UC;
        private IconClickable_UC AddMaterialSupport_iconClickable_UC;
        private IconClickable_UC CoverBroken_iconClickable_UC;
        private IconClickable_UC ReadyToReadBarcode_iconClickable_UC;
        private IconClickable_UC TankInfo_iconClickable_UC;
        private IconClickable_UC TankLevelCalibration_iconClickable_UC;
        private Label BarcodeNumberTitle_label;
        private Label CalibrationTitle_label;
        private Label MaterialDepthDebug_label;
        private Label MeasuredTankDepthTitle_label;
        private Label PlaceBarcodeSticker_label;
        private Label TankExplanation_label;
        private RadioButton UnitsSelect_cm_Button;
        private RadioButton UnitsSelect_in_Button;
        private TankDevice_UC tankStatusIcon_tankDevice_UC;
        private Timer UpdateTankProperties_timer;
        private UserEntry_UC MeasuredTankDepth_UserEntry_UC;
    }
}
