/*
 * Shows the cutter vacuum's state as a large picture, an explanation text and a status icon, with
 * buttons to open the cover and toggle vacuum power. UpdateAllData maps the device state to one of
 * four preloaded images and invalidates the form only when that choice changes. It also refreshes
 * the text and button states. OnPaint then draws the chosen image over the hidden footprint panel.
 * A 500 ms timer calls UpdateAllData when the device reports new data, or when the post-click
 * countdown shared with the two button handlers reaches zero.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CallaLio.Properties;

namespace CallaLio
{
	public partial class VacuumInfo_Form : Form
	{ 
		/// <summary>
		/// Indices into m_images. c_NoImage means nothing is drawn, and ImageCount sizes the array.
		/// </summary>
		private const int c_NoImage         = -1;          // Not used to define an image but to skip image drawing.
		private const int c_VacuumUnknown   = 0;
		private const int c_AllIsWell       = 1;
		private const int c_VacuumBagReplace= 2;
		private const int c_VacuumFaulted   = 3;
		private const int ImageCount        = 4;

		private EZPstatus                   m_EZPstatus;
		private CutterVacuumDevices         m_vacuumDevice;

		/// <summary>
		/// Countdown in timer ticks, set by the button handlers. While it is above zero,
		/// UpdateAllData leaves both buttons as they are.
		/// </summary>
		private int                         m_reenableTimer = 0;  

		private int                         m_imageIndex = c_NoImage;        // Used to identify which image (if any) to show.
		/// <summary>
		/// The last index that triggered a redraw, so Invalidate is called only when the index
		/// changes.
		/// </summary>
		private int                         m_imageIndexLast = c_NoImage;     // Detect change in image index
		/// <summary>
		/// Passed by reference to the device's dirty-data check on each tick.
		/// </summary>
		private uint                        m_vacuumDirtyDataCount = 0;
		private string                      m_explanationText = "";
		private bool                        m_timerTickActive = false;
		/// <summary>
		/// Counts ticks that were skipped because a previous tick was still running.
		/// </summary>
		private uint                        m_updateTimerMultipleHitCount = 0;

		private Color                       c_transparentColor = Color.White;
		private ImageAttributes             m_imAttrib = new ImageAttributes();
		private Image                       m_iconImage;
		private Bitmap                      m_imageBitmap ; 
		private SolidBrush                  m_brush;
		private string                      m_exceptionMessage;
		private Image[]						m_images;
		private bool						m_ownedBySystemStateForm;

		public VacuumInfo_Form(EZPstatus EZPstatus)
		{
			InitializeComponent();

			// Images are loaded once here, one per state index, and released in Dispose.
			m_images = new Image[ImageCount];

			m_images[c_VacuumUnknown]		= Resources.Vacuum_Unknown_158X96;
			m_images[c_AllIsWell]			= Resources.Vacuum_Pass_158X96;
			m_images[c_VacuumBagReplace]	= Resources.Vacuum_ReplaceBag_158X96;
			m_images[c_VacuumFaulted]		= Resources.Vacuum_NoSuction_158X96;

			m_EZPstatus = EZPstatus;
			m_vacuumDevice = m_EZPstatus.GetCutterVacuumDevices();
		}

		private void VacuumInfo_Form_Load(object sender, EventArgs e)
		{
            this.SuspendLayout();

            Vacuum_VacuumStatusIcon48x48_UC.SetBackColor = this.BackColor;
            Vacuum_VacuumStatusIcon48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            VacuumExplanation_label.Visible = true;

            // Position the form at the center of the primary monitor

            Point PrimaryScreenLoc = m_EZPstatus.GetPrimaryScreenLocation();
            Size PrimaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

            this.Location = new Point(PrimaryScreenLoc.X + (PrimaryScreenSize.Width - this.Width) / 2,
                                      PrimaryScreenLoc.Y + (PrimaryScreenSize.Height - this.Height) / 2);

			// Fills in the image, text and buttons once before the timer starts, so the designer
			// placeholder text is not left showing until the first tick.
			UpdateAllData();

            this.ResumeLayout();
			VacuumInfoUpdate_timer.Enabled = true;
		}

		/// <summary>
		/// Releases the drawing objects owned by the form, every preloaded image and the designer
		/// components.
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
			{
				components.Dispose();
			}

			if ( m_images != null )
			{
				foreach (Image image in m_images )
				{
					if ( image != null )
						image.Dispose();
				}
			}
		
			base.Dispose(disposing);
		}

		public bool OwnedBySystemStateForm
		{
			get { return m_ownedBySystemStateForm; }
			set { m_ownedBySystemStateForm = value; }
		}

		public void CloseOutForm()
		{
			VacuumInfoUpdate_timer.Enabled = false;
			this.Close();
			this.Dispose();
			m_EZPstatus.m_vacuumInfo_Form = null;
		}

		public void UpdateAllData()
		{
			this.SuspendLayout();

			CutterVacuumDevices.VacuumState_t vacState = m_vacuumDevice.GetVacuumState();

			Vacuum_VacuumStatusIcon48x48_UC.SetVacuumStatus(vacState);

			// Several device states share one picture. Low and poor suction both show the
			// bag-replace image; no suction, no power and failure show the faulted image; any
			// other state shows the unknown image.
			switch ( vacState )
			{
				case CutterVacuumDevices.VacuumState_t.VacDevOK:
					m_imageIndex = c_AllIsWell;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevLowSuction:
				case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction:
					m_imageIndex = c_VacuumBagReplace;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevNoSuction:
				case CutterVacuumDevices.VacuumState_t.VacDevNoPower:
				case CutterVacuumDevices.VacuumState_t.VacDevFailure:
					m_imageIndex = c_VacuumFaulted;
					break;
				default:
					m_imageIndex = c_VacuumUnknown;
					break;
			}

			if (m_imageIndexLast != m_imageIndex)
			{
				// force redraw of image for new vacuum state.
				m_imageIndexLast = m_imageIndex;
				this.Invalidate();
			}

			// else no need to redraw image

			String vacuumText = m_vacuumDevice.GetVacuumText(true);

			// The label is written only when the text differs from the cached copy.
			if ( m_explanationText != vacuumText )
				VacuumExplanation_label.Text = m_explanationText = vacuumText;

			// Buttons are re-enabled only once the countdown is zero or below. The cover button
			// still depends on whether the system allows opening it.
			if (m_reenableTimer <= 0)
			{
				OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();
				VacuumPowerToggle_iconClickable_UC.Enabled = true;
			}

			
			this.ResumeLayout();
		}


		/// <summary>
		/// Draws the image into a temporary bitmap the size of the image, filled with the back
		/// color and scaled to the footprint panel's size. It then copies that bitmap onto the
		/// form, centered on the panel. With the 158x96 images and the 158x96 panel at (96,21), the
		/// offsets are zero and the picture lands exactly at (96,21).
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			if (m_imageIndex != c_NoImage)
			{
				try
				{
					m_iconImage = m_images[m_imageIndex];
					Bitmap imageBitmap = new Bitmap(m_iconImage.Width, m_iconImage.Height);
					Graphics graphics = Graphics.FromImage(imageBitmap);
					Rectangle destinationRectangle = new Rectangle(0, 0, imageFootprint_panel.Width, imageFootprint_panel.Height);
                    Rectangle srcRect = new Rectangle((imageFootprint_panel.Width - m_iconImage.Width)/2 +imageFootprint_panel.Left,
                                                    (imageFootprint_panel.Height - m_iconImage.Height) / 2 + imageFootprint_panel.Top,
                                                    m_iconImage.Width, m_iconImage.Height);
					
					// The brush is created on first paint with the current back color and reused
					// on later paints.
					if (m_brush == null)
						m_brush = new SolidBrush(BackColor);
					graphics.FillRectangle(m_brush, destinationRectangle);
					graphics.DrawImage(m_iconImage, destinationRectangle, 0, 0,
						m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
                    e.Graphics.DrawImage(imageBitmap, srcRect, 0, 0,
                        m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
					graphics.Dispose();
					imageBitmap.Dispose();
				}
				catch (Exception error)
				{
					// Any drawing exception is kept in m_exceptionMessage instead of leaving the
					// paint handler.
					m_exceptionMessage = error.ToString();
				}
			}
		}

		private void Done_iconClickable_UC_Click(object sender, EventArgs e)
		{
			CloseOutForm();
		}


		private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
		{
			// Disables the button and starts a three-tick countdown, about 1.5 s at 500 ms, before
			// UpdateAllData may enable it again.
			OpenCover_iconClickable_UC.Enabled = false;
			m_EZPstatus.CmdCoverOpen();
			m_reenableTimer = 3;
		}

		private void VacuumPowerToggle_iconClickable_UC_Click(object sender, EventArgs e)
		{
			m_EZPstatus.CmdVacuumPowerToggle();
			VacuumPowerToggle_iconClickable_UC.Enabled = false;
			m_reenableTimer = 3;
		}

		private void VacuumInfoUpdate_timer_Tick(object sender, EventArgs e)
		{
			// Ticks can still arrive after Dispose, so the timer is stopped here and the tick is
			// ignored.
			if (this.IsDisposed)
			{
				VacuumInfoUpdate_timer.Enabled = false;
				return;
			}

			if (! m_timerTickActive )
			{
				m_timerTickActive = true;

				// The countdown stops at -1. From 3 it goes 2, 1, 0 on successive ticks and forces
				// one update at 0, then drops to -1 and stays there, so later ticks update only on
				// new device data.
				if (m_reenableTimer >= 0)
					--m_reenableTimer;

				if ((m_reenableTimer == 0) || m_vacuumDevice.GetDirtyData(ref m_vacuumDirtyDataCount))
				{
					UpdateAllData();
				}

				m_timerTickActive = false;
			}
			else
			{
				++m_updateTimerMultipleHitCount;
			}
		}		


	}
}
