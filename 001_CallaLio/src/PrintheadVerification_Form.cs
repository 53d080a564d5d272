/*
 * Shows and adjusts one printhead at a time, build or support: current, last-calibrated and
 * factory voltages, operating hours, serial numbers and X/Y offsets. Buttons send verify, voltage,
 * offset, stop and cover commands through the shared EZPstatus object. Load resolves the jet,
 * stacks the optional panels at one spot and starts a 250 ms timer whose ticks call UpdateAllData.
 * That refresh redraws text only when the JetDevices dirty counters report a change, but reapplies
 * every control's enabled state from EZPstatus permission queries on each pass. A panel level of 0
 * to 2 drives More and Done, and SetHibernate hides the form and stops the timer instead of
 * closing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CallaLio
{
	/// <summary>
	/// Build/Support Jet Verification Form.
	/// </summary>
	public class PrintheadVerification_Form : System.Windows.Forms.Form
	{
		#region Private Local Variables

		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shared status and command object given to the constructor. Jet devices, screen geometry,
		/// permission queries, every command and the shared printhead info form all come through
		/// it.
		/// </summary>
		private EZPstatus		m_EZPstatus;

		/// <summary>
		/// Fetched in Load, not in the constructor, so UpdateAllData must not run before Load has
		/// set it.
		/// </summary>
		private JetDevices		m_jetDevices;

		/// <summary>
		/// JetNone from the constructor means "use the system's choice"; Load replaces it, and
		/// SetFormForSelectedJet only ever stores JetBld or JetSpt.
		/// </summary>
		private JetKind_t		m_selectedJet;

		/// <summary>
		/// Guard for the timer tick, so a tick that arrives while UpdateAllData is still running
		/// does not start a second, nested refresh.
		/// </summary>
		private bool			m_timerTickActive;
		/// <summary>
		/// Counts ticks skipped by the guard above. It is only ever incremented.
		/// </summary>
		private uint			m_updateTimerMultipleHitCount;

		/// <summary>
		/// Which optional panel is shown: 0 none, 1 voltage panel, 2 offset panel stacked on the
		/// voltage panel. More raises it and Done lowers it.
		/// </summary>
		private int				m_panelLevel;

		/// <summary>
		/// Passed by reference to JetDevices.GetDirtyData so JetDevices can update it between
		/// calls. It is zeroed on Load and when waking from hibernation.
		/// </summary>
		private uint			m_jetDirtyDataCount;
		/// <summary>
		/// The same scheme as the counter above, but for the calibration and jet-memory data that
		/// feed the voltage, hours, serial and offset labels.
		/// </summary>
		private uint			m_jetCalJetMemoryDirtyDataCount;

		/// <summary>
		/// Centered position computed once in Load and reapplied when the form wakes from
		/// hibernation.
		/// </summary>
		private Point			m_screenLocation;

		/// <summary>
		/// Build is dark blue and support dark red, the same colors the designer gives the Build
		/// and Support offset labels.
		/// </summary>
		private Color			m_BuildMaterialColor		= Color.DarkBlue;
		private Color			m_SupportMaterialColor		= Color.DarkRed;

		/// <summary>
		/// Button whose click was just handled. UpdateAllData gives it focus back once, after
		/// re-enabling it, and then clears it.
		/// </summary>
		private Button			m_lastButtonPressed_button;

		/// <summary>
		/// Stored and returned only; nothing in this form reads it to change behaviour.
		/// </summary>
		private bool			m_ownedBySystemStateForm;
		/// <summary>
		/// True while hidden by SetHibernate; the timer is off for that whole time.
		/// </summary>
		private bool			m_hibernating;
		#endregion
		private IconClickable_UC OpenCover_iconClickable_UC;
		private IconClickable_UC Done_iconClickable_UC;
		private IconClickable_UC JetActionStop_iconClickable_UC;
		private PrintheadStatusIcon48x48_UC Jet_PrintheadStatusIcon48x48_UC;
		private System.Windows.Forms.Timer UpdatePrintheadVerification_timer;
		private System.Windows.Forms.Panel JetActionsBuild_panel;
		private IconClickable_UC BuildJetChipHighVol_iconClickable_UC;
		private IconClickable_UC BuildJetCalHighVol_iconClickable_UC;
		private IconClickable_UC BuildJetCalLowVol_iconClickable_UC;
		private IconClickable_UC BuildJetE5_iconClickable_UC;
		private IconClickable_UC BuildJetChipLowVol_iconClickable_UC;
		private IconClickable_UC SupportJetChipLowVol_iconClickable_UC;
		private IconClickable_UC SupportJetE5_iconClickable_UC;
		private IconClickable_UC SupportJetCalLowVol_iconClickable_UC;
		private IconClickable_UC SupportJetCalHighVol_iconClickable_UC;
		private IconClickable_UC SupportJetChipHighVol_iconClickable_UC;
		private System.Windows.Forms.Panel JetActionsSupport_panel;
		private System.Windows.Forms.Panel separator_panel;
		private IconClickable_UC MoreInfo_iconClickable_UC;
		private System.Windows.Forms.Label JetExplanation_label;
		private System.Windows.Forms.Panel JetVoltageSetting_panel;
		private System.Windows.Forms.Label JetVoltageSetting_label;
		private System.Windows.Forms.Button HighVolMinus_button;
		private System.Windows.Forms.Button LowVolMinus_button;
		private System.Windows.Forms.Label HighVolume_label;
		private System.Windows.Forms.Button HighVolPlus_button;
		private System.Windows.Forms.Label LowVolume_label;
		private System.Windows.Forms.Button LowVolPlus_button;
		private System.Windows.Forms.Button FactoryValuesSet_button;
		private System.Windows.Forms.Label FactoryLowVolVoltages_label;
		private System.Windows.Forms.Label FactoryHighVolVoltages_label;
		private System.Windows.Forms.Label FactoryValuesSet_label;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LastCalLowVolVoltages_label;
		private System.Windows.Forms.Button LastCalSet_button;
		private System.Windows.Forms.Label LastCalHighVolVoltages_label;
		private System.Windows.Forms.Panel JetOffsetSetting_panel;
		private System.Windows.Forms.Label BuildJet_label;
		private System.Windows.Forms.Label BuildOffsetYaxis_label;
		private System.Windows.Forms.Label BuildOffsetXaxis_label;
		private System.Windows.Forms.Button OffsetXaxisBldMinus_button;
		private System.Windows.Forms.Button OffsetXaxisBldPlus_button;
		private System.Windows.Forms.Label SupportJet_label;
		private System.Windows.Forms.Label PrintheadOffsetTitle_label;
		private System.Windows.Forms.Label SupportOffsetYaxis_label;
		private System.Windows.Forms.Label SupportOffsetXaxis_label;
		private System.Windows.Forms.Button OffsetYaxisSptMinus_button;
		private System.Windows.Forms.Button OffsetYaxisSptPlus_button;
		private System.Windows.Forms.Button OffsetXaxisSptMinus_button;
		private System.Windows.Forms.Button OffsetXaxisSptPlus_button;
		private System.Windows.Forms.Button OffsetYaxisBldMinus_button;
		private System.Windows.Forms.Button OffsetYaxisBldPlus_button;
		private System.Windows.Forms.Panel JetInfoSupport_panel;
		private System.Windows.Forms.Label SptJetOpHours_label;
		private System.Windows.Forms.Label SptJetLowVolVoltages_label;
		private System.Windows.Forms.Label SptJetSN_label;
		private System.Windows.Forms.Label SptJetHighVolVoltages_label;
		private System.Windows.Forms.PictureBox SptJet_pictureBox;
		private System.Windows.Forms.Panel JetInfoBuild_panel;
		private System.Windows.Forms.Label BldJetOpHours_label;
		private System.Windows.Forms.Label BldJetLowVolVoltages_label;
		private System.Windows.Forms.Label BldJetSN_label;
		private System.Windows.Forms.PictureBox BldJet_pictureBox;
		private System.Windows.Forms.Label BldJetHighVolVoltages_label;

		/// <summary>
		/// PrintheadVerification_Form connstructor.
		/// </summary>
		/// <param name="whichJet">			Jet to be configured.  JetKind_t.JetNone indicates use system determined jet.</param>
		public PrintheadVerification_Form(EZPstatus EZPstatus, JetKind_t whichJet)
		{
			// Only stored here. Jet devices and screen data are read in Load, after the handle
			// exists.
			m_EZPstatus = EZPstatus;
			m_selectedJet = whichJet;

			//
			// Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintheadVerification_Form));
			this.UpdatePrintheadVerification_timer = new System.Windows.Forms.Timer();
			this.JetActionsBuild_panel = new System.Windows.Forms.Panel();
			this.BuildJetChipHighVol_iconClickable_UC = new IconClickable_UC();
			this.BuildJetCalHighVol_iconClickable_UC = new IconClickable_UC();
			this.BuildJetCalLowVol_iconClickable_UC = new IconClickable_UC();
			this.BuildJetE5_iconClickable_UC = new IconClickable_UC();
			this.BuildJetChipLowVol_iconClickable_UC = new IconClickable_UC();
			this.JetVoltageSetting_panel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.LastCalLowVolVoltages_label = new System.Windows.Forms.Label();
			this.LastCalSet_button = new System.Windows.Forms.Button();
			this.LastCalHighVolVoltages_label = new System.Windows.Forms.Label();
			this.HighVolMinus_button = new System.Windows.Forms.Button();
			this.LowVolMinus_button = new System.Windows.Forms.Button();
			this.HighVolume_label = new System.Windows.Forms.Label();
			this.HighVolPlus_button = new System.Windows.Forms.Button();
			this.LowVolume_label = new System.Windows.Forms.Label();
			this.LowVolPlus_button = new System.Windows.Forms.Button();
			this.JetVoltageSetting_label = new System.Windows.Forms.Label();
			this.FactoryValuesSet_label = new System.Windows.Forms.Label();
			this.FactoryLowVolVoltages_label = new System.Windows.Forms.Label();
			this.FactoryValuesSet_button = new System.Windows.Forms.Button();
			this.FactoryHighVolVoltages_label = new System.Windows.Forms.Label();
			this.JetActionsSupport_panel = new System.Windows.Forms.Panel();
			this.SupportJetE5_iconClickable_UC = new IconClickable_UC();
			this.SupportJetChipHighVol_iconClickable_UC = new IconClickable_UC();
			this.SupportJetCalHighVol_iconClickable_UC = new IconClickable_UC();
			this.SupportJetCalLowVol_iconClickable_UC = new IconClickable_UC();
			this.SupportJetChipLowVol_iconClickable_UC = new IconClickable_UC();
			this.separator_panel = new System.Windows.Forms.Panel();
			this.JetExplanation_label = new System.Windows.Forms.Label();
			this.JetOffsetSetting_panel = new System.Windows.Forms.Panel();
			this.SupportJet_label = new System.Windows.Forms.Label();
			this.BuildJet_label = new System.Windows.Forms.Label();
			this.OffsetYaxisSptMinus_button = new System.Windows.Forms.Button();
			this.OffsetYaxisSptPlus_button = new System.Windows.Forms.Button();
			this.OffsetXaxisSptMinus_button = new System.Windows.Forms.Button();
			this.OffsetXaxisSptPlus_button = new System.Windows.Forms.Button();
			this.OffsetYaxisBldMinus_button = new System.Windows.Forms.Button();
			this.OffsetYaxisBldPlus_button = new System.Windows.Forms.Button();
			this.SupportOffsetYaxis_label = new System.Windows.Forms.Label();
			this.SupportOffsetXaxis_label = new System.Windows.Forms.Label();
			this.BuildOffsetYaxis_label = new System.Windows.Forms.Label();
			this.BuildOffsetXaxis_label = new System.Windows.Forms.Label();
			this.OffsetXaxisBldMinus_button = new System.Windows.Forms.Button();
			this.OffsetXaxisBldPlus_button = new System.Windows.Forms.Button();
			this.PrintheadOffsetTitle_label = new System.Windows.Forms.Label();
			this.MoreInfo_iconClickable_UC = new IconClickable_UC();
			this.OpenCover_iconClickable_UC = new IconClickable_UC();
			this.Jet_PrintheadStatusIcon48x48_UC = new PrintheadStatusIcon48x48_UC();
			this.Done_iconClickable_UC = new IconClickable_UC();
			this.JetActionStop_iconClickable_UC = new IconClickable_UC();
			this.JetInfoSupport_panel = new System.Windows.Forms.Panel();
			this.SptJetOpHours_label = new System.Windows.Forms.Label();
			this.SptJetLowVolVoltages_label = new System.Windows.Forms.Label();
			this.SptJetSN_label = new System.Windows.Forms.Label();
			this.SptJetHighVolVoltages_label = new System.Windows.Forms.Label();
			this.SptJet_pictureBox = new System.Windows.Forms.PictureBox();
			this.JetInfoBuild_panel = new System.Windows.Forms.Panel();
			this.BldJetOpHours_label = new System.Windows.Forms.Label();
			this.BldJetLowVolVoltages_label = new System.Windows.Forms.Label();
			this.BldJetSN_label = new System.Windows.Forms.Label();
			this.BldJet_pictureBox = new System.Windows.Forms.PictureBox();
			this.BldJetHighVolVoltages_label = new System.Windows.Forms.Label();
			this.JetActionsBuild_panel.SuspendLayout();
			this.JetVoltageSetting_panel.SuspendLayout();
			this.JetActionsSupport_panel.SuspendLayout();
			this.JetOffsetSetting_panel.SuspendLayout();
			this.JetInfoSupport_panel.SuspendLayout();
			this.JetInfoBuild_panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// UpdatePrintheadVerification_timer
			// 
			this.UpdatePrintheadVerification_timer.Interval = 250;
			this.UpdatePrintheadVerification_timer.Tick += new System.EventHandler(this.UpdatePrintheadVerification_timer_Tick);
			// 
			// JetActionsBuild_panel
			// 
			this.JetActionsBuild_panel.BackColor = System.Drawing.Color.Ivory;
			this.JetActionsBuild_panel.Controls.Add(this.BuildJetChipHighVol_iconClickable_UC);
			this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalHighVol_iconClickable_UC);
			this.JetActionsBuild_panel.Controls.Add(this.BuildJetCalLowVol_iconClickable_UC);
			this.JetActionsBuild_panel.Controls.Add(this.BuildJetE5_iconClickable_UC);
			this.JetActionsBuild_panel.Controls.Add(this.BuildJetChipLowVol_iconClickable_UC);
			this.JetActionsBuild_panel.Location = new System.Drawing.Point(98, 98);
			this.JetActionsBuild_panel.Name = "JetActionsBuild_panel";
			this.JetActionsBuild_panel.Size = new System.Drawing.Size(282, 143);
			this.JetActionsBuild_panel.Visible = false;
			// 
			// BuildJetChipHighVol_iconClickable_UC
			// 
			this.BuildJetChipHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJetChipHighVol_iconClickable_UC.DisabledImage = null;
			this.BuildJetChipHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetChipHighVol_iconClickable_UC.EnabledImage")));
			this.BuildJetChipHighVol_iconClickable_UC.IconName = "Chp Hgh Vol";
			this.BuildJetChipHighVol_iconClickable_UC.IconNameVisible = true;
			this.BuildJetChipHighVol_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
			this.BuildJetChipHighVol_iconClickable_UC.Name = "BuildJetChipHighVol_iconClickable_UC";
			this.BuildJetChipHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildJetChipHighVol_iconClickable_UC.TabIndex = 10;
			this.BuildJetChipHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.BuildJetChipHighVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetChipHighVol_iconClickable_UC_Click);
			// 
			// BuildJetCalHighVol_iconClickable_UC
			// 
			this.BuildJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJetCalHighVol_iconClickable_UC.DisabledImage = null;
			this.BuildJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalHighVol_iconClickable_UC.EnabledImage")));
			this.BuildJetCalHighVol_iconClickable_UC.IconName = "Cal High Vol";
			this.BuildJetCalHighVol_iconClickable_UC.IconNameVisible = true;
			this.BuildJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
			this.BuildJetCalHighVol_iconClickable_UC.Name = "BuildJetCalHighVol_iconClickable_UC";
			this.BuildJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildJetCalHighVol_iconClickable_UC.TabIndex = 9;
			this.BuildJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.BuildJetCalHighVol_iconClickable_UC.Visible = false;
			this.BuildJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetChicletHighVol_iconClickable_UC_Click);
			// 
			// BuildJetCalLowVol_iconClickable_UC
			// 
			this.BuildJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJetCalLowVol_iconClickable_UC.DisabledImage = null;
			this.BuildJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetCalLowVol_iconClickable_UC.EnabledImage")));
			this.BuildJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
			this.BuildJetCalLowVol_iconClickable_UC.IconNameVisible = true;
			this.BuildJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
			this.BuildJetCalLowVol_iconClickable_UC.Name = "BuildJetCalLowVol_iconClickable_UC";
			this.BuildJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildJetCalLowVol_iconClickable_UC.TabIndex = 8;
			this.BuildJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.BuildJetCalLowVol_iconClickable_UC.Visible = false;
			this.BuildJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetChicletLowVol_iconClickable_UC_Click);
			// 
			// BuildJetE5_iconClickable_UC
			// 
			this.BuildJetE5_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJetE5_iconClickable_UC.DisabledImage = null;
			this.BuildJetE5_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetE5_iconClickable_UC.EnabledImage")));
			this.BuildJetE5_iconClickable_UC.IconName = "E5";
			this.BuildJetE5_iconClickable_UC.IconNameVisible = true;
			this.BuildJetE5_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
			this.BuildJetE5_iconClickable_UC.Name = "BuildJetE5_iconClickable_UC";
			this.BuildJetE5_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildJetE5_iconClickable_UC.TabIndex = 7;
			this.BuildJetE5_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.BuildJetE5_iconClickable_UC.Click += new System.EventHandler(this.BuildJetE5_iconClickable_UC_Click);
			// 
			// BuildJetChipLowVol_iconClickable_UC
			// 
			this.BuildJetChipLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJetChipLowVol_iconClickable_UC.DisabledImage = null;
			this.BuildJetChipLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildJetChipLowVol_iconClickable_UC.EnabledImage")));
			this.BuildJetChipLowVol_iconClickable_UC.IconName = "Chp Low Vol";
			this.BuildJetChipLowVol_iconClickable_UC.IconNameVisible = true;
			this.BuildJetChipLowVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
			this.BuildJetChipLowVol_iconClickable_UC.Name = "BuildJetChipLowVol_iconClickable_UC";
			this.BuildJetChipLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildJetChipLowVol_iconClickable_UC.TabIndex = 6;
			this.BuildJetChipLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.BuildJetChipLowVol_iconClickable_UC.Click += new System.EventHandler(this.BuildJetChipLowVol_iconClickable_UC_Click);
			// 
			// JetVoltageSetting_panel
			// 
			this.JetVoltageSetting_panel.BackColor = System.Drawing.Color.Ivory;
			this.JetVoltageSetting_panel.Controls.Add(this.label1);
			this.JetVoltageSetting_panel.Controls.Add(this.LastCalLowVolVoltages_label);
			this.JetVoltageSetting_panel.Controls.Add(this.LastCalSet_button);
			this.JetVoltageSetting_panel.Controls.Add(this.LastCalHighVolVoltages_label);
			this.JetVoltageSetting_panel.Controls.Add(this.HighVolMinus_button);
			this.JetVoltageSetting_panel.Controls.Add(this.LowVolMinus_button);
			this.JetVoltageSetting_panel.Controls.Add(this.HighVolume_label);
			this.JetVoltageSetting_panel.Controls.Add(this.HighVolPlus_button);
			this.JetVoltageSetting_panel.Controls.Add(this.LowVolume_label);
			this.JetVoltageSetting_panel.Controls.Add(this.LowVolPlus_button);
			this.JetVoltageSetting_panel.Controls.Add(this.JetVoltageSetting_label);
			this.JetVoltageSetting_panel.Controls.Add(this.FactoryValuesSet_label);
			this.JetVoltageSetting_panel.Controls.Add(this.FactoryLowVolVoltages_label);
			this.JetVoltageSetting_panel.Controls.Add(this.FactoryValuesSet_button);
			this.JetVoltageSetting_panel.Controls.Add(this.FactoryHighVolVoltages_label);
			this.JetVoltageSetting_panel.Location = new System.Drawing.Point(105, 108);
			this.JetVoltageSetting_panel.Name = "JetVoltageSetting_panel";
			this.JetVoltageSetting_panel.Size = new System.Drawing.Size(282, 143);
			this.JetVoltageSetting_panel.Visible = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 20);
			this.label1.Text = "Last Cal:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LastCalLowVolVoltages_label
			// 
			this.LastCalLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LastCalLowVolVoltages_label.Location = new System.Drawing.Point(83, 88);
			this.LastCalLowVolVoltages_label.Name = "LastCalLowVolVoltages_label";
			this.LastCalLowVolVoltages_label.Size = new System.Drawing.Size(100, 14);
			this.LastCalLowVolVoltages_label.Text = "L --.-v / --.-v";
			this.LastCalLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LastCalSet_button
			// 
			this.LastCalSet_button.Location = new System.Drawing.Point(184, 77);
			this.LastCalSet_button.Name = "LastCalSet_button";
			this.LastCalSet_button.Size = new System.Drawing.Size(40, 22);
			this.LastCalSet_button.TabIndex = 20;
			this.LastCalSet_button.Text = "Set";
			this.LastCalSet_button.Click += new System.EventHandler(this.LastCalSet_button_Click);
			// 
			// LastCalHighVolVoltages_label
			// 
			this.LastCalHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.LastCalHighVolVoltages_label.Location = new System.Drawing.Point(83, 74);
			this.LastCalHighVolVoltages_label.Name = "LastCalHighVolVoltages_label";
			this.LastCalHighVolVoltages_label.Size = new System.Drawing.Size(100, 14);
			this.LastCalHighVolVoltages_label.Text = "H --.-v / --.-v";
			this.LastCalHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// HighVolMinus_button
			// 
			this.HighVolMinus_button.Location = new System.Drawing.Point(189, 33);
			this.HighVolMinus_button.Name = "HighVolMinus_button";
			this.HighVolMinus_button.Size = new System.Drawing.Size(35, 22);
			this.HighVolMinus_button.TabIndex = 7;
			this.HighVolMinus_button.Text = "-1";
			this.HighVolMinus_button.Click += new System.EventHandler(this.HighVolMinus_button_Click);
			// 
			// LowVolMinus_button
			// 
			this.LowVolMinus_button.Location = new System.Drawing.Point(41, 33);
			this.LowVolMinus_button.Name = "LowVolMinus_button";
			this.LowVolMinus_button.Size = new System.Drawing.Size(35, 22);
			this.LowVolMinus_button.TabIndex = 6;
			this.LowVolMinus_button.Text = "-1";
			this.LowVolMinus_button.Click += new System.EventHandler(this.LowVolMinus_button_Click);
			// 
			// HighVolume_label
			// 
			this.HighVolume_label.Location = new System.Drawing.Point(149, 35);
			this.HighVolume_label.Name = "HighVolume_label";
			this.HighVolume_label.Size = new System.Drawing.Size(40, 20);
			this.HighVolume_label.Text = "High:";
			this.HighVolume_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// HighVolPlus_button
			// 
			this.HighVolPlus_button.Location = new System.Drawing.Point(241, 33);
			this.HighVolPlus_button.Name = "HighVolPlus_button";
			this.HighVolPlus_button.Size = new System.Drawing.Size(35, 22);
			this.HighVolPlus_button.TabIndex = 4;
			this.HighVolPlus_button.Text = "+1";
			this.HighVolPlus_button.Click += new System.EventHandler(this.HighVolPlus_button_Click);
			// 
			// LowVolume_label
			// 
			this.LowVolume_label.Location = new System.Drawing.Point(1, 35);
			this.LowVolume_label.Name = "LowVolume_label";
			this.LowVolume_label.Size = new System.Drawing.Size(40, 20);
			this.LowVolume_label.Text = "Low:";
			// 
			// LowVolPlus_button
			// 
			this.LowVolPlus_button.Location = new System.Drawing.Point(93, 33);
			this.LowVolPlus_button.Name = "LowVolPlus_button";
			this.LowVolPlus_button.Size = new System.Drawing.Size(35, 22);
			this.LowVolPlus_button.TabIndex = 1;
			this.LowVolPlus_button.Text = "+1";
			this.LowVolPlus_button.Click += new System.EventHandler(this.LowVolPlus_button_Click);
			// 
			// JetVoltageSetting_label
			// 
			this.JetVoltageSetting_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.JetVoltageSetting_label.Location = new System.Drawing.Point(13, 3);
			this.JetVoltageSetting_label.Name = "JetVoltageSetting_label";
			this.JetVoltageSetting_label.Size = new System.Drawing.Size(255, 20);
			this.JetVoltageSetting_label.Text = "Printhead Voltage Adjustment";
			this.JetVoltageSetting_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FactoryValuesSet_label
			// 
			this.FactoryValuesSet_label.Location = new System.Drawing.Point(9, 118);
			this.FactoryValuesSet_label.Name = "FactoryValuesSet_label";
			this.FactoryValuesSet_label.Size = new System.Drawing.Size(73, 20);
			this.FactoryValuesSet_label.Text = "Factory:";
			this.FactoryValuesSet_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// FactoryLowVolVoltages_label
			// 
			this.FactoryLowVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FactoryLowVolVoltages_label.Location = new System.Drawing.Point(83, 125);
			this.FactoryLowVolVoltages_label.Name = "FactoryLowVolVoltages_label";
			this.FactoryLowVolVoltages_label.Size = new System.Drawing.Size(100, 14);
			this.FactoryLowVolVoltages_label.Text = "L --.-v / --.-v";
			this.FactoryLowVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FactoryValuesSet_button
			// 
			this.FactoryValuesSet_button.Location = new System.Drawing.Point(184, 114);
			this.FactoryValuesSet_button.Name = "FactoryValuesSet_button";
			this.FactoryValuesSet_button.Size = new System.Drawing.Size(40, 22);
			this.FactoryValuesSet_button.TabIndex = 11;
			this.FactoryValuesSet_button.Text = "Set";
			this.FactoryValuesSet_button.Click += new System.EventHandler(this.FactoryValuesSet_button_Click);
			// 
			// FactoryHighVolVoltages_label
			// 
			this.FactoryHighVolVoltages_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FactoryHighVolVoltages_label.Location = new System.Drawing.Point(83, 111);
			this.FactoryHighVolVoltages_label.Name = "FactoryHighVolVoltages_label";
			this.FactoryHighVolVoltages_label.Size = new System.Drawing.Size(100, 14);
			this.FactoryHighVolVoltages_label.Text = "H --.-v / --.-v";
			this.FactoryHighVolVoltages_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// JetActionsSupport_panel
			// 
			this.JetActionsSupport_panel.BackColor = System.Drawing.Color.Ivory;
			this.JetActionsSupport_panel.Controls.Add(this.SupportJetE5_iconClickable_UC);
			this.JetActionsSupport_panel.Controls.Add(this.SupportJetChipHighVol_iconClickable_UC);
			this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalHighVol_iconClickable_UC);
			this.JetActionsSupport_panel.Controls.Add(this.SupportJetCalLowVol_iconClickable_UC);
			this.JetActionsSupport_panel.Controls.Add(this.SupportJetChipLowVol_iconClickable_UC);
			this.JetActionsSupport_panel.Location = new System.Drawing.Point(90, 90);
			this.JetActionsSupport_panel.Name = "JetActionsSupport_panel";
			this.JetActionsSupport_panel.Size = new System.Drawing.Size(282, 143);
			this.JetActionsSupport_panel.Visible = false;
			// 
			// SupportJetE5_iconClickable_UC
			// 
			this.SupportJetE5_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJetE5_iconClickable_UC.DisabledImage = null;
			this.SupportJetE5_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetE5_iconClickable_UC.EnabledImage")));
			this.SupportJetE5_iconClickable_UC.IconName = "E5";
			this.SupportJetE5_iconClickable_UC.IconNameVisible = true;
			this.SupportJetE5_iconClickable_UC.Location = new System.Drawing.Point(36, 73);
			this.SupportJetE5_iconClickable_UC.Name = "SupportJetE5_iconClickable_UC";
			this.SupportJetE5_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.SupportJetE5_iconClickable_UC.TabIndex = 2;
			this.SupportJetE5_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.SupportJetE5_iconClickable_UC.Click += new System.EventHandler(this.SupportJetE5_iconClickable_UC_Click);
			// 
			// SupportJetChipHighVol_iconClickable_UC
			// 
			this.SupportJetChipHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJetChipHighVol_iconClickable_UC.DisabledImage = null;
			this.SupportJetChipHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetChipHighVol_iconClickable_UC.EnabledImage")));
			this.SupportJetChipHighVol_iconClickable_UC.IconName = "Chp Hgh Vol";
			this.SupportJetChipHighVol_iconClickable_UC.IconNameVisible = true;
			this.SupportJetChipHighVol_iconClickable_UC.Location = new System.Drawing.Point(180, 73);
			this.SupportJetChipHighVol_iconClickable_UC.Name = "SupportJetChipHighVol_iconClickable_UC";
			this.SupportJetChipHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.SupportJetChipHighVol_iconClickable_UC.TabIndex = 5;
			this.SupportJetChipHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.SupportJetChipHighVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetChipHighVol_iconClickable_UC_Click);
			// 
			// SupportJetCalHighVol_iconClickable_UC
			// 
			this.SupportJetCalHighVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJetCalHighVol_iconClickable_UC.DisabledImage = null;
			this.SupportJetCalHighVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalHighVol_iconClickable_UC.EnabledImage")));
			this.SupportJetCalHighVol_iconClickable_UC.IconName = "Cal High Vol";
			this.SupportJetCalHighVol_iconClickable_UC.IconNameVisible = true;
			this.SupportJetCalHighVol_iconClickable_UC.Location = new System.Drawing.Point(144, 3);
			this.SupportJetCalHighVol_iconClickable_UC.Name = "SupportJetCalHighVol_iconClickable_UC";
			this.SupportJetCalHighVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.SupportJetCalHighVol_iconClickable_UC.TabIndex = 4;
			this.SupportJetCalHighVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.SupportJetCalHighVol_iconClickable_UC.Visible = false;
			this.SupportJetCalHighVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetChicletHighVol_iconClickable_UC_Click);
			// 
			// SupportJetCalLowVol_iconClickable_UC
			// 
			this.SupportJetCalLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJetCalLowVol_iconClickable_UC.DisabledImage = null;
			this.SupportJetCalLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetCalLowVol_iconClickable_UC.EnabledImage")));
			this.SupportJetCalLowVol_iconClickable_UC.IconName = "Cal Low-Vol";
			this.SupportJetCalLowVol_iconClickable_UC.IconNameVisible = true;
			this.SupportJetCalLowVol_iconClickable_UC.Location = new System.Drawing.Point(72, 3);
			this.SupportJetCalLowVol_iconClickable_UC.Name = "SupportJetCalLowVol_iconClickable_UC";
			this.SupportJetCalLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.SupportJetCalLowVol_iconClickable_UC.TabIndex = 3;
			this.SupportJetCalLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.SupportJetCalLowVol_iconClickable_UC.Visible = false;
			this.SupportJetCalLowVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetChicletLowVol_iconClickable_UC_Click);
			// 
			// SupportJetChipLowVol_iconClickable_UC
			// 
			this.SupportJetChipLowVol_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJetChipLowVol_iconClickable_UC.DisabledImage = null;
			this.SupportJetChipLowVol_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("SupportJetChipLowVol_iconClickable_UC.EnabledImage")));
			this.SupportJetChipLowVol_iconClickable_UC.IconName = "Chp Low Vol";
			this.SupportJetChipLowVol_iconClickable_UC.IconNameVisible = true;
			this.SupportJetChipLowVol_iconClickable_UC.Location = new System.Drawing.Point(108, 73);
			this.SupportJetChipLowVol_iconClickable_UC.Name = "SupportJetChipLowVol_iconClickable_UC";
			this.SupportJetChipLowVol_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.SupportJetChipLowVol_iconClickable_UC.TabIndex = 1;
			this.SupportJetChipLowVol_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.SupportJetChipLowVol_iconClickable_UC.Click += new System.EventHandler(this.SupportJetChipLowVol_iconClickable_UC_Click);
			// 
			// separator_panel
			// 
			this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.separator_panel.Location = new System.Drawing.Point(18, 83);
			this.separator_panel.Name = "separator_panel";
			this.separator_panel.Size = new System.Drawing.Size(409, 2);
			// 
			// JetExplanation_label
			// 
			this.JetExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.JetExplanation_label.BackColor = System.Drawing.Color.Ivory;
			this.JetExplanation_label.Location = new System.Drawing.Point(75, 64);
			this.JetExplanation_label.Name = "JetExplanation_label";
			this.JetExplanation_label.Size = new System.Drawing.Size(355, 18);
			this.JetExplanation_label.Text = "printhead status";
			this.JetExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// JetOffsetSetting_panel
			// 
			this.JetOffsetSetting_panel.BackColor = System.Drawing.Color.Ivory;
			this.JetOffsetSetting_panel.Controls.Add(this.SupportJet_label);
			this.JetOffsetSetting_panel.Controls.Add(this.BuildJet_label);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetYaxisSptMinus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetYaxisSptPlus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetXaxisSptMinus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetXaxisSptPlus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetYaxisBldMinus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetYaxisBldPlus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.SupportOffsetYaxis_label);
			this.JetOffsetSetting_panel.Controls.Add(this.SupportOffsetXaxis_label);
			this.JetOffsetSetting_panel.Controls.Add(this.BuildOffsetYaxis_label);
			this.JetOffsetSetting_panel.Controls.Add(this.BuildOffsetXaxis_label);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetXaxisBldMinus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.OffsetXaxisBldPlus_button);
			this.JetOffsetSetting_panel.Controls.Add(this.PrintheadOffsetTitle_label);
			this.JetOffsetSetting_panel.Location = new System.Drawing.Point(115, 117);
			this.JetOffsetSetting_panel.Name = "JetOffsetSetting_panel";
			this.JetOffsetSetting_panel.Size = new System.Drawing.Size(282, 143);
			this.JetOffsetSetting_panel.Visible = false;
			// 
			// SupportJet_label
			// 
			this.SupportJet_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.SupportJet_label.ForeColor = System.Drawing.Color.DarkRed;
			this.SupportJet_label.Location = new System.Drawing.Point(2, 81);
			this.SupportJet_label.Name = "SupportJet_label";
			this.SupportJet_label.Size = new System.Drawing.Size(70, 20);
			this.SupportJet_label.Text = "Support";
			this.SupportJet_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// BuildJet_label
			// 
			this.BuildJet_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.BuildJet_label.ForeColor = System.Drawing.Color.DarkBlue;
			this.BuildJet_label.Location = new System.Drawing.Point(2, 28);
			this.BuildJet_label.Name = "BuildJet_label";
			this.BuildJet_label.Size = new System.Drawing.Size(70, 20);
			this.BuildJet_label.Text = "Build";
			this.BuildJet_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OffsetYaxisSptMinus_button
			// 
			this.OffsetYaxisSptMinus_button.Location = new System.Drawing.Point(193, 107);
			this.OffsetYaxisSptMinus_button.Name = "OffsetYaxisSptMinus_button";
			this.OffsetYaxisSptMinus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetYaxisSptMinus_button.TabIndex = 21;
			this.OffsetYaxisSptMinus_button.Text = "-1";
			this.OffsetYaxisSptMinus_button.Click += new System.EventHandler(this.OffsetYaxisSptMinus_button_Click);
			// 
			// OffsetYaxisSptPlus_button
			// 
			this.OffsetYaxisSptPlus_button.Location = new System.Drawing.Point(245, 107);
			this.OffsetYaxisSptPlus_button.Name = "OffsetYaxisSptPlus_button";
			this.OffsetYaxisSptPlus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetYaxisSptPlus_button.TabIndex = 20;
			this.OffsetYaxisSptPlus_button.Text = "+1";
			this.OffsetYaxisSptPlus_button.Click += new System.EventHandler(this.OffsetYaxisSptPlus_button_Click);
			// 
			// OffsetXaxisSptMinus_button
			// 
			this.OffsetXaxisSptMinus_button.Location = new System.Drawing.Point(75, 107);
			this.OffsetXaxisSptMinus_button.Name = "OffsetXaxisSptMinus_button";
			this.OffsetXaxisSptMinus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetXaxisSptMinus_button.TabIndex = 19;
			this.OffsetXaxisSptMinus_button.Text = "-1";
			this.OffsetXaxisSptMinus_button.Click += new System.EventHandler(this.OffsetXaxisSptMinus_button_Click);
			// 
			// OffsetXaxisSptPlus_button
			// 
			this.OffsetXaxisSptPlus_button.Location = new System.Drawing.Point(127, 107);
			this.OffsetXaxisSptPlus_button.Name = "OffsetXaxisSptPlus_button";
			this.OffsetXaxisSptPlus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetXaxisSptPlus_button.TabIndex = 18;
			this.OffsetXaxisSptPlus_button.Text = "+1";
			this.OffsetXaxisSptPlus_button.Click += new System.EventHandler(this.OffsetXaxisSptPlus_button_Click);
			// 
			// OffsetYaxisBldMinus_button
			// 
			this.OffsetYaxisBldMinus_button.Location = new System.Drawing.Point(193, 54);
			this.OffsetYaxisBldMinus_button.Name = "OffsetYaxisBldMinus_button";
			this.OffsetYaxisBldMinus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetYaxisBldMinus_button.TabIndex = 17;
			this.OffsetYaxisBldMinus_button.Text = "-1";
			this.OffsetYaxisBldMinus_button.Click += new System.EventHandler(this.OffsetYaxisBldMinus_button_Click);
			// 
			// OffsetYaxisBldPlus_button
			// 
			this.OffsetYaxisBldPlus_button.Location = new System.Drawing.Point(245, 54);
			this.OffsetYaxisBldPlus_button.Name = "OffsetYaxisBldPlus_button";
			this.OffsetYaxisBldPlus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetYaxisBldPlus_button.TabIndex = 16;
			this.OffsetYaxisBldPlus_button.Text = "+1";
			this.OffsetYaxisBldPlus_button.Click += new System.EventHandler(this.OffsetYaxisBldPlus_button_Click);
			// 
			// SupportOffsetYaxis_label
			// 
			this.SupportOffsetYaxis_label.ForeColor = System.Drawing.Color.DarkRed;
			this.SupportOffsetYaxis_label.Location = new System.Drawing.Point(179, 88);
			this.SupportOffsetYaxis_label.Name = "SupportOffsetYaxis_label";
			this.SupportOffsetYaxis_label.Size = new System.Drawing.Size(100, 14);
			this.SupportOffsetYaxis_label.Text = "Y axis:  -1.250";
			this.SupportOffsetYaxis_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SupportOffsetXaxis_label
			// 
			this.SupportOffsetXaxis_label.ForeColor = System.Drawing.Color.DarkRed;
			this.SupportOffsetXaxis_label.Location = new System.Drawing.Point(56, 88);
			this.SupportOffsetXaxis_label.Name = "SupportOffsetXaxis_label";
			this.SupportOffsetXaxis_label.Size = new System.Drawing.Size(120, 14);
			this.SupportOffsetXaxis_label.Text = "X axis:  +0.000";
			this.SupportOffsetXaxis_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// BuildOffsetYaxis_label
			// 
			this.BuildOffsetYaxis_label.ForeColor = System.Drawing.Color.DarkBlue;
			this.BuildOffsetYaxis_label.Location = new System.Drawing.Point(179, 35);
			this.BuildOffsetYaxis_label.Name = "BuildOffsetYaxis_label";
			this.BuildOffsetYaxis_label.Size = new System.Drawing.Size(100, 14);
			this.BuildOffsetYaxis_label.Text = "Y axis:  +0.000";
			this.BuildOffsetYaxis_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// BuildOffsetXaxis_label
			// 
			this.BuildOffsetXaxis_label.ForeColor = System.Drawing.Color.DarkBlue;
			this.BuildOffsetXaxis_label.Location = new System.Drawing.Point(56, 35);
			this.BuildOffsetXaxis_label.Name = "BuildOffsetXaxis_label";
			this.BuildOffsetXaxis_label.Size = new System.Drawing.Size(120, 14);
			this.BuildOffsetXaxis_label.Text = "X axis:  +0.000";
			this.BuildOffsetXaxis_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OffsetXaxisBldMinus_button
			// 
			this.OffsetXaxisBldMinus_button.Location = new System.Drawing.Point(75, 54);
			this.OffsetXaxisBldMinus_button.Name = "OffsetXaxisBldMinus_button";
			this.OffsetXaxisBldMinus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetXaxisBldMinus_button.TabIndex = 14;
			this.OffsetXaxisBldMinus_button.Text = "-1";
			this.OffsetXaxisBldMinus_button.Click += new System.EventHandler(this.OffsetXaxisBldMinus_button_Click);
			// 
			// OffsetXaxisBldPlus_button
			// 
			this.OffsetXaxisBldPlus_button.Location = new System.Drawing.Point(127, 54);
			this.OffsetXaxisBldPlus_button.Name = "OffsetXaxisBldPlus_button";
			this.OffsetXaxisBldPlus_button.Size = new System.Drawing.Size(30, 20);
			this.OffsetXaxisBldPlus_button.TabIndex = 11;
			this.OffsetXaxisBldPlus_button.Text = "+1";
			this.OffsetXaxisBldPlus_button.Click += new System.EventHandler(this.OffsetXaxisBldPlus_button_Click);
			// 
			// PrintheadOffsetTitle_label
			// 
			this.PrintheadOffsetTitle_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.PrintheadOffsetTitle_label.Location = new System.Drawing.Point(13, 3);
			this.PrintheadOffsetTitle_label.Name = "PrintheadOffsetTitle_label";
			this.PrintheadOffsetTitle_label.Size = new System.Drawing.Size(255, 20);
			this.PrintheadOffsetTitle_label.Text = "Printhead Offset Adjust (inches)";
			this.PrintheadOffsetTitle_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			this.MoreInfo_iconClickable_UC.TabIndex = 30;
			this.MoreInfo_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.MoreInfo_iconClickable_UC.Visible = false;
			this.MoreInfo_iconClickable_UC.Click += new System.EventHandler(this.MoreInfo_iconClickable_UC_Click);
			// 
			// OpenCover_iconClickable_UC
			// 
			this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.OpenCover_iconClickable_UC.DisabledImage = null;
			this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
			this.OpenCover_iconClickable_UC.IconName = "Open";
			this.OpenCover_iconClickable_UC.IconNameVisible = true;
			this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 163);
			this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
			this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.OpenCover_iconClickable_UC.TabIndex = 21;
			this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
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
			this.Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.UnspecifiedMaterial;
			this.Jet_PrintheadStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
			this.Jet_PrintheadStatusIcon48x48_UC.MotionActive = false;
			this.Jet_PrintheadStatusIcon48x48_UC.Name = "Jet_PrintheadStatusIcon48x48_UC";
			this.Jet_PrintheadStatusIcon48x48_UC.PrintheadStatus = PrintheadStatusIcon48x48_UC.PrnthdStatus_t.JetUnknown;
			this.Jet_PrintheadStatusIcon48x48_UC.PrintheadTest = PrintheadStatusIcon48x48_UC.PrnthdTest_t.JetTestOK;
			this.Jet_PrintheadStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
			this.Jet_PrintheadStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
			this.Jet_PrintheadStatusIcon48x48_UC.TabIndex = 9;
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
			this.Done_iconClickable_UC.TabIndex = 20;
			this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
			// 
			// JetActionStop_iconClickable_UC
			// 
			this.JetActionStop_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.JetActionStop_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.JetActionStop_iconClickable_UC.DisabledImage = null;
			this.JetActionStop_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("JetActionStop_iconClickable_UC.EnabledImage")));
			this.JetActionStop_iconClickable_UC.IconName = "Stop";
			this.JetActionStop_iconClickable_UC.IconNameVisible = true;
			this.JetActionStop_iconClickable_UC.Location = new System.Drawing.Point(7, 140);
			this.JetActionStop_iconClickable_UC.Name = "JetActionStop_iconClickable_UC";
			this.JetActionStop_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.JetActionStop_iconClickable_UC.TabIndex = 23;
			this.JetActionStop_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.JetActionStop_iconClickable_UC.Visible = false;
			this.JetActionStop_iconClickable_UC.Click += new System.EventHandler(this.JetActionStop_iconClickable_UC_Click);
			// 
			// JetInfoSupport_panel
			// 
			this.JetInfoSupport_panel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.JetInfoSupport_panel.BackColor = System.Drawing.Color.Ivory;
			this.JetInfoSupport_panel.Controls.Add(this.SptJetOpHours_label);
			this.JetInfoSupport_panel.Controls.Add(this.SptJetLowVolVoltages_label);
			this.JetInfoSupport_panel.Controls.Add(this.SptJetSN_label);
			this.JetInfoSupport_panel.Controls.Add(this.SptJetHighVolVoltages_label);
			this.JetInfoSupport_panel.Controls.Add(this.SptJet_pictureBox);
			this.JetInfoSupport_panel.Location = new System.Drawing.Point(103, 5);
			this.JetInfoSupport_panel.Name = "JetInfoSupport_panel";
			this.JetInfoSupport_panel.Size = new System.Drawing.Size(260, 52);
			this.JetInfoSupport_panel.Visible = false;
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
			// SptJet_pictureBox
			// 
			this.SptJet_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SptJet_pictureBox.Image")));
			this.SptJet_pictureBox.Location = new System.Drawing.Point(8, 11);
			this.SptJet_pictureBox.Name = "SptJet_pictureBox";
			this.SptJet_pictureBox.Size = new System.Drawing.Size(32, 32);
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
			this.JetInfoBuild_panel.Location = new System.Drawing.Point(78, 12);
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
			// PrintheadVerification_Form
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
			this.Controls.Add(this.Jet_PrintheadStatusIcon48x48_UC);
			this.Controls.Add(this.Done_iconClickable_UC);
			this.Controls.Add(this.JetActionStop_iconClickable_UC);
			this.Controls.Add(this.JetInfoSupport_panel);
			this.Controls.Add(this.JetOffsetSetting_panel);
			this.Controls.Add(this.JetVoltageSetting_panel);
			this.Controls.Add(this.JetActionsBuild_panel);
			this.Controls.Add(this.JetActionsSupport_panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintheadVerification_Form";
			this.Text = "Printhead Verification";
			this.Load += new System.EventHandler(this.PrintheadVerification_Form_Load);
			this.Closed += new System.EventHandler(this.PrintheadVerification_Form_Closed);
			this.JetActionsBuild_panel.ResumeLayout(false);
			this.JetVoltageSetting_panel.ResumeLayout(false);
			this.JetActionsSupport_panel.ResumeLayout(false);
			this.JetOffsetSetting_panel.ResumeLayout(false);
			this.JetInfoSupport_panel.ResumeLayout(false);
			this.JetInfoBuild_panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Printhead Verification Form Load.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PrintheadVerification_Form_Load(object sender, System.EventArgs e)
		{
			// Batches the many location and visibility changes below into one layout pass.
			SuspendLayout();

			// Every later refresh goes through this object, so the timer is enabled only at the
			// end of Load.
			m_jetDevices				= m_EZPstatus.GetJetDevices();

			// Clears the designer placeholder; the label is filled again only when the jet reports
			// a non-OK state or test.
			JetExplanation_label.Text	= "";

			// Zeroing both counters lets JetDevices compare against a fresh baseline on the first
			// refresh.
			m_jetDirtyDataCount			= 0;
			m_jetCalJetMemoryDirtyDataCount = 0;

			// Set the form location to the center of the screen.

			Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
			Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
			// Centers on the primary screen with integer division. For example, a screen at (0,0)
			// of 800x480 and a form of 451x265 gives ((800-451)/2, (480-265)/2) = (174, 107).
			m_screenLocation = new Point(screenLocation.X + (screenSize.Width - Width)/2, screenLocation.Y + (screenSize.Height - Height)/2);
			Location = m_screenLocation;

			// JetNone adopts the jet already chosen in JetDevices. A specific jet is written back
			// to JetDevices so both sides agree on the selection.
			if (m_selectedJet == JetKind_t.JetNone)
			{
				m_selectedJet = m_jetDevices.GetUserSelectedJet();
			}
			else
			{
				m_jetDevices.SetUserSelectedJet(m_selectedJet);
			}

			// Place both free panel at the same location.

			JetInfoBuild_panel.Location = JetInfoSupport_panel.Location;
			// The designer spreads these panels out, but at run time all four share one spot.
			// Visibility and BringToFront then decide which one the user sees.
			JetActionsBuild_panel.Location = JetActionsSupport_panel.Location;
			JetVoltageSetting_panel.Location = JetActionsSupport_panel.Location;
			JetOffsetSetting_panel.Location = JetActionsSupport_panel.Location;

			// Stop sits exactly over Open Cover and is shown only while UpdateAllData finds
			// stopping allowed.
			JetActionStop_iconClickable_UC.Location = this.OpenCover_iconClickable_UC.Location;
			JetActionStop_iconClickable_UC.BringToFront();

			JetActionStop_iconClickable_UC.Visible = false;

			// If the resolved jet is neither build nor support, no info or action panel becomes
			// visible.
			SetFormForSelectedJet(m_selectedJet);

			// More, and with it the voltage and offset panels, is offered only in engineering
			// mode.
			MoreInfo_iconClickable_UC.Visible = m_EZPstatus.GetPrinterStatus().GetEngineeringMode();

			ResumeLayout();

			// Fills the labels at once instead of leaving the placeholders up for the first 250
			// ms.
			UpdateAllData();
			UpdatePrintheadVerification_timer.Enabled = true;
		}

		/// <summary>
		/// Flag the caller sets; ShowPrintheadInfoForm sets the same property to false on the info
		/// form it owns.
		/// </summary>
		public bool OwnedBySystemStateForm
		{
			get { return m_ownedBySystemStateForm; }
			set { m_ownedBySystemStateForm = value; }
		}

		public bool GetHibernate() { return m_hibernating; }
		/// <summary>
		/// Hides the form and stops the timer instead of closing it, so the same instance can be
		/// shown again. Waking reapplies the jet (JetNone or other values leave the current one),
		/// zeroes both dirty counters, restores the centered position and brings the form forward.
		/// m_panelLevel is kept, so any open sub-panel stays open.
		/// </summary>
		public void SetHibernate(bool hibernate, JetKind_t whichJet)
		{
			m_hibernating = hibernate;
			Visible = !m_hibernating;
			UpdatePrintheadVerification_timer.Enabled = !m_hibernating;

			if (m_hibernating == false)
			{
				SetFormForSelectedJet(whichJet);
				m_jetDirtyDataCount = 0;
				m_jetCalJetMemoryDirtyDataCount = 0;
				Location = m_screenLocation;
				BringToFront();
			}
		}

		/// <summary>
		/// Set the Form for the selected Jet.
		/// </summary>
		/// <param name="whichJet">			JetKind which is selected to be configured.</param>
		private void SetFormForSelectedJet(JetKind_t whichJet)
		{
			// Rejects any kind other than build or support and leaves the current selection and
			// panels unchanged.
			if (((whichJet != JetKind_t.JetBld) &&
				(whichJet != JetKind_t.JetSpt)))
			{
				return;
			}

			// Stored before the panels switch, so the next refresh's last-cal, factory, status and
			// enable logic follow the new jet.
			m_selectedJet				= whichJet;

			if (m_selectedJet == JetKind_t.JetBld)
			{
				// The status icon takes the material of the selected jet, and only that jet's info
				// and action panels are shown.
				Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.BuildMaterial;

				JetInfoBuild_panel.Visible = true;
				JetActionsBuild_panel.Visible = true;

				JetInfoSupport_panel.Visible = false;
				JetActionsSupport_panel.Visible = false;
			}
			else if (m_selectedJet == JetKind_t.JetSpt)
			{
				// Mirror of the build case: support material, support panels shown, build panels
				// hidden.
				Jet_PrintheadStatusIcon48x48_UC.MaterialKind = MaterialKind_t.SupportMaterial;

				JetInfoSupport_panel.Visible = true;
				JetActionsSupport_panel.Visible = true;

				JetInfoBuild_panel.Visible = false;
				JetActionsBuild_panel.Visible = false;
			}
		}

		/// <summary>
		/// Close the Form.  Only intended to be called from SystemState_Form since that is the owner.
		/// </summary>
		public void CloseOutForm()
		{
			// Stops the timer first so no tick runs during Close and Dispose; the tick also checks
			// IsDisposed as a second guard.
			UpdatePrintheadVerification_timer.Enabled = false;

			// Close raises Closed (an empty handler here), and Dispose then frees the form, so the
			// instance cannot be reused after this.
			Close();
			Dispose();
		}

		/// <summary>
		/// Update the Printhead data on the Form.
		/// Must be continuously called in a timer continuous loop.
		/// </summary>
		private void UpdateAllData()
		{
			// Layout is suspended for the whole refresh and resumed at the end, including after
			// focus is restored.
			SuspendLayout();

			m_EZPstatus.GetPrinterStatus().GetCoverClosed();

			// Only when calibration or jet-memory data has changed are the text labels rebuilt;
			// otherwise they keep their last text.
			if (m_jetDevices.GetDirtyDataJetCalJetMemory(ref m_jetCalJetMemoryDirtyDataCount) == true)
			{
				JetDevices.JetVoltage_s	voltagesObj;

				voltagesObj = m_jetDevices.BuildJet.GetCurrentVoltages();
				// Each voltage line shows hold minus fire first, then hold and fire, to one
				// decimal place. For example, hold 24.0 and fire 18.5 give "H 5.5v (24.0/18.5)".
				BldJetHighVolVoltages_label.Text	= string.Format("H {0:F1}v ({1:F1}/{2:F1})", voltagesObj.highVolHoldVoltage - voltagesObj.highVolFireVoltage, voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
				BldJetLowVolVoltages_label.Text		= string.Format("L {0:F1}v ({1:F1}/{2:F1})", voltagesObj.lowVolHoldVoltage - voltagesObj.lowVolFireVoltage, voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);

				voltagesObj = m_jetDevices.SupportJet.GetCurrentVoltages();
				SptJetHighVolVoltages_label.Text	= string.Format("H {0:F1}v ({1:F1}/{2:F1})", voltagesObj.highVolHoldVoltage - voltagesObj.highVolFireVoltage, voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
				SptJetLowVolVoltages_label.Text		= string.Format("L {0:F1}v ({1:F1}/{2:F1})", voltagesObj.lowVolHoldVoltage - voltagesObj.lowVolFireVoltage, voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);

				// The info panels show both jets, but the last-cal and factory rows of the voltage
				// panel show only the selected jet; any kind other than build reads the support
				// jet.
				if (m_selectedJet == JetKind_t.JetBld)
				{
					voltagesObj = m_jetDevices.BuildJet.GetCalibratedVoltages();
					LastCalHighVolVoltages_label.Text	= string.Format("H {0:F1}v / {1:F1}v", voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
					LastCalLowVolVoltages_label.Text	= string.Format("L {0:F1}v / {1:F1}v", voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);
				}
				else
				{
					voltagesObj = m_jetDevices.SupportJet.GetCalibratedVoltages();
					LastCalHighVolVoltages_label.Text	= string.Format("H {0:F1}v / {1:F1}v", voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
					LastCalLowVolVoltages_label.Text	= string.Format("L {0:F1}v / {1:F1}v", voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);
				}

				if (m_selectedJet == JetKind_t.JetBld)
				{
					voltagesObj = m_jetDevices.BuildJet.GetFactoryVoltages();
					FactoryHighVolVoltages_label.Text	= string.Format("H {0:F1}v / {1:F1}v", voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
					FactoryLowVolVoltages_label.Text	= string.Format("L {0:F1}v / {1:F1}v", voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);
				}
				else
				{
					voltagesObj = m_jetDevices.SupportJet.GetFactoryVoltages();
					FactoryHighVolVoltages_label.Text	= string.Format("H {0:F1}v / {1:F1}v", voltagesObj.highVolHoldVoltage, voltagesObj.highVolFireVoltage);
					FactoryLowVolVoltages_label.Text	= string.Format("L {0:F1}v / {1:F1}v", voltagesObj.lowVolHoldVoltage, voltagesObj.lowVolFireVoltage);
				}

				// Operating Hours.
				BldJetOpHours_label.Text	= string.Format("Op Hrs: {0}", m_jetDevices.BuildJet.GetJetOperatingHours());
				SptJetOpHours_label.Text	= string.Format("Op Hrs: {0}", m_jetDevices.SupportJet.GetJetOperatingHours());

				// Serial Number
				BldJetSN_label.Text			= m_jetDevices.BuildJet.GetJetSerialNumber();
				SptJetSN_label.Text			= m_jetDevices.SupportJet.GetJetSerialNumber();

				// Printhead Offset

				BuildOffsetXaxis_label.Text		= string.Format("X axis: {0:0.000}", m_jetDevices.BuildJet.GetJetOffset_mil().Xaxis / 1000.0);
				BuildOffsetYaxis_label.Text		= string.Format("Y axis: {0:0.000}", m_jetDevices.BuildJet.GetJetOffset_mil().Yaxis / 1000.0);

				SupportOffsetXaxis_label.Text	= string.Format("X axis: {0:0.000}", m_jetDevices.SupportJet.GetJetOffset_mil().Xaxis / 1000.0);
				SupportOffsetYaxis_label.Text	= string.Format("Y axis: {0:0.000}", m_jetDevices.SupportJet.GetJetOffset_mil().Yaxis / 1000.0);
			}

			// Everything from here on runs on every tick, whatever the dirty counters say, so
			// permissions take effect within one timer interval.
			OpenCover_iconClickable_UC.Enabled			= m_EZPstatus.GetSystemCoverOpenAllowed();
			if (m_selectedJet == JetKind_t.JetBld)
			{
				// Only the visible jet's action panel has its enabled state refreshed; the hidden
				// one keeps its last value.
				JetActionsBuild_panel.Enabled				= m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
			}
			else if (m_selectedJet == JetKind_t.JetSpt)
			{
				JetActionsSupport_panel.Enabled				= m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
			}

			// The Cal and Chip icons of the same volume share one permission query.
			BuildJetCalLowVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
			BuildJetCalHighVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();
			BuildJetE5_iconClickable_UC.Enabled			= m_EZPstatus.GetSystemJetVerifyOffsetAllowed();
			BuildJetChipLowVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
			BuildJetChipHighVol_iconClickable_UC.Enabled= m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();

			SupportJetCalLowVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
			SupportJetCalHighVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();
			SupportJetE5_iconClickable_UC.Enabled			= m_EZPstatus.GetSystemJetVerifyOffsetAllowed();
			SupportJetChipLowVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipLowVolAllowed();
			SupportJetChipHighVol_iconClickable_UC.Enabled	= m_EZPstatus.GetSystemJetVerifyChipHighVolAllowed();

			// The chained assignment gives the panel and all four +/- buttons the same permission.
			// This is also how a button that disabled itself on click becomes usable again.
			JetVoltageSetting_panel.Enabled				= HighVolPlus_button.Enabled = HighVolMinus_button.Enabled = LowVolPlus_button.Enabled = LowVolMinus_button.Enabled = m_EZPstatus.GetSystemJetAdjustVoltageAllowed();
			LastCalSet_button.Enabled					= m_EZPstatus.GetSystemJetResetVoltageLastCalibratedAllowed();
			FactoryValuesSet_button.Enabled				= m_EZPstatus.GetSystemJetResetVoltageFactoryAllowed();

			JetOffsetSetting_panel.Enabled					= m_EZPstatus.GetSystemAdjustOffsetAllowed();
			// All eight offset buttons, for both jets, follow the one offset permission, whichever
			// jet is selected.
			OffsetXaxisBldMinus_button.Enabled	= OffsetXaxisBldPlus_button.Enabled =
			OffsetYaxisBldMinus_button.Enabled	= OffsetYaxisBldPlus_button.Enabled = 
			OffsetXaxisSptMinus_button.Enabled	= OffsetXaxisSptPlus_button.Enabled =
			OffsetYaxisSptMinus_button.Enabled	= OffsetYaxisSptPlus_button.Enabled = m_EZPstatus.GetSystemAdjustOffsetAllowed();
					
			// Stop's visibility changes only when the permission flips, so an unchanged state
			// causes no change to the control.
			bool stopActivityAllowed = m_EZPstatus.GetSystemStopActivityAllowed();
			if (JetActionStop_iconClickable_UC.Visible != stopActivityAllowed)
			{
				JetActionStop_iconClickable_UC.Visible = stopActivityAllowed;
			}

			JetDevices.JetState_t	jetState;
			JetDevices.JetTestResult_t jetTestResult;
			// Status icon, blink and explanation are refreshed only when the jet status counter
			// reports new data.
			if (m_jetDevices.GetDirtyData(ref m_jetDirtyDataCount) == true)
			{
				jetState = m_jetDevices.GetJetState(m_selectedJet);
				jetTestResult = m_jetDevices.GetJetTest(m_selectedJet);

				Jet_PrintheadStatusIcon48x48_UC.SetPrintheadStatus(jetState, jetTestResult);

				// Blinks for any state other than OK and Unknown, so an unknown state shows
				// without blinking.
				Jet_PrintheadStatusIcon48x48_UC.BlinkActive = (((jetState != JetDevices.JetState_t.JetOK) &&
					(jetState != JetDevices.JetState_t.JetUnknown)) == true);

				// The explanation is rewritten only for a non-OK state or test. Returning to OK
				// leaves the last message on screen.
				if ((jetState != JetDevices.JetState_t.JetOK) || (jetTestResult != JetDevices.JetTestResult_t.JetTestOK))
				{
					JetExplanation_label.Text = m_jetDevices.GetJetText(m_selectedJet, false);
				}
			}

			// Runs after the enabled states above, so focus goes back to a button that has just
			// been re-enabled, not to one still disabled.
			if (m_lastButtonPressed_button != null)
			{
				m_lastButtonPressed_button.Focus();
				m_lastButtonPressed_button = null;
			}

			ResumeLayout();
		}

		/// <summary>
		/// Printhead Verification Status Update Timer Tick.
		/// Updates the displayed form items with current values.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UpdatePrintheadVerification_timer_Tick(object sender, System.EventArgs e)
		{
			// A tick already queued can still arrive after disposal; stopping here keeps
			// UpdateAllData from touching a disposed form.
			if (this.IsDisposed == true)
			{
				UpdatePrintheadVerification_timer.Enabled = false;
				return;
			}

			// A tick that finds a refresh already running is counted and dropped, not queued.
			if (m_timerTickActive == false)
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

		/// <summary>
		/// Done button clicked.  Close out the form..
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Leaving any sub-panel makes More available again.
			MoreInfo_iconClickable_UC.Visible = true;

			switch (m_panelLevel)
			{
				// Any level other than 1 or 2 is treated as level 0 and closes the form.
				default:
				case 0:
				{
					CloseOutForm();
					break;
				}
				case 1:
				{
					m_panelLevel--;
					SuspendLayout();
					// From level 1, only the voltage panel is hidden, returning to the plain view.
					JetVoltageSetting_panel.Visible = false;
					ResumeLayout();
					break;
				}
				case 2:
				{
					m_panelLevel--;
					SuspendLayout();
					// From level 2, the offset panel is hidden, uncovering the voltage panel that
					// is still visible beneath it, so Done steps back one level at a time.
					JetOffsetSetting_panel.Visible = false;
					ResumeLayout();
					break;
				}
			}
		}

		/// <summary>
		/// Open the system Cassette Door by raising its lid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Disabled at once to prevent repeat clicks; the next refresh re-enables it from
			// GetSystemCoverOpenAllowed.
			OpenCover_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdCoverOpen();
		}

		/// <summary>
		/// Stop any current printhead activity.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JetActionStop_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Disabled here and re-enabled only by one of the verify clicks, since UpdateAllData
			// changes Stop's visibility but not its enabled state.
			JetActionStop_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdJetStop();
		}

		/// <summary>
		/// Open a new form showing the current printhead info.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Jet_PrintheadStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
		{
			// Clicking the status icon opens the detailed printhead view for the selected jet.
			ShowPrintheadInfoForm();
		}

		/// <summary>
		/// Create or Show a form displaying current printhead info.
		/// </summary>
		private void ShowPrintheadInfoForm()
		{
			SuspendLayout();

			// One info form instance is kept in EZPstatus and shared. A new one is built only when
			// none exists or the old one was disposed.
			if ((m_EZPstatus.m_printheadInfoSecondary_Form == null) ||
				(m_EZPstatus.m_printheadInfoSecondary_Form.IsDisposed == true))
			{
				m_EZPstatus.m_printheadInfoSecondary_Form = new CallaLio.PrintheadInfo_Form(m_EZPstatus, m_selectedJet, true);
				m_EZPstatus.m_printheadInfoSecondary_Form.TopMost = false;

				m_EZPstatus.m_printheadInfoSecondary_Form.Show();
			}
			else
			{
				if (m_EZPstatus.m_printheadInfoSecondary_Form.GetHibernate() == true)
				{
					// An existing but hibernating form is woken for the current jet and refreshed
					// at once; a visible one is reused as it is.
					m_EZPstatus.m_printheadInfoSecondary_Form.SetHibernate(false, m_selectedJet, true);
					m_EZPstatus.m_printheadInfoSecondary_Form.UpdateAllData();
				}
			}

			// The form becomes owned by this one, so WinForms keeps it in front of this form and
			// closes or hides it along with this form.
			m_EZPstatus.m_printheadInfoSecondary_Form.OwnedBySystemStateForm = false;
			m_EZPstatus.m_printheadInfoSecondary_Form.Owner = this;
			m_EZPstatus.m_printheadInfoSecondary_Form.Focus();

			ResumeLayout();
		}

		/// <summary>
		/// Command to perform a low Build Jet Chiclet verify action.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BuildJetChicletLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// The Cal Low and Chip Low icons send the same command; each verify handler then
			// enables Stop so the action can be halted.
			m_EZPstatus.CmdJetVerifyLowVolumeBuild();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command to perform a high Build Jet Chiclet verify action.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BuildJetChicletHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Same command as the Chip High icon below, for the build jet.
			m_EZPstatus.CmdJetVerifyHighVolumeBuild();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Build Jet to do E5 verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BuildJetE5_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Offset verification for the build jet; its icon's enabled state follows
			// GetSystemJetVerifyOffsetAllowed on each refresh.
			m_EZPstatus.CmdJetVerifyE5Build();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Build Jet Chip to do normal verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BuildJetChipLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			m_EZPstatus.CmdJetVerifyLowVolumeBuild();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Build Jet Chip to do high volume verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BuildJetChipHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			m_EZPstatus.CmdJetVerifyHighVolumeBuild();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command to perform a low Support Jet Chiclet verify action.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SupportJetChicletLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Support counterpart of the build Cal Low handler, sharing its command with the
			// support Chip Low icon.
			m_EZPstatus.CmdJetVerifyLowVolumeSupport();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command to perform a high Support Jet Chiclet verify action.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SupportJetChicletHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			m_EZPstatus.CmdJetVerifyHighVolumeSupport();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Support Jet to do E5 verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SupportJetE5_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			// Offset verification for the support jet.
			m_EZPstatus.CmdJetVerifyE5Support();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Support Jet Chip to do normal verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SupportJetChipLowVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			m_EZPstatus.CmdJetVerifyLowVolumeSupport();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Command the Support Jet Chip to do high volume verification.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SupportJetChipHighVol_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			m_EZPstatus.CmdJetVerifyHighVolumeSupport();

			JetActionStop_iconClickable_UC.Enabled = true;
		}

		/// <summary>
		/// Show the MoreInfo Panel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MoreInfo_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			SuspendLayout();

			// Each click opens one more level: 0 shows the voltage panel, 1 adds the offset panel
			// on top. At 2 there is no case, and More is hidden anyway.
			switch (m_panelLevel)
			{
				case 0:
				{
					m_panelLevel = 1;

					JetVoltageSetting_panel.Visible = true;
					JetVoltageSetting_panel.BringToFront();

					break;
				}
				case 1:
				{
					m_panelLevel = 2;

					JetOffsetSetting_panel.Visible = true;
					JetOffsetSetting_panel.BringToFront();

					// Hiding More at level 2 stops the level from going past the offset panel.
					MoreInfo_iconClickable_UC.Visible = false;
					break;
				}
			}
			ResumeLayout();
		}

		/// <summary>
		/// Adjust the High Voltage setting +1V.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HighVolPlus_button_Click(object sender, System.EventArgs e)
		{
			// Focus moves to Done before the button disables itself. The button is recorded so the
			// refresh that re-enables it can focus it again.
			Done_iconClickable_UC.Focus();
			HighVolPlus_button.Enabled = false;
			// The step is 1 on the high channel of the selected jet. Any selection other than
			// build targets the support channel.
			m_EZPstatus.CmdJetAdjustVoltageDifferential(
				(m_selectedJet == JetKind_t.JetBld ? JetVolume_t.JetVolHighBld : JetVolume_t.JetVolHighSpt), 1);
			m_lastButtonPressed_button = HighVolPlus_button;
		}

		/// <summary>
		/// Adjust the High Voltage setting -1V.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HighVolMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			HighVolMinus_button.Enabled = false;
			// Same pattern with a step of -1 on the high channel.
			m_EZPstatus.CmdJetAdjustVoltageDifferential(
				(m_selectedJet == JetKind_t.JetBld ? JetVolume_t.JetVolHighBld : JetVolume_t.JetVolHighSpt), -1);
			m_lastButtonPressed_button = HighVolMinus_button;
		}

		/// <summary>
		/// Adjust the Low Voltage setting +1V.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LowVolPlus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			LowVolPlus_button.Enabled = false;
			// Low channel, step +1, chosen the same way as in the high handlers.
			m_EZPstatus.CmdJetAdjustVoltageDifferential(
				(m_selectedJet == JetKind_t.JetBld ? JetVolume_t.JetVolLowBld : JetVolume_t.JetVolLowSpt), 1);
			m_lastButtonPressed_button = LowVolPlus_button;
		}

		/// <summary>
		/// Adjust the Low Voltage setting -1V.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LowVolMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			LowVolMinus_button.Enabled = false;
			// Low channel, step -1.
			m_EZPstatus.CmdJetAdjustVoltageDifferential(
				(m_selectedJet == JetKind_t.JetBld ? JetVolume_t.JetVolLowBld : JetVolume_t.JetVolLowSpt), -1);
			m_lastButtonPressed_button = LowVolMinus_button;
		}

		/// <summary>
		/// Set the printhead voltages back to the last calibration values.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LastCalSet_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			LastCalSet_button.Enabled = false;
			// Restores the selected jet's last-calibrated voltages; the button comes back through
			// GetSystemJetResetVoltageLastCalibratedAllowed.
			m_EZPstatus.CmdJetSetLastCalVoltages(m_selectedJet);
			m_lastButtonPressed_button = LastCalSet_button;
		}

		/// <summary>
		/// Set the printhead voltages back to the factory values.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FactoryValuesSet_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			FactoryValuesSet_button.Enabled = false;
			// Restores the selected jet's factory voltages; the button comes back through
			// GetSystemJetResetVoltageFactoryAllowed.
			m_EZPstatus.CmdJetSetFactoryVoltages(m_selectedJet);
			m_lastButtonPressed_button = FactoryValuesSet_button;
		}

		/// <summary>
		/// Adjust the Build X-Axis offset amount -1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetXaxisBldMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetXaxisBldMinus_button.Enabled = false;
			// Offset buttons name their jet directly instead of using m_selectedJet, so both jets
			// can be adjusted whichever one is selected. Each click is one unit, shown as 0.001
			// after the mil-to-inch division.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetBld, 
				JetDevices.JetAxis_t.Xaxis,
				-1);
			m_lastButtonPressed_button = OffsetXaxisBldMinus_button;
		}

		/// <summary>
		/// Adjust the Build X-Axis offset amount +1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetXaxisBldPlus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetXaxisBldPlus_button.Enabled = false;
			// Build X axis, step +1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetBld, 
				JetDevices.JetAxis_t.Xaxis,
				1);
			m_lastButtonPressed_button = OffsetXaxisBldPlus_button;
		}

		/// <summary>
		/// Adjust the Build Y-Axis offset amount -1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetYaxisBldMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetYaxisBldMinus_button.Enabled = false;
			// Build Y axis, step -1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetBld, 
				JetDevices.JetAxis_t.Yaxis,
				-1);
			m_lastButtonPressed_button = OffsetYaxisBldMinus_button;
		}

		/// <summary>
		/// Adjust the Build Y-Axis offset amount +1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetYaxisBldPlus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetYaxisBldPlus_button.Enabled = false;
			// Build Y axis, step +1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetBld, 
				JetDevices.JetAxis_t.Yaxis,
				1);
			m_lastButtonPressed_button = OffsetYaxisBldPlus_button;
		}

		/// <summary>
		/// Adjust the Support X-Axis offset amount -1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetXaxisSptMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetXaxisSptMinus_button.Enabled = false;
			// Support X axis, step -1, with the same disable, command and record pattern as the
			// build buttons.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetSpt, 
				JetDevices.JetAxis_t.Xaxis, 
				-1);
			m_lastButtonPressed_button = OffsetXaxisSptMinus_button;
		}

		/// <summary>
		/// Adjust the Support X-Axis offset amount +1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetXaxisSptPlus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetXaxisSptPlus_button.Enabled = false;
			// Support X axis, step +1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetSpt, 
				JetDevices.JetAxis_t.Xaxis,
				1);
			m_lastButtonPressed_button = OffsetXaxisSptPlus_button;
		}

		/// <summary>
		/// Adjust the Support Y-Axis offset amount -1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetYaxisSptMinus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetYaxisSptMinus_button.Enabled = false;
			// Support Y axis, step -1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetSpt, 
				JetDevices.JetAxis_t.Yaxis,
				-1);
			m_lastButtonPressed_button = OffsetYaxisSptMinus_button;
		}

		/// <summary>
		/// Adjust the Support Y-Axis offset amount +1 mil
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OffsetYaxisSptPlus_button_Click(object sender, System.EventArgs e)
		{
			Done_iconClickable_UC.Focus();
			OffsetYaxisSptPlus_button.Enabled = false;
			// Support Y axis, step +1.
			m_EZPstatus.CmdJetAdjustOffset(
				JetKind_t.JetSpt, 
				JetDevices.JetAxis_t.Yaxis,
				1);
			m_lastButtonPressed_button = OffsetYaxisSptPlus_button;
		}

		/// <summary>
		/// Printhead Verification form has been closed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PrintheadVerification_Form_Closed(object sender, System.EventArgs e)
		{
		}
	}
}
