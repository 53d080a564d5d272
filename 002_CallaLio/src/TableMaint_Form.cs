/*
 * Runs a table maintenance dialog that sends table-motion, cover-open and foam-cut commands
 * through EZPstatus, and shows table status read from TableDevice and PlateDevice. A 250 ms timer
 * polls the devices and calls UpdateAllData to refresh the status icon, the position labels and
 * which buttons are enabled. Each command button disables itself and starts a three-tick
 * countdown, so the poll cannot re-enable it until the countdown runs out. Two panels of the same
 * size sit on top of each other, and More and Done switch between them. Done on the first panel
 * hides the form through SetHibernate instead of closing it, so the same instance can be shown
 * again later.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class TableMaint_Form : Form
    {
        private System.ComponentModel.IContainer components;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TableMaintenance_timer;
        /// <summary>
        /// Shows the table state, a caution mini-status when the foam is out or low, and blinking
        /// while the table moves or the foam is out. Clicking it opens the separate table info
        /// form.
        /// </summary>
        private TableStatusIcon48x48_UC Table_tableStatusIcon48x48_UC;
        private IconClickable_UC tableUp1mil_iconClickable_UC;
        private IconClickable_UC tableUp5mil_iconClickable_UC;
        private IconClickable_UC tableUp10mil_iconClickable_UC;
        private IconClickable_UC tableUp25mil_iconClickable_UC;
        private IconClickable_UC tableDown1mil_iconClickable_UC;
        private IconClickable_UC tableDown5mil_iconClickable_UC;
        private IconClickable_UC tableDown10mil_iconClickable_UC;
        private IconClickable_UC tableDown25mil_iconClickable_UC;
        private IconClickable_UC FoamCut_iconClickable_UC;
        private System.Windows.Forms.Panel tableCommandsLevel_0_panel;
        private IconClickable_UC TableTop_iconClickable_UC;
        private IconClickable_UC TableBottom_iconClickable_UC;
        private IconClickable_UC TableTopOfFoam_iconClickable_UC;
        private System.Windows.Forms.Panel tableCommandsLevel_1_panel;
        private IconClickable_UC MoreInfo_iconClickable_UC;
        private System.Windows.Forms.Label tablePositionValue_label;
        private System.Windows.Forms.Label tablePositionTitle_label;
        private System.Windows.Forms.Label tableTopOfFoamValue_label;
        private System.Windows.Forms.Label tableTopOfFoamTitle_label;
        private IconClickable_UC TableHome_iconClickable_UC;
        private System.Windows.Forms.Label tablePosition_label;
        /// <summary>
        /// Placed over the Open button at load and shown only while the table reports motion.
        /// </summary>
        private IconClickable_UC TableActionStop_iconClickable_UC;
        private IconClickable_UC TableMidway_iconClickable_UC;

        private EZPstatus m_EZPstatus;
        private TableDevice m_tableDevice;
        private PlateDevice m_plateDevice;
        // Variables for single-stage data refreshes
        private uint m_tableDirtyDataCount = 0;
        /// <summary>
        /// Re-entry guard for the timer tick; set for the duration of one tick's work.
        /// </summary>
        private bool m_timerTickActive = false;
        /// <summary>
        /// Counts ticks rejected by the re-entry guard; it is only incremented here, as a
        /// diagnostic.
        /// </summary>
        private uint m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// 0 shows the jog/foam panel, 1 shows the absolute-position panel; More and Done keep it
        /// within 0..1.
        /// </summary>
        private int m_moreInfoLevel = 0;
        /// <summary>
        /// Tick countdown set to 3 by command clicks. Button enablement is re-derived only when it
        /// is zero or below.
        /// </summary>
        private int m_iconReenableTimer = 0;
        /// <summary>
        /// Centred location computed once at load and restored whenever the form wakes from
        /// hibernation.
        /// </summary>
        private System.Drawing.Point m_screenLocation;
        /// <summary>
        /// Only stored and returned by the property in this class.
        /// </summary>
        private bool m_ownedBySystemStateForm = false;
        private bool m_hibernating = false;

        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }

          base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the timer interval of 250 ms sets the poll rate, and the countdown
        /// timing depends on it. Both command panels are 290x213, and Load moves the level 1 panel
        /// onto the level 0 panel's location.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableMaint_Form));
            this.TableMaintenance_timer = new System.Windows.Forms.Timer();
            this.tableCommandsLevel_0_panel = new System.Windows.Forms.Panel();
            this.TableTopOfFoam_iconClickable_UC = new IconClickable_UC();
            this.FoamCut_iconClickable_UC = new IconClickable_UC();
            this.tableDown25mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown10mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown5mil_iconClickable_UC = new IconClickable_UC();
            this.tableDown1mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp25mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp10mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp5mil_iconClickable_UC = new IconClickable_UC();
            this.tableUp1mil_iconClickable_UC = new IconClickable_UC();
            this.tableCommandsLevel_1_panel = new System.Windows.Forms.Panel();
            this.TableMidway_iconClickable_UC = new IconClickable_UC();
            this.TableHome_iconClickable_UC = new IconClickable_UC();
            this.TableTop_iconClickable_UC = new IconClickable_UC();
            this.TableBottom_iconClickable_UC = new IconClickable_UC();
            this.tableTopOfFoamTitle_label = new System.Windows.Forms.Label();
            this.tablePositionValue_label = new System.Windows.Forms.Label();
            this.tablePositionTitle_label = new System.Windows.Forms.Label();
            this.tableTopOfFoamValue_label = new System.Windows.Forms.Label();
            this.tablePosition_label = new System.Windows.Forms.Label();
            this.MoreInfo_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Table_tableStatusIcon48x48_UC = new TableStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.TableActionStop_iconClickable_UC = new IconClickable_UC();
            this.tableCommandsLevel_0_panel.SuspendLayout();
            this.tableCommandsLevel_1_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMaintenance_timer
            // 
            this.TableMaintenance_timer.Interval = 250;
            this.TableMaintenance_timer.Tick += new System.EventHandler(this.TableMaintenance_timer_Tick);
            // 
            // tableCommandsLevel_0_panel
            // 
            this.tableCommandsLevel_0_panel.BackColor = System.Drawing.Color.Ivory;
            this.tableCommandsLevel_0_panel.Controls.Add(this.TableTopOfFoam_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.FoamCut_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown25mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown10mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown5mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableDown1mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp25mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp10mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp5mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Controls.Add(this.tableUp1mil_iconClickable_UC);
            this.tableCommandsLevel_0_panel.Location = new System.Drawing.Point(90, 9);
            this.tableCommandsLevel_0_panel.Name = "tableCommandsLevel_0_panel";
            this.tableCommandsLevel_0_panel.Size = new System.Drawing.Size(290, 213);
            // 
            // TableTopOfFoam_iconClickable_UC
            // 
            this.TableTopOfFoam_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableTopOfFoam_iconClickable_UC.DisabledImage = null;
            this.TableTopOfFoam_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_PositionTopOfFoam_48x48;
            this.TableTopOfFoam_iconClickable_UC.IconName = "Foam Top+";
            this.TableTopOfFoam_iconClickable_UC.IconNameVisible = true;
            this.TableTopOfFoam_iconClickable_UC.Location = new System.Drawing.Point(62, 6);
            this.TableTopOfFoam_iconClickable_UC.Name = "TableTopOfFoam_iconClickable_UC";
            this.TableTopOfFoam_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableTopOfFoam_iconClickable_UC.TabIndex = 30;
            this.TableTopOfFoam_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableTopOfFoam_iconClickable_UC.Click += new System.EventHandler(this.TableTopOfFoam_iconClickable_UC_Click);
            // 
            // FoamCut_iconClickable_UC
            // 
            this.FoamCut_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.FoamCut_iconClickable_UC.DisabledImage = null;
            this.FoamCut_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.FoamTrimCut_48x48;
            this.FoamCut_iconClickable_UC.IconName = "Foam Cut";
            this.FoamCut_iconClickable_UC.IconNameVisible = true;
            this.FoamCut_iconClickable_UC.Location = new System.Drawing.Point(170, 6);
            this.FoamCut_iconClickable_UC.Name = "FoamCut_iconClickable_UC";
            this.FoamCut_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.FoamCut_iconClickable_UC.TabIndex = 28;
            this.FoamCut_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.FoamCut_iconClickable_UC.Click += new System.EventHandler(this.FoamCut_iconClickable_UC_Click);
            // 
            // tableDown25mil_iconClickable_UC
            // 
            this.tableDown25mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown25mil_iconClickable_UC.DisabledImage = null;
            this.tableDown25mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown25mil_iconClickable_UC.IconName = "25-mil";
            this.tableDown25mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown25mil_iconClickable_UC.Location = new System.Drawing.Point(219, 148);
            this.tableDown25mil_iconClickable_UC.Name = "tableDown25mil_iconClickable_UC";
            this.tableDown25mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown25mil_iconClickable_UC.TabIndex = 27;
            this.tableDown25mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown25mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown25mil_iconClickable_UC_Click);
            // 
            // tableDown10mil_iconClickable_UC
            // 
            this.tableDown10mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown10mil_iconClickable_UC.DisabledImage = null;
            this.tableDown10mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown10mil_iconClickable_UC.IconName = "10-mil";
            this.tableDown10mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown10mil_iconClickable_UC.Location = new System.Drawing.Point(151, 148);
            this.tableDown10mil_iconClickable_UC.Name = "tableDown10mil_iconClickable_UC";
            this.tableDown10mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown10mil_iconClickable_UC.TabIndex = 26;
            this.tableDown10mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown10mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown10mil_iconClickable_UC_Click);
            // 
            // tableDown5mil_iconClickable_UC
            // 
            this.tableDown5mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown5mil_iconClickable_UC.DisabledImage = null;
            this.tableDown5mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown5mil_iconClickable_UC.IconName = "5-mil";
            this.tableDown5mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown5mil_iconClickable_UC.Location = new System.Drawing.Point(83, 148);
            this.tableDown5mil_iconClickable_UC.Name = "tableDown5mil_iconClickable_UC";
            this.tableDown5mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown5mil_iconClickable_UC.TabIndex = 25;
            this.tableDown5mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown5mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown5mil_iconClickable_UC_Click);
            // 
            // tableDown1mil_iconClickable_UC
            // 
            this.tableDown1mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableDown1mil_iconClickable_UC.DisabledImage = null;
            this.tableDown1mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingDown_48x48;
            this.tableDown1mil_iconClickable_UC.IconName = "1-mil";
            this.tableDown1mil_iconClickable_UC.IconNameVisible = true;
            this.tableDown1mil_iconClickable_UC.Location = new System.Drawing.Point(15, 148);
            this.tableDown1mil_iconClickable_UC.Name = "tableDown1mil_iconClickable_UC";
            this.tableDown1mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableDown1mil_iconClickable_UC.TabIndex = 24;
            this.tableDown1mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableDown1mil_iconClickable_UC.Click += new System.EventHandler(this.tableDown1mil_iconClickable_UC_Click);
            // 
            // tableUp25mil_iconClickable_UC
            // 
            this.tableUp25mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp25mil_iconClickable_UC.DisabledImage = null;
            this.tableUp25mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp25mil_iconClickable_UC.IconName = "25-mil";
            this.tableUp25mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp25mil_iconClickable_UC.Location = new System.Drawing.Point(219, 76);
            this.tableUp25mil_iconClickable_UC.Name = "tableUp25mil_iconClickable_UC";
            this.tableUp25mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp25mil_iconClickable_UC.TabIndex = 23;
            this.tableUp25mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp25mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp25mil_iconClickable_UC_Click);
            // 
            // tableUp10mil_iconClickable_UC
            // 
            this.tableUp10mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp10mil_iconClickable_UC.DisabledImage = null;
            this.tableUp10mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp10mil_iconClickable_UC.IconName = "10-mil";
            this.tableUp10mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp10mil_iconClickable_UC.Location = new System.Drawing.Point(151, 76);
            this.tableUp10mil_iconClickable_UC.Name = "tableUp10mil_iconClickable_UC";
            this.tableUp10mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp10mil_iconClickable_UC.TabIndex = 22;
            this.tableUp10mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp10mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp10mil_iconClickable_UC_Click);
            // 
            // tableUp5mil_iconClickable_UC
            // 
            this.tableUp5mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp5mil_iconClickable_UC.DisabledImage = null;
            this.tableUp5mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp5mil_iconClickable_UC.IconName = "5-mil";
            this.tableUp5mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp5mil_iconClickable_UC.Location = new System.Drawing.Point(83, 76);
            this.tableUp5mil_iconClickable_UC.Name = "tableUp5mil_iconClickable_UC";
            this.tableUp5mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp5mil_iconClickable_UC.TabIndex = 21;
            this.tableUp5mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp5mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp5mil_iconClickable_UC_Click);
            // 
            // tableUp1mil_iconClickable_UC
            // 
            this.tableUp1mil_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.tableUp1mil_iconClickable_UC.DisabledImage = null;
            this.tableUp1mil_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_MovingUp_48x48;
            this.tableUp1mil_iconClickable_UC.IconName = "1-mil";
            this.tableUp1mil_iconClickable_UC.IconNameVisible = true;
            this.tableUp1mil_iconClickable_UC.Location = new System.Drawing.Point(15, 76);
            this.tableUp1mil_iconClickable_UC.Name = "tableUp1mil_iconClickable_UC";
            this.tableUp1mil_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.tableUp1mil_iconClickable_UC.TabIndex = 20;
            this.tableUp1mil_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.tableUp1mil_iconClickable_UC.Click += new System.EventHandler(this.tableUp1mil_iconClickable_UC_Click);
            // 
            // tableCommandsLevel_1_panel
            // 
            this.tableCommandsLevel_1_panel.BackColor = System.Drawing.Color.Ivory;
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableMidway_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableHome_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableTop_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.TableBottom_iconClickable_UC);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tableTopOfFoamTitle_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tablePositionValue_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tablePositionTitle_label);
            this.tableCommandsLevel_1_panel.Controls.Add(this.tableTopOfFoamValue_label);
            this.tableCommandsLevel_1_panel.Location = new System.Drawing.Point(104, 17);
            this.tableCommandsLevel_1_panel.Name = "tableCommandsLevel_1_panel";
            this.tableCommandsLevel_1_panel.Size = new System.Drawing.Size(290, 213);
            // 
            // TableMidway_iconClickable_UC
            // 
            this.TableMidway_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableMidway_iconClickable_UC.DisabledImage = null;
            this.TableMidway_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_PositionMiddle_48X48;
            this.TableMidway_iconClickable_UC.IconName = "Midway";
            this.TableMidway_iconClickable_UC.IconNameVisible = true;
            this.TableMidway_iconClickable_UC.Location = new System.Drawing.Point(63, 148);
            this.TableMidway_iconClickable_UC.Name = "TableMidway_iconClickable_UC";
            this.TableMidway_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableMidway_iconClickable_UC.TabIndex = 35;
            this.TableMidway_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableMidway_iconClickable_UC.Click += new System.EventHandler(this.TableMidway_iconClickable_UC_Click);
            // 
            // TableHome_iconClickable_UC
            // 
            this.TableHome_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableHome_iconClickable_UC.DisabledImage = null;
            this.TableHome_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_PositionTopOfFoam_48x48;
            this.TableHome_iconClickable_UC.IconName = "Home Op";
            this.TableHome_iconClickable_UC.IconNameVisible = true;
            this.TableHome_iconClickable_UC.Location = new System.Drawing.Point(63, 76);
            this.TableHome_iconClickable_UC.Name = "TableHome_iconClickable_UC";
            this.TableHome_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableHome_iconClickable_UC.TabIndex = 30;
            this.TableHome_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableHome_iconClickable_UC.Click += new System.EventHandler(this.TableHome_iconClickable_UC_Click);
            // 
            // TableTop_iconClickable_UC
            // 
            this.TableTop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableTop_iconClickable_UC.DisabledImage = null;
            this.TableTop_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_PositionTop_48x48;
            this.TableTop_iconClickable_UC.IconName = "Top";
            this.TableTop_iconClickable_UC.IconNameVisible = true;
            this.TableTop_iconClickable_UC.Location = new System.Drawing.Point(161, 76);
            this.TableTop_iconClickable_UC.Name = "TableTop_iconClickable_UC";
            this.TableTop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableTop_iconClickable_UC.TabIndex = 22;
            this.TableTop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableTop_iconClickable_UC.Click += new System.EventHandler(this.TableTop_iconClickable_UC_Click);
            // 
            // TableBottom_iconClickable_UC
            // 
            this.TableBottom_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableBottom_iconClickable_UC.DisabledImage = null;
            this.TableBottom_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Table_PositionBottom_48x48;
            this.TableBottom_iconClickable_UC.IconName = "Bottom";
            this.TableBottom_iconClickable_UC.IconNameVisible = true;
            this.TableBottom_iconClickable_UC.Location = new System.Drawing.Point(161, 148);
            this.TableBottom_iconClickable_UC.Name = "TableBottom_iconClickable_UC";
            this.TableBottom_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableBottom_iconClickable_UC.TabIndex = 26;
            this.TableBottom_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableBottom_iconClickable_UC.Click += new System.EventHandler(this.TableBottom_iconClickable_UC_Click);
            // 
            // tableTopOfFoamTitle_label
            // 
            this.tableTopOfFoamTitle_label.Location = new System.Drawing.Point(18, 35);
            this.tableTopOfFoamTitle_label.Name = "tableTopOfFoamTitle_label";
            this.tableTopOfFoamTitle_label.Size = new System.Drawing.Size(143, 20);
            this.tableTopOfFoamTitle_label.Text = "Top of Foam  (mils):";
            this.tableTopOfFoamTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tablePositionValue_label
            // 
            this.tablePositionValue_label.Location = new System.Drawing.Point(161, 15);
            this.tablePositionValue_label.Name = "tablePositionValue_label";
            this.tablePositionValue_label.Size = new System.Drawing.Size(100, 20);
            // 
            // tablePositionTitle_label
            // 
            this.tablePositionTitle_label.Location = new System.Drawing.Point(18, 15);
            this.tablePositionTitle_label.Name = "tablePositionTitle_label";
            this.tablePositionTitle_label.Size = new System.Drawing.Size(143, 20);
            this.tablePositionTitle_label.Text = "Position (mils):";
            this.tablePositionTitle_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableTopOfFoamValue_label
            // 
            this.tableTopOfFoamValue_label.Location = new System.Drawing.Point(161, 35);
            this.tableTopOfFoamValue_label.Name = "tableTopOfFoamValue_label";
            this.tableTopOfFoamValue_label.Size = new System.Drawing.Size(100, 20);
            // 
            // tablePosition_label
            // 
            this.tablePosition_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tablePosition_label.Location = new System.Drawing.Point(386, 66);
            this.tablePosition_label.Name = "tablePosition_label";
            this.tablePosition_label.Size = new System.Drawing.Size(72, 20);
            this.tablePosition_label.Text = "0.0 mils";
            this.tablePosition_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MoreInfo_iconClickable_UC
            // 
            this.MoreInfo_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.MoreInfo_iconClickable_UC.DisabledImage = null;
            this.MoreInfo_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.GoNext_48x48;
            this.MoreInfo_iconClickable_UC.IconName = "More";
            this.MoreInfo_iconClickable_UC.IconNameVisible = true;
            this.MoreInfo_iconClickable_UC.Location = new System.Drawing.Point(386, 162);
            this.MoreInfo_iconClickable_UC.Name = "MoreInfo_iconClickable_UC";
            this.MoreInfo_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.MoreInfo_iconClickable_UC.TabIndex = 22;
            this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 162);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 18;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Table_tableStatusIcon48x48_UC
            // 
            this.Table_tableStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Table_tableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.BlinkActive = false;
            this.Table_tableStatusIcon48x48_UC.DisabledImage = null;
            this.Table_tableStatusIcon48x48_UC.EnabledImage = null;
            this.Table_tableStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Table_tableStatusIcon48x48_UC.IconName = "Table";
            this.Table_tableStatusIcon48x48_UC.IconNameVisible = false;
            this.Table_tableStatusIcon48x48_UC.Location = new System.Drawing.Point(402, 10);
            this.Table_tableStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            this.Table_tableStatusIcon48x48_UC.MotionActive = false;
            this.Table_tableStatusIcon48x48_UC.Name = "Table_tableStatusIcon48x48_UC";
            this.Table_tableStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Table_tableStatusIcon48x48_UC.TabIndex = 19;
            this.Table_tableStatusIcon48x48_UC.TableStatus = TableStatusIcon48x48_UC.TableStatus_t.TableUnknown;
            this.Table_tableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Table_tableStatusIcon48x48_UC.WarningActive = false;
            this.Table_tableStatusIcon48x48_UC.Click += new System.EventHandler(this.Table_tableStatusIcon48x48_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.GoPrevious_48x48;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 17;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TableActionStop_iconClickable_UC
            // 
            this.TableActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.TableActionStop_iconClickable_UC.DisabledImage = null;
            this.TableActionStop_iconClickable_UC.EnabledImage = global::CallaLio.Properties.Resources.Stop_Process_48x48;
            this.TableActionStop_iconClickable_UC.IconName = " ";
            this.TableActionStop_iconClickable_UC.IconNameVisible = true;
            this.TableActionStop_iconClickable_UC.Location = new System.Drawing.Point(12, 140);
            this.TableActionStop_iconClickable_UC.Name = "TableActionStop_iconClickable_UC";
            this.TableActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.TableActionStop_iconClickable_UC.TabIndex = 23;
            this.TableActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.TableActionStop_iconClickable_UC.Visible = false;
            this.TableActionStop_iconClickable_UC.Click += new System.EventHandler(this.TableActionStop_iconClickable_UC_Click);
            // 
            // TableMaint_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(458, 233);
            this.ControlBox = false;
            this.Controls.Add(this.tableCommandsLevel_0_panel);
            this.Controls.Add(this.tablePosition_label);
            this.Controls.Add(this.MoreInfo_iconClickable_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Table_tableStatusIcon48x48_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.TableActionStop_iconClickable_UC);
            this.Controls.Add(this.tableCommandsLevel_1_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TableMaint_Form";
            this.Text = "Table Maintenance";
            this.Load += new System.EventHandler(this.TableMaint_Form_Load);
            this.Closed += new System.EventHandler(this.TableMaint_Form_Closed);
            this.tableCommandsLevel_0_panel.ResumeLayout(false);
            this.tableCommandsLevel_1_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Devices are taken from EZPstatus and cast before the controls are built; if the returned
        /// objects are not these types, the casts throw InvalidCastException.
        /// </summary>
        public TableMaint_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_tableDevice = (TableDevice)m_EZPstatus.GetTableDevice();
            m_plateDevice = (PlateDevice)m_EZPstatus.GetPlateDevice();

            InitializeComponent();
        }

        /// <summary>
        /// Centres the form on the primary screen. For example, a 460-wide form on an 800-wide
        /// screen starting at X 0 lands at X (800 - 460) / 2 = 170.
        /// </summary>
        private void TableMaint_Form_Load(object sender, System.EventArgs e)
        {
            SuspendLayout();
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            m_screenLocation = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width) / 2, primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height) / 2);
            this.Location = m_screenLocation;

            //Level 1 panel is of tableMotion commands - Icon to go from commands Level 0 to Level 1
            tableCommandsLevel_1_panel.BringToFront();
            tableCommandsLevel_0_panel.BringToFront();
            tableCommandsLevel_1_panel.Location = tableCommandsLevel_0_panel.Location;

            // The Stop button takes the Open button's spot and is hidden until UpdateAllData sees
            // the table in motion.
            TableActionStop_iconClickable_UC.Location = OpenCover_iconClickable_UC.Location;
            TableActionStop_iconClickable_UC.BringToFront();
            TableActionStop_iconClickable_UC.Visible = false;
            ResumeLayout();

            // Fills the display once before polling starts, so the first view does not wait for
            // dirty data.
            UpdateAllData();
            TableMaintenance_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }
        /// <summary>
        /// Hibernating hides the form and stops polling, but the form is not disposed. Waking
        /// re-enables the timer, but no refresh runs until the next tick finds a reason for one.
        /// </summary>
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            TableMaintenance_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                this.Location = m_screenLocation;
                this.BringToFront();
            }
        }
        /// <summary>
        /// Callers close the form by hiding it, so the instance and its state, including the panel
        /// level, survive for reuse.
        /// </summary>
        public void CloseOutForm()
        {
            SetHibernate(true);
        }

        /// <summary>
        /// Pulls the whole display from the devices in one pass. The Stop button's enabled state is
        /// written on every call, while the command buttons wait for the click countdown to expire.
        /// </summary>
        private void UpdateAllData()
        {
            SuspendLayout();

            TableDevice.TableState_t tableState = m_tableDevice.GetTableState();
            float foamPosition = m_tableDevice.GetTopOfFoamPosition_mils();
            Table_tableStatusIcon48x48_UC.SetTableStatus(tableState);
            // Caution is shown if either foam flag from the plate device is set; otherwise no
            // mini-status is shown.
            Table_tableStatusIcon48x48_UC.MiniStatus = (m_plateDevice.GetFoamIsOut() || m_plateDevice.GetFoamIsLow()) ? MiniStatus_UC.MiniStatus_t.StatusCaution : MiniStatus_UC.MiniStatus_t.StatusNone;
            Table_tableStatusIcon48x48_UC.BlinkActive = (tableState == TableDevice.TableState_t.TableMovingUp || tableState == TableDevice.TableState_t.TableMovingDown || m_plateDevice.GetFoamIsOut());

            // Update Stop Button
            TableActionStop_iconClickable_UC.Enabled = m_EZPstatus.GetSystemStopActivityAllowed();

            // The raw position readout with one decimal appears only in engineering mode. The
            // level 1 labels show the unformatted values.
            tablePosition_label.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();
            tablePosition_label.Text = String.Format("{0:F1} mils", m_tableDevice.GetTablePosition_mils());
            tablePositionValue_label.Text = m_tableDevice.GetTablePosition_mils().ToString();
            tableTopOfFoamValue_label.Text = foamPosition.ToString();

            // Skipped while a recent click's countdown is still positive, so the clicked button
            // stays disabled even if the system already allows the action again.
            if (m_iconReenableTimer <= 0)
            {
                // Make sure Buttons are enabled propertly
                OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
                TableTopOfFoam_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                FoamCut_iconClickable_UC.Enabled = m_EZPstatus.GetSystemPlateSurfaceCutAllowed();
                tableUp1mil_iconClickable_UC.Enabled = tableUp5mil_iconClickable_UC.Enabled = tableUp10mil_iconClickable_UC.Enabled = tableUp25mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                tableDown1mil_iconClickable_UC.Enabled = tableDown5mil_iconClickable_UC.Enabled = tableDown10mil_iconClickable_UC.Enabled = tableDown25mil_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveDownAllowed();
                TableHome_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                TableTop_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed();
                TableBottom_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveDownAllowed();
                // Midway can need motion in either direction, so either permission enables it.
                TableMidway_iconClickable_UC.Enabled = m_EZPstatus.GetSystemTableMoveUpAllowed() || m_EZPstatus.GetSystemTableMoveDownAllowed();
            }

            bool tableInMotion = m_tableDevice.GetTableInMotion();
            // Visible is written only on a change, so controls are not re-laid out on every
            // refresh.
            if (TableActionStop_iconClickable_UC.Visible != tableInMotion)
            {
                TableActionStop_iconClickable_UC.Visible = tableInMotion;
            }
            TableActionStop_iconClickable_UC.Enabled = m_EZPstatus.GetSystemStopActivityAllowed();

            ResumeLayout();
        }

        /// <summary>
        /// Poll handler: refreshes when the click countdown expires, when the device reports dirty
        /// data, or on every tick in simulation mode.
        /// </summary>
        private void TableMaintenance_timer_Tick(object sender, System.EventArgs e)
        {
            // Stops the timer if it fires after the form has been disposed.
            if (this.IsDisposed)
            {
                TableMaintenance_timer.Enabled = false;
                return;
            }

            // This variable keeps this method from ever being re-entered.
            // It should never happen since a timer run in the same thread will
            // not put multiple copies of itself on the event queue.  However,
            // I have seen it happen, which is why there is the below safeguard.
            // There is a variable that is set if it is hit a second time so
            //  we can determine if it is even happening.
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                // After a click sets 3, ticks give 2, 1, 0; the tick that reaches 0 forces a
                // refresh about 750 ms later. The next tick moves it to -1, where it stays. The
                // starting 0 becomes -1 on the first tick without forcing a refresh.
                if (m_iconReenableTimer >= 0)
                    m_iconReenableTimer--;

                // The || short-circuits, so on the tick where the countdown reaches zero,
                // GetDirtyData is not called and the dirty count is not updated.
                if ((m_iconReenableTimer == 0) || m_tableDevice.GetDirtyData(ref m_tableDirtyDataCount) || m_EZPstatus.GetSimulationMode())
                {
                    UpdateAllData();

                }
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// Every command handler follows the same pattern: disable its own button, start the
        /// three-tick countdown, then send the command. This keeps repeat clicks from queueing
        /// duplicate commands.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdCoverOpen();
        }

        /// <summary>
        /// Upward jogs are sent as negative relative moves (-1, -5, -10, -25).
        /// </summary>
        private void tableUp1mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableUp1mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(-1);
        }

        private void tableUp5mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableUp5mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(-5);
        }

        private void tableUp10mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableUp10mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(-10);
        }

        private void tableUp25mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableUp25mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(-25);
        }

        /// <summary>
        /// Downward jogs are sent as positive relative moves of the same sizes.
        /// </summary>
        private void tableDown1mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableDown1mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(1);
        }

        private void tableDown5mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableDown5mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(5);
        }

        private void tableDown10mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableDown10mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(10);
        }

        private void tableDown25mil_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            tableDown25mil_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMoveRelative(25);
        }

        private void FoamCut_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            FoamCut_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdFoamCut();
        }

        /// <summary>
        /// Absolute moves (home, top, midway, bottom, top of foam) each map to one dedicated
        /// EZPstatus command.
        /// </summary>
        private void TableHome_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableHome_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableHomeOperation();
        }
        private void TableTop_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableTop_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableTop();
        }
        private void TableMidway_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableMidway_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableMidway();
        }
        private void TableBottom_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableBottom_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableBottom();
        }
        private void TableTopOfFoam_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableTopOfFoam_iconClickable_UC.Enabled = false;
            m_iconReenableTimer = 3;
            m_EZPstatus.CmdTableTopOfFoam();
        }
        /// <summary>
        /// On level 1 it steps back to level 0 and shows More again; on level 0 it hides the form.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            if (m_moreInfoLevel == 1)
            {
                m_moreInfoLevel--;

                tableCommandsLevel_0_panel.Visible = true;
                tableCommandsLevel_1_panel.Visible = false;
                MoreInfo_iconClickable_UC.Visible = true;
            }
            else
            {
                CloseOutForm();
            }
        }
        
        /// <summary>
        /// More works only from level 0; on level 1 its button is hidden, so no deeper level
        /// exists.
        /// </summary>
        private void MoreInfo_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            if (m_moreInfoLevel == 0)
            {
                m_moreInfoLevel++;

                tableCommandsLevel_0_panel.Visible = false;
                tableCommandsLevel_1_panel.Visible = true;
                MoreInfo_iconClickable_UC.Visible = false;
            }
            // Do not allow further progression.
        }

        /// <summary>
        /// The table info form is held in a shared EZPstatus field. It is created if it is missing
        /// or disposed, or woken if it is hibernating. A new form is centred over this one, 15 px
        /// lower, after Show.
        /// </summary>
        private void Table_tableStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
            SuspendLayout();
            if (m_EZPstatus.m_tableInfo_Form == null || m_EZPstatus.m_tableInfo_Form.IsDisposed)
            {

                m_EZPstatus.m_tableInfo_Form = new TableInfo_Form(m_EZPstatus);
                m_EZPstatus.m_tableInfo_Form.TopMost = false;
                m_EZPstatus.m_tableInfo_Form.Show();
                m_EZPstatus.m_tableInfo_Form.Location = new Point(this.Location.X + (this.Width - m_EZPstatus.m_tableInfo_Form.Size.Width) / 2, this.Location.Y + (this.Height - m_EZPstatus.m_tableInfo_Form.Size.Height) / 2 + 15);
            }
            else
            {
                if (m_EZPstatus.m_tableInfo_Form.GetHibernate())
                {
                    m_EZPstatus.m_tableInfo_Form.SetHibernate(false);
                }
            }
            m_EZPstatus.m_tableInfo_Form.OwnedBySystemStateForm = false;
            // As an owned form it stays in front of this form.
            m_EZPstatus.m_tableInfo_Form.Owner = this;
            m_EZPstatus.m_tableInfo_Form.Focus();
            ResumeLayout();
        }

        /// <summary>
        /// No countdown is started, so the Stop button's enabled state returns on the next refresh
        /// from GetSystemStopActivityAllowed.
        /// </summary>
        private void TableActionStop_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            TableActionStop_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdTableStop();
        }

        /// <summary>
        /// Done hides the form through CloseOutForm instead of closing it, so this handler does not
        /// run on that path.
        /// </summary>
        private void TableMaint_Form_Closed(object sender, System.EventArgs e)
        {
            // Do not un-disable the icons in here.  When this icon is pressed while the mouse is still hovering over it thus changing
            // the bitmap to the disabled bitmap, the form would close before re-enabling the button thus leaving it **disabled.
        }
    }
}
