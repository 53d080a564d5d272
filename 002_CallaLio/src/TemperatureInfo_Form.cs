/*
 * Shows the temperatures of six thermal devices read from a shared EZPstatus object. The
 * constructor caches that object's ThermalDevices and works out a centred screen position. Load
 * fills the six ThermalDevice_UC controls and starts a one-second timer, which refreshes them only
 * when GetDirtyData reports new data. Clicking a device opens or reuses the single
 * ThermalDeviceProperties_Form held on EZPstatus. CloseOutForm hides or disposes this form and
 * then closes out that properties form as well.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace CallaLio
{
	public class TemperatureInfo_Form : Form
	{
		#region private
		private System.ComponentModel.IContainer components;

		// A pointer to the EZPstatus object.
		private EZPstatus m_EZPstatus;
		// A pointer to the ThermalDevices object in the EZPstatus object to simpify code.
		private ThermalDevices m_thermalDevices;
		/// <summary>
		/// Passed by ref to GetDirtyData on every tick; its value carries over from one tick to the
		/// next.
		/// </summary>
		private uint m_dirtyCount;
		/// <summary>
		/// Set for the length of a tick body, so a tick arriving while one is still running skips
		/// its update.
		/// </summary>
		private bool m_timerTickActive;
		/// <summary>
		/// Counts ticks skipped because a previous tick was still active; it is only ever
		/// incremented.
		/// </summary>
		private uint m_updateTimerMultipleHitCount;

		private IconClickable_UC BuildTank_IconClickable48x48_UC;
		private System.Windows.Forms.Timer UpdateTemperature_timer;
		private ThermalDevice_UC BuildJet_ThermalDevice_UC;
		private ThermalDevice_UC BuildLine_ThermalDevice_UC;
		private ThermalDevice_UC MaterialTanks_ThermalDevice_UC;
		private ThermalDevice_UC SupportLine_ThermalDevice_UC;
		private ThermalDevice_UC SupportJet_ThermalDevice_UC;
		private IconClickable_UC TankLinesJets_IconClickable48x48_UC;
		private IconClickable_UC Done_iconClickable_UC;
		private ThermalDevice_UC Chamber_ThermalDevice_UC;
		private IconClickable_UC Chamber_iconClickable_UC;

		// Save our screen location to place us in the right place when we are restored.
		private Point m_screenLocation;
		// To prevent showing a blank or partially shown form we will not use the hibernate mechanism.
		private bool m_formUsingHibernate = false;
		// We are in a hibernating state.  
		private bool m_hibernating;
		// Our form did not create snapshot and doesn't own it so don't restore or delete it.
		private bool m_ownedBySystemStateForm;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clean up any components being used.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureInfo_Form));
			this.UpdateTemperature_timer = new System.Windows.Forms.Timer();
			this.Chamber_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.MaterialTanks_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
			this.TankLinesJets_IconClickable48x48_UC = new CallaLio.IconClickable_UC();
			this.BuildLine_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.SupportJet_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.SupportLine_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.BuildJet_ThermalDevice_UC = new CallaLio.ThermalDevice_UC();
			this.Chamber_iconClickable_UC = new CallaLio.IconClickable_UC();
			this.BuildTank_IconClickable48x48_UC = new CallaLio.IconClickable_UC();
			this.SuspendLayout();
			//
			// UpdateTemperature_timer
			//
			this.UpdateTemperature_timer.Interval = 1000;
			this.UpdateTemperature_timer.Tick += new System.EventHandler(this.UpdateTemperature_timer_Tick);
			//
			// Chamber_ThermalDevice_UC
			//
			this.Chamber_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.Chamber_ThermalDevice_UC.DeviceName = "Chamber";
			this.Chamber_ThermalDevice_UC.DeviceNameVisible = false;
			this.Chamber_ThermalDevice_UC.Location = new System.Drawing.Point(363, 168);
			this.Chamber_ThermalDevice_UC.Name = "Chamber_ThermalDevice_UC";
			this.Chamber_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.Chamber_ThermalDevice_UC.TabIndex = 21;
			this.Chamber_ThermalDevice_UC.Click += new System.EventHandler(this.Chamber_ThermalDevice_UC_Click);
			//
			// MaterialTanks_ThermalDevice_UC
			//
			this.MaterialTanks_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.MaterialTanks_ThermalDevice_UC.DeviceName = "Tanks";
			this.MaterialTanks_ThermalDevice_UC.DeviceNameVisible = false;
			this.MaterialTanks_ThermalDevice_UC.Location = new System.Drawing.Point(173, 143);
			this.MaterialTanks_ThermalDevice_UC.Name = "MaterialTanks_ThermalDevice_UC";
			this.MaterialTanks_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.MaterialTanks_ThermalDevice_UC.TabIndex = 6;
			this.MaterialTanks_ThermalDevice_UC.Click += new System.EventHandler(this.MaterialTanks_ThermalDevice_UC_Click);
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
			// TankLinesJets_IconClickable48x48_UC
			//
			this.TankLinesJets_IconClickable48x48_UC.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.TankLinesJets_IconClickable48x48_UC.BackColor = System.Drawing.Color.Ivory;
			this.TankLinesJets_IconClickable48x48_UC.DisabledImage = null;
			this.TankLinesJets_IconClickable48x48_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("TankLinesJets_IconClickable48x48_UC.EnabledImage")));
			this.TankLinesJets_IconClickable48x48_UC.IconName = "";
			this.TankLinesJets_IconClickable48x48_UC.IconNameVisible = true;
			this.TankLinesJets_IconClickable48x48_UC.Location = new System.Drawing.Point(100, 72);
			this.TankLinesJets_IconClickable48x48_UC.Name = "TankLinesJets_IconClickable48x48_UC";
			this.TankLinesJets_IconClickable48x48_UC.Size = new System.Drawing.Size(221, 101);
			this.TankLinesJets_IconClickable48x48_UC.TabIndex = 20;
			this.TankLinesJets_IconClickable48x48_UC.TabStop = false;
			this.TankLinesJets_IconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
			//
			// BuildLine_ThermalDevice_UC
			//
			this.BuildLine_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildLine_ThermalDevice_UC.DeviceName = "Line";
			this.BuildLine_ThermalDevice_UC.DeviceNameVisible = false;
			this.BuildLine_ThermalDevice_UC.Location = new System.Drawing.Point(227, 17);
			this.BuildLine_ThermalDevice_UC.Name = "BuildLine_ThermalDevice_UC";
			this.BuildLine_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.BuildLine_ThermalDevice_UC.TabIndex = 3;
			this.BuildLine_ThermalDevice_UC.Click += new System.EventHandler(this.BuildLine_ThermalDevice_UC_Click);
			//
			// SupportJet_ThermalDevice_UC
			//
			this.SupportJet_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportJet_ThermalDevice_UC.DeviceName = "Printhead";
			this.SupportJet_ThermalDevice_UC.DeviceNameVisible = false;
			this.SupportJet_ThermalDevice_UC.Location = new System.Drawing.Point(23, 112);
			this.SupportJet_ThermalDevice_UC.Name = "SupportJet_ThermalDevice_UC";
			this.SupportJet_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.SupportJet_ThermalDevice_UC.TabIndex = 4;
			this.SupportJet_ThermalDevice_UC.Click += new System.EventHandler(this.SupportJet_ThermalDevice_UC_Click);
			//
			// SupportLine_ThermalDevice_UC
			//
			this.SupportLine_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.SupportLine_ThermalDevice_UC.DeviceName = "Line";
			this.SupportLine_ThermalDevice_UC.DeviceNameVisible = false;
			this.SupportLine_ThermalDevice_UC.Location = new System.Drawing.Point(107, 17);
			this.SupportLine_ThermalDevice_UC.Name = "SupportLine_ThermalDevice_UC";
			this.SupportLine_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.SupportLine_ThermalDevice_UC.TabIndex = 2;
			this.SupportLine_ThermalDevice_UC.Click += new System.EventHandler(this.SupportLine_ThermalDevice_UC_Click);
			//
			// BuildJet_ThermalDevice_UC
			//
			this.BuildJet_ThermalDevice_UC.BackColor = System.Drawing.Color.Ivory;
			this.BuildJet_ThermalDevice_UC.DeviceName = "Printhead";
			this.BuildJet_ThermalDevice_UC.DeviceNameVisible = false;
			this.BuildJet_ThermalDevice_UC.Location = new System.Drawing.Point(322, 88);
			this.BuildJet_ThermalDevice_UC.Name = "BuildJet_ThermalDevice_UC";
			this.BuildJet_ThermalDevice_UC.Size = new System.Drawing.Size(77, 75);
			this.BuildJet_ThermalDevice_UC.TabIndex = 5;
			this.BuildJet_ThermalDevice_UC.Click += new System.EventHandler(this.BuildJet_ThermalDevice_UC_Click);
			//
			// Chamber_iconClickable_UC
			//
			this.Chamber_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.Chamber_iconClickable_UC.DisabledImage = null;
			this.Chamber_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Chamber_iconClickable_UC.EnabledImage")));
			this.Chamber_iconClickable_UC.IconName = "Chamber";
			this.Chamber_iconClickable_UC.IconNameVisible = false;
			this.Chamber_iconClickable_UC.Location = new System.Drawing.Point(309, 181);
			this.Chamber_iconClickable_UC.Name = "Chamber_iconClickable_UC";
			this.Chamber_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.Chamber_iconClickable_UC.TabIndex = 22;
			this.Chamber_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			//
			// BuildTank_IconClickable48x48_UC
			//
			this.BuildTank_IconClickable48x48_UC.DisabledImage = null;
			this.BuildTank_IconClickable48x48_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("BuildTank_IconClickable48x48_UC.EnabledImage")));
			this.BuildTank_IconClickable48x48_UC.IconName = "Tank";
			this.BuildTank_IconClickable48x48_UC.IconNameVisible = true;
			this.BuildTank_IconClickable48x48_UC.Location = new System.Drawing.Point(6, 150);
			this.BuildTank_IconClickable48x48_UC.Name = "BuildTank_IconClickable48x48_UC";
			this.BuildTank_IconClickable48x48_UC.Size = new System.Drawing.Size(64, 64);
			this.BuildTank_IconClickable48x48_UC.TabIndex = 2;
			this.BuildTank_IconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
			//
			// TemperatureInfo_Form
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(448, 245);
			this.ControlBox = false;
			this.Controls.Add(this.Chamber_ThermalDevice_UC);
			this.Controls.Add(this.MaterialTanks_ThermalDevice_UC);
			this.Controls.Add(this.Done_iconClickable_UC);
			this.Controls.Add(this.TankLinesJets_IconClickable48x48_UC);
			this.Controls.Add(this.BuildLine_ThermalDevice_UC);
			this.Controls.Add(this.SupportJet_ThermalDevice_UC);
			this.Controls.Add(this.SupportLine_ThermalDevice_UC);
			this.Controls.Add(this.BuildJet_ThermalDevice_UC);
			this.Controls.Add(this.Chamber_iconClickable_UC);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "TemperatureInfo_Form";
			this.Text = "Temperature Information";
			this.Load += new System.EventHandler(this.SystemTemperatures_Form_Load);
			this.Closed += new System.EventHandler(this.TemperatureInfo_Form_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		#region public
		/// <summary>
		/// The EZPstatus argument is dereferenced at once, so it must not be null.
		/// </summary>
		public TemperatureInfo_Form( EZPstatus EZPstatus )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// A pointer to our EZPstatus object to access data and our FormsManager mechanisms.
			m_EZPstatus = EZPstatus;
			// May be null; Load fills the controls and starts the timer only when it is not.
			m_thermalDevices = m_EZPstatus.GetThermalDevices();

			// Determine our screen location to center the form on the primary screen.
			Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
			Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

			// Integer division centres the form, then it is shifted 15 pixels down. For example, a
			// screen at (0,0) of 800x600 and a form of 460x275 give X = (800-460)/2 = 170 and Y =
			// (600-275)/2 + 15 = 177.
			m_screenLocation = new Point(primaryScreenLocation.X + ((primaryScreenSize.Width - this.Width) / 2),
				primaryScreenLocation.Y + ((primaryScreenSize.Height - this.Height) / 2) + 15);			
		}
		#endregion

		#region private
		private void SystemTemperatures_Form_Load(object sender, System.EventArgs e)
		{
			SuspendLayout();

			// Update the data fields in our UserControls.
			if (m_thermalDevices != null)
			{
				// Update our form with the latest data.
				UpdateAllData();
				// Enable the timer to run.
				UpdateTemperature_timer.Enabled = true;
			}

			// Applies the position computed in the constructor, after the data has been filled in.
			Location = m_screenLocation;
			BringToFront();
			ResumeLayout();
		}
		#endregion

		#region public
		public bool GetHibernate()
		{
			return m_hibernating;
		}

		public void SetHibernate(bool hibernate)
		{
			m_hibernating = hibernate;

			// Visibility and the timer are switched together, so a hidden form does no refreshing.
			Visible = !m_hibernating;
			UpdateTemperature_timer.Enabled = !m_hibernating;

			// On waking, the form returns to the saved centred position and comes to the front.
			if (!m_hibernating)
			{
				Location = m_screenLocation;
				BringToFront();
			}
		}
		#endregion

		#region public
		public void CloseOutForm()
		{
			// Check to see if the form should use Hibernate.
			if (m_formUsingHibernate)
			{
				SetHibernate(true);
			}
			else
			{
				// Stop our timer first to prevent user confusion on data after form closes.
				UpdateTemperature_timer.Enabled = false;
				// Close and Dispose this form.
				Close();
				// After disposal, any tick still pending sees IsDisposed, turns the timer off and
				// returns.
				Dispose();
			}

			// Runs on both the hibernate and the dispose path, so the properties form never
			// outlives this one.
			if (m_EZPstatus.m_thermalProperties_Form != null)
			{
				m_EZPstatus.m_thermalProperties_Form.CloseOutForm();
			}
		}
		#endregion

		#region public
		public bool OwnedBySystemStateForm
		{
			get	{return m_ownedBySystemStateForm;}
			set {m_ownedBySystemStateForm = value;}
		}
		#endregion

		#region public
		/// <summary>
		/// Update ThermalDevice_UC fields with latest data from the engine.
		/// </summary>
		public void UpdateAllData()
		{
			// Update each field with latest data.
			BuildJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildJet);
			BuildLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildLine);
			SupportJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportJet);
			SupportLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportLine);
			MaterialTanks_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.MaterialTanks);
			Chamber_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.Chamber);
		}
		#endregion

		#region private
		private void UpdateTemperature_timer_Tick(object sender, System.EventArgs e)
		{
			// Check to see if Dispose has been called, if so then Disable the timer event
			// and return right away.
			if (IsDisposed)
			{
				UpdateTemperature_timer.Enabled = false;
				return;
			}

			// If this method is already active with a previous timer parasitic goof up then
			// defer the current timer pass.
			if (!m_timerTickActive)
			{
				// Set the semaphore flag to active for this method.
				m_timerTickActive = true;

				// Check to see if an update for the temperature data is appropriate.
				if (m_thermalDevices.GetDirtyData(ref m_dirtyCount))
				{
					// The controls are redrawn only when GetDirtyData returns true; otherwise the
					// tick does nothing.
					UpdateAllData();
				}
				// Let the system know that we are done with this pass.
				m_timerTickActive = false;
			}
			else
			{
				m_updateTimerMultipleHitCount++;
			}
		}
		#endregion

		#region private
		private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
		{
			CloseOutForm();
		}

		private void ShowThermalPropertiesForm(ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
		{
			SuspendLayout();

			// A new properties form is built when none exists or the stored one was disposed. It
			// is placed after Show so its size is known. For example, this form at (170,177) with
			// width 460 and height 275, and a 300x200 child, gives (170+80, 177+37+15) = (250,
			// 229).
			if( (m_EZPstatus.m_thermalProperties_Form == null) ||
				(m_EZPstatus.m_thermalProperties_Form.IsDisposed) )
			{
				m_EZPstatus.m_thermalProperties_Form = new CallaLio.ThermalDeviceProperties_Form( m_EZPstatus, whichThermalDevice );
				m_EZPstatus.m_thermalProperties_Form.TopMost = false;
				m_EZPstatus.m_thermalProperties_Form.Show();
				m_EZPstatus.m_thermalProperties_Form.Location = new Point(Location.X + (Width - m_EZPstatus.m_thermalProperties_Form.Size.Width)/2,
					Location.Y + (Height - m_EZPstatus.m_thermalProperties_Form.Size.Height)/2 
					+ 15);
			}
			else
			{
				// An existing form that is not hibernating keeps the device it already shows;
				// whichThermalDevice is passed on only when waking it.
				if(m_EZPstatus.m_thermalProperties_Form.GetHibernate())
				{
					m_EZPstatus.m_thermalProperties_Form.SetHibernate(false, whichThermalDevice);
				}
			}
			// Marks the properties form as not owned by the system state form and makes this form
			// its owner, whether it was just created or reused.
			m_EZPstatus.m_thermalProperties_Form.OwnedBySystemStateForm = false;
			m_EZPstatus.m_thermalProperties_Form.Owner = this;
			m_EZPstatus.m_thermalProperties_Form.Focus();

			ResumeLayout();
		}

		private void MaterialTanks_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.MaterialTanks);
		}

		private void SupportLine_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.SupportLine);
		}

		private void SupportJet_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.SupportJet);
		}

		private void BuildLine_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.BuildLine);
		}

		private void BuildJet_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.BuildJet);
		}
		private void Chamber_ThermalDevice_UC_Click(object sender, System.EventArgs e)
		{
			ShowThermalPropertiesForm(m_thermalDevices.Chamber);
		}

		private void TemperatureInfo_Form_Closed(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
