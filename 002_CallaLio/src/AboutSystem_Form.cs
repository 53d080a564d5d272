/*
 * Shows an About screen with the printer's model, serial number, manufacture date and operating
 * hours, the version and build date of the control, GUI and driver software, and the serial
 * numbers and revisions of the boards. The constructor stores the status object and the primary
 * screen's location. Load then stretches the form over the primary screen and copies one
 * MachineSpecs snapshot into the labels, replacing the designer's placeholder texts. The back icon
 * closes and disposes the form through CloseOutForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CallaLio.Properties;

namespace CallaLio
{
    public class AboutSystem_Form : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ZalbefenAddress_label;
        private System.Windows.Forms.Label About_HeaterRevTitle_label;
        private System.Windows.Forms.Label About_HeatersRev_label;
        private System.Windows.Forms.Label About_ControlBdMfgDate_label;
        private System.Windows.Forms.Label About_ControlBdMfgDateTitle_label;
        private System.Windows.Forms.Label About_PLDrevTitle_label;
        private System.Windows.Forms.Label About_ControlBdRev_label;
        private System.Windows.Forms.Label About_ControlBdRevTitle_label;
        private System.Windows.Forms.Label About_ControlBdSN_label;
        private System.Windows.Forms.Label About_ControlBd1SNtitle_label;
        private System.Windows.Forms.Label Home_BackPlaneSNtitle_label;
        private System.Windows.Forms.Label About_BackplaneSN_label;
        private System.Windows.Forms.Label Home_BackPlaneRev_label;
        private System.Windows.Forms.Label About_BackplaneRev_label;
        private System.Windows.Forms.Label About_BackplaneMfgDate_label;
        private System.Windows.Forms.Label About_BackplaneMfgDateTitle_label;
        private System.Windows.Forms.Panel AboutSoftware_panel;
        private System.Windows.Forms.Label AboutDriverSwVer_label;
        private System.Windows.Forms.Label About_GUIdate_label;
        private System.Windows.Forms.Label AboutControlSwVer_label;
        private System.Windows.Forms.Label AboutGUISwDate_label;
        private System.Windows.Forms.Label About_ControlSWver_label;
        private System.Windows.Forms.Label AboutControlSwDate_label;
        private System.Windows.Forms.Label About_ControlSWdate_label;
        private System.Windows.Forms.Label AboutGUISwVer_label;
        private System.Windows.Forms.Label AboutDriverSwDate_label;
        private System.Windows.Forms.Label About_GUISWver_label;
        private System.Windows.Forms.Label About_DriverSWdate_label;
        private System.Windows.Forms.Label About_DriverSWver_label;
        private System.Windows.Forms.Panel AboutMiscellaneous_panel;
        private System.Windows.Forms.Label About_PrinterSN_label;
        private System.Windows.Forms.Label About_PrinterModel_label;
        private System.Windows.Forms.Label AboutModel_label;
        private System.Windows.Forms.Panel AboutHardware_panel;
        private System.Windows.Forms.Label AboutSerialNo_label;
        private IconClickable_UC GoBack_iconClickable48x48_UC;
        private System.Windows.Forms.PictureBox ZalbefenName_pictureBox;
        private System.Windows.Forms.Label About_PLDrev_label;
        private System.Windows.Forms.PictureBox MelraviaLogo_pictureBox;
        private System.Windows.Forms.Label About_PrinterMfgDate_label;
        private System.Windows.Forms.Label About_PrinterMfgDateTitle_label;
        private System.Windows.Forms.Label About_PrinterOpHoursTitle_label;
        private System.Windows.Forms.Label About_PrinterOpHours_label;
        private System.Windows.Forms.Label IPAddressValue_label;
        private System.Windows.Forms.Label IPAddressName_label;

        /// <summary>
        /// Supplies screen geometry, machine specs and the icon-name setting; it is set in the
        /// constructor and Load relies on it being there.
        /// </summary>
        EZPstatus  m_EZPstatus;

        /// <summary>
        /// Captured in the constructor and applied in Load, after InitializeComponent's fixed
        /// layout.
        /// </summary>
        Point m_screenLocation;

        /// <summary>
        /// Backing field for OwnedBySystemStateForm; nothing in this class reads it.
        /// </summary>
        bool m_ownedBySystemStateForm;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds three panels for hardware, software and board details, filled with placeholders
        /// such as "##" and sample dates that Load overwrites. The IP address labels stay hidden
        /// because Load never changes them. The address label is anchored only to the bottom, so it
        /// keeps its distance from the form's bottom edge. At the 474x249 design size, its top at
        /// -237 leaves it above the form; once Load enlarges the form, it moves down into view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AboutSystem_Form ) );
            this.ZalbefenAddress_label = new System.Windows.Forms.Label();
            this.GoBack_iconClickable48x48_UC = new IconClickable_UC();
            this.About_HeaterRevTitle_label = new System.Windows.Forms.Label();
            this.About_HeatersRev_label = new System.Windows.Forms.Label();
            this.About_ControlBdMfgDate_label = new System.Windows.Forms.Label();
            this.About_ControlBdMfgDateTitle_label = new System.Windows.Forms.Label();
            this.About_PLDrevTitle_label = new System.Windows.Forms.Label();
            this.About_ControlBdRev_label = new System.Windows.Forms.Label();
            this.About_ControlBdRevTitle_label = new System.Windows.Forms.Label();
            this.About_ControlBdSN_label = new System.Windows.Forms.Label();
            this.About_ControlBd1SNtitle_label = new System.Windows.Forms.Label();
            this.Home_BackPlaneSNtitle_label = new System.Windows.Forms.Label();
            this.About_BackplaneSN_label = new System.Windows.Forms.Label();
            this.Home_BackPlaneRev_label = new System.Windows.Forms.Label();
            this.About_BackplaneRev_label = new System.Windows.Forms.Label();
            this.About_BackplaneMfgDate_label = new System.Windows.Forms.Label();
            this.About_BackplaneMfgDateTitle_label = new System.Windows.Forms.Label();
            this.AboutSoftware_panel = new System.Windows.Forms.Panel();
            this.AboutDriverSwVer_label = new System.Windows.Forms.Label();
            this.About_GUIdate_label = new System.Windows.Forms.Label();
            this.AboutControlSwVer_label = new System.Windows.Forms.Label();
            this.AboutGUISwDate_label = new System.Windows.Forms.Label();
            this.About_ControlSWver_label = new System.Windows.Forms.Label();
            this.AboutControlSwDate_label = new System.Windows.Forms.Label();
            this.About_ControlSWdate_label = new System.Windows.Forms.Label();
            this.AboutGUISwVer_label = new System.Windows.Forms.Label();
            this.AboutDriverSwDate_label = new System.Windows.Forms.Label();
            this.About_GUISWver_label = new System.Windows.Forms.Label();
            this.About_DriverSWdate_label = new System.Windows.Forms.Label();
            this.About_DriverSWver_label = new System.Windows.Forms.Label();
            this.AboutMiscellaneous_panel = new System.Windows.Forms.Panel();
            this.About_PLDrev_label = new System.Windows.Forms.Label();
            this.ZalbefenName_pictureBox = new System.Windows.Forms.PictureBox();
            this.About_PrinterSN_label = new System.Windows.Forms.Label();
            this.About_PrinterModel_label = new System.Windows.Forms.Label();
            this.AboutModel_label = new System.Windows.Forms.Label();
            this.AboutHardware_panel = new System.Windows.Forms.Panel();
            this.IPAddressValue_label = new System.Windows.Forms.Label();
            this.IPAddressName_label = new System.Windows.Forms.Label();
            this.MelraviaLogo_pictureBox = new System.Windows.Forms.PictureBox();
            this.About_PrinterOpHours_label = new System.Windows.Forms.Label();
            this.About_PrinterOpHoursTitle_label = new System.Windows.Forms.Label();
            this.About_PrinterMfgDate_label = new System.Windows.Forms.Label();
            this.About_PrinterMfgDateTitle_label = new System.Windows.Forms.Label();
            this.AboutSerialNo_label = new System.Windows.Forms.Label();
            this.AboutSoftware_panel.SuspendLayout();
            this.AboutMiscellaneous_panel.SuspendLayout();
            this.AboutHardware_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point( 337, -237 );
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size( 198, 45 );
            this.ZalbefenAddress_label.Text = "Zalbefen, Inc.\r\n100 Example Road\r\nSpringfield, ST 00000, USA";
            // 
            // GoBack_iconClickable48x48_UC
            // 
            this.GoBack_iconClickable48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.GoBack_iconClickable48x48_UC.DisabledImage = null;
            this.GoBack_iconClickable48x48_UC.EnabledImage = CallaLio.Properties.Resources.GoPrevious_48x48;
            this.GoBack_iconClickable48x48_UC.GrayscaleLevel = 3;
            this.GoBack_iconClickable48x48_UC.IconName = "Back";
            this.GoBack_iconClickable48x48_UC.IconNameVisible = true;
            this.GoBack_iconClickable48x48_UC.Location = new System.Drawing.Point( 5, 10 );
            this.GoBack_iconClickable48x48_UC.Name = "GoBack_iconClickable48x48_UC";
            this.GoBack_iconClickable48x48_UC.Size = new System.Drawing.Size( 64, 64 );
            this.GoBack_iconClickable48x48_UC.TabIndex = 7;
            this.GoBack_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.GoBack_iconClickable48x48_UC.Click += new System.EventHandler( this.GoBack_iconClickable_UC_Click );
            // 
            // About_HeaterRevTitle_label
            // 
            this.About_HeaterRevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_HeaterRevTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_HeaterRevTitle_label.Location = new System.Drawing.Point( 326, 28 );
            this.About_HeaterRevTitle_label.Name = "About_HeaterRevTitle_label";
            this.About_HeaterRevTitle_label.Size = new System.Drawing.Size( 50, 20 );
            this.About_HeaterRevTitle_label.Text = "Htrs rev: ";
            // 
            // About_HeatersRev_label
            // 
            this.About_HeatersRev_label.BackColor = System.Drawing.Color.Ivory;
            this.About_HeatersRev_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_HeatersRev_label.Location = new System.Drawing.Point( 372, 28 );
            this.About_HeatersRev_label.Name = "About_HeatersRev_label";
            this.About_HeatersRev_label.Size = new System.Drawing.Size( 24, 20 );
            this.About_HeatersRev_label.Text = "##";
            // 
            // About_ControlBdMfgDate_label
            // 
            this.About_ControlBdMfgDate_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdMfgDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBdMfgDate_label.Location = new System.Drawing.Point( 267, 28 );
            this.About_ControlBdMfgDate_label.Name = "About_ControlBdMfgDate_label";
            this.About_ControlBdMfgDate_label.Size = new System.Drawing.Size( 57, 20 );
            this.About_ControlBdMfgDate_label.Text = "6/18/2010";
            // 
            // About_ControlBdMfgDateTitle_label
            // 
            this.About_ControlBdMfgDateTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdMfgDateTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBdMfgDateTitle_label.Location = new System.Drawing.Point( 210, 28 );
            this.About_ControlBdMfgDateTitle_label.Name = "About_ControlBdMfgDateTitle_label";
            this.About_ControlBdMfgDateTitle_label.Size = new System.Drawing.Size( 55, 20 );
            this.About_ControlBdMfgDateTitle_label.Text = "Mfg date:";
            // 
            // About_PLDrevTitle_label
            // 
            this.About_PLDrevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_PLDrevTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PLDrevTitle_label.Location = new System.Drawing.Point( 401, 28 );
            this.About_PLDrevTitle_label.Name = "About_PLDrevTitle_label";
            this.About_PLDrevTitle_label.Size = new System.Drawing.Size( 48, 20 );
            this.About_PLDrevTitle_label.Text = "PLD rev:";
            // 
            // About_ControlBdRev_label
            // 
            this.About_ControlBdRev_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdRev_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBdRev_label.Location = new System.Drawing.Point( 185, 28 );
            this.About_ControlBdRev_label.Name = "About_ControlBdRev_label";
            this.About_ControlBdRev_label.Size = new System.Drawing.Size( 24, 20 );
            this.About_ControlBdRev_label.Text = "##";
            this.About_ControlBdRev_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About_ControlBdRevTitle_label
            // 
            this.About_ControlBdRevTitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdRevTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBdRevTitle_label.Location = new System.Drawing.Point( 131, 28 );
            this.About_ControlBdRevTitle_label.Name = "About_ControlBdRevTitle_label";
            this.About_ControlBdRevTitle_label.Size = new System.Drawing.Size( 60, 20 );
            this.About_ControlBdRevTitle_label.Text = "Board rev:";
            // 
            // About_ControlBdSN_label
            // 
            this.About_ControlBdSN_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBdSN_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBdSN_label.Location = new System.Drawing.Point( 89, 28 );
            this.About_ControlBdSN_label.Name = "About_ControlBdSN_label";
            this.About_ControlBdSN_label.Size = new System.Drawing.Size( 43, 20 );
            this.About_ControlBdSN_label.Text = "5678";
            // 
            // About_ControlBd1SNtitle_label
            // 
            this.About_ControlBd1SNtitle_label.BackColor = System.Drawing.Color.Ivory;
            this.About_ControlBd1SNtitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlBd1SNtitle_label.Location = new System.Drawing.Point( 1, 28 );
            this.About_ControlBd1SNtitle_label.Name = "About_ControlBd1SNtitle_label";
            this.About_ControlBd1SNtitle_label.Size = new System.Drawing.Size( 88, 20 );
            this.About_ControlBd1SNtitle_label.Text = "Ctrl Board  S/N:";
            this.About_ControlBd1SNtitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Home_BackPlaneSNtitle_label
            // 
            this.Home_BackPlaneSNtitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.Home_BackPlaneSNtitle_label.Location = new System.Drawing.Point( 1, 9 );
            this.Home_BackPlaneSNtitle_label.Name = "Home_BackPlaneSNtitle_label";
            this.Home_BackPlaneSNtitle_label.Size = new System.Drawing.Size( 88, 20 );
            this.Home_BackPlaneSNtitle_label.Text = "BackPlane  S/N:";
            this.Home_BackPlaneSNtitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // About_BackplaneSN_label
            // 
            this.About_BackplaneSN_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_BackplaneSN_label.Location = new System.Drawing.Point( 89, 9 );
            this.About_BackplaneSN_label.Name = "About_BackplaneSN_label";
            this.About_BackplaneSN_label.Size = new System.Drawing.Size( 43, 20 );
            this.About_BackplaneSN_label.Text = "1234";
            // 
            // Home_BackPlaneRev_label
            // 
            this.Home_BackPlaneRev_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.Home_BackPlaneRev_label.Location = new System.Drawing.Point( 131, 9 );
            this.Home_BackPlaneRev_label.Name = "Home_BackPlaneRev_label";
            this.Home_BackPlaneRev_label.Size = new System.Drawing.Size( 60, 20 );
            this.Home_BackPlaneRev_label.Text = "Board rev:";
            // 
            // About_BackplaneRev_label
            // 
            this.About_BackplaneRev_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_BackplaneRev_label.Location = new System.Drawing.Point( 185, 9 );
            this.About_BackplaneRev_label.Name = "About_BackplaneRev_label";
            this.About_BackplaneRev_label.Size = new System.Drawing.Size( 24, 20 );
            this.About_BackplaneRev_label.Text = "##";
            this.About_BackplaneRev_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About_BackplaneMfgDate_label
            // 
            this.About_BackplaneMfgDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_BackplaneMfgDate_label.Location = new System.Drawing.Point( 267, 9 );
            this.About_BackplaneMfgDate_label.Name = "About_BackplaneMfgDate_label";
            this.About_BackplaneMfgDate_label.Size = new System.Drawing.Size( 57, 20 );
            this.About_BackplaneMfgDate_label.Text = "6/18/2010";
            // 
            // About_BackplaneMfgDateTitle_label
            // 
            this.About_BackplaneMfgDateTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_BackplaneMfgDateTitle_label.Location = new System.Drawing.Point( 210, 9 );
            this.About_BackplaneMfgDateTitle_label.Name = "About_BackplaneMfgDateTitle_label";
            this.About_BackplaneMfgDateTitle_label.Size = new System.Drawing.Size( 55, 20 );
            this.About_BackplaneMfgDateTitle_label.Text = "Mfg date:";
            // 
            // AboutSoftware_panel
            // 
            this.AboutSoftware_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutSoftware_panel.Controls.Add( this.AboutDriverSwVer_label );
            this.AboutSoftware_panel.Controls.Add( this.About_GUIdate_label );
            this.AboutSoftware_panel.Controls.Add( this.AboutControlSwVer_label );
            this.AboutSoftware_panel.Controls.Add( this.AboutGUISwDate_label );
            this.AboutSoftware_panel.Controls.Add( this.About_ControlSWver_label );
            this.AboutSoftware_panel.Controls.Add( this.AboutControlSwDate_label );
            this.AboutSoftware_panel.Controls.Add( this.About_ControlSWdate_label );
            this.AboutSoftware_panel.Controls.Add( this.AboutGUISwVer_label );
            this.AboutSoftware_panel.Controls.Add( this.AboutDriverSwDate_label );
            this.AboutSoftware_panel.Controls.Add( this.About_GUISWver_label );
            this.AboutSoftware_panel.Controls.Add( this.About_DriverSWdate_label );
            this.AboutSoftware_panel.Controls.Add( this.About_DriverSWver_label );
            this.AboutSoftware_panel.Location = new System.Drawing.Point( 3, 126 );
            this.AboutSoftware_panel.Name = "AboutSoftware_panel";
            this.AboutSoftware_panel.Size = new System.Drawing.Size( 466, 65 );
            // 
            // AboutDriverSwVer_label
            // 
            this.AboutDriverSwVer_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutDriverSwVer_label.Location = new System.Drawing.Point( 37, 42 );
            this.AboutDriverSwVer_label.Name = "AboutDriverSwVer_label";
            this.AboutDriverSwVer_label.Size = new System.Drawing.Size( 130, 20 );
            this.AboutDriverSwVer_label.Text = "Driver Software ver:";
            // 
            // About_GUIdate_label
            // 
            this.About_GUIdate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_GUIdate_label.Location = new System.Drawing.Point( 338, 23 );
            this.About_GUIdate_label.Name = "About_GUIdate_label";
            this.About_GUIdate_label.Size = new System.Drawing.Size( 120, 20 );
            this.About_GUIdate_label.Text = "6/18/2010";
            // 
            // AboutControlSwVer_label
            // 
            this.AboutControlSwVer_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutControlSwVer_label.Location = new System.Drawing.Point( 37, 3 );
            this.AboutControlSwVer_label.Name = "AboutControlSwVer_label";
            this.AboutControlSwVer_label.Size = new System.Drawing.Size( 130, 20 );
            this.AboutControlSwVer_label.Text = "Control Software ver:";
            // 
            // AboutGUISwDate_label
            // 
            this.AboutGUISwDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutGUISwDate_label.Location = new System.Drawing.Point( 291, 23 );
            this.AboutGUISwDate_label.Name = "AboutGUISwDate_label";
            this.AboutGUISwDate_label.Size = new System.Drawing.Size( 41, 20 );
            this.AboutGUISwDate_label.Text = "date:";
            // 
            // About_ControlSWver_label
            // 
            this.About_ControlSWver_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlSWver_label.Location = new System.Drawing.Point( 167, 3 );
            this.About_ControlSWver_label.Name = "About_ControlSWver_label";
            this.About_ControlSWver_label.Size = new System.Drawing.Size( 100, 20 );
            this.About_ControlSWver_label.Text = "0.00.00.01";
            // 
            // AboutControlSwDate_label
            // 
            this.AboutControlSwDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutControlSwDate_label.Location = new System.Drawing.Point( 291, 3 );
            this.AboutControlSwDate_label.Name = "AboutControlSwDate_label";
            this.AboutControlSwDate_label.Size = new System.Drawing.Size( 41, 20 );
            this.AboutControlSwDate_label.Text = "date:";
            // 
            // About_ControlSWdate_label
            // 
            this.About_ControlSWdate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_ControlSWdate_label.Location = new System.Drawing.Point( 338, 2 );
            this.About_ControlSWdate_label.Name = "About_ControlSWdate_label";
            this.About_ControlSWdate_label.Size = new System.Drawing.Size( 120, 20 );
            this.About_ControlSWdate_label.Text = "6/18/2010";
            // 
            // AboutGUISwVer_label
            // 
            this.AboutGUISwVer_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutGUISwVer_label.Location = new System.Drawing.Point( 37, 23 );
            this.AboutGUISwVer_label.Name = "AboutGUISwVer_label";
            this.AboutGUISwVer_label.Size = new System.Drawing.Size( 130, 20 );
            this.AboutGUISwVer_label.Text = "GUI Software ver:";
            // 
            // AboutDriverSwDate_label
            // 
            this.AboutDriverSwDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutDriverSwDate_label.Location = new System.Drawing.Point( 291, 42 );
            this.AboutDriverSwDate_label.Name = "AboutDriverSwDate_label";
            this.AboutDriverSwDate_label.Size = new System.Drawing.Size( 41, 20 );
            this.AboutDriverSwDate_label.Text = "date:";
            // 
            // About_GUISWver_label
            // 
            this.About_GUISWver_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_GUISWver_label.Location = new System.Drawing.Point( 167, 23 );
            this.About_GUISWver_label.Name = "About_GUISWver_label";
            this.About_GUISWver_label.Size = new System.Drawing.Size( 100, 20 );
            this.About_GUISWver_label.Text = "0.00.00.01";
            // 
            // About_DriverSWdate_label
            // 
            this.About_DriverSWdate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_DriverSWdate_label.Location = new System.Drawing.Point( 338, 42 );
            this.About_DriverSWdate_label.Name = "About_DriverSWdate_label";
            this.About_DriverSWdate_label.Size = new System.Drawing.Size( 120, 20 );
            this.About_DriverSWdate_label.Text = "6/18/2010";
            // 
            // About_DriverSWver_label
            // 
            this.About_DriverSWver_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_DriverSWver_label.Location = new System.Drawing.Point( 167, 42 );
            this.About_DriverSWver_label.Name = "About_DriverSWver_label";
            this.About_DriverSWver_label.Size = new System.Drawing.Size( 100, 20 );
            this.About_DriverSWver_label.Text = "0.00.00.01";
            // 
            // AboutMiscellaneous_panel
            // 
            this.AboutMiscellaneous_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutMiscellaneous_panel.Controls.Add( this.About_BackplaneRev_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_PLDrev_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_PLDrevTitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_HeatersRev_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_HeaterRevTitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.Home_BackPlaneSNtitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBdMfgDate_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_BackplaneSN_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.Home_BackPlaneRev_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBdMfgDateTitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_BackplaneMfgDate_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBdRev_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_BackplaneMfgDateTitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBdRevTitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBd1SNtitle_label );
            this.AboutMiscellaneous_panel.Controls.Add( this.About_ControlBdSN_label );
            this.AboutMiscellaneous_panel.Location = new System.Drawing.Point( 1, 193 );
            this.AboutMiscellaneous_panel.Name = "AboutMiscellaneous_panel";
            this.AboutMiscellaneous_panel.Size = new System.Drawing.Size( 474, 56 );
            // 
            // About_PLDrev_label
            // 
            this.About_PLDrev_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PLDrev_label.Location = new System.Drawing.Point( 446, 28 );
            this.About_PLDrev_label.Name = "About_PLDrev_label";
            this.About_PLDrev_label.Size = new System.Drawing.Size( 24, 20 );
            this.About_PLDrev_label.Text = "##";
            // 
            // ZalbefenName_pictureBox
            // 
            this.ZalbefenName_pictureBox.Image = ( (System.Drawing.Image)( resources.GetObject( "ZalbefenName_pictureBox.Image" ) ) );
            this.ZalbefenName_pictureBox.Location = new System.Drawing.Point( 154, 11 );
            this.ZalbefenName_pictureBox.Name = "ZalbefenName_pictureBox";
            this.ZalbefenName_pictureBox.Size = new System.Drawing.Size( 168, 50 );
            // 
            // About_PrinterSN_label
            // 
            this.About_PrinterSN_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterSN_label.Location = new System.Drawing.Point( 225, 5 );
            this.About_PrinterSN_label.Name = "About_PrinterSN_label";
            this.About_PrinterSN_label.Size = new System.Drawing.Size( 50, 16 );
            this.About_PrinterSN_label.Text = "1004";
            // 
            // About_PrinterModel_label
            // 
            this.About_PrinterModel_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterModel_label.Location = new System.Drawing.Point( 63, 5 );
            this.About_PrinterModel_label.Name = "About_PrinterModel_label";
            this.About_PrinterModel_label.Size = new System.Drawing.Size( 80, 16 );
            this.About_PrinterModel_label.Text = "3Ztouch-1";
            // 
            // AboutModel_label
            // 
            this.AboutModel_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutModel_label.Location = new System.Drawing.Point( 18, 5 );
            this.AboutModel_label.Name = "AboutModel_label";
            this.AboutModel_label.Size = new System.Drawing.Size( 45, 16 );
            this.AboutModel_label.Text = "Model:";
            // 
            // AboutHardware_panel
            // 
            this.AboutHardware_panel.BackColor = System.Drawing.Color.Ivory;
            this.AboutHardware_panel.Controls.Add( this.IPAddressValue_label );
            this.AboutHardware_panel.Controls.Add( this.IPAddressName_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterOpHours_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterOpHoursTitle_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterMfgDate_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterMfgDateTitle_label );
            this.AboutHardware_panel.Controls.Add( this.AboutSerialNo_label );
            this.AboutHardware_panel.Controls.Add( this.AboutModel_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterModel_label );
            this.AboutHardware_panel.Controls.Add( this.About_PrinterSN_label );
            this.AboutHardware_panel.Location = new System.Drawing.Point( 96, 67 );
            this.AboutHardware_panel.Name = "AboutHardware_panel";
            this.AboutHardware_panel.Size = new System.Drawing.Size( 283, 58 );
            // 
            // IPAddressValue_label
            // 
            this.IPAddressValue_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.IPAddressValue_label.Location = new System.Drawing.Point( 105, 38 );
            this.IPAddressValue_label.Name = "IPAddressValue_label";
            this.IPAddressValue_label.Size = new System.Drawing.Size( 163, 16 );
            this.IPAddressValue_label.Text = "192.168.168.104";
            this.IPAddressValue_label.Visible = false;
            // 
            // IPAddressName_label
            // 
            this.IPAddressName_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.IPAddressName_label.Location = new System.Drawing.Point( 22, 38 );
            this.IPAddressName_label.Name = "IPAddressName_label";
            this.IPAddressName_label.Size = new System.Drawing.Size( 77, 16 );
            this.IPAddressName_label.Text = "IP Address:";
            this.IPAddressName_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.IPAddressName_label.Visible = false;
            // 
            // MelraviaLogo_pictureBox
            // 
            this.MelraviaLogo_pictureBox.Image = ( (System.Drawing.Image)( resources.GetObject( "MelraviaLogo_pictureBox.Image" ) ) );
            this.MelraviaLogo_pictureBox.Location = new System.Drawing.Point( 385, 11 );
            this.MelraviaLogo_pictureBox.Name = "MelraviaLogo_pictureBox";
            this.MelraviaLogo_pictureBox.Size = new System.Drawing.Size( 67, 56 );
            // 
            // About_PrinterOpHours_label
            // 
            this.About_PrinterOpHours_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterOpHours_label.Location = new System.Drawing.Point( 225, 21 );
            this.About_PrinterOpHours_label.Name = "About_PrinterOpHours_label";
            this.About_PrinterOpHours_label.Size = new System.Drawing.Size( 50, 16 );
            this.About_PrinterOpHours_label.Text = "0";
            // 
            // About_PrinterOpHoursTitle_label
            // 
            this.About_PrinterOpHoursTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterOpHoursTitle_label.Location = new System.Drawing.Point( 165, 21 );
            this.About_PrinterOpHoursTitle_label.Name = "About_PrinterOpHoursTitle_label";
            this.About_PrinterOpHoursTitle_label.Size = new System.Drawing.Size( 55, 16 );
            this.About_PrinterOpHoursTitle_label.Text = "Op hours:";
            // 
            // About_PrinterMfgDate_label
            // 
            this.About_PrinterMfgDate_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterMfgDate_label.Location = new System.Drawing.Point( 74, 21 );
            this.About_PrinterMfgDate_label.Name = "About_PrinterMfgDate_label";
            this.About_PrinterMfgDate_label.Size = new System.Drawing.Size( 70, 16 );
            this.About_PrinterMfgDate_label.Text = "12/25/2012";
            // 
            // About_PrinterMfgDateTitle_label
            // 
            this.About_PrinterMfgDateTitle_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.About_PrinterMfgDateTitle_label.Location = new System.Drawing.Point( 19, 21 );
            this.About_PrinterMfgDateTitle_label.Name = "About_PrinterMfgDateTitle_label";
            this.About_PrinterMfgDateTitle_label.Size = new System.Drawing.Size( 55, 16 );
            this.About_PrinterMfgDateTitle_label.Text = "Mfg date:";
            // 
            // AboutSerialNo_label
            // 
            this.AboutSerialNo_label.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.AboutSerialNo_label.Location = new System.Drawing.Point( 165, 5 );
            this.AboutSerialNo_label.Name = "AboutSerialNo_label";
            this.AboutSerialNo_label.Size = new System.Drawing.Size( 60, 16 );
            this.AboutSerialNo_label.Text = "Serial No:";
            // 
            // AboutSystem_Form
            // 

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size( 474, 249 );
            this.ControlBox = false;
            this.Controls.Add( this.MelraviaLogo_pictureBox );
            this.Controls.Add( this.ZalbefenName_pictureBox );
            this.Controls.Add( this.GoBack_iconClickable48x48_UC );
            this.Controls.Add( this.ZalbefenAddress_label );
            this.Controls.Add( this.AboutHardware_panel );
            this.Controls.Add( this.AboutSoftware_panel );
            this.Controls.Add( this.AboutMiscellaneous_panel );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutSystem_Form";
            this.Text = "About";
            this.Load += new System.EventHandler( this.AboutSystem_Form_Load );
            this.Closed += new System.EventHandler( this.AboutSystem_Form_Closed );
            this.AboutSoftware_panel.ResumeLayout( false );
            this.AboutMiscellaneous_panel.ResumeLayout( false );
            this.AboutHardware_panel.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Calls InitializeComponent first so the controls exist before anything else runs.
        /// EZPstatus must not be null, because it is dereferenced at once.
        /// </summary>
        public AboutSystem_Form( EZPstatus EZPstatus )
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            // Load makes the form as large as the primary screen, so it is placed at the screen's
            // own location.
            m_screenLocation = primaryScreenLocation;
        }

        private void AboutSystem_Form_Load( object sender, EventArgs e )
        {
            // Suspends layout so the resize and the label updates below are laid out in a single
            // pass at ResumeLayout.
            SuspendLayout();
            this.Size = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = m_screenLocation;

            // Specs are read once when the form loads; the labels are not refreshed while the form
            // stays open.
            MachineSpecs machineSpecs = m_EZPstatus.GetMachineSpecs();

            About_PrinterModel_label.Text = machineSpecs.GetMachineKindString();

            // Format with "{0}" turns whatever type the getter returns into text, and a null value
            // becomes an empty string.
            About_PrinterSN_label.Text = string.Format( "{0}", machineSpecs.GetPrinterSN() );

            About_PrinterMfgDate_label.Text = string.Format( "{0}", machineSpecs.GetPrinterMfgDateStr() );
            About_PrinterOpHours_label.Text = string.Format( "{0}", machineSpecs.GetOperatingHours() );

            About_ControlSWver_label.Text = machineSpecs.GetControlVersionNumberStr();
            About_ControlSWdate_label.Text = machineSpecs.GetControlBuildDateStr();

            About_GUISWver_label.Text = machineSpecs.GetGUIVersionNumberStr();
            About_GUIdate_label.Text = machineSpecs.GetGUIBuildDateStr();

            About_DriverSWver_label.Text = machineSpecs.GetDriverVersionNumberStr();
            About_DriverSWdate_label.Text = machineSpecs.GetDriverBuildDateStr();

            About_BackplaneSN_label.Text = string.Format( "{0}", machineSpecs.GetBackplaneSN() );
            About_BackplaneRev_label.Text = string.Format( "{0}", machineSpecs.GetBackplaneRev() );
            About_BackplaneMfgDate_label.Text = string.Format( "{0}", machineSpecs.GetBackplaneMfgDateStr() );

            About_ControlBdSN_label.Text = string.Format( "{0}", machineSpecs.GetControlBdSN() );
            About_ControlBdRev_label.Text = string.Format( "{0}", machineSpecs.GetControlBdRev() );
            About_ControlBdMfgDate_label.Text = string.Format( "{0}", machineSpecs.GetControlBdMfgDateStr() );

            About_HeatersRev_label.Text = string.Format( "{0}", machineSpecs.GetHeatersRev() );
            About_PLDrev_label.Text = string.Format( "{0}", machineSpecs.GetPLDrev() );

            // The back icon's caption follows the global show-icon-names setting.
            GoBack_iconClickable48x48_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();

            ResumeLayout();
        }

        /// <summary>
        /// Disposes right after closing, so this instance cannot be shown again and a new one must
        /// be built. The method is public so an owner can dismiss the form too.
        /// </summary>
        public void CloseOutForm()
        {
            Close();
            this.Dispose();
        }

        /// <summary>
        /// Set by callers; this form only stores the value.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void GoBack_iconClickable_UC_Click( object sender, EventArgs e )
        {
            CloseOutForm();
        }

        /// <summary>
        /// Empty handler; the work of closing happens in CloseOutForm.
        /// </summary>
        private void AboutSystem_Form_Closed( object sender, EventArgs e )
        {
        }
    }
}
