/*
 * Shows a timer-refreshed window of printer fault and advisory icons, or an all-is-well picture
 * when no icon is active. On load it fetches device and model references from the shared EZPstatus
 * object and starts a timer. Each tick calls UpdateAllData, which recomputes one problem flag and
 * one advisory flag per subsystem, rebuilds the icon set through RedrawAllIcons only when some
 * flag changed, and then refreshes the detail shown on every icon that exists. Clicking an icon
 * opens or refocuses a detail form whose single instance is held in a field of EZPstatus and is
 * owned by this form. CloseOutForm stops the timer, disposes the form and clears EZPstatus's
 * reference to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
	/// <summary>
	/// Each status icon field is null while its icon is not on screen. RedrawAllIcons is the only
	/// method that creates or removes icons, and UpdateAllData relies on the null checks to skip
	/// icons that are absent.
	/// </summary>
	public class ReadyStatus_Form : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The designer wires its Click to Done_iconClickable_UC_Click, which gives the user a way
		/// to close the form, since ControlBox is turned off and there is no title-bar close
		/// button.
		/// </summary>
		private IconClickable_UC Done_iconClickable_UC;
		/// <summary>
		/// No Interval is set, so it ticks at the Windows Forms default of 100 ms. It stays off
		/// until the Load handler enables it, after the device references that UpdateAllData needs
		/// have been fetched.
		/// </summary>
		private System.Windows.Forms.Timer ReadyStatusUpdate_timer;
		/// <summary>
		/// Hidden at start; UpdateAllData shows it only when the last redraw created no icons.
		/// </summary>
		private System.Windows.Forms.PictureBox AllIsWell_pictureBox;
		/// <summary>
		/// Visible from load until the first UpdateAllData, which hides it whatever the result.
		/// </summary>
		private System.Windows.Forms.PictureBox PleaseWait_pictureBox;

		/// <summary>
		/// It sizes m_iconLocations and caps the running count in RedrawAllIcons; AddIcon ignores
		/// any slot index at or above it.
		/// </summary>
		private const int MAX_ICONS = 10;		// maximum number of status message icons for ready status

		/// <summary>
		/// The EZPstatus object passed in is kept for the form's whole life: Load reads every
		/// device reference from it, the click handlers store the detail forms they open in its
		/// fields, and CloseOutForm clears its m_readyStatus_Form field.
		/// </summary>
		public ReadyStatus_Form(EZPstatus EZPstatus)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Get local reference to the EZPstatus class
			//
			m_EZPstatus = EZPstatus;

			//
			// Center this form on the primary display
			//
			Point primScreenLoc = m_EZPstatus.GetPrimaryScreenLocation();
			Size primScreenSize = m_EZPstatus.GetPrimaryScreenSize();
			// Centering adds the primary screen's own origin, so the form lands on the primary
			// display even when that display does not start at (0, 0). Example: a 1024 by 768
			// primary screen at (0, 0) and a form 406 by 240 give (309, 264).
			Location = new Point(
				primScreenLoc.X + (primScreenSize.Width - Width) / 2,
				primScreenLoc.Y + (primScreenSize.Height - Height) / 2);

			//
			// One owner for this form - the EZPSystemState_UC control
			//
			OwnedBySystemStateForm = true;
		}

		#region Form_Designer_generated_code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; the base call runs in both
			// cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadyStatus_Form));
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ReadyStatusUpdate_timer = new System.Windows.Forms.Timer();
            this.AllIsWell_pictureBox = new System.Windows.Forms.PictureBox();
            this.PleaseWait_pictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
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
            this.Done_iconClickable_UC.TabIndex = 23;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // ReadyStatusUpdate_timer
            // 
            this.ReadyStatusUpdate_timer.Tick += new System.EventHandler(this.ReadyStatusUpdate_timer_Tick);
            // 
            // AllIsWell_pictureBox
            // 
            this.AllIsWell_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AllIsWell_pictureBox.Image")));
            this.AllIsWell_pictureBox.Location = new System.Drawing.Point(121, 66);
            this.AllIsWell_pictureBox.Name = "AllIsWell_pictureBox";
            this.AllIsWell_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.AllIsWell_pictureBox.Visible = false;
            // 
            // PleaseWait_pictureBox
            // 
            this.PleaseWait_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PleaseWait_pictureBox.Image")));
            this.PleaseWait_pictureBox.Location = new System.Drawing.Point(169, 108);
            this.PleaseWait_pictureBox.Name = "PleaseWait_pictureBox";
            this.PleaseWait_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // ReadyStatus_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 207);
            this.ControlBox = false;
            this.Controls.Add(this.PleaseWait_pictureBox);
            this.Controls.Add(this.AllIsWell_pictureBox);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReadyStatus_Form";
            this.Text = "Ready Status";
            this.Load += new System.EventHandler(this.ReadyStatus_Form_Load);
            this.Closed += new System.EventHandler(this.ReadyStatus_Form_Closed);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Slots are picked by RedrawAllIcons' running count, which is pre-incremented before use,
		/// so the first icon goes to slot 1 at (110, 55). Slots 1 to 4 form a row at y 55 and slots
		/// 5 to 9 a row at y 120. The entries are filled in the Load handler, so every entry is (0,
		/// 0) until then.
		/// </summary>
		public Point[] m_iconLocations = new Point[MAX_ICONS];		// icon locations for ready status form

		/// <summary>
		/// The device references must be fetched before the timer is enabled, because the first
		/// tick's UpdateAllData calls into every one of them and would hit null fields otherwise.
		/// </summary>
		private void ReadyStatus_Form_Load(System.Object sender, EventArgs e)
		{
			// get needed resources from EZPstatus class
			m_printerStatus = m_EZPstatus.GetPrinterStatus();
			m_cableCollection = m_EZPstatus.GetCableCollection();
			m_cameraDevice = m_EZPstatus.GetCameraDevice();
			m_carriageDevice = m_EZPstatus.GetCarriageDevice();
			m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
			m_jetDevices = m_EZPstatus.GetJetDevices();
			m_jobModel = m_EZPstatus.GetJobModel();
			m_MDSDevice = m_EZPstatus.GetMDSDevice();
			m_paperDevice = m_EZPstatus.GetPaperDevice();
			m_plateDevice = m_EZPstatus.GetPlateDevice();
			m_tableDevice = m_EZPstatus.GetTableDevice();
			m_tankDevices = m_EZPstatus.GetTankDevices();
			m_thermalDevices = m_EZPstatus.GetThermalDevices();

			m_iconLocations[0] = new Point(109, 62);
			m_iconLocations[1] = new Point(110, 55);
			m_iconLocations[2] = new Point(170, 55);
			m_iconLocations[3] = new Point(230, 55);
			m_iconLocations[4] = new Point(290, 55);
			m_iconLocations[5] = new Point( 50, 120);
			m_iconLocations[6] = new Point(110, 120);
			m_iconLocations[7] = new Point(170, 120);
			m_iconLocations[8] = new Point(230, 120);
			m_iconLocations[9] = new Point(300, 120);

			ReadyStatusUpdate_timer.Enabled = true;
			// The wait picture is moved onto the all-is-well picture's spot, (121, 66) from the
			// designer, so whichever one UpdateAllData leaves visible appears in the same place.
			PleaseWait_pictureBox.Location = AllIsWell_pictureBox.Location;
			PleaseWait_pictureBox.Visible = true;
			AllIsWell_pictureBox.Visible = false;
			// Brings the form to the top once its data sources and timer are in place.
			this.BringToFront();
			base.Show();
		}

		/// <summary>
		/// Accessor and mutator for the "owned by system state form" boolean.
		/// </summary>
		public bool OwnedBySystemStateForm
		{
			get
			{
				return m_ownedBySystemStateForm;
			}
			set
			{
				m_ownedBySystemStateForm = value;
			}
		}

		/// <summary>
		/// Close out the form properly, disposing of it for sure.
		/// </summary>
		public void CloseOutForm()
		{
			//
			// end the timer (in case it is still enabled)
			//
			ReadyStatusUpdate_timer.Enabled = false;

			//
			// close and dispose the form
			//
			Close();
			// Dispose follows Close so the form and its child icons are released at once. The
			// timer was stopped first so no tick runs against a disposed form, and the tick
			// handler also checks IsDisposed. Clearing the EZPstatus field afterward means
			// EZPstatus no longer holds the disposed form.
			this.Dispose();
			
			//
			// tell the accessing class (EZPstatus) that the form is gone
			//
			m_EZPstatus.m_readyStatus_Form = null;
		}

		// remove a status icon from the remaining icons
		private void RemoveIcon(Control whichIcon)
		{
			// Removing the icon from Controls comes before Dispose so it leaves the form's layout
			// first. Callers also set their own field to null, because a disposed control left in
			// a field would still pass the non-null checks in UpdateAllData.
			if (whichIcon != null)
			{
				//
				// remove the icon from the controls collection
				//
				this.Controls.Remove(whichIcon);

				//
				// the icon complete disposes of itself
				//
				whichIcon.Dispose();
			}		
		}

		// add a status icon to the remaining active icons
		private void AddIcon(Control whichIcon, short locationIndex)
		{
			// Any index of MAX_ICONS or more would fall outside m_iconLocations, so such a call
			// returns at once and the control is neither added nor shown.
			if (locationIndex >= MAX_ICONS)
				return;

			// The control's position comes only from the slot table, so the on-screen layout
			// depends solely on the order of the calls in RedrawAllIcons.
			this.Controls.Add(whichIcon);
			whichIcon.Location = m_iconLocations[locationIndex];
			whichIcon.Show();
		}

		// redraw all the icons, based on what faults are active
		private int RedrawAllIcons()
		{
			// The whole set is rebuilt rather than patched. Every existing icon is removed and
			// disposed, then new ones are created in a fixed order, faults first and advisories
			// after, so an icon's position depends on how many icons came before it. The return
			// value is the number of icons created, which UpdateAllData stores for the all-is-well
			// test.
			short iconCount = 0;

			// remove the old icons
			if (m_cableStatusIcon != null)
			{
				// All sixteen icon fields are cleared, including those holding an advisory icon,
				// since one field serves both the fault icon and the advisory icon of a subsystem.
				RemoveIcon(m_cableStatusIcon);
				m_cableStatusIcon = null;
			}
			if (m_cameraStatusIcon != null)
			{
				RemoveIcon(m_cameraStatusIcon);
				m_cameraStatusIcon = null;
			}
			if (m_carriageStatusIcon != null)
			{
				RemoveIcon(m_carriageStatusIcon);
				m_carriageStatusIcon = null;
			}
			if (m_commConnectStatusIcon != null)
			{
				RemoveIcon(m_commConnectStatusIcon);
				m_commConnectStatusIcon = null;
			}
			if (m_cutterStatusIcon != null)
			{
				RemoveIcon(m_cutterStatusIcon);
				m_cutterStatusIcon = null;
			}
			if (m_coverStatusIcon != null)
			{
				RemoveIcon(m_coverStatusIcon);
				m_coverStatusIcon = null;
			}
			if (m_jetBldStatusIcon != null)
			{
				RemoveIcon(m_jetBldStatusIcon);
				m_jetBldStatusIcon = null;
			}
			if (m_jetSptStatusIcon != null)
			{
				RemoveIcon(m_jetSptStatusIcon);
				m_jetSptStatusIcon = null;
			}
			if (m_jobStatusIcon != null)
			{
				RemoveIcon(m_jobStatusIcon);
				m_jobStatusIcon = null;
			}
			if (m_MDSStatusIcon != null)
			{
				RemoveIcon(m_MDSStatusIcon);
				m_MDSStatusIcon = null;
			}
			if (m_paperStatusIcon != null)
			{
				RemoveIcon(m_paperStatusIcon);
				m_paperStatusIcon = null;
			}
			if (m_plateStatusIcon != null)
			{
				RemoveIcon(m_plateStatusIcon);
				m_plateStatusIcon = null;
			}
			if (m_tableStatusIcon != null)
			{
				RemoveIcon(m_tableStatusIcon);
				m_tableStatusIcon = null;
			}
			if (m_tankStatusIcon != null)
			{
				RemoveIcon(m_tankStatusIcon);
				m_tankStatusIcon = null;
			}
			if (m_thermalStatusIcon != null)
			{
				RemoveIcon(m_thermalStatusIcon);
				m_thermalStatusIcon = null;
			}
			if (m_vacuumStatusIcon != null)
			{
				RemoveIcon(m_vacuumStatusIcon);
				m_vacuumStatusIcon = null;
			}

			//
			// add the new icons
			//

			//
			// put new communications failure icon
			//
			if (iconCount < MAX_ICONS && m_commProblem)  
			{
				// The count is still 0 when this block runs, so an active comm fault always takes
				// slot 1.
				m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
				AddIcon(m_commConnectStatusIcon, ++iconCount);
				m_commConnectStatusIcon.Click += new System.EventHandler(CommConnectFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new communications advisory icon
			//
			if (iconCount < MAX_ICONS && !m_commProblem && m_commAdvisory)  
			{
				// This block is guarded by the comm problem being off, so the fault block and the
				// advisory block never both run and m_commConnectStatusIcon is set at most once
				// per redraw. The same pairing is used for every later subsystem that has both a
				// problem and an advisory flag.
				m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
				AddIcon(m_commConnectStatusIcon, ++iconCount);
				m_commConnectStatusIcon.Click += new System.EventHandler(CommConnectFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new cable fault icon
			//
			if (iconCount < MAX_ICONS && m_cableProblem)
			{
				// Example: with only a comm fault and a cable fault active, comm takes slot 1 at
				// (110, 55), cable takes slot 2 at (170, 55), and the method returns 2.
				m_cableStatusIcon = new CableStatusIcon48x48_UC();
				AddIcon(m_cableStatusIcon, ++iconCount);
				m_cableStatusIcon.Click += new System.EventHandler(CableFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new carriage fault icon
			//
			if (iconCount < MAX_ICONS && m_carriageProblem)
			{
				m_carriageStatusIcon = new CarriageStatusIcon48x48_UC();
				AddIcon(m_carriageStatusIcon, ++iconCount);
			}

			//
			// put new camera fault icon
			//
			if (iconCount < MAX_ICONS && m_cameraProblem)
			{
				m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
				AddIcon(m_cameraStatusIcon, ++iconCount);
				m_cameraStatusIcon.Click += new System.EventHandler(CameraFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new paper fault icon
			//
			if (iconCount < MAX_ICONS && m_paperProblem)
			{
				m_paperStatusIcon = new PaperStatusIcon48x48_UC();
				AddIcon(m_paperStatusIcon, ++iconCount);
				m_paperStatusIcon.Click += new System.EventHandler(PaperFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new temperature fault icon
			//
			if (iconCount < MAX_ICONS && m_thermalProblem)
			{
				m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
				AddIcon(m_thermalStatusIcon, ++iconCount);
				m_thermalStatusIcon.Click += new System.EventHandler(ThermalFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new table fault icon
			//
			if (iconCount < MAX_ICONS && m_tableProblem)
			{
				m_tableStatusIcon = new TableStatusIcon48x48_UC();
				AddIcon(m_tableStatusIcon, ++iconCount);
				m_tableStatusIcon.Click += new System.EventHandler(TableFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new cutter fault icon
			//
			if (iconCount < MAX_ICONS && m_cutterProblem)
			{
				m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
				AddIcon(m_cutterStatusIcon, ++iconCount);
				m_cutterStatusIcon.Click += new System.EventHandler(CutterFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new vacuum fault icon
			//
			if (iconCount < MAX_ICONS && m_vacuumProblem)
			{
				m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
				AddIcon(m_vacuumStatusIcon, ++iconCount);
				m_vacuumStatusIcon.Click += new System.EventHandler(VacuumFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new tank fault icon
			//
			if (iconCount < MAX_ICONS && m_tankProblem)
			{
				m_tankStatusIcon = new TankStatusIcon48x48_UC();
				AddIcon(m_tankStatusIcon, ++iconCount);
				m_tankStatusIcon.Click += new System.EventHandler(TankFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new support jet fault icon
			//
			if (iconCount < MAX_ICONS && m_sptJetProblem)
			{
				// The printhead icon is set to support material and given the support jet's
				// current state and test result before it is added, so its first display already
				// shows that state. UpdateAllData refreshes it on each later call.
				m_jetSptStatusIcon = new PrintheadStatusIcon48x48_UC();
				m_jetSptStatusIcon.MaterialKind = MaterialKind_t.SupportMaterial;
				m_jetSptStatusIcon.SetPrintheadStatus(m_jetDevices.SupportJet.GetJetState(), m_jetDevices.SupportJet.GetJetTest());
				m_jetSptStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
				m_jetSptStatusIcon.Click += new System.EventHandler(SupportJetFaultIcon_Click);
				AddIcon(m_jetSptStatusIcon, ++iconCount);
			}

			//
			// put new build jet fault icon
			//
			if (iconCount < MAX_ICONS && m_bldJetProblem)
			{
				// Same setup as the support jet, but for build material. When both jets have a
				// problem, the build icon takes the slot after the support icon.
				m_jetBldStatusIcon = new PrintheadStatusIcon48x48_UC();
				m_jetBldStatusIcon.MaterialKind = MaterialKind_t.BuildMaterial;
				m_jetBldStatusIcon.SetPrintheadStatus(m_jetDevices.BuildJet.GetJetState(), m_jetDevices.BuildJet.GetJetTest());
				m_jetBldStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
				m_jetBldStatusIcon.Click += new System.EventHandler(BuildJetFaultIcon_Click);
				AddIcon(m_jetBldStatusIcon, ++iconCount);
			}

			//
			// put new MDS fault icon
			//
			if (iconCount < MAX_ICONS && m_MDSProblem)
			{
				m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
				AddIcon(m_MDSStatusIcon, ++iconCount);
				m_MDSStatusIcon.Click += new System.EventHandler(MDSFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new plate fault icon
			//
			if (iconCount < MAX_ICONS && m_plateProblem)
			{
				m_plateStatusIcon = new PlateStatusIcon48x48_UC();
				AddIcon(m_plateStatusIcon, ++iconCount);
				m_plateStatusIcon.Click += new System.EventHandler(PlateFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new job fault icon
			//
			if (iconCount < MAX_ICONS && m_jobProblem)
			{
				// The icon receives GetMachineIsDentalIcon's value only when it is created, so a
				// change to that value shows only after the next redraw.
				m_jobStatusIcon = new JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
				AddIcon(m_jobStatusIcon, ++iconCount);
				m_jobStatusIcon.Click += new System.EventHandler(JobFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new tank advisory icon
			//
			if (iconCount < MAX_ICONS && !m_tankProblem && m_tankAdvisory)
			{
				// m_tankAdvisory is itself computed as level low with no tank problem, so this
				// block and the tank fault block never both run. The material set here is set to
				// unspecified again on every UpdateAllData.
				m_tankStatusIcon = new TankStatusIcon48x48_UC();
				AddIcon(m_tankStatusIcon, ++iconCount);
				m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
				m_tankStatusIcon.Click += new System.EventHandler(TankFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new temperature advisory icon
			//
			if (iconCount < MAX_ICONS && !m_thermalProblem && m_thermalAdvisory)
			{
				m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
				AddIcon(m_thermalStatusIcon, ++iconCount);
				m_thermalStatusIcon.Click += new System.EventHandler(ThermalFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new MDS advisory icon
			//
			if (iconCount < MAX_ICONS && !m_MDSProblem && m_MDSAdvisory)
			{
				m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
				AddIcon(m_MDSStatusIcon, ++iconCount);
				m_MDSStatusIcon.Click += new System.EventHandler(MDSFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new job advisory icon
			//
			if (iconCount < MAX_ICONS && !m_jobProblem && m_jobAdvisory)
			{
				m_jobStatusIcon = new JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
				AddIcon(m_jobStatusIcon, ++iconCount);
				m_jobStatusIcon.Click += new System.EventHandler(JobFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new table advisory icon
			//
			if (iconCount < MAX_ICONS && !m_tableProblem && m_tableAdvisory)
			{
				m_tableStatusIcon = new TableStatusIcon48x48_UC();
				AddIcon(m_tableStatusIcon, ++iconCount);
				m_tableStatusIcon.Click += new System.EventHandler(TableFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new paper advisory icon
			//
			if (iconCount < MAX_ICONS && !m_paperProblem && m_paperAdvisory)
			{
				m_paperStatusIcon = new PaperStatusIcon48x48_UC();
				AddIcon(m_paperStatusIcon, ++iconCount);
				m_paperStatusIcon.Click += new System.EventHandler(PaperFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new plate advisory icon
			//
			if (iconCount < MAX_ICONS && !m_plateProblem && m_plateAdvisory)
			{
				m_plateStatusIcon = new PlateStatusIcon48x48_UC();
				AddIcon(m_plateStatusIcon, ++iconCount);
				m_plateStatusIcon.Click += new System.EventHandler(PlateFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new vacuum advisory icon
			//
			if (iconCount < MAX_ICONS && !m_vacuumProblem && m_vacuumAdvisory)
			{
				m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
				AddIcon(m_vacuumStatusIcon, ++iconCount);
				m_vacuumStatusIcon.Click += new System.EventHandler(VacuumFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new cutter advisory icon
			//
			if (iconCount < MAX_ICONS && !m_cutterProblem && m_cutterAdvisory)
			{
				m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
				AddIcon(m_cutterStatusIcon, ++iconCount);
				m_cutterStatusIcon.Click += new System.EventHandler(CutterFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new camera advisory icon
			//
			if (iconCount < MAX_ICONS && !m_cameraProblem && m_cameraAdvisory)
			{
				m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
				AddIcon(m_cameraStatusIcon, ++iconCount);
				m_cameraStatusIcon.Click += new System.EventHandler(CameraFaultIcon_Click);	// event handler for click on icon
			}

			//
			// put new cover advisory icon
			//
			if (iconCount < MAX_ICONS && m_coverAdvisory)
			{
				// The cover has only an advisory, raised when the cover failed to open. It is
				// added last, so it gets the highest slot of all the active icons.
				m_coverStatusIcon = new CoverStatusIcon48x48_UC();
				AddIcon(m_coverStatusIcon, ++iconCount);
				m_coverStatusIcon.Click += new System.EventHandler(CoverFaultIcon_Click);	// event handler for click on icon
			}
			// Example: a paper fault plus a table advisory places paper in slot 1 and table in
			// slot 2 and returns 2; with nothing active the return is 0.
			return iconCount;
		}

		/// <summary>
		/// Called on each timer tick. It saves the previous flags, recomputes every flag from the
		/// device objects, and redraws the icon set only when at least one flag changed, so a
		/// steady condition keeps the same icon controls instead of recreating them on each tick.
		/// The detail shown on each existing icon is refreshed on every call regardless.
		/// </summary>
		public void UpdateAllData()
		{
			PrinterStatus.SystemState_t systemState;
			PlateDevice.PlateState_t plateState;
			JobModel.JobModelState_t jobState;
			PaperDevice.PaperState_t paperState;
			bool prevCableProblem;
			bool prevCameraProblem;
			bool prevCameraAdvisory;
			bool prevCarriageProblem;
			bool prevCommProblem;
			bool prevCommAdvisory;
			bool prevCoverAdvisory;
			bool prevCutterProblem;
			bool prevCutterAdvisory;
			bool prevBuildJetProblem;
			bool prevSupportJetProblem;
			bool prevJobProblem;
			bool prevJobAdvisory;
			bool prevMDSProblem;
			bool prevMDSAdvisory;
			bool prevPaperProblem;
			bool prevPaperAdvisory;
			bool prevPlateProblem;
			bool prevPlateAdvisory;
			bool prevTableProblem;
			bool prevTableAdvisory;
			bool prevTankProblem;
			bool prevTankAdvisory;
			bool prevThermalProblem;
			bool prevThermalAdvisory;
			bool prevVacuumProblem;
			bool prevVacuumAdvisory;

			//
			// get latest ready status data
			//
			systemState   = m_printerStatus.GetSystemState();
			plateState    = m_plateDevice.GetPlateState();
			jobState      = m_jobModel.GetJobState();
			paperState    = m_paperDevice.GetPaperState();

			//
			// see if there is any change in the faults
			//
			prevCableProblem    = m_cableProblem;
			// The flags start false, so on the first call a redraw happens only if some fault or
			// advisory is already active. Otherwise m_activeIconCount stays 0 and the all-is-well
			// picture is shown.
			prevCameraProblem   = m_cameraProblem;
			prevCameraAdvisory  = m_cameraAdvisory;
			prevCarriageProblem = m_carriageProblem;
			prevCommProblem     = m_commProblem;
			prevCommAdvisory    = m_commAdvisory;
			prevCoverAdvisory   = m_coverAdvisory;
			prevCutterProblem   = m_cutterProblem;
			prevCutterAdvisory  = m_cutterAdvisory;
			prevBuildJetProblem = m_bldJetProblem;
			prevSupportJetProblem = m_sptJetProblem;
			prevJobProblem      = m_jobProblem;
			prevJobAdvisory     = m_jobAdvisory;
			prevMDSProblem      = m_MDSProblem;
			prevMDSAdvisory     = m_MDSAdvisory;
			prevPaperProblem    = m_paperProblem;
			prevPaperAdvisory   = m_paperAdvisory;
			prevPlateProblem    = m_plateProblem;
			prevPlateAdvisory   = m_plateAdvisory;
			prevTableProblem    = m_tableProblem;
			prevTableAdvisory   = m_tableAdvisory;
			prevTankProblem     = m_tankProblem;
			prevTankAdvisory    = m_tankAdvisory;
			prevThermalProblem  = m_thermalProblem;
			prevThermalAdvisory = m_thermalAdvisory;
			prevVacuumProblem   = m_vacuumProblem;
			prevVacuumAdvisory  = m_vacuumAdvisory;

			//
			// get current fault status
			//
			m_cableProblem   = ! m_cableCollection.GetCablesReady();
			// Camera states fall into two groups. A dirty lens and the fault states raise the
			// problem flag. Not scanned, a dusty lens and an offset calibration fault raise only
			// the advisory flag. Any other state raises neither.
			m_cameraProblem  = m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFault ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFault ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault;
			m_cameraAdvisory = m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceNotScanned ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty ||
							   m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault;

			m_carriageProblem = m_carriageDevice.GetCarriageFaultActive();
			m_commProblem     = m_printerStatus.GetSSIctrlCommFaultActive();
			m_commAdvisory    = m_printerStatus.GetSSIctrlCommCautionActive();
			// The cover advisory is raised only for the failed-to-open cover state.
			m_coverAdvisory   = m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;
			m_cutterProblem   = m_cutterVacuumDevices.GetCutterFaultActive();
			m_cutterAdvisory  = m_cutterVacuumDevices.GetCutterCautionActive();
            // A jet is a problem when its test failed, when it is faulted, or when its state is
            // unknown, so an unknown state alone is enough to show the printhead icon.
            m_bldJetProblem = m_jetDevices.GetJetTestFailed(JetKind_t.JetBld) || m_jetDevices.GetJetFaulted(JetKind_t.JetBld) || m_jetDevices.GetJetState(JetKind_t.JetBld) == JetDevices.JetState_t.JetUnknown;
            m_sptJetProblem = m_jetDevices.GetJetTestFailed(JetKind_t.JetSpt) || m_jetDevices.GetJetFaulted(JetKind_t.JetSpt) || m_jetDevices.GetJetState(JetKind_t.JetSpt) == JetDevices.JetState_t.JetUnknown;
			m_jobProblem      = m_EZPstatus.GetSystemJobFaultActive();
			m_jobAdvisory     = m_EZPstatus.GetSystemJobCautionActive();
			m_MDSProblem      = m_MDSDevice.GetMDSFaultActive();
			m_MDSAdvisory     = m_MDSDevice.GetMDSCautionActive();
			m_paperProblem    = m_EZPstatus.GetSystemPaperFaultActive();
			m_paperAdvisory   = m_EZPstatus.GetSystemPaperCautionActive();
			m_plateProblem    = m_plateDevice.GetPlateFaultActive();
			m_plateAdvisory   = m_plateDevice.GetPlateCautionActive();
			m_tableProblem    = m_tableDevice.GetTableFaultActive();
			m_tableAdvisory   = m_tableDevice.GetTableCautionActive();
			// The advisory requires that there be no tank problem, so a tank that is both low and
			// not ready is reported as a problem only.
			m_tankProblem     = m_tankDevices.GetTanksNotReady();
			m_tankAdvisory    = ! m_tankProblem && m_tankDevices.GetTankLevelLow();
			m_thermalProblem  = m_thermalDevices.GetAnyThermalFaultActive();
			m_thermalAdvisory = m_thermalDevices.GetAnyThermalCautionActive();
			m_vacuumProblem   = m_cutterVacuumDevices.GetVacuumFaultActive();
			m_vacuumAdvisory  = m_cutterVacuumDevices.GetVacuumCautionActive();

			//
			// if there has been a change in the problems or advisories, update the icons that are displayed here
			//
			if (m_cableProblem != prevCableProblem || 
				m_cameraProblem != prevCameraProblem || 
				m_cameraAdvisory != prevCameraAdvisory || 
				m_carriageProblem != prevCarriageProblem || 
				m_commProblem != prevCommProblem || 
				m_commAdvisory != prevCommAdvisory || 
				m_coverAdvisory != prevCoverAdvisory || 
				m_cutterProblem != prevCutterProblem || 
				m_cutterAdvisory != prevCutterAdvisory || 
				m_bldJetProblem != prevBuildJetProblem || 
				m_sptJetProblem != prevSupportJetProblem || 
				m_jobProblem != prevJobProblem || 
				m_jobAdvisory != prevJobAdvisory || 
				m_MDSProblem != prevMDSProblem || 
				m_MDSAdvisory != prevMDSAdvisory || 
				m_paperProblem != prevPaperProblem || 
				m_paperAdvisory != prevPaperAdvisory || 
				m_plateProblem != prevPlateProblem || 
				m_plateAdvisory != prevPlateAdvisory || 
				m_tableProblem != prevTableProblem || 
				m_tableAdvisory != prevTableAdvisory || 
				m_thermalProblem != prevThermalProblem || 
				m_thermalAdvisory != prevThermalAdvisory || 
				m_tankProblem != prevTankProblem || 
				m_tankAdvisory != prevTankAdvisory || 
				m_vacuumProblem != prevVacuumProblem || 
				m_vacuumAdvisory != prevVacuumAdvisory)
			{
				// When no flag changed the redraw is skipped, and m_activeIconCount keeps the
				// count from the last redraw. Only flags are compared, so a change of detail under
				// the same flag, such as one camera fault state becoming another, leaves the icons
				// in place and is handled by the refresh below.
				m_activeIconCount = RedrawAllIcons();
			}

			//
			// update the current problem status icons, which may not have changed
			//

			// cable status icon
			if (m_cableStatusIcon != null)
			{
				// From here on, each icon that exists is given its current detailed state on every
				// call, whether or not it was just recreated.
				CableCollection.CableState_t cableCollectionState = m_cableCollection.GetCableCollectionState();
				m_cableStatusIcon.SetCableStatus(cableCollectionState);
			}

			// camera status icon
			if (m_cameraStatusIcon != null)
			{
				CameraDevice.CameraDeviceState_t cameraState = m_cameraDevice.GetCameraState();
				m_cameraStatusIcon.SetCameraStatus(cameraState);
			}

			// carriage status icon
			if (m_carriageStatusIcon != null)
			{
				CarriageDevice.CarriageState_t carriageState = m_carriageDevice.GetCarriageState();
				m_carriageStatusIcon.SetCarriageStatus(carriageState);
			}

			// comm status icon
			if (m_commConnectStatusIcon != null)
			{
				PrinterStatus.CommState_t commState = m_printerStatus.GetSSIctrlCommState();
				m_commConnectStatusIcon.SetCommStatus(commState);
			}

			// cutter status icon
			if (m_cutterStatusIcon != null)
			{
				CutterVacuumDevices.CutterState_t cutterState = m_cutterVacuumDevices.GetCutterState();
				m_cutterStatusIcon.SetCutterStatus(cutterState);
			}

			// cover status icon
			if (m_coverStatusIcon != null)
			{
				if (m_coverAdvisory)
					m_coverStatusIcon.CoverStatus = CoverStatusIcon48x48_UC.CoverStatus_t.CoverOpenFail;
				else
					m_coverStatusIcon.CoverStatus = CoverStatusIcon48x48_UC.CoverStatus_t.CoverClosed;
			}

			// build jet status icon
			if (m_jetBldStatusIcon != null)
			{
				JetDevices.JetState_t bldJetState = m_jetDevices.GetJetState(JetKind_t.JetBld);
				JetDevices.JetTestResult_t bldJetTest = m_jetDevices.GetJetTest(JetKind_t.JetBld);
				m_jetBldStatusIcon.SetPrintheadStatus(bldJetState, bldJetTest);
				// Blinking follows whether jet preparation is active, and it is checked again on
				// every call.
				m_jetBldStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
			}

			// support jet status icon
			if (m_jetSptStatusIcon != null)
			{
				JetDevices.JetState_t sptJetState = m_jetDevices.GetJetState(JetKind_t.JetSpt);
				JetDevices.JetTestResult_t sptJetTest = m_jetDevices.GetJetTest(JetKind_t.JetSpt);
				m_jetSptStatusIcon.SetPrintheadStatus(sptJetState, sptJetTest);
				m_jetSptStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
			}

			// job status icon
			if (m_jobStatusIcon != null)
			{
				jobState = m_jobModel.GetJobState();
				// While a job is ready or running and the job model requires extra cooling, the
				// extra-cooling status overrides the job state; otherwise the job state is passed
				// to the icon as is.
				if ((jobState == JobModel.JobModelState_t.JobReady || jobState == JobModel.JobModelState_t.JobRunning) && m_jobModel.GetExtraCoolingRequired())
					m_jobStatusIcon.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
				else
					m_jobStatusIcon.SetJobStatus(jobState);
			}

			// MDS status icon
			if (m_MDSStatusIcon != null)
			{
				MDSDevice.MDSState_t mdsState = m_MDSDevice.GetMDSState();
				m_MDSStatusIcon.SetMDSStatus(mdsState);
			}

			// paper status icon
			if (m_paperStatusIcon != null)
			{
				// Uses the paper state read at the start of this call.
				m_paperStatusIcon.SetPaperStatus(paperState);
			}

			// plate status icon
			if (m_plateStatusIcon != null)
			{
				plateState = m_plateDevice.GetPlateState();
				// A plate still in use after the job has completed is shown as job finished
				// instead.
				if (plateState == PlateDevice.PlateState_t.PlateInUse && m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
					plateState = PlateDevice.PlateState_t.PlateJobFinished;
				m_plateStatusIcon.SetPlateStatus(plateState);
			}

			// tank status icon
			if (m_tankStatusIcon != null)
			{
				m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
				TankDevices.MaterialLevel_t level;
				// The first match wins, in this order: fault, empty, low, not ready (shown as a
				// fault), then unknown. The tank material is reset to unspecified on every tick.
				if (m_tankDevices.GetTankFaultActive())
					level = TankDevices.MaterialLevel_t.LevelFault;
				else if (m_tankDevices.GetTankLevelEmpty())
					level = TankDevices.MaterialLevel_t.LevelEmpty;
				else if (m_tankDevices.GetTankLevelLow())
					level = TankDevices.MaterialLevel_t.LevelLow;
				else if (m_tankDevices.GetTanksNotReady())
					level = TankDevices.MaterialLevel_t.LevelFault;
				else
					level = TankDevices.MaterialLevel_t.LevelUnknown;
				m_tankStatusIcon.SetTankLevel(level);
			}

			// table status icon
			if (m_tableStatusIcon != null)
			{
				TableDevice.TableState_t tableState = m_tableDevice.GetTableState();
				m_tableStatusIcon.SetTableStatus(tableState);
			}

			// thermal status icon
			if (m_thermalStatusIcon != null)
			{
				ThermalDevices.ThermalStatus_t thermalStatus = m_thermalDevices.GetAnyThermalStatus();
				m_thermalStatusIcon.SetThermalStatus(thermalStatus);
			}

			// vacuum status icon
			if (m_vacuumStatusIcon != null)
			{
				CutterVacuumDevices.VacuumState_t vacuumState = m_cutterVacuumDevices.GetVacuumState();
				m_vacuumStatusIcon.SetVacuumStatus(vacuumState);
			}

			//
			// handle the "All is Well" and "Please Wait" images
			//
			PleaseWait_pictureBox.Visible = false;
			// Example: after a redraw returns 3 the all-is-well picture is hidden, and it
			// reappears only after a later redraw returns 0.
			AllIsWell_pictureBox.Visible = (m_activeIconCount == 0);
		}

		/// <summary>
		/// The icon click handlers share one pattern. The detail form stored in EZPstatus is reused
		/// unless it is null or disposed; otherwise it is created and shown, centered over this
		/// form 15 pixels lower, marked as not owned by the system state form, and given this form
		/// as Owner. In both cases it is then focused, so at most one detail form of each kind is
		/// held at a time.
		/// </summary>
		private void CableFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create cable disconnect information form
			//
			if (m_EZPstatus.m_cableInfo_Form == null || m_EZPstatus.m_cableInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_cableInfo_Form = new CableDisconnectInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_cableInfo_Form != null)
				{
					m_EZPstatus.m_cableInfo_Form.TopMost = false;
					m_EZPstatus.m_cableInfo_Form.Show();

					// Location is set after Show, so the form first appears at its default place
					// and is then moved. Example: with this form at (200, 150), sized 406 by 240,
					// and a detail form of 300 by 200, the result is (200 + 53, 150 + 20 + 15) =
					// (253, 185).
					m_EZPstatus.m_cableInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_cableInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_cableInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_cableInfo_Form.OwnedBySystemStateForm = false;
					// Under Windows Forms rules an owned form stays above its owner and is closed
					// and minimized along with it.
					m_EZPstatus.m_cableInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_cableInfo_Form != null)
				m_EZPstatus.m_cableInfo_Form.Focus();

			// Pairs with the SuspendLayout at the top; the no-argument overload performs any
			// pending layout.
			this.ResumeLayout();
		}

		private void CameraFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create camera information form
			//
			if (m_EZPstatus.m_cameraInfo_Form == null || m_EZPstatus.m_cameraInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_cameraInfo_Form = new CameraInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_cameraInfo_Form != null)
				{
					m_EZPstatus.m_cameraInfo_Form.TopMost = false;
					m_EZPstatus.m_cameraInfo_Form.Show();

					m_EZPstatus.m_cameraInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_cameraInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_cameraInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_cameraInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_cameraInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_cameraInfo_Form != null)
				m_EZPstatus.m_cameraInfo_Form.Focus();

			this.ResumeLayout();
		}

		/// <summary>
		/// Both the comm fault icon and the comm advisory icon are wired here, so either one opens
		/// the same detail form.
		/// </summary>
		private void CommConnectFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create comm/connect information form
			//
			if (m_EZPstatus.m_commConnectInfo_Form == null || m_EZPstatus.m_commConnectInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_commConnectInfo_Form = new CommConnectInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_commConnectInfo_Form != null)
				{
					m_EZPstatus.m_commConnectInfo_Form.TopMost = false;
					m_EZPstatus.m_commConnectInfo_Form.Show();

					m_EZPstatus.m_commConnectInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_commConnectInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_commConnectInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_commConnectInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_commConnectInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_commConnectInfo_Form != null)
				m_EZPstatus.m_commConnectInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void CutterFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create cutter information form
			//
			if (m_EZPstatus.m_cutterInfo_Form == null || m_EZPstatus.m_cutterInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_cutterInfo_Form = new CutterInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_cutterInfo_Form != null)
				{
					m_EZPstatus.m_cutterInfo_Form.TopMost = false;
					m_EZPstatus.m_cutterInfo_Form.Show();

					m_EZPstatus.m_cutterInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_cutterInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_cutterInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_cutterInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_cutterInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_cutterInfo_Form != null)
				m_EZPstatus.m_cutterInfo_Form.Focus();

			this.ResumeLayout();
		}

		/// <summary>
		/// Unlike the other handlers, this one creates a new notice on every click and keeps no
		/// reference to it, so repeated clicks open separate notices.
		/// </summary>
		private void CoverFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// show the cover open failed message
			//
			UserNotice_Form cvrOpenFailedNotice_Form = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 10);
			cvrOpenFailedNotice_Form.DoneIconVisible = true;
			cvrOpenFailedNotice_Form.Show();

			this.ResumeLayout();
		}

		private void JobFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create job information form
			//
			if (m_EZPstatus.m_jobInfo_Form == null || m_EZPstatus.m_jobInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_jobInfo_Form = new JobInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_jobInfo_Form != null)
				{
					m_EZPstatus.m_jobInfo_Form.TopMost = false;
					m_EZPstatus.m_jobInfo_Form.Show();

					m_EZPstatus.m_jobInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_jobInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_jobInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_jobInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_jobInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_jobInfo_Form != null)
				m_EZPstatus.m_jobInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void MDSFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create MDS information form
			//
			if (m_EZPstatus.m_MDSInfo_Form == null || m_EZPstatus.m_MDSInfo_Form.IsDisposed)
			{
				// The MDS form takes an extra false argument when it is constructed; the rest
				// follows the cable handler's pattern.
				m_EZPstatus.m_MDSInfo_Form = new MDSInfo_Form(m_EZPstatus, false);
				if (m_EZPstatus.m_MDSInfo_Form != null)
				{
					m_EZPstatus.m_MDSInfo_Form.TopMost = false;
					m_EZPstatus.m_MDSInfo_Form.Show();

					m_EZPstatus.m_MDSInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_MDSInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_MDSInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_MDSInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_MDSInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_MDSInfo_Form != null)
				m_EZPstatus.m_MDSInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void PaperFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create paper information form
			//
			if (m_EZPstatus.m_paperInfo_Form == null || m_EZPstatus.m_paperInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_paperInfo_Form = new PaperInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_paperInfo_Form != null)
				{
					m_EZPstatus.m_paperInfo_Form.TopMost = false;
					m_EZPstatus.m_paperInfo_Form.Show();

					m_EZPstatus.m_paperInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_paperInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_paperInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_paperInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_paperInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_paperInfo_Form != null)
				m_EZPstatus.m_paperInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void PlateFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create plate information form
			//
			if (m_EZPstatus.m_plateInfo_Form == null || m_EZPstatus.m_plateInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_plateInfo_Form != null)
				{
					m_EZPstatus.m_plateInfo_Form.TopMost = false;
					m_EZPstatus.m_plateInfo_Form.Show();

					m_EZPstatus.m_plateInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_plateInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_plateInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_plateInfo_Form.OwnedBySystemStateForm = false;
					// Any exception from assigning Owner is caught and ignored, so the plate form
					// stays shown and is still focused below.
					try
					{
						m_EZPstatus.m_plateInfo_Form.Owner = this;
					}
					catch
					{	// no-op
					}
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_plateInfo_Form != null)
				m_EZPstatus.m_plateInfo_Form.Focus();

			this.ResumeLayout();
		}

		/// <summary>
		/// Both printhead icons use this method. An existing form that reports hibernation is woken
		/// with the requested jet and mode and refreshed at once. An existing form that is not
		/// hibernating is only focused, so it keeps the jet it was last set to.
		/// </summary>
		private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly)
		{
			this.SuspendLayout();

			//
			// create printhead information form
			//
			if (m_EZPstatus.m_printheadInfo_Form == null || m_EZPstatus.m_printheadInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_printheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus, whichJet, infoOnly);
				if (m_EZPstatus.m_printheadInfo_Form != null)
				{
					m_EZPstatus.m_printheadInfo_Form.TopMost = false;
					m_EZPstatus.m_printheadInfo_Form.Show();

					m_EZPstatus.m_printheadInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_printheadInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_printheadInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_printheadInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_printheadInfo_Form.Owner = this;
				}
			}
			else if (m_EZPstatus.m_printheadInfo_Form.GetHibernate())
			{
				m_EZPstatus.m_printheadInfo_Form.SetHibernate(false, whichJet, infoOnly);
				m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_printheadInfo_Form != null)
				m_EZPstatus.m_printheadInfo_Form.Focus();

			this.ResumeLayout();
		}

		/// <summary>
		/// Both jet icons pass false for infoOnly; only the jet kind differs.
		/// </summary>
		private void BuildJetFaultIcon_Click(object sender, System.EventArgs e)
		{
			ShowPrintheadInfoForm(JetKind_t.JetBld, false);
		}

		private void SupportJetFaultIcon_Click(object sender, System.EventArgs e)
		{
			ShowPrintheadInfoForm(JetKind_t.JetSpt, false);
		}

		private void TableFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create table maintenance form
			//
			if (m_EZPstatus.m_tableMaint_Form == null || m_EZPstatus.m_tableMaint_Form.IsDisposed)
			{
				m_EZPstatus.m_tableMaint_Form = new TableMaint_Form(m_EZPstatus);
				if (m_EZPstatus.m_tableMaint_Form != null)
				{
					m_EZPstatus.m_tableMaint_Form.TopMost = false;
					m_EZPstatus.m_tableMaint_Form.Show();

					m_EZPstatus.m_tableMaint_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_tableMaint_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_tableMaint_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_tableMaint_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_tableMaint_Form.Owner = this;
				}
			}
			else if (m_EZPstatus.m_tableMaint_Form.GetHibernate())
			{
				// A hibernating table form is woken rather than recreated; the thermal handler
				// uses the same check.
				m_EZPstatus.m_tableMaint_Form.SetHibernate(false);
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_tableMaint_Form != null)
				m_EZPstatus.m_tableMaint_Form.Focus();

			this.ResumeLayout();
		}

		private void TankFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create tank information form
			//
			if (m_EZPstatus.m_tankInfo_Form == null || m_EZPstatus.m_tankInfo_Form.IsDisposed)
			{
				// Both the tank fault icon and the tank advisory icon route here.
				m_EZPstatus.m_tankInfo_Form = new TankInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_tankInfo_Form != null)
				{
					m_EZPstatus.m_tankInfo_Form.TopMost = false;
					m_EZPstatus.m_tankInfo_Form.Show();

					m_EZPstatus.m_tankInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_tankInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_tankInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_tankInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_tankInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_tankInfo_Form != null)
				m_EZPstatus.m_tankInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void ThermalFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create thermal information form
			//
			if (m_EZPstatus.m_thermalInfo_Form == null || m_EZPstatus.m_thermalInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_thermalInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_thermalInfo_Form != null)
				{
					m_EZPstatus.m_thermalInfo_Form.TopMost = false;
					m_EZPstatus.m_thermalInfo_Form.Show();

					m_EZPstatus.m_thermalInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_thermalInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_thermalInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_thermalInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_thermalInfo_Form.Owner = this;
				}
			}
			else if (m_EZPstatus.m_thermalInfo_Form.GetHibernate())
			{
				// Wakes the existing thermal form instead of building a new one.
				m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_thermalInfo_Form != null)
				m_EZPstatus.m_thermalInfo_Form.Focus();

			this.ResumeLayout();
		}

		private void VacuumFaultIcon_Click(object sender, System.EventArgs e)
		{
			this.SuspendLayout();

			//
			// create vacuum information form
			//
			if (m_EZPstatus.m_vacuumInfo_Form == null || m_EZPstatus.m_vacuumInfo_Form.IsDisposed)
			{
				m_EZPstatus.m_vacuumInfo_Form = new VacuumInfo_Form(m_EZPstatus);
				if (m_EZPstatus.m_vacuumInfo_Form != null)
				{
					m_EZPstatus.m_vacuumInfo_Form.TopMost = false;
					m_EZPstatus.m_vacuumInfo_Form.Show();

					m_EZPstatus.m_vacuumInfo_Form.Location = new Point(
						Location.X + (this.Width - m_EZPstatus.m_vacuumInfo_Form.Size.Width) / 2,
						Location.Y + (this.Height - m_EZPstatus.m_vacuumInfo_Form.Size.Height) / 2 + 15);
					m_EZPstatus.m_vacuumInfo_Form.OwnedBySystemStateForm = false;
					m_EZPstatus.m_vacuumInfo_Form.Owner = this;
				}
			}

			//
			// bring it to the front
			//
			if (m_EZPstatus.m_vacuumInfo_Form != null)
				m_EZPstatus.m_vacuumInfo_Form.Focus();

			this.ResumeLayout();
		}

		/// <summary>
		/// Stopping the timer before CloseOutForm ends the periodic updates before the form is
		/// closed and disposed.
		/// </summary>
		private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			//
			// end the timer
			//
			ReadyStatusUpdate_timer.Enabled = false;

			//
			// get rid of myself
			//
			CloseOutForm();
		}

		private bool m_ownedBySystemStateForm;

		/// <summary>
		/// If the form is already disposed, the timer turns itself off and returns, so a late tick
		/// never touches disposed controls.
		/// </summary>
		private void ReadyStatusUpdate_timer_Tick(object sender, System.EventArgs e)
		{
			//
			// don't bother updating if the form is disposed already
			//
			if (this.IsDisposed)
			{
				ReadyStatusUpdate_timer.Enabled = false;
				return;
			}

			//
			// run the update if the previous tick has completed
			//
			if (! m_timerTickActive)
			{
				// m_timerTickActive prevents a nested update if a tick arrives while UpdateAllData
				// is still running, for example when messages are pumped during it. The flag is
				// cleared only when UpdateAllData returns normally.
				m_timerTickActive = true;
				UpdateAllData();
				m_timerTickActive = false;
			}

			//
			// if the timer tick period is too short, then count the number of multiple hits
			//
			else
			{
				// A skipped tick is counted, not queued; the update is not retried, and the next
				// free tick simply reads fresh state.
				m_updateTimerMultipleHitCount++;
			}
		}

		private void ReadyStatus_Form_Closed(object sender, System.EventArgs e)
		{
		}

		private EZPstatus m_EZPstatus;				// reference to the EZPstatus global class

		/// <summary>
		/// The count changes only when RedrawAllIcons runs, not on every tick.
		/// </summary>
		private int m_activeIconCount;				// number of active faults and/or advisories for which icons are displayed (used for AllIsWell image)

		// problem status
		private bool m_cableProblem;
		/// <summary>
		/// These hold the values from the latest UpdateAllData and are compared against saved
		/// copies to decide whether to redraw. Where a subsystem has both flags, the fault flag
		/// takes priority, so at most one icon per subsystem is shown.
		/// </summary>
		private bool m_cameraProblem;
		private bool m_cameraAdvisory;
		private bool m_carriageProblem;
		private bool m_commProblem;
		private bool m_commAdvisory;
		private bool m_coverAdvisory;
		private bool m_cutterProblem;
		private bool m_cutterAdvisory;
		private bool m_bldJetProblem;
		private bool m_sptJetProblem;
		private bool m_jobProblem;
		private bool m_jobAdvisory;
		private bool m_MDSProblem;
		private bool m_MDSAdvisory;
		private bool m_paperProblem;
		private bool m_paperAdvisory;
		private bool m_plateProblem;
		private bool m_plateAdvisory;
		private bool m_tableProblem;
		private bool m_tableAdvisory;
		private bool m_tankProblem;
		private bool m_tankAdvisory;
		private bool m_thermalProblem;
		private bool m_thermalAdvisory;
		private bool m_vacuumProblem;
		private bool m_vacuumAdvisory;

		// pointer to the EZP hardware devices which I need to get here
		private PrinterStatus m_printerStatus;
		/// <summary>
		/// The device references are assigned once in the Load handler. Each icon field beside them
		/// is null whenever that icon is not displayed.
		/// </summary>
		private CableCollection m_cableCollection;
		private CableStatusIcon48x48_UC m_cableStatusIcon;
		private CameraDevice m_cameraDevice;
		private CameraStatusIcon48x48_UC m_cameraStatusIcon;
		private CarriageDevice m_carriageDevice;
		private CarriageStatusIcon48x48_UC m_carriageStatusIcon;
		private CommConnectStatusIcon_48x48_UC m_commConnectStatusIcon;
		private CoverStatusIcon48x48_UC m_coverStatusIcon;
		private CutterVacuumDevices m_cutterVacuumDevices;
		private CutterStatusIcon48x48_UC m_cutterStatusIcon;
		private VacuumStatusIcon48x48_UC m_vacuumStatusIcon;
		private JetDevices m_jetDevices;
		private PrintheadStatusIcon48x48_UC m_jetBldStatusIcon;
		private PrintheadStatusIcon48x48_UC m_jetSptStatusIcon;
		private JobModel m_jobModel;
		private JobStatusIcon48x48_UC m_jobStatusIcon;
		private MDSDevice m_MDSDevice;
		private MDSStatusIcon48x48_UC m_MDSStatusIcon;
		private PaperDevice m_paperDevice;
		private PaperStatusIcon48x48_UC m_paperStatusIcon;
		private PlateDevice m_plateDevice;
		private PlateStatusIcon48x48_UC m_plateStatusIcon;
		private TableDevice m_tableDevice;
		private TableStatusIcon48x48_UC m_tableStatusIcon;
		private TankDevices m_tankDevices;
		private TankStatusIcon48x48_UC m_tankStatusIcon;
		private ThermalDevices m_thermalDevices;
		private ThermalStatusIcon30x48_UC m_thermalStatusIcon;

		// timer gating
		private bool m_timerTickActive;
		/// <summary>
		/// Grows by one for each skipped tick; as a uint in the default unchecked context, it wraps
		/// to zero after 4,294,967,295.
		/// </summary>
		private uint m_updateTimerMultipleHitCount;
	}
}
