/*
 * Shows the current job state in a popup window: one of seven 158x96 pictures, an explanation
 * line, a 48x48 status icon, and buttons to open the cover, show job details, clear the job or
 * close. The constructor builds the picture table and works out a centred position on the primary
 * screen. Load applies that position, sets the white color key, starts the 250 ms timer and does a
 * first UpdateAllData. Each tick refreshes through UpdateAllData, which picks an image index and
 * text that OnPaint then draws. After a button is clicked, the buttons stay locked until
 * m_reenableTimer counts down to zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace CallaLio
{
	/// <summary>
	/// This form is the popup information window for the Job status.
	/// It displays essentially the same thing as the Job status - - but it does it in a flipped up
	/// window instead of a full screen window.
	/// </summary>
	public class JobInfo_Form : Form
	{
		/// <summary>
		/// Indexes into m_images. c_NoImage makes OnPaint draw nothing, and ImageCount sizes the
		/// array.
		/// </summary>
		const int c_NoImage = -1;
		const int c_AllIsWell = 0;
		const int c_UserDownloadJob = 1;
		const int c_DownloadJobFailed = 2;
		const int c_IntegrityCheckFailed = 3;
		const int c_JobRunning = 4;
		const int c_JobExtraCoolingTime = 5;
		const int c_JobCompleteRemovePlate = 6;
		const int ImageCount = 7;

		EZPstatus   m_EZPstatus;
		PrinterStatus m_printerStatus;
		JobModel m_jobModel;
		/// <summary>
		/// Used as both ends of the color key, so only pure white pixels in the pictures are left
		/// undrawn.
		/// </summary>
		Color c_transparentColor = Color.White;
		/// <summary>
		/// Guard that stops a tick from running while another tick is still inside its body.
		/// </summary>
		bool          m_timerTickActive = false;
		/// <summary>
		/// Button lockout counter, decremented once per tick. While it is above zero, UpdateAllData
		/// leaves the buttons' Enabled state alone. When a tick brings it to exactly 0, the buttons
		/// are refreshed, and on later ticks it rests at -1.
		/// </summary>
		int         m_reenableTimer = 0;
		/// <summary>
		/// Only ever incremented, each time a tick is skipped by the reentry guard.
		/// </summary>
		int m_updateTimerMultipleHitCount = 0;
		/// <summary>
		/// Passed by reference to GetDirtyData on each tick, so whatever value that call leaves
		/// here carries over to the next check.
		/// </summary>
		uint m_jobDirtyDataCount = 0;
		Point m_screenLocation;

		Image         m_iconImage;
		/// <summary>
		/// Created on the first paint at the form's size at that moment, and reused by every later
		/// paint.
		/// </summary>
		Bitmap        m_imageBitmap;
		SolidBrush    m_brush;
		ImageAttributes m_imAttrib = new ImageAttributes();
		int           m_imageIndex = c_NoImage;
		/// <summary>
		/// Index of the last picture that caused an Invalidate, so the form is repainted only when
		/// the chosen picture changes.
		/// </summary>
		int           m_imageIndexLast = c_NoImage;
		string        m_explanationText;
		/// <summary>
		/// Holds the text of the last exception caught in OnPaint, and is read through
		/// GetJobExceptionMessage.
		/// </summary>
		string        m_exceptionMessage;
		Image[] m_images;
		bool          m_ownedBySystemStateForm ;

		private System.ComponentModel.IContainer components = null;
		private IconClickable_UC Done_iconClickable_UC;
		private Panel imageFootprint_panel;
		private Label JobExplanation_label;
		private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
		private Timer JobInfoUpdate_timer;
		private IconClickable_UC JobStatus_iconClickable_UC;
		private Panel separator_panel;
		private IconClickable_UC ClearJobJewelry_iconClickable_UC;
		private IconClickable_UC OpenCover_iconClickable_UC;
		private IconClickable_UC ClearJobDental_iconClickable_UC;

		public JobInfo_Form(EZPstatus EZPstatus)
		{
			InitializeComponent();

			m_images = new Image[ImageCount];
			m_images[c_AllIsWell] = CallaLio.Properties.Resources.AllIsWell_158x96;
			m_images[c_UserDownloadJob] = CallaLio.Properties.Resources.Job_DownloadFile_158X96;
			m_images[c_DownloadJobFailed] = CallaLio.Properties.Resources.Job_DownloadFailLogo_158X96;
			m_images[c_IntegrityCheckFailed] = CallaLio.Properties.Resources.Job_VerifyFail_Logo3ZWorks_158X96;
			m_images[c_JobRunning] = CallaLio.Properties.Resources.Gears5_2_158x96;
			m_images[c_JobExtraCoolingTime] = CallaLio.Properties.Resources.Job_DelayedWarmChamber_158x96;
			m_images[c_JobCompleteRemovePlate] = CallaLio.Properties.Resources.Job_CompleteRemovePlate_158X96;

			m_EZPstatus = EZPstatus;
			m_printerStatus = m_EZPstatus.GetPrinterStatus();
			m_jobModel = m_EZPstatus.GetJobModel();
			Point p = m_EZPstatus.GetPrimaryScreenLocation();
			Size size = m_EZPstatus.GetPrimaryScreenSize();
			// Runs after InitializeComponent, so Width and Height are the designer size. For
			// example, a 1024x768 screen at (0,0) and a 360x260 form give (332,254), with integer
			// division truncating. The value is only applied in Load.
			m_screenLocation = new Point((p.X + (size.Width - Width) / 2) , (p.Y + (size.Height - Height) / 2));
		}
		/// <summary>
		/// Releases the image attributes, the cached bitmap and brush, and every picture in
		/// m_images, whether or not disposing is true. The designer components are released only
		/// when disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (null != m_imAttrib)
				m_imAttrib.Dispose();
			if (null != m_imageBitmap)
				m_imageBitmap.Dispose(); ;
			if (null != m_brush)
				m_brush.Dispose();

			if( disposing && components != null )
              components.Dispose();

			if (m_images != null)
			{
				foreach (Image image in m_images)
				{
					if (null != image)
						image.Dispose(); ;
				}
			}
              base.Dispose( disposing );
		}
		private void JobInfo_Form_Load(object sender, EventArgs e)
		{
			SuspendLayout();
			// Puts the dental clear button on the jewelry button's spot. UpdateAllData shows at
			// most one of the two, so either one appears in the same place.
			ClearJobDental_iconClickable_UC.Location = ClearJobJewelry_iconClickable_UC.Location;
			ModelJob_jobStatusIcon48x48_UC.SetJobStatus(m_jobModel.GetJobState());
			ModelJob_jobStatusIcon48x48_UC.SetBackColor = BackColor;
			// Must be set before the first paint, because OnPaint draws every picture through
			// m_imAttrib.
			m_imAttrib.SetColorKey(c_transparentColor,c_transparentColor);
			JobInfoUpdate_timer.Enabled = true;
			var machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
			ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
			// Applies the centred position computed in the constructor.
			Location = m_screenLocation;
			UpdateAllData();
			ResumeLayout();
		}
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
		/// Close this form
		/// </summary>
		public void CloseOutForm()
		{
			JobInfoUpdate_timer.Enabled = false;
			Close(); Dispose();
		}
		private void Done_iconClickable_UC_Click(object sender, EventArgs e)
		{
			CloseOutForm();
		}

		/// <summary>
		/// Occasional used to catch exceptions in GUI code.
		/// </summary>
		/// <returns>An error message previously captured from an exception.</returns>
		public string GetJobExceptionMessage()
		{
			return m_exceptionMessage;
		}

		/// <summary>
		/// Update the GUI elements to reflect the status of the printer and/or job model.
		/// </summary>
		public void UpdateAllData()
		{
			// Two switches on the job state: the first picks the picture and text, the second
			// picks the status icon. miniStatus stays Automatic on every path.
			PrinterStatus.PrinterState_t printerState = m_EZPstatus.GetPrinterStatus().GetSystemState() ;
			JobModel.JobModelState_t     jobModelState = m_jobModel.GetJobState();

			SuspendLayout();
			m_imageIndex = c_NoImage;

			// The default text for every state. Only JobReady without extra cooling replaces it,
			// with the job name.
			string text = m_jobModel.GetJobReadyText(true);
			MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.Automatic;


			// Based on the job status set the Miini icon on the main status icon
			// Set the text string that accompanies the icon.
			switch (jobModelState)
			{
				case JobModel.JobModelState_t.JobUnknown :
					m_imageIndex = c_NoImage;
					break;

				case JobModel.JobModelState_t.JobNone:
				case JobModel.JobModelState_t.JobModelLoading:
				case JobModel.JobModelState_t.JobModelLoaded:
				case JobModel.JobModelState_t.JobModelChecking :
					m_imageIndex = c_UserDownloadJob;
					break;

				case JobModel.JobModelState_t.JobIntegrityFailed:
					m_imageIndex = c_IntegrityCheckFailed;
					break;

				// Extra cooling takes priority. JobReady with cooling shows the cooling picture
				// with the ready text; without cooling it shows AllIsWell with the job name.
				case JobModel.JobModelState_t.JobReady :
					if (m_jobModel.GetExtraCoolingRequired() == true)
					{
						m_imageIndex = c_JobExtraCoolingTime;
					}
					else
					{
						m_imageIndex = c_AllIsWell;
						text = m_jobModel.GetJobName();
					}
					break;

				case JobModel.JobModelState_t.JobRunning:
					if (m_jobModel.GetExtraCoolingRequired() == true)
					{
						m_imageIndex = c_JobExtraCoolingTime;
					}
					else
					{
						m_imageIndex = c_JobRunning;
					}
					break;

				case JobModel.JobModelState_t.JobComplete:
					m_imageIndex = c_JobCompleteRemovePlate;
					break;

				default:
					m_imageIndex = c_NoImage;
					break;
			}

			// Update Miini icon
			ModelJob_jobStatusIcon48x48_UC.MiniStatus = miniStatus;

			// Update main status icon
			switch (jobModelState)
			{
				case JobModel.JobModelState_t.JobRunning:
					if (m_jobModel.GetExtraCoolingRequired() == true)
					{
						ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
					}
					else
					{
						ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobModelState);
					}
					break;

				case JobModel.JobModelState_t.JobReady:
					if (m_jobModel.GetExtraCoolingRequired() == true)
					{
						ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
					}
					else
					{
						ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobModelState);
					}
					break;

				default :
					ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobModelState);
					break;
			}

			// Ask for a screen update
			if (m_imageIndexLast != m_imageIndex)
			{
				m_imageIndexLast = m_imageIndex;
				Invalidate();
			}

			if (m_explanationText != text)
			{
				JobExplanation_label.Text = m_explanationText = text;
			}

			// A positive lockout counter keeps a clicked button disabled even when dirty data
			// triggers a refresh during the lockout.
			if (m_reenableTimer <= 0)
			{
				// Enable or disable the icons based on the system status
				bool openCoverEnable = m_EZPstatus.GetSystemCoverOpenAllowed();
				OpenCover_iconClickable_UC.Enabled = openCoverEnable;
				JobStatus_iconClickable_UC.Enabled = true;     // Always allow the user to see detailed job info

				bool jobClearEnable = m_EZPstatus.GetSystemJobClearAllowed();
				// Both clear buttons share one enable flag, whichever of them is visible.
				ClearJobJewelry_iconClickable_UC.Enabled = ClearJobDental_iconClickable_UC.Enabled = jobClearEnable;
			}
			bool isDentalIcon = m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon();
			// A clear button is shown only when the printer is Idle or Standby. The dental-icon
			// flag picks which of the two it is, so outside those states neither is shown.
			ClearJobJewelry_iconClickable_UC.Visible = !isDentalIcon && ((printerState == PrinterStatus.PrinterState_t.Idle_st) || (printerState == PrinterStatus.PrinterState_t.Standby_st));
			ClearJobDental_iconClickable_UC.Visible = isDentalIcon && ((printerState == PrinterStatus.PrinterState_t.Idle_st) || (printerState == PrinterStatus.PrinterState_t.Standby_st));
			ResumeLayout();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// If there is something to draw draw it
			if (m_imageIndex != c_NoImage)
			{
				SuspendLayout();
				try
				{
					m_iconImage = m_images[m_imageIndex];

					if(m_imageBitmap == null)
						m_imageBitmap = new Bitmap(Width,Height);
					Graphics bmGraphics = Graphics.FromImage(m_imageBitmap);
					Rectangle bmDestArea = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
					Rectangle destArea = new Rectangle(imageFootprint_panel.Left,imageFootprint_panel.Top, imageFootprint_panel.Width, imageFootprint_panel.Height);
					if(m_brush == null)
						m_brush = new SolidBrush(BackColor);
					m_brush.Color = BackColor;
					bmGraphics.FillRectangle(m_brush, bmDestArea);
					bmGraphics.DrawImage(m_iconImage, bmDestArea, 0, 0,imageFootprint_panel.Width, imageFootprint_panel.Height , GraphicsUnit.Pixel,m_imAttrib);
					e.Graphics.DrawImage(m_imageBitmap,destArea,0,0,m_iconImage.Width,m_iconImage.Height,GraphicsUnit.Pixel,m_imAttrib);
					bmGraphics.Dispose();
				}
				catch (Exception x)
				{
					// We can't really autoLog here because OnPain gets called so much
					m_exceptionMessage = x.ToString();
				}
				ResumeLayout();
			}
		}

		private void JobInfoUpdate_timer_Tick(object sender, EventArgs e)
		{
			// Ticks can still arrive after the form is disposed. This one stops the timer instead
			// of touching released objects.
			if (IsDisposed)
			{
				JobInfoUpdate_timer.Enabled = false;
				return ;
			}

			if (m_timerTickActive == false)
			{
				m_timerTickActive = true;

				// Decrement a reenable timer with lower limit of 0
				if (m_reenableTimer >= 0)
					--m_reenableTimer;

				// Re-enable all the active windows elements
				if (m_reenableTimer == 0)
					UpdateAllData();

				// Update all elements if the data is dirty
				else if (m_jobModel.GetDirtyData(ref m_jobDirtyDataCount) == true)
					UpdateAllData();

				m_timerTickActive = false;
			}
			else
			{
				// Skip the tick. Tried to reenter. Don't know how to handle this situation.
				++m_updateTimerMultipleHitCount ;
			}
		}

		private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
		{
			// Three ticks of the 250 ms timer make the 750 ms lockout.
			m_reenableTimer = 3;               // Shut down for 750ms
			OpenCover_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdCoverOpen();
		}

		private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
		{
			SuspendLayout();
			m_reenableTimer = 3;               // Shut down for 750ms
			JobStatus_iconClickable_UC.Enabled = false;

			// if the job status Form does not exist or is closed/disposed . . . create it
			if (m_EZPstatus.m_jobStatus_Form == null || m_EZPstatus.m_jobStatus_Form.IsDisposed)
			{
				m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
				m_EZPstatus.m_jobStatus_Form.TopMost = false;
				m_EZPstatus.m_jobStatus_Form.Show();
			}

			// Standard stuff
			m_EZPstatus.m_jobStatus_Form.OwnedBySystemStateForm = false;
			// Ownership is set again on every click, so a reused details form is owned by this
			// window.
			m_EZPstatus.m_jobStatus_Form.Owner = this;
			m_EZPstatus.m_jobStatus_Form.Focus();
			ResumeLayout();

		}

		/// <summary>
		/// Shared by both clear buttons, so it disables both before sending the clear command.
		/// </summary>
		private void ClearJob_iconClickable_UC_Click(object sender, EventArgs e)
		{
			m_reenableTimer = 3;               // Shut down for 750ms
			ClearJobJewelry_iconClickable_UC.Enabled = false;
			ClearJobDental_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdJobClear();
		}

		/// <summary>
		/// Designer layout. The 250 ms timer interval sets the refresh rate and the length of the
		/// button lockout.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobInfo_Form));
			this.imageFootprint_panel = new Panel();
			this.JobExplanation_label = new Label();
			this.JobInfoUpdate_timer = new Timer();
			this.separator_panel = new Panel();
			this.OpenCover_iconClickable_UC = new IconClickable_UC();
			this.ClearJobJewelry_iconClickable_UC = new IconClickable_UC();
			this.JobStatus_iconClickable_UC = new IconClickable_UC();
			this.ModelJob_jobStatusIcon48x48_UC = new JobStatusIcon48x48_UC();
			this.Done_iconClickable_UC = new IconClickable_UC();
			this.ClearJobDental_iconClickable_UC = new IconClickable_UC();
			this.SuspendLayout();
			//
			// imageFootprint_panel
			//
			this.imageFootprint_panel.BackColor = Color.Ivory;
			this.imageFootprint_panel.Location = new Point(96, 21);
			this.imageFootprint_panel.Name = "imageFootprint_panel";
			this.imageFootprint_panel.Size = new Size(158, 96);
			this.imageFootprint_panel.Visible = false;
			//
			// JobExplanation_label
			//
			this.JobExplanation_label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.JobExplanation_label.BackColor = Color.Ivory;
			this.JobExplanation_label.Location = new Point(22, 127);
			this.JobExplanation_label.Name = "JobExplanation_label";
			this.JobExplanation_label.Size = new Size(323, 32);
			this.JobExplanation_label.Text = "explanation text";
			this.JobExplanation_label.TextAlign = ContentAlignment.TopCenter;
			//
			// JobInfoUpdate_timer
			//
			this.JobInfoUpdate_timer.Interval = 250;
			this.JobInfoUpdate_timer.Tick += new EventHandler(this.JobInfoUpdate_timer_Tick);
			//
			// separator_panel
			//
			this.separator_panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.separator_panel.BackColor = SystemColors.ControlDarkDark;
			this.separator_panel.Location = new Point(18, 160);
			this.separator_panel.Name = "separator_panel";
			this.separator_panel.Size = new Size(314, 2);
			//
			// OpenCover_iconClickable_UC
			//
			this.OpenCover_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.OpenCover_iconClickable_UC.BackColor = Color.Ivory;
			this.OpenCover_iconClickable_UC.DisabledImage = null;
			this.OpenCover_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.OpenCover_iconClickable_UC_EnabledImage;
			this.OpenCover_iconClickable_UC.IconName = "Open";
			this.OpenCover_iconClickable_UC.IconNameVisible = true;
			this.OpenCover_iconClickable_UC.Location = new Point(18, 168);
			this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
			this.OpenCover_iconClickable_UC.Size = new Size(64, 64);
			this.OpenCover_iconClickable_UC.TabIndex = 41;
			this.OpenCover_iconClickable_UC.TransparentColor = Color.White;
			this.OpenCover_iconClickable_UC.Click += new EventHandler(this.OpenCover_iconClickable_UC_Click);
			//
			// ClearJobJewelry_iconClickable_UC
			//
			this.ClearJobJewelry_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.ClearJobJewelry_iconClickable_UC.BackColor = Color.Ivory;
			this.ClearJobJewelry_iconClickable_UC.DisabledImage = null;
			this.ClearJobJewelry_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.ClearJobJewelry_iconClickable_UC_EnabledImage;
			this.ClearJobJewelry_iconClickable_UC.IconName = "Clear Job";
			this.ClearJobJewelry_iconClickable_UC.IconNameVisible = true;
			this.ClearJobJewelry_iconClickable_UC.Location = new Point(176, 168);
			this.ClearJobJewelry_iconClickable_UC.Name = "ClearJobJewelry_iconClickable_UC";
			this.ClearJobJewelry_iconClickable_UC.Size = new Size(64, 64);
			this.ClearJobJewelry_iconClickable_UC.TabIndex = 40;
			this.ClearJobJewelry_iconClickable_UC.TransparentColor = Color.White;
			this.ClearJobJewelry_iconClickable_UC.Click += new EventHandler(this.ClearJob_iconClickable_UC_Click);
			//
			// JobStatus_iconClickable_UC
			//
			this.JobStatus_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.JobStatus_iconClickable_UC.BackColor = Color.Ivory;
			this.JobStatus_iconClickable_UC.DisabledImage = null;
			this.JobStatus_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.JobStatus_iconClickable_UC_EnabledImage;
			this.JobStatus_iconClickable_UC.IconName = "Job Info";
			this.JobStatus_iconClickable_UC.IconNameVisible = true;
			this.JobStatus_iconClickable_UC.Location = new Point(104, 168);
			this.JobStatus_iconClickable_UC.Name = "JobStatus_iconClickable_UC";
			this.JobStatus_iconClickable_UC.Size = new Size(64, 64);
			this.JobStatus_iconClickable_UC.TabIndex = 37;
			this.JobStatus_iconClickable_UC.TransparentColor = Color.White;
			this.JobStatus_iconClickable_UC.Click += new EventHandler(this.JobStatus_iconClickable_UC_Click);
			//
			// ModelJob_jobStatusIcon48x48_UC
			//
			this.ModelJob_jobStatusIcon48x48_UC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ModelJob_jobStatusIcon48x48_UC.BackColor = Color.Ivory;
			this.ModelJob_jobStatusIcon48x48_UC.BlinkActive = false;
			this.ModelJob_jobStatusIcon48x48_UC.DisabledImage = null;
			this.ModelJob_jobStatusIcon48x48_UC.EnabledImage = null;
			this.ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable = false;
			this.ModelJob_jobStatusIcon48x48_UC.IconName = "Text";
			this.ModelJob_jobStatusIcon48x48_UC.IconNameVisible = false;
			this.ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobOK;
			this.ModelJob_jobStatusIcon48x48_UC.Location = new Point(290, 10);
			this.ModelJob_jobStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
			this.ModelJob_jobStatusIcon48x48_UC.MotionActive = true;
			this.ModelJob_jobStatusIcon48x48_UC.Name = "ModelJob_jobStatusIcon48x48_UC";
			this.ModelJob_jobStatusIcon48x48_UC.SetBackColor = Color.Ivory;
			this.ModelJob_jobStatusIcon48x48_UC.Size = new Size(48, 48);
			this.ModelJob_jobStatusIcon48x48_UC.TabIndex = 13;
			this.ModelJob_jobStatusIcon48x48_UC.TransparentColor = Color.White;
			this.ModelJob_jobStatusIcon48x48_UC.WarningActive = false;
			//
			// Done_iconClickable_UC
			//
			this.Done_iconClickable_UC.BackColor = Color.Ivory;
			this.Done_iconClickable_UC.DisabledImage = null;
			this.Done_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.Done_iconClickable_UC_EnabledImage;
			this.Done_iconClickable_UC.IconName = "Done";
			this.Done_iconClickable_UC.IconNameVisible = true;
			this.Done_iconClickable_UC.Location = new Point(5, 10);
			this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
			this.Done_iconClickable_UC.Size = new Size(64, 64);
			this.Done_iconClickable_UC.TabIndex = 8;
			this.Done_iconClickable_UC.TransparentColor = Color.White;
			this.Done_iconClickable_UC.Click += new EventHandler(this.Done_iconClickable_UC_Click);
			//
			// ClearJobDental_iconClickable_UC
			//
			this.ClearJobDental_iconClickable_UC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.ClearJobDental_iconClickable_UC.BackColor = Color.Ivory;
			this.ClearJobDental_iconClickable_UC.DisabledImage = null;
			this.ClearJobDental_iconClickable_UC.EnabledImage = CallaLio.Properties.Resources.ClearJobDental_iconClickable_UC_EnabledImage;
			this.ClearJobDental_iconClickable_UC.IconName = "Clear Job";
			this.ClearJobDental_iconClickable_UC.IconNameVisible = true;
			this.ClearJobDental_iconClickable_UC.Location = new Point(194, 151);
			this.ClearJobDental_iconClickable_UC.Name = "ClearJobDental_iconClickable_UC";
			this.ClearJobDental_iconClickable_UC.Size = new Size(64, 64);
			this.ClearJobDental_iconClickable_UC.TabIndex = 48;
			this.ClearJobDental_iconClickable_UC.TransparentColor = Color.White;
			this.ClearJobDental_iconClickable_UC.Click += new EventHandler(this.ClearJob_iconClickable_UC_Click);
			//
			// JobInfo_Form
			//
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Ivory;
			this.ClientSize = new Size(348, 235);
			this.ControlBox = false;
			this.Controls.Add(this.OpenCover_iconClickable_UC);
			this.Controls.Add(this.ClearJobJewelry_iconClickable_UC);
			this.Controls.Add(this.separator_panel);
			this.Controls.Add(this.JobStatus_iconClickable_UC);
			this.Controls.Add(this.ModelJob_jobStatusIcon48x48_UC);
			this.Controls.Add(this.imageFootprint_panel);
			this.Controls.Add(this.JobExplanation_label);
			this.Controls.Add(this.Done_iconClickable_UC);
			this.Controls.Add(this.ClearJobDental_iconClickable_UC);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JobInfo_Form";
			this.Text = "Job Information";
			this.Load += new EventHandler(this.JobInfo_Form_Load);
			this.ResumeLayout(false);
		}
	}
}
