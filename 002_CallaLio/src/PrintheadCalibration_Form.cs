/*
 * Shows calibration and test controls for one printhead jet, either build or support, by switching
 * which of two matching info/action panel pairs is visible. On load it takes the JetDevices object
 * from the shared EZPstatus, centres itself on the primary screen, resolves the selected jet and
 * starts a 250 ms timer whose ticks call UpdateAllData. Each refresh re-reads which actions
 * EZPstatus allows; voltage, hours and serial labels change only when the jet-memory dirty check
 * reports new data, and the status icon and text change only when the general dirty check does.
 * Action icons disable themselves and forward a command to EZPstatus. The verification and info
 * forms are kept in EZPstatus fields and reused across openings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
  /// <summary>
  /// Ticks from UpdatePrintheadCalibration_timer drive all screen refreshes; clicks only send
  /// commands and never update the labels directly.
  /// </summary>
  public class PrintheadCalibration_Form : Form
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
      // Only the designer container is disposed here; the timer is stopped separately in
      // CloseOutForm and in the tick handler.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadCalibration_Form));
      this.JetExplanation_label = new System.Windows.Forms.Label();
      this.separator_panel = new System.Windows.Forms.Panel();
      this.UpdatePrintheadCalibration_timer = new System.Windows.Forms.Timer();
      this.JetActionsBuild_panel = new System.Windows.Forms.Panel();
      this.BuildJetMultiTest_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.BuildJetCalOffset_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.BuildJetTest_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.BuildJetCalHighVol_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.BuildJetCalLowVol_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.JetActionsSupport_panel = new System.Windows.Forms.Panel();
      this.SupportJetMultiTest_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.SupportJetTest_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.SupportJetCalOffset_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.SupportJetCalHighVol_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.SupportJetCalLowVol_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.JetInfoSupport_panel = new System.Windows.Forms.Panel();
      this.SptJet_pictureBox = new System.Windows.Forms.PictureBox();
      this.SptJetOpHours_label = new System.Windows.Forms.Label();
      this.SptJetLowVolVoltages_label = new System.Windows.Forms.Label();
      this.SptJetSN_label = new System.Windows.Forms.Label();
      this.SptJetHighVolVoltages_label = new System.Windows.Forms.Label();
      this.JetInfoBuild_panel = new System.Windows.Forms.Panel();
      this.BldJetOpHours_label = new System.Windows.Forms.Label();
      this.BldJetLowVolVoltages_label = new System.Windows.Forms.Label();
      this.BldJetSN_label = new System.Windows.Forms.Label();
      this.BldJet_pictureBox = new System.Windows.Forms.PictureBox();
      this.BldJetHighVolVoltages_label = new System.Windows.Forms.Label();
      this.MoreInfo_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.OpenCover_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.JetActionStop_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.Jet_PrintheadStatusIcon48x48_UC = new global::CallaLio.PrintheadStatusIcon48x48_UC();
      this.Done_iconClickable_UC = new global::CallaLio.IconClickable_UC();
      this.JetActionsBuild_panel.SuspendLayout();
      this.JetActionsSupport_panel.SuspendLayout();
      this.JetInfoSupport_panel.SuspendLayout();
      this.JetInfoBuild_panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // JetExplanation_label
      // 
      this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
      this.JetExplanation_label.Location = new System.Drawing.Point(75, 64);
      this.JetExplanation_label.Name = "JetExplanation_label";
      this.JetExplanation_label.Size = new System.Drawing.Size(355, 18);
      this.JetExplanation_label.Text = "printhead status";
      this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // separator_panel
      // 
      this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.separator_panel.Location = new System.Drawing.Point(25, 83);
      this.separator_panel.Name = "separator_panel";
      this.separator_panel.Size = new System.Drawing.Size(395, 2);
      // 
      // UpdatePrintheadCalibration_timer
      // 
      this.UpdatePrintheadCalibration_timer.Interval = 250;
      this.UpdatePrintheadCalibration_timer.Tick += new System.EventHandler(this.UpdatePrintheadCalibration_timer_Tick);
      // 
      // JetActionsBuild_panel
      // 
      this.JetActionsBuild_panel.BackColor = System.Drawing.Color.Ivory;
      this.JetActionsBuild_panel.Controls.Add(this.BuildJetMultiTest_iconClickable_UC);
      this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalOffset_iconClickable_UC);
      this.JetActionsBuild_panel.Controls.Add(this.BuildJetTest_iconClickable_UC);
      this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalHighVol_iconClickable_UC);
      this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalLowVol_iconClickable_UC);
      this.JetActionsBuild_panel.Location = new System.Drawing.Point(131, 90);
      this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
      this.JetActionsBuild_panel.Size = new System.Drawing.Size(265, 143);
      this.JetActionsBuild_panel.Visible = false;
      // 
      // BuildJetMultiTest_iconClickable_UC
      // 
      this.BuildJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BuildJetMultiTest_iconClickable_UC.DisabledImage = null;
      this.BuildJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetMultiTest_iconClickable_UC.EnabledImage")));
      this.BuildJetMultiTest_iconClickable_UC.IconName = "Multi-Test";
      this.BuildJetMultiTest_iconClickable_UC.IconNameVisible = true;
      this.BuildJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
      this.BuildJetMultiTest_iconClickable_UC.Name = "BuildJetMultiTest_iconClickable_UC";
      this.BuildJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.BuildJetMultiTest_iconClickable_UC.TabIndex = 51;
      this.BuildJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BuildJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetMultiTest_iconClickable_UC_Click);
      // 
      // BuildJetCalOffset_iconClickable_UC
      // 
      this.BuildJetCalOffset_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BuildJetCalOffset_iconClickable_UC.DisabledImage = null;
      this.BuildJetCalOffset_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalOffset_iconClickable_UC.EnabledImage")));
      this.BuildJetCalOffset_iconClickable_UC.IconName = "Cal Offset";
      this.BuildJetCalOffset_iconClickable_UC.IconNameVisible = true;
      this.BuildJetCalOffset_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
      this.BuildJetCalOffset_iconClickable_UC.Name = "BuildJetCalOffset_iconClickable_UC";
      this.BuildJetCalOffset_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.BuildJetCalOffset_iconClickable_UC.TabIndex = 50;
      this.BuildJetCalOffset_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BuildJetCalOffset_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalOffset_iconClickable_UC_Click);
      // 
      // BuildJetTest_iconClickable_UC
      // 
      this.BuildJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BuildJetTest_iconClickable_UC.DisabledImage = null;
      this.BuildJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetTest_iconClickable_UC.EnabledImage")));
      this.BuildJetTest_iconClickable_UC.IconName = "Test";
      this.BuildJetTest_iconClickable_UC.IconNameVisible = true;
      this.BuildJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
      this.BuildJetTest_iconClickable_UC.Name = "BuildJetTest_iconClickable_UC";
      this.BuildJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.BuildJetTest_iconClickable_UC.TabIndex = 1;
      this.BuildJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BuildJetTest_iconClickable_UC.Click += new System.EventHandler(this.BuildJetTest_iconClickable_UC_Click);
      // 
      // BuildJetCalHighVol_iconClickable_UC
      // 
      this.BuildJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BuildJetCalHighVol_iconClickable_UC.DisabledImage = null;
      this.BuildJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalHighVol_iconClickable_UC.EnabledImage")));
      this.BuildJetCalHighVol_iconClickable_UC.IconName = "Cal High-Vol";
      this.BuildJetCalHighVol_iconClickable_UC.IconNameVisible = true;
      this.BuildJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
      this.BuildJetCalHighVol_iconClickable_UC.Name = "BuildJetCalHighVol_iconClickable_UC";
      this.BuildJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.BuildJetCalHighVol_iconClickable_UC.TabIndex = 48;
      this.BuildJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BuildJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalHighVol_iconClickable_UC_Click);
      // 
      // BuildJetCalLowVol_iconClickable_UC
      // 
      this.BuildJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BuildJetCalLowVol_iconClickable_UC.DisabledImage = null;
      this.BuildJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalLowVol_iconClickable_UC.EnabledImage")));
      this.BuildJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
      this.BuildJetCalLowVol_iconClickable_UC.IconNameVisible = true;
      this.BuildJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
      this.BuildJetCalLowVol_iconClickable_UC.Name = "BuildJetCalLowVol_iconClickable_UC";
      this.BuildJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.BuildJetCalLowVol_iconClickable_UC.TabIndex = 47;
      this.BuildJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BuildJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetCalLowVol_iconClickable_UC_Click);
      // 
      // JetActionsSupport_panel
      // 
      this.JetActionsSupport_panel.BackColor = System.Drawing.Color.Ivory;
      this.JetActionsSupport_panel.Controls.Add(this.SupportJetMultiTest_iconClickable_UC);
      this.JetActionsSupport_panel.Controls.Add(this.SupportJetTest_iconClickable_UC);
      this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalOffset_iconClickable_UC);
      this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalHighVol_iconClickable_UC);
      this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalLowVol_iconClickable_UC);
      this.JetActionsSupport_panel.Location = new System.Drawing.Point(90, 90);
      this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
      this.JetActionsSupport_panel.Size = new System.Drawing.Size(265, 143);
      this.JetActionsSupport_panel.Visible = false;
      // 
      // SupportJetMultiTest_iconClickable_UC
      // 
      this.SupportJetMultiTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.SupportJetMultiTest_iconClickable_UC.DisabledImage = null;
      this.SupportJetMultiTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetMultiTest_iconClickable_UC.EnabledImage")));
      this.SupportJetMultiTest_iconClickable_UC.IconName = "Multi-test";
      this.SupportJetMultiTest_iconClickable_UC.IconNameVisible = true;
      this.SupportJetMultiTest_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
      this.SupportJetMultiTest_iconClickable_UC.Name = "SupportJetMultiTest_iconClickable_UC";
      this.SupportJetMultiTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.SupportJetMultiTest_iconClickable_UC.TabIndex = 49;
      this.SupportJetMultiTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.SupportJetMultiTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetMultiTest_iconClickable_UC_Click);
      // 
      // SupportJetTest_iconClickable_UC
      // 
      this.SupportJetTest_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.SupportJetTest_iconClickable_UC.DisabledImage = null;
      this.SupportJetTest_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetTest_iconClickable_UC.EnabledImage")));
      this.SupportJetTest_iconClickable_UC.IconName = "Test";
      this.SupportJetTest_iconClickable_UC.IconNameVisible = true;
      this.SupportJetTest_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
      this.SupportJetTest_iconClickable_UC.Name = "SupportJetTest_iconClickable_UC";
      this.SupportJetTest_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.SupportJetTest_iconClickable_UC.TabIndex = 48;
      this.SupportJetTest_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.SupportJetTest_iconClickable_UC.Click += new System.EventHandler(this.SupportJetTest_iconClickable_UC_Click);
      // 
      // SupportJetCalOffset_iconClickable_UC
      // 
      this.SupportJetCalOffset_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.SupportJetCalOffset_iconClickable_UC.DisabledImage = null;
      this.SupportJetCalOffset_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalOffset_iconClickable_UC.EnabledImage")));
      this.SupportJetCalOffset_iconClickable_UC.IconName = "Cal Offset";
      this.SupportJetCalOffset_iconClickable_UC.IconNameVisible = true;
      this.SupportJetCalOffset_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
      this.SupportJetCalOffset_iconClickable_UC.Name = "SupportJetCalOffset_iconClickable_UC";
      this.SupportJetCalOffset_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.SupportJetCalOffset_iconClickable_UC.TabIndex = 47;
      this.SupportJetCalOffset_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.SupportJetCalOffset_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalOffset_iconClickable_UC_Click);
      // 
      // SupportJetCalHighVol_iconClickable_UC
      // 
      this.SupportJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.SupportJetCalHighVol_iconClickable_UC.DisabledImage = null;
      this.SupportJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalHighVol_iconClickable_UC.EnabledImage")));
      this.SupportJetCalHighVol_iconClickable_UC.IconName = "Cal High-Vol";
      this.SupportJetCalHighVol_iconClickable_UC.IconNameVisible = true;
      this.SupportJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
      this.SupportJetCalHighVol_iconClickable_UC.Name = "SupportJetCalHighVol_iconClickable_UC";
      this.SupportJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.SupportJetCalHighVol_iconClickable_UC.TabIndex = 6;
      this.SupportJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.SupportJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalHighVol_iconClickable_UC_Click);
      // 
      // SupportJetCalLowVol_iconClickable_UC
      // 
      this.SupportJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.SupportJetCalLowVol_iconClickable_UC.DisabledImage = null;
      this.SupportJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalLowVol_iconClickable_UC.EnabledImage")));
      this.SupportJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
      this.SupportJetCalLowVol_iconClickable_UC.IconNameVisible = true;
      this.SupportJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
      this.SupportJetCalLowVol_iconClickable_UC.Name = "SupportJetCalLowVol_iconClickable_UC";
      this.SupportJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.SupportJetCalLowVol_iconClickable_UC.TabIndex = 5;
      this.SupportJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.SupportJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetCalLowVol_iconClickable_UC_Click);
      // 
      // JetInfoSupport_panel
      // 
      this.JetInfoSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.JetInfoSupport_panel.BackColor = System.Drawing.Color.Ivory;
      this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
      this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
      this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
      this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
      this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
      this.JetInfoSupport_panel.Location = new System.Drawing.Point(103, 5);
      this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
      this.JetInfoSupport_panel.Size = new System.Drawing.Size(260, 52);
      this.JetInfoSupport_panel.Visible = false;
      // 
      // SptJet_pictureBox
      // 
      this.SptJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SptJet_pictureBox.Image")));
      this.SptJet_pictureBox.Location = new System.Drawing.Point(8, 11);
      this.SptJet_pictureBox.Name = "SptJet_pictureBox";
      this.SptJet_pictureBox.Size = new System.Drawing.Size(32, 32);
      // 
      // SptJetOpHours_label
      // 
      this.SptJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.SptJetOpHours_label.Location = new System.Drawing.Point(53, 35);
      this.SptJetOpHours_label.Name = "SptJetOpHours_label";
      this.SptJetOpHours_label.Size = new System.Drawing.Size(85, 14);
      this.SptJetOpHours_label.Text = "Op Hrs:";
      this.SptJetOpHours_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // SptJetLowVolVoltages_label
      // 
      this.SptJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.SptJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
      this.SptJetLowVolVoltages_label.Name = "SptJetLowVolVoltages_label";
      this.SptJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
      this.SptJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
      this.SptJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // SptJetSN_label
      // 
      this.SptJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.SptJetSN_label.Location = new System.Drawing.Point(170, 7);
      this.SptJetSN_label.Name = "SptJetSN_label";
      this.SptJetSN_label.Size = new System.Drawing.Size(85, 14);
      this.SptJetSN_label.Text = "sn E2#####P";
      this.SptJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // SptJetHighVolVoltages_label
      // 
      this.SptJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.SptJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
      this.SptJetHighVolVoltages_label.Name = "SptJetHighVolVoltages_label";
      this.SptJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
      this.SptJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
      this.SptJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // JetInfoBuild_panel
      // 
      this.JetInfoBuild_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.JetInfoBuild_panel.BackColor = System.Drawing.Color.Ivory;
      this.JetInfoBuild_panel.Controls.Add(this.BldJetOpHours_label);
      this.JetInfoBuild_panel.Controls.Add(this.BldJetLowVolVoltages_label);
      this.JetInfoBuild_panel.Controls.Add(this.BldJetSN_label);
      this.JetInfoBuild_panel.Controls.Add(this.BldJet_pictureBox);
      this.JetInfoBuild_panel.Controls.Add(this.BldJetHighVolVoltages_label);
      this.JetInfoBuild_panel.Location = new System.Drawing.Point(125, 25);
      this.JetInfoBuild_panel.Name = "JetInfoBuild_panel";
      this.JetInfoBuild_panel.Size = new System.Drawing.Size(260, 52);
      this.JetInfoBuild_panel.Visible = false;
      // 
      // BldJetOpHours_label
      // 
      this.BldJetOpHours_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.BldJetOpHours_label.Location = new System.Drawing.Point(53, 35);
      this.BldJetOpHours_label.Name = "BldJetOpHours_label";
      this.BldJetOpHours_label.Size = new System.Drawing.Size(85, 14);
      this.BldJetOpHours_label.Text = "Op Hrs:";
      this.BldJetOpHours_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // BldJetLowVolVoltages_label
      // 
      this.BldJetLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.BldJetLowVolVoltages_label.Location = new System.Drawing.Point(53, 21);
      this.BldJetLowVolVoltages_label.Name = "BldJetLowVolVoltages_label";
      this.BldJetLowVolVoltages_label.Size = new System.Drawing.Size(115, 14);
      this.BldJetLowVolVoltages_label.Text = "L --.-v (--.-/ --.-)";
      this.BldJetLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // BldJetSN_label
      // 
      this.BldJetSN_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.BldJetSN_label.Location = new System.Drawing.Point(170, 7);
      this.BldJetSN_label.Name = "BldJetSN_label";
      this.BldJetSN_label.Size = new System.Drawing.Size(85, 14);
      this.BldJetSN_label.Text = "sn E1#####P";
      this.BldJetSN_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // BldJet_pictureBox
      // 
      this.BldJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BldJet_pictureBox.Image")));
      this.BldJet_pictureBox.Location = new System.Drawing.Point(8, 11);
      this.BldJet_pictureBox.Name = "BldJet_pictureBox";
      this.BldJet_pictureBox.Size = new System.Drawing.Size(32, 32);
      // 
      // BldJetHighVolVoltages_label
      // 
      this.BldJetHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.BldJetHighVolVoltages_label.Location = new System.Drawing.Point(53, 7);
      this.BldJetHighVolVoltages_label.Name = "BldJetHighVolVoltages_label";
      this.BldJetHighVolVoltages_label.Size = new System.Drawing.Size(115, 14);
      this.BldJetHighVolVoltages_label.Text = "H --.-v (--.-/ --.-)";
      this.BldJetHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // MoreInfo_iconClickable_UC
      // 
      this.MoreInfo_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.MoreInfo_iconClickable_UC.DisabledImage = null;
      this.MoreInfo_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("MoreInfo_iconClickable_UC.EnabledImage")));
      this.MoreInfo_iconClickable_UC.IconName = "More";
      this.MoreInfo_iconClickable_UC.IconNameVisible = true;
      this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(371, 169);
      this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
      this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.MoreInfo_iconClickable_UC.TabIndex = 29;
      this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
      // 
      // OpenCover_iconClickable_UC
      // 
      this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.OpenCover_iconClickable_UC.DisabledImage = null;
      this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
      this.OpenCover_iconClickable_UC.IconName = "Open";
      this.OpenCover_iconClickable_UC.IconNameVisible = true;
      this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
      this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
      this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.OpenCover_iconClickable_UC.TabIndex = 27;
      this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
      // 
      // JetActionStop_iconClickable_UC
      // 
      this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.JetActionStop_iconClickable_UC.DisabledImage = null;
      this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
      this.JetActionStop_iconClickable_UC.IconName = "Stop";
      this.JetActionStop_iconClickable_UC.IconNameVisible = true;
      this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(7, 140);
      this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
      this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.JetActionStop_iconClickable_UC.TabIndex = 28;
      this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.JetActionStop_iconClickable_UC.Visible = false;
      this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
      // 
      // Jet_PrintheadStatusIcon48x48_UC
      // 
      this.Jet_PrintheadStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.Jet_PrintheadStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
      this.Jet_PrintheadStatusIcon48x48_UC.BlinkActive = false;
      this.Jet_PrintheadStatusIcon48x48_UC.DisabledImage = null;
      this.Jet_PrintheadStatusIcon48x48_UC.EnabledImage = null;
      this.Jet_PrintheadStatusIcon48x48_UC.IconBlinkEnable = false;
      this.Jet_PrintheadStatusIcon48x48_UC.IconName = "Printhd";
      this.Jet_PrintheadStatusIcon48x48_UC.IconNameVisible = false;
      this.Jet_PrintheadStatusIcon48x48_UC.Location = new System.Drawing.Point(385, 10);
      this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = CallaLio.MaterialKind_t.UnspecifiedMaterial;
      this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
      this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
      this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
      this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = global::CallaLio.PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
      this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = global::CallaLio.PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestUnknown;
      this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
      this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
      this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 10;
      this.Jet_PrintheadStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
      this.Jet_PrintheadStatusIcon48x48_UC.WarningActive = false;
      this.Jet_PrintheadStatusIcon48x48_UC.Click += new System.EventHandler(this.Jet_PrintheadStatusIcon48x48_UC_Click);
      // 
      // Done_iconClickable_UC
      // 
      this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.Done_iconClickable_UC.DisabledImage = null;
      this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
      this.Done_iconClickable_UC.IconName = "Done";
      this.Done_iconClickable_UC.IconNameVisible = true;
      this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
      this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
      this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
      this.Done_iconClickable_UC.TabIndex = 1;
      this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
      // 
      // PrintheadCalibration_Form
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Ivory;
      this.ClientSize = new System.Drawing.Size(443, 239);
      this.ControlBox = false;
      this.Controls.Add(this.JetInfoBuild_panel);
      this.Controls.Add(this.MoreInfo_iconClickable_UC);
      this.Controls.Add(this.JetExplanation_label);
      this.Controls.Add(this.separator_panel);
      this.Controls.Add(this.OpenCover_iconClickable_UC);
      this.Controls.Add(this.JetActionStop_iconClickable_UC);
      this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
      this.Controls.Add(this.Done_iconClickable_UC);
      this.Controls.Add(this.JetInfoSupport_panel);
      this.Controls.Add(this.JetActionsSupport_panel);
      this.Controls.Add(this.JetActionsBuild_panel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PrintheadCalibration_Form";
      this.Text = "Printhead Calibration";
      this.Load += new System.EventHandler(this.PrintheadCalibration_Form_Load);
      this.Closed += new System.EventHandler(this.PrintheadCalibration_Form_Closed);
      this.JetActionsBuild_panel.ResumeLayout(false);
      this.JetActionsSupport_panel.ResumeLayout(false);
      this.JetInfoSupport_panel.ResumeLayout(false);
      this.JetInfoBuild_panel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

      // CONSTANTS

      const int c_NoImage = -1;
      Color c_transparentColor = Color.White;
      readonly ImageAttributes imAttrib = new ImageAttributes();

      // form 'stuff'

      EZPstatus m_EZPstatus;

      // locals

      JetDevices m_jetDevices;
      /// <summary>
      /// Holds JetBld or JetSpt after load; JetUnknown is replaced in
      /// PrintheadCalibration_Form_Load by the selection stored in JetDevices.
      /// </summary>
      JetKind_t m_selectedJet;
      bool m_formUsingHibernate;
      /// <summary>
      /// Re-entrancy guard for the timer tick; true only while UpdateAllData runs from a tick.
      /// </summary>
      bool m_timerTickActive;
      /// <summary>
      /// Counts ticks skipped by the re-entrancy guard; it is only incremented in this form.
      /// </summary>
      uint m_updateTimerMultipleHitCount;
      /// <summary>
      /// Centred position computed once at load and reused each time the form comes out of
      /// hibernation.
      /// </summary>
      Point m_screenLocation;
      /// <summary>
      /// Passed by reference to JetDevices.GetDirtyData, which compares and may update it, so the
      /// status icon and text refresh only after a change.
      /// </summary>
      uint m_jetDirtyDataCount;
      /// <summary>
      /// Same as the counter above but for GetDirtyDataJetCalJetMemory, which gates the voltage,
      /// hours and serial-number labels.
      /// </summary>
      uint m_jetCalJetMemoryDirtyDataCount;
      bool m_ownedBySystemStateForm;
      /// <summary>
      /// True while the form is hidden with its timer stopped instead of being closed.
      /// </summary>
      bool m_hibernating;

      const Int32 c_JetStatusUnknown = 0;
      const Int32 c_AllIsWell = 1;
      const Int32 c_JetTestPassedBld = 2;
      const Int32 c_JetTestPassedSpt = 3;
      const Int32 c_JetTestFailedBld = 4;
      const Int32 c_JetTestFailedSpt = 5;
      const Int32 c_JetRecover = 6;
      const Int32 c_JetFault = -1;
      const Int32 c_UserReplaceCap = 7;
      const Int32 c_UserReplaceJet = -1;
      const Int32 c_JetPurgeActive = -1;
      const Int32 c_JetFirePurgeActive = -1;
      const Int32 c_JetWipeActive = -1;
      const Int32 c_JetTestActive = -1;


  private System.Windows.Forms.Label JetExplanation_label;
  private System.Windows.Forms.Panel separator_panel;
  private IconClickable_UC OpenCover_iconClickable_UC;
  private IconClickable_UC JetActionStop_iconClickable_UC;		
  private IconClickable_UC Done_iconClickable_UC;
  private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
  private IconClickable_UC MoreInfo_iconClickable_UC;
  private System.Windows.Forms.Timer UpdatePrintheadCalibration_timer;
  private System.Windows.Forms.Panel JetActionsBuild_panel;
  private IconClickable_UC BuildJetCalOffset_iconClickable_UC;
  private IconClickable_UC BuildJetTest_iconClickable_UC;
  private IconClickable_UC BuildJetCalHighVol_iconClickable_UC;
  private IconClickable_UC BuildJetCalLowVol_iconClickable_UC;
  private System.Windows.Forms.Panel JetActionsSupport_panel;
  private IconClickable_UC SupportJetCalOffset_iconClickable_UC;
  private IconClickable_UC SupportJetCalHighVol_iconClickable_UC;
  private IconClickable_UC SupportJetCalLowVol_iconClickable_UC;
  private IconClickable_UC SupportJetTest_iconClickable_UC;
  private IconClickable_UC SupportJetMultiTest_iconClickable_UC;
  private IconClickable_UC BuildJetMultiTest_iconClickable_UC;
  private System.Windows.Forms.Panel JetInfoSupport_panel;
  private System.Windows.Forms.Label SptJetOpHours_label;
  private System.Windows.Forms.Label SptJetLowVolVoltages_label;
  private System.Windows.Forms.Label SptJetSN_label;
  private System.Windows.Forms.Label SptJetHighVolVoltages_label;
  private System.Windows.Forms.Panel JetInfoBuild_panel;
  private System.Windows.Forms.Label BldJetOpHours_label;
  private System.Windows.Forms.Label BldJetLowVolVoltages_label;
  private System.Windows.Forms.Label BldJetSN_label;
  private System.Windows.Forms.PictureBox BldJet_pictureBox;
  private System.Windows.Forms.Label BldJetHighVolVoltages_label;
  private System.Windows.Forms.PictureBox SptJet_pictureBox;

    /// <summary>
    /// whichJet may be JetUnknown; the choice is resolved in the Load handler, since m_jetDevices
    /// is not fetched until then.
    /// </summary>
    public PrintheadCalibration_Form(EZPstatus EZPstatus, JetKind_t whichJet)
    {
      m_EZPstatus = EZPstatus;
      m_selectedJet = whichJet;
      this.InitializeComponent();
    }

    // ownership

    public bool OwnedBySystemStateForm
    {
      // The flag is only stored and returned here; nothing else in this form reads it.
      get
      {
        return m_ownedBySystemStateForm;
      }
      set
      {
        m_ownedBySystemStateForm = value;
      }
    }

    // form loading and closing

    private void PrintheadCalibration_Form_Load(object sender, EventArgs e)
    {
      // Paired with ResumeLayout below so that the panel moves and visibility changes are laid out
      // in one pass.
      this.SuspendLayout();

      // Fetched here rather than in the constructor; UpdateAllData, SetFormForSelectedJet and the
      // tick all depend on it being set.
      m_jetDevices = m_EZPstatus.GetJetDevices();

      JetExplanation_label.Text = "";

      // Zeroed so that this form's dirty checks start from a known count each time it loads.
      m_jetDirtyDataCount = 0;
      m_jetCalJetMemoryDirtyDataCount = 0;

      // position the form, overriding the designer's placement

      Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
      Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
      // Centres the whole window, border included, on the primary screen, e.g. screen at (0,0) of
      // 800x600 and a 443x260 form give ((800-443)/2, (600-260)/2) = (178, 170) with integer
      // division.
      m_screenLocation = new Point(screenLocation.X + (screenSize.Width - Width) / 2,
                                   screenLocation.Y + (screenSize.Height - Height) / 2);
      this.Location = m_screenLocation;

      // determine the latest selected jet

      if (m_selectedJet == JetKind_t.JetUnknown)
      {
        // no specific jet was selected -- using the latest selected jet
        m_selectedJet = m_jetDevices.GetUserSelectedJet();
      }
      else
      {
        // a specific jet was selected -- update all the other users
        m_jetDevices.SetUserSelectedJet(m_selectedJet);
      }

      // The designer places the build panels offset from the support panels; moving them onto the
      // same spots lets either pair appear in one place when visibility is switched.
      JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
      JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;

      // The Stop icon overlays the Open icon and is raised above it; it stays hidden until
      // UpdateAllData finds a stop allowed.
      JetActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
      JetActionStop_iconClickable_UC.BringToFront();
      JetActionStop_iconClickable_UC.Visible = false;

      // show the appropriate jet selections for the latest jet

      SetFormForSelectedJet(m_selectedJet);

      // The first UpdateAllData runs before the timer is enabled, so the labels are filled before
      // the first tick.
      this.ResumeLayout();

      // update everything

      UpdateAllData();

      // start screen updates

      UpdatePrintheadCalibration_timer.Enabled = true;

    }

    // hibernation 

    public bool GetHibernate()
    {
      return m_hibernating;
    }

    /// <summary>
    /// Hibernating hides the form and stops the timer; waking shows it, reapplies the jet selection
    /// and restores the saved location, and the next tick refreshes the data.
    /// </summary>
    public void SetHibernate(bool hibernate, JetKind_t whichJet)
    {
      m_hibernating = hibernate;

      // hide or show the form
      this.Visible = !m_hibernating;

      // end or start screen updates
      UpdatePrintheadCalibration_timer.Enabled = !m_hibernating;

      if (!m_hibernating)
      {
        // show the appropriate selections for the latest jet

        SetFormForSelectedJet(whichJet);

        // position the form
        this.Location = m_screenLocation;
        this.BringToFront();
      }
    }

    /// <summary>
    /// Only JetBld and JetSpt are accepted; any other value, such as JetUnknown, leaves the current
    /// selection and visible panels unchanged. A valid choice is also written back to JetDevices as
    /// the user-selected jet.
    /// </summary>
    private void SetFormForSelectedJet(JetKind_t whichJet)
    {
      if (whichJet == JetKind_t.JetBld || whichJet == JetKind_t.JetSpt)
      {
        m_selectedJet = whichJet;
        m_jetDevices.SetUserSelectedJet(m_selectedJet);

        if (m_selectedJet == JetKind_t.JetBld)
        {
          // The status icon's material kind follows the jet so that it draws the matching
          // printhead.
          Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;
          JetInfoBuild_panel.Visible = true;
          JetActionsBuild_panel.Visible = true;
          JetInfoSupport_panel.Visible = false;
          JetActionsSupport_panel.Visible = false;
        }
        else if (m_selectedJet == JetKind_t.JetSpt)
        {
          Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;
          JetInfoSupport_panel.Visible = true;
          JetActionsSupport_panel.Visible = true;
          JetInfoBuild_panel.Visible = false;
          JetActionsBuild_panel.Visible = false;
        }
      }
    }

    /// <summary>
    /// The verification form is closed on both paths, including when this form only hibernates.
    /// </summary>
    public void CloseOutForm()
    {
      // some child forms are always closed
      if (m_EZPstatus.m_printheadVerification_Form != null)
      {
        // A disposed instance may still be referenced from EZPstatus;
        // ShowPrintheadVerificationForm replaces it on the next open.
        if (!m_EZPstatus.m_printheadVerification_Form.IsDisposed)
        {
          m_EZPstatus.m_printheadVerification_Form.CloseOutForm();
        }
      }

      // m_formUsingHibernate is not assigned in this form, so it keeps its default of false unless
      // set elsewhere.
      if (m_formUsingHibernate)
      {
        // hibernate instead of closing
        SetHibernate(true, m_selectedJet);
      }
      else
      {
        // kill the timer
        UpdatePrintheadCalibration_timer.Enabled = false;

        // destroy this window
        this.Close();
        // Dispose follows Close; the timer is already off, and the tick handler also checks
        // IsDisposed in case a tick is still queued.
        this.Dispose();
      }
    }

    // UPDATE DATA

    private void UpdateAllData()
    {
      // poll the printer for updates

      Boolean engineeringMode = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
      Boolean keySwitchOn = m_EZPstatus.GetPrinterStatus().GetCoverClosed();

      // GUI updates

      this.SuspendLayout();

      // jetMemory-based updates which do not regularly change and require some computation

      JetDevices.JetVoltage_s jetVoltages;
      // Both jets' labels are refreshed, whichever jet is selected, because both panels exist and
      // only their visibility changes.
      if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount))
      {
        // refresh the in-jet voltages

        // build jet

        jetVoltages = m_jetDevices.BuildJet.GetCurrentVoltages();

        // Shows hold minus fire, then both values, with one decimal each; e.g. hold 30.0 and fire
        // 12.5 give "H 17.5v (30.0/12.5)".
        BldJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})",
          jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage,
          jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);

        BldJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})",
          jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage,
          jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);

        // support jet

        jetVoltages = m_jetDevices.SupportJet.GetCurrentVoltages();

        SptJetHighVolVoltages_label.Text = String.Format("H {0:F1}v ({1:F1}/{2:F1})",
          jetVoltages.highVolHoldVoltage - jetVoltages.highVolFireVoltage,
          jetVoltages.highVolHoldVoltage, jetVoltages.highVolFireVoltage);

        SptJetLowVolVoltages_label.Text = String.Format("L {0:F1}v ({1:F1}/{2:F1})",
          jetVoltages.lowVolHoldVoltage - jetVoltages.lowVolFireVoltage,
          jetVoltages.lowVolHoldVoltage, jetVoltages.lowVolFireVoltage);

        // operating hours

        BldJetOpHours_label.Text = String.Format("Op Hrs: {0}", m_jetDevices.BuildJet.GetJetOperatingHours());
        SptJetOpHours_label.Text = String.Format("Op Hrs: {0}", m_jetDevices.SupportJet.GetJetOperatingHours());

        // serial number

        BldJetSN_label.Text = m_jetDevices.BuildJet.GetJetSerialNumber();
        SptJetSN_label.Text = m_jetDevices.SupportJet.GetJetSerialNumber();

      }

      // make jet calibration and test visible

      MoreInfo_iconClickable_UC.Visible = true;

      // update controls based on printer and jet status

      OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

      // Reused for the build and the support panel checks in turn.
      bool jetAllowed;

      jetAllowed = m_EZPstatus.GetSystemJetMaintBldAllowed();
      // Enabled is written only when it differs, so a tick with no change leaves the panel
      // untouched.
      if (JetActionsBuild_panel.Enabled != jetAllowed)
      {
        JetActionsBuild_panel.Enabled = jetAllowed;
      }

      jetAllowed = m_EZPstatus.GetSystemJetMaintSptAllowed();
      if (JetActionsSupport_panel.Enabled != jetAllowed)
      {
        JetActionsSupport_panel.Enabled = jetAllowed;
      }

      // This also re-enables an action icon that its own click disabled, at the next tick of at
      // most 250 ms, if EZPstatus still allows it. The same system-wide permission queries apply
      // to both jets; only the panel-level checks differ per jet.
      if (JetActionsBuild_panel.Enabled)
      {
        BuildJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
        BuildJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();

        BuildJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalLowVolumeAllowed();

        BuildJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalHighVolumeAllowed();

        BuildJetCalOffset_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalOffsetAllowed();
      }
      if (JetActionsSupport_panel.Enabled)
      {
        SupportJetTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestSingleAllowed();
        SupportJetMultiTest_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetTestMultiAllowed();

        SupportJetCalLowVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalLowVolumeAllowed();

        SupportJetCalHighVol_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalHighVolumeAllowed();

        SupportJetCalOffset_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJetCalOffsetAllowed();
      }

      // Only the Stop icon's visibility is set here; its Enabled state is turned off by its own
      // click and back on by any jet action click.
      bool actionAllowed = m_EZPstatus.GetSystemStopActivityAllowed();
      if (JetActionStop_iconClickable_UC.Visible != actionAllowed)
      {
        JetActionStop_iconClickable_UC.Visible = actionAllowed;
      }

      // common, regularly changing data

      if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount))
      {
        JetDevices.JetState_t jetState;

        // Only the selected jet's state feeds the status icon and the explanation text.
        jetState = m_jetDevices.GetJetState(m_selectedJet);
        JetDevices.JetTestResult_t jetTest = m_jetDevices.GetJetTest(m_selectedJet);
        Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTest);

        // The icon blinks for any state except JetOK and JetUnknown.
        Jet_PrintheadStatusIcon48x48_UC.BlinkActive = !(jetState == JetDevices.JetState_t.JetOK ||
                                                         jetState == JetDevices.JetState_t.JetUnknown);

        JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);
      }

      // GUI updates
      this.ResumeLayout();
    }


    /// <summary>
    /// A Windows Forms timer ticks on the UI thread, so a second entry happens only if work inside
    /// UpdateAllData lets messages be processed; such ticks are counted and dropped.
    /// </summary>
    private void UpdatePrintheadCalibration_timer_Tick(object sender, EventArgs e)
    {
      // NOTE: this timer tick may spawn other threads
      //       resulting in a trip back through this handler, so
      //       we neeed to gate that action off

      if (this.IsDisposed)
      {
        // Stops further ticks once the form has been disposed without going through CloseOutForm.
        UpdatePrintheadCalibration_timer.Enabled = false;
      }
      else
      {
        if (!m_timerTickActive)
        {
          m_timerTickActive = true;
          UpdateAllData();
          m_timerTickActive = false;
        }
        else
        {
          m_updateTimerMultipleHitCount++;
        }
      }
    }

    // USER DONE

    private void Done_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Either hibernates or closes and disposes, depending on m_formUsingHibernate.
      CloseOutForm();
    }

    // COVER OPEN

    private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Disabled at once to block repeat clicks; the next tick resets it from
      // GetSystemCoverOpenAllowed.
      OpenCover_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdCoverOpen();
    }

    // JET ACTION STOP

    private void JetActionStop_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Stays disabled until one of the jet action icons is clicked again.
      JetActionStop_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetStop();
    }

    /// <summary>
    /// Clicking the status icon opens the printhead info form for the selected jet.
    /// </summary>
    private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, EventArgs e)
    {
      // NOTE: we know only one jet can be dealt with here since this is the Calibration GUI
      ShowPrintheadInfoForm();
    }

    /// <summary>
    /// Reuses the info form stored in EZPstatus, creating it only when the field is null or
    /// disposed. An existing form that is hibernating is woken and refreshed; an existing visible
    /// form is only re-owned and focused.
    /// </summary>
    private void ShowPrintheadInfoForm()
    {
      this.SuspendLayout();

      // show secondary form
      if (m_EZPstatus.m_printheadInfoSecondary_Form == null || m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed)
      {
        m_EZPstatus.m_printheadInfoSecondary_Form = new PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
        m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;
        // Location is set after Show, so it overrides any placement the new form makes during its
        // own load. It is centred on this form and pushed 15 px down; e.g. this form at (178,170)
        // sized 459x265 and a 300x200 info form give (178+79, 170+32+15) = (257, 217).
        m_EZPstatus.m_printheadInfoSecondary_Form.Show();

        // position the form
        m_EZPstatus.m_printheadInfoSecondary_Form.Location =
          new Point(this.Location.X + (this.Width - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Width) / 2,
                    this.Location.Y + (this.Height - m_EZPstatus.m_printheadInfoSecondary_Form.Size.Height) / 2 + 15);
      }
      else
      {
        // Waking does not repaint data by itself, so UpdateAllData on the info form is called
        // straight after.
        if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate())
        {
          m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
          m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
        }
      }

      // NOP: no reason to take ownership of form
      m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;

      // position the form'
      m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
      // Owner is set before Focus, so the info form stays in front of this form while it is shown.
      m_EZPstatus.m_printheadInfoSecondary_Form.Focus();

      this.ResumeLayout();
    }

    // JET TEST

    private void BuildJetTest_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Each action click follows one pattern: disable its own icon against repeat clicks, send
      // the command through EZPstatus, then enable Stop so the action can be halted.
      BuildJetTest_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetTestBuild();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    private void BuildJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
    {
      BuildJetMultiTest_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetMultiTestBuild();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    // JET CAL LOW
    private void BuildJetCalLowVol_iconClickable_UC_Click(object sender, EventArgs e)
    {
      BuildJetCalLowVol_iconClickable_UC.Enabled = false;

      // Low-volume calibration for the build jet; the icon comes back when
      // GetSystemJetCalLowVolumeAllowed next reports true.
      m_EZPstatus.CmdJetCalibrateLowVolumeBuild();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    // JET CAL HI

    private void BuildJetCalHighVol_iconClickable_UC_Click(object sender, EventArgs e)
    {
      BuildJetCalHighVol_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetCalibrateHighVolumeBuild();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    // JET CAL OFFSET

    private void BuildJetCalOffset_iconClickable_UC_Click(object sender, EventArgs e)
    {
      BuildJetCalOffset_iconClickable_UC.Enabled = false;

      // Offset calibration for the build jet, re-enabled by GetSystemJetCalOffsetAllowed on a
      // later tick.
      m_EZPstatus.CmdJetCalibrateOffsetBuild();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    // SUPPORT JET ACTIONS

    private void SupportJetTest_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SupportJetTest_iconClickable_UC.Enabled = false;

      // Support-jet counterpart of the build test; both jets share the same single-test permission
      // query.
      m_EZPstatus.CmdJetTestSupport();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    private void SupportJetMultiTest_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SupportJetMultiTest_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetMultiTestSupport();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    private void SupportJetCalLowVol_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SupportJetCalLowVol_iconClickable_UC.Enabled = false;

      // Support-jet low-volume calibration; this icon is refreshed only while
      // JetActionsSupport_panel is enabled.
      m_EZPstatus.CmdJetCalibrateLowVolumeSupport();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    private void SupportJetCalHighVol_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SupportJetCalHighVol_iconClickable_UC.Enabled = false;

      m_EZPstatus.CmdJetCalibrateHighVolumeSupport();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    private void SupportJetCalOffset_iconClickable_UC_Click(object sender, EventArgs e)
    {
      SupportJetCalOffset_iconClickable_UC.Enabled = false;

      // Support-jet offset calibration, the last of the five support actions.
      m_EZPstatus.CmdJetCalibrateOffsetSupport();

      JetActionStop_iconClickable_UC.Enabled = true;
    }

    // PRINTHEAD VERIFICATION FORM

    private void MoreInfo_iconClickable_UC_Click(object sender, EventArgs e)
    {
      // Opens verification for the jet currently selected here.
      ShowPrintheadVerificationForm(m_selectedJet);
    }

    /// <summary>
    /// Same reuse, wake and positioning rules as ShowPrintheadInfoForm, except that a woken form is
    /// not given an extra UpdateAllData call. CloseOutForm of this form closes this verification
    /// form again.
    /// </summary>
    private void ShowPrintheadVerificationForm(JetKind_t whichJet)
    {
      this.SuspendLayout();

      // show secondary form
      if (m_EZPstatus.m_printheadVerification_Form == null || m_EZPstatus.m_printheadVerification_Form.IsDisposed)
      {
        m_EZPstatus.m_printheadVerification_Form = new PrintheadVerification_Form(m_EZPstatus, whichJet);
        m_EZPstatus.m_printheadVerification_Form.TopMost = false;
        m_EZPstatus.m_printheadVerification_Form.Show();

        // position the form
        m_EZPstatus.m_printheadVerification_Form.Location =
          new Point(this.Location.X + (this.Width - m_EZPstatus.m_printheadVerification_Form.Size.Width) / 2,
                    this.Location.Y + (this.Height - m_EZPstatus.m_printheadVerification_Form.Size.Height) / 2 + 15);
      }
      else
      {
        if (m_EZPstatus.m_printheadVerification_Form.GetHibernate())
        {
          // The jet passed in is the one the verification form is woken for.
          m_EZPstatus.m_printheadVerification_Form.SetHibernate(false, whichJet);
        }
      }

      // NOP: no reason to take ownership of form
      m_EZPstatus.m_printheadVerification_Form.OwnedBySystemStateForm = false;

      // position the form'
      m_EZPstatus.m_printheadVerification_Form.Owner = this;
      // Owner is set before Focus, keeping the verification form in front of this form.
      m_EZPstatus.m_printheadVerification_Form.Focus();

      this.ResumeLayout();
    }

    // CLOSED

    private void PrintheadCalibration_Form_Closed(object sender, EventArgs e)
    {
    }

  }

}
