/*
 * Shows the current job's state as a large picture, a small status icon and a line of text, with
 * buttons to open the cover, open a job status window, clear the job or close. The constructor
 * loads one picture per state index and works out a centred screen position, and Load applies that
 * position and starts a 250 ms timer. A tick calls UpdateAllData only when the job model reports
 * dirty data or a button's re-enable countdown reaches zero. UpdateAllData picks the picture index
 * and text, and OnPaint draws that picture over the hidden footprint panel's area.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CallaLio.Properties;

namespace CallaLio
{
	public class JobInfo_Form : Form
	{
		/// <summary>
		/// Indices into m_images. c_NoImage makes OnPaint draw nothing. ImageCount sizes the array,
		/// so any new index must stay below it.
		/// </summary>
		private const int c_NoImage                   = -1;
		private const int c_AllIsWell                 =  0;
		private const int c_UserDownloadJob           =  1;
		private const int c_DownloadJobFailed         =  2;
		private const int c_IntegrityCheckFailed      =  3;
		private const int c_JobRunning                =  4;
		private const int c_JobExtraCoolingTime       =  5;
		private const int c_JobCompleteRemovePlate    =  6;
		private const int ImageCount                  =  7;

		private EZPstatus m_EZPstatus;
		private PrinterStatus m_printerStatus;
		private JobModel m_jobModel;
		private bool m_timerTickActive;
		/// <summary>
		/// Countdown in timer ticks before button Enabled states are read again. Clicks set it to
		/// 3, and ticks take it 2, 1, 0, which forces a refresh, and then to -1, where it stays.
		/// </summary>
		private int m_reenableTimer;
		private int m_updateTimerMultipleHitCount;
		private UInt32 m_jobDirtyDataCount;
		private Point m_screenLocation;
		private Image m_iconImage;
		private Bitmap m_imageBitmap;
		private SolidBrush m_brush;
		private String m_explanationText;
		private String m_exceptionMessage;
		private Image[] m_images;
		/// <summary>
		/// The colour key for m_imAttrib. Load sets it so that white pixels are left out whenever
		/// an image is drawn with these attributes.
		/// </summary>
		private Color c_transparentColor = Color.White;
		private System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();
		private int m_imageIndex = c_NoImage;
		/// <summary>
		/// Holds the index that was last painted, so UpdateAllData invalidates the form only when
		/// the picture actually changes.
		/// </summary>
		private int m_imageIndexLast = c_NoImage;
		private bool m_ownedBySystemStateForm = false;

		private System.ComponentModel.IContainer components = null;
		private IconClickable_UC Done_iconClickable_UC;
		private System.Windows.Forms.Panel imageFootprint_panel;
		private System.Windows.Forms.Label JobExplanation_label;
		private JobStatusIcon48x48_UC ModelJob_jobStatusIcon48x48_UC;
		private System.Windows.Forms.Timer JobInfoUpdate_timer;
		private IconClickable_UC JobStatus_iconClickable_UC;
		private System.Windows.Forms.Panel separator_panel;
		private IconClickable_UC ClearJobJewelry_iconClickable_UC;
		private IconClickable_UC OpenCover_iconClickable_UC;
		private IconClickable_UC ClearJobDental_iconClickable_UC;

		/// <summary>
		/// InitializeComponent must run first so that Width and Height hold the designed size used
		/// for centring. For example, a screen at (0,0) sized 1024x768 and a form 360 wide gives X
		/// = (1024 - 360) / 2 = 332.
		/// </summary>
		public JobInfo_Form(EZPstatus EZPstatus)
		{
			InitializeComponent();

			m_images = new Image[ImageCount];
			m_images[c_AllIsWell             ] = Resources.AllIsWell_158x96;
			m_images[c_UserDownloadJob       ] = Resources.Job_DownloadFile_158X96;
			m_images[c_DownloadJobFailed     ] = Resources.Job_DownloadFailLogo_158X96;
			m_images[c_IntegrityCheckFailed  ] = Resources.Job_VerifyFail_Logo3ZWorks_158X96;
			m_images[c_JobRunning            ] = Resources.Gears5_2_158x96;
			m_images[c_JobExtraCoolingTime   ] = Resources.Job_DelayedWarmChamber_158x96;
			m_images[c_JobCompleteRemovePlate] = Resources.Job_CompleteRemovePlate_158X96;


			m_EZPstatus   = EZPstatus;
			m_printerStatus = m_EZPstatus.GetPrinterStatus();
			m_jobModel    = m_EZPstatus.GetJobModel();

			Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
			Size  primaryScreenSize     = m_EZPstatus.GetPrimaryScreenSize();
			m_screenLocation = new Point(primaryScreenLocation.X + ((primaryScreenSize.Width  - this.Width ) / 2),
										 primaryScreenLocation.Y + ((primaryScreenSize.Height - this.Height) / 2));
		}

		/// <summary>
		/// The drawing helpers and the state images are released whatever the value of disposing.
		/// Only the designer container is tied to it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_imAttrib != null)
				m_imAttrib.Dispose();

			if (m_imageBitmap != null)
				m_imageBitmap.Dispose();

			if (m_brush != null)
				m_brush.Dispose();

			if (disposing && (components != null))
				components.Dispose();

			if (m_images != null)
				foreach (Image p in m_images)
					if (p != null)
						p.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// The dental Clear Job button is moved onto the jewellery button's spot, since
		/// UpdateAllData shows at most one of them. The colour key is set before the first paint.
		/// </summary>
		private void JobInfo_Form_Load(object sender, EventArgs e)
		{
			SuspendLayout();

			ClearJobDental_iconClickable_UC.Location = ClearJobJewelry_iconClickable_UC.Location;
			ModelJob_jobStatusIcon48x48_UC.SetJobStatus(m_jobModel.GetJobState());
			ModelJob_jobStatusIcon48x48_UC.SetBackColor = BackColor;
			m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
			JobInfoUpdate_timer.Enabled = true;
			MachineKind_t machineKind = m_EZPstatus.GetMachineSpecs().GetMachineKind();
			ModelJob_jobStatusIcon48x48_UC.SetMachineKind(machineKind);
			Location = m_screenLocation;
			
			UpdateAllData();

			ResumeLayout();
		}

		public bool OwnedBySystemStateForm
		{
			get { return m_ownedBySystemStateForm; }
			set { m_ownedBySystemStateForm = value; }
		}

		/// <summary>
		/// The timer is stopped before Close and Dispose, so that no tick runs against controls
		/// that are being torn down.
		/// </summary>
		public void CloseOutForm()
		{
			JobInfoUpdate_timer.Enabled = false;
			this.Close();
			this.Dispose();
		}

		private void Done_iconClickable_UC_Click(object sender, EventArgs e)
		{
			CloseOutForm();
		}

		public String GetJobExceptionMessage()
		{
			return m_exceptionMessage;
		}

		/// <summary>
		/// The text defaults to GetJobReadyText(true) and is replaced by the job name only when the
		/// job is ready and needs no extra cooling. States not listed in the switch leave
		/// c_NoImage, so no picture is painted.
		/// </summary>
		public void UpdateAllData()
		{
			PrinterStatus.PrinterState_t printerState = m_EZPstatus.GetPrinterStatus().GetSystemState();
			JobModel.JobModelState_t jobState         = m_jobModel.GetJobState();

			SuspendLayout();

			m_imageIndex = c_NoImage;
			String message = m_jobModel.GetJobReadyText(true);
			
			MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.Automatic;

			switch (jobState)
			{
				case JobModel.JobModelState_t.JobUnknown:          m_imageIndex = c_NoImage;            break;
				case JobModel.JobModelState_t.JobNone:             m_imageIndex = c_UserDownloadJob;    break;
				case JobModel.JobModelState_t.JobModelLoading:     m_imageIndex = c_UserDownloadJob;    break;
				case JobModel.JobModelState_t.JobModelLoaded:      m_imageIndex = c_UserDownloadJob;    break;
				case JobModel.JobModelState_t.JobModelChecking:    m_imageIndex = c_UserDownloadJob;    break;
				case JobModel.JobModelState_t.JobIntegrityFailed:  m_imageIndex = c_IntegrityCheckFailed; break;
				case JobModel.JobModelState_t.JobReady:
					
					if (m_jobModel.GetExtraCoolingRequired())
						m_imageIndex = c_JobExtraCoolingTime;
					else
					{
						m_imageIndex = c_AllIsWell;
						message = m_jobModel.GetJobName();
					}

					break;

				case JobModel.JobModelState_t.JobRunning:
					if (m_jobModel.GetExtraCoolingRequired())
						m_imageIndex = c_JobExtraCoolingTime;
					else
						m_imageIndex = c_JobRunning;
					break;

				case JobModel.JobModelState_t.JobComplete:
					m_imageIndex = c_JobCompleteRemovePlate;
					break;
			}

			ModelJob_jobStatusIcon48x48_UC.MiniStatus = miniStatus;

			// Extra cooling changes the small icon only while the job is running or ready. Every
			// other state is passed straight through.
			if (m_jobModel.GetExtraCoolingRequired())
			{
				if (jobState == JobModel.JobModelState_t.JobRunning || jobState == JobModel.JobModelState_t.JobReady)
				{
					ModelJob_jobStatusIcon48x48_UC.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
				}
				else
					ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);
			}
			else
				ModelJob_jobStatusIcon48x48_UC.SetJobStatus(jobState);

			if (m_imageIndexLast != m_imageIndex)
			{
				m_imageIndexLast = m_imageIndex;
				Invalidate();
			}

			// The label is written only when the text differs, which avoids redrawing it on every
			// update.
			if (m_explanationText != message)
			{
				JobExplanation_label.Text = m_explanationText = message;
			}

			// While a click's countdown is still positive, updates caused by dirty data leave
			// button Enabled states alone. The clicked button therefore stays disabled for about
			// three ticks, roughly 750 ms.
			if (m_reenableTimer <= 0)
			{
				OpenCover_iconClickable_UC.Enabled  = m_EZPstatus.GetSystemCoverOpenAllowed();
				JobStatus_iconClickable_UC.Enabled  = true;
				ClearJobJewelry_iconClickable_UC.Enabled = ClearJobDental_iconClickable_UC.Enabled = m_EZPstatus.GetSystemJobClearAllowed();
			}

			// Exactly one Clear Job button is visible, chosen by machine kind, and only in Idle or
			// Standby. Otherwise neither is shown.
			Boolean dental = m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon();

			ClearJobJewelry_iconClickable_UC.Visible = !dental && ((printerState == PrinterStatus.PrinterState_t.Idle_st) ||
																   (printerState == PrinterStatus.PrinterState_t.Standby_st));
			ClearJobDental_iconClickable_UC.Visible = dental && ((printerState == PrinterStatus.PrinterState_t.Idle_st) ||
																 (printerState == PrinterStatus.PrinterState_t.Standby_st));

			ResumeLayout();
		}

		/// <summary>
		/// Draws the picture into an off-screen bitmap over a fill of BackColor, so the keyed-out
		/// white areas take the form colour. The bitmap is then copied to the footprint panel's
		/// position. An exception is stored for GetJobExceptionMessage rather than thrown.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (m_imageIndex != c_NoImage)
			{
				SuspendLayout();
				try
				{
					m_iconImage = m_images[m_imageIndex];

					// The bitmap is created once, at the form size current on the first paint, and
					// is reused after that.
					if (m_imageBitmap == null)
						m_imageBitmap = new Bitmap(Width, Height);

					Graphics graphics = Graphics.FromImage(m_imageBitmap);
					Rectangle targetRect = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
					Rectangle destRect = new Rectangle(imageFootprint_panel.Left, imageFootprint_panel.Top, imageFootprint_panel.Width, imageFootprint_panel.Height);

					if (m_brush == null)
						m_brush = new SolidBrush(BackColor);
					m_brush.Color = BackColor;
					graphics.FillRectangle(m_brush, targetRect);
					graphics.DrawImage(m_iconImage,
						               targetRect,
						               0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height,
						               GraphicsUnit.Pixel,
						               m_imAttrib);

					e.Graphics.DrawImage(m_imageBitmap, destRect, 
						                 0, 0, m_iconImage.Width, m_iconImage.Height,
						                 GraphicsUnit.Pixel, m_imAttrib);

					graphics.Dispose();
				}
				catch (Exception ex)
				{
					m_exceptionMessage = ex.ToString();
				}

				ResumeLayout();
			}
        }
		
		/// <summary>
		/// m_timerTickActive stops a tick from running while another is still in progress. Skipped
		/// hits are only counted.
		/// </summary>
		private void JobInfoUpdate_timer_Tick(object sender, EventArgs e)
		{
			if (IsDisposed)
			{
				JobInfoUpdate_timer.Enabled = false;
				return;
			}

			if (!m_timerTickActive)
			{
				m_timerTickActive = true;

				if (m_reenableTimer >= 0)
					m_reenableTimer--;

				// GetDirtyData receives m_jobDirtyDataCount by reference on every tick that gets
				// this far.
				if (m_reenableTimer == 0 || m_jobModel.GetDirtyData(ref m_jobDirtyDataCount))
					UpdateAllData();

				m_timerTickActive = false;
			}
			else
				m_updateTimerMultipleHitCount++;
		}

		private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
		{
			// Three ticks at 250 ms pass before UpdateAllData reads GetSystemCoverOpenAllowed
			// again to re-enable this button.
			m_reenableTimer = 3;
			OpenCover_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdCoverOpen();
		}

		private void JobStatus_iconClickable_UC_Click(object sender, EventArgs e)
		{
			SuspendLayout();

			m_reenableTimer = 3;
			JobStatus_iconClickable_UC.Enabled = false;

			// An existing, undisposed status window is reused. Only a new one is shown and
			// positioned: centred horizontally over this form and 20 px below its vertical centre.
			if ((m_EZPstatus.m_jobStatus_Form == null) || m_EZPstatus.m_jobStatus_Form.IsDisposed)
			{
				m_EZPstatus.m_jobStatus_Form = new JobStatus_Form(m_EZPstatus);
				m_EZPstatus.m_jobStatus_Form.TopMost = false;
				m_EZPstatus.m_jobStatus_Form.Show();

				m_EZPstatus.m_jobStatus_Form.Location = new Point(this.Location.X + (this.Size.Width / 2) - (m_EZPstatus.m_jobStatus_Form.Width / 2),
					                                              this.Location.Y + (this.Size.Height / 2) + 5 - (m_EZPstatus.m_jobStatus_Form.Size.Height / 2) + 15);
			}

			m_EZPstatus.m_jobStatus_Form.OwnedBySystemStateForm = false;
			// Making this form the owner keeps the status window tied to it, even when it was
			// reused.
			m_EZPstatus.m_jobStatus_Form.Owner = this;
			m_EZPstatus.m_jobStatus_Form.Focus();

			ResumeLayout();
		}

		/// <summary>
		/// Both Clear Job buttons share this handler, so both are disabled together until the
		/// countdown ends.
		/// </summary>
		private void ClearJob_iconClickable_UC_Click(object sender, EventArgs e)
		{
			m_reenableTimer = 3;
			ClearJobJewelry_iconClickable_UC.Enabled = false;
			ClearJobDental_iconClickable_UC.Enabled = false;

			m_EZPstatus.CmdJobClear();
		}

		/// <summary>
		/// imageFootprint_panel is hidden and only marks the area that OnPaint draws into. The
		/// timer runs every 250 ms, and both Clear Job buttons are wired to the same click handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(JobInfo_Form));
			imageFootprint_panel             = new Panel();
			JobExplanation_label             = new Label();
			JobInfoUpdate_timer              = new System.Windows.Forms.Timer();
			separator_panel                  = new Panel();
			OpenCover_iconClickable_UC       = new IconClickable_UC();
			ClearJobJewelry_iconClickable_UC = new IconClickable_UC();
			JobStatus_iconClickable_UC       = new IconClickable_UC();
			ModelJob_jobStatusIcon48x48_UC   = new JobStatusIcon48x48_UC();
			Done_iconClickable_UC            = new IconClickable_UC();
			ClearJobDental_iconClickable_UC  = new IconClickable_UC();
			SuspendLayout();

			imageFootprint_panel.BackColor = Color.Ivory;
			imageFootprint_panel.Location  = new Point(96, 21);
			imageFootprint_panel.Name      = "imageFootprint_panel";
			imageFootprint_panel.Size      = new Size(158, 96);
			imageFootprint_panel.Visible   = false;

			JobExplanation_label.Anchor    = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			JobExplanation_label.BackColor = Color.Ivory;
			JobExplanation_label.Location  = new Point(22, 127);
			JobExplanation_label.Name      = "JobExplanation_label";
			JobExplanation_label.Size      = new Size(323, 32);
			JobExplanation_label.Text      = "explanation text";
			JobExplanation_label.TextAlign = ContentAlignment.TopCenter;

			JobInfoUpdate_timer.Interval = 250;
			JobInfoUpdate_timer.Tick    += new EventHandler(JobInfoUpdate_timer_Tick);

			separator_panel.Anchor    = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			separator_panel.BackColor = SystemColors.ControlDarkDark;
			separator_panel.Location  = new Point(18, 160);
			separator_panel.Name      = "separator_panel";
			separator_panel.Size      = new Size(314, 2);

			OpenCover_iconClickable_UC.Anchor           = AnchorStyles.Bottom | AnchorStyles.Left;
			OpenCover_iconClickable_UC.BackColor        = Color.Ivory;
			OpenCover_iconClickable_UC.DisabledImage    = null;
			OpenCover_iconClickable_UC.EnabledImage     = Resources.OpenCover_iconClickable_UC_EnabledImage;
			OpenCover_iconClickable_UC.IconName         = "Open";
			OpenCover_iconClickable_UC.IconNameVisible  = true;
			OpenCover_iconClickable_UC.Location         = new Point(18, 168);
			OpenCover_iconClickable_UC.Name             = "OpenCover_iconClickable_UC";
			OpenCover_iconClickable_UC.Size             = new Size(64, 64);
			OpenCover_iconClickable_UC.TabIndex         = 41;
			OpenCover_iconClickable_UC.TransparentColor = Color.White;
			OpenCover_iconClickable_UC.Click           += new EventHandler(OpenCover_iconClickable_UC_Click);

			ClearJobJewelry_iconClickable_UC.Anchor           = AnchorStyles.Bottom | AnchorStyles.Left;
			ClearJobJewelry_iconClickable_UC.BackColor        = Color.Ivory;
			ClearJobJewelry_iconClickable_UC.DisabledImage    = null;
			ClearJobJewelry_iconClickable_UC.EnabledImage     = Resources.ClearJobJewelry_iconClickable_UC_EnabledImage;
			ClearJobJewelry_iconClickable_UC.IconName         = "Clear Job";
			ClearJobJewelry_iconClickable_UC.IconNameVisible  = true;
			ClearJobJewelry_iconClickable_UC.Location         = new Point(176, 168);
			ClearJobJewelry_iconClickable_UC.Name             = "ClearJobJewelry_iconClickable_UC";
			ClearJobJewelry_iconClickable_UC.Size             = new Size(64, 64);
			ClearJobJewelry_iconClickable_UC.TabIndex         = 40;
			ClearJobJewelry_iconClickable_UC.TransparentColor = Color.White;
			ClearJobJewelry_iconClickable_UC.Click           += new EventHandler(ClearJob_iconClickable_UC_Click);

			JobStatus_iconClickable_UC.Anchor           = AnchorStyles.Bottom | AnchorStyles.Left;
			JobStatus_iconClickable_UC.BackColor        = Color.Ivory;
			JobStatus_iconClickable_UC.DisabledImage    = null;
			JobStatus_iconClickable_UC.EnabledImage     = Resources.JobStatus_iconClickable_UC_EnabledImage;
			JobStatus_iconClickable_UC.IconName         = "Job Info";
			JobStatus_iconClickable_UC.IconNameVisible  = true;
			JobStatus_iconClickable_UC.Location         = new Point(104, 168);
			JobStatus_iconClickable_UC.Name             = "JobStatus_iconClickable_UC";
			JobStatus_iconClickable_UC.Size             = new Size(64, 64);
			JobStatus_iconClickable_UC.TabIndex         = 37;
			JobStatus_iconClickable_UC.TransparentColor = Color.White;
			JobStatus_iconClickable_UC.Click           += new EventHandler(JobStatus_iconClickable_UC_Click);

			ModelJob_jobStatusIcon48x48_UC.Anchor           = AnchorStyles.Top | AnchorStyles.Right;
			ModelJob_jobStatusIcon48x48_UC.BackColor        = Color.Ivory;
			ModelJob_jobStatusIcon48x48_UC.BlinkActive      = false;
			ModelJob_jobStatusIcon48x48_UC.DisabledImage    = null;
			ModelJob_jobStatusIcon48x48_UC.EnabledImage     = null;
			ModelJob_jobStatusIcon48x48_UC.IconBlinkEnable  = false;
			ModelJob_jobStatusIcon48x48_UC.IconName         = "Text";
			ModelJob_jobStatusIcon48x48_UC.IconNameVisible  = false;
			ModelJob_jobStatusIcon48x48_UC.JobStatus        = JobStatusIcon48x48_UC.JobStatus_t.JobOK;
			ModelJob_jobStatusIcon48x48_UC.Location         = new Point(290, 10);
			ModelJob_jobStatusIcon48x48_UC.MiniStatus       = MiniStatus_UC.MiniStatus_t.StatusNone;
			ModelJob_jobStatusIcon48x48_UC.MotionActive     = true;
			ModelJob_jobStatusIcon48x48_UC.Name             = "ModelJob_jobStatusIcon48x48_UC";
			ModelJob_jobStatusIcon48x48_UC.SetBackColor     = Color.Ivory;
			ModelJob_jobStatusIcon48x48_UC.Size             = new Size(48, 48);
			ModelJob_jobStatusIcon48x48_UC.TabIndex         = 13;
			ModelJob_jobStatusIcon48x48_UC.TransparentColor = Color.White;
			ModelJob_jobStatusIcon48x48_UC.WarningActive    = false;

			Done_iconClickable_UC.BackColor        = Color.Ivory;
			Done_iconClickable_UC.DisabledImage    = null;
			Done_iconClickable_UC.EnabledImage     = Resources.Done_iconClickable_UC_EnabledImage;
			Done_iconClickable_UC.IconName         = "Done";
			Done_iconClickable_UC.IconNameVisible  = true;
			Done_iconClickable_UC.Location         = new Point(5, 10);
			Done_iconClickable_UC.Name             = "Done_iconClickable_UC";
			Done_iconClickable_UC.Size             = new Size(64, 64);
			Done_iconClickable_UC.TabIndex         = 8;
			Done_iconClickable_UC.TransparentColor = Color.White;
			Done_iconClickable_UC.Click           += new EventHandler(Done_iconClickable_UC_Click);

			ClearJobDental_iconClickable_UC.Anchor           = AnchorStyles.Bottom | AnchorStyles.Left;
			ClearJobDental_iconClickable_UC.BackColor        = Color.Ivory;
			ClearJobDental_iconClickable_UC.DisabledImage    = null;
			ClearJobDental_iconClickable_UC.EnabledImage     = Resources.ClearJobDental_iconClickable_UC_EnabledImage;
			ClearJobDental_iconClickable_UC.IconName         = "Clear Job";
			ClearJobDental_iconClickable_UC.IconNameVisible  = true;
			ClearJobDental_iconClickable_UC.Location         = new Point(194, 151);
			ClearJobDental_iconClickable_UC.Name             = "ClearJobDental_iconClickable_UC";
			ClearJobDental_iconClickable_UC.Size             = new Size(64, 64);
			ClearJobDental_iconClickable_UC.TabIndex         = 48;
			ClearJobDental_iconClickable_UC.TransparentColor = Color.White;
			ClearJobDental_iconClickable_UC.Click           += new EventHandler(ClearJob_iconClickable_UC_Click);

			AutoScaleMode = AutoScaleMode.None;
			BackColor     = Color.Ivory;
			ClientSize    = new Size(348, 235);
			ControlBox    = false;
			Controls.Add(OpenCover_iconClickable_UC);
			Controls.Add(ClearJobJewelry_iconClickable_UC);
			Controls.Add(separator_panel);
			Controls.Add(JobStatus_iconClickable_UC);
			Controls.Add(ModelJob_jobStatusIcon48x48_UC);
			Controls.Add(imageFootprint_panel);
			Controls.Add(JobExplanation_label);
			Controls.Add(Done_iconClickable_UC);
			Controls.Add(ClearJobDental_iconClickable_UC);
			Icon          = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox   = false;
			MinimizeBox   = false;
			Name          = "JobInfo_Form";
			Text          = "Job Information";
			Load         += new EventHandler(JobInfo_Form_Load);
			ResumeLayout(false);
		}
	}
}
