using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
	/// <summary>
	/// Vacuum icon for a 48x48 slot. It is drawn through a memory bitmap and an optional mini
	/// status badge in its bottom-right corner.
	/// </summary>
	public class VacuumStatusIcon48x48_UC : MiniStatus_UC
	{
		public enum VacuumStatus_t
		{
			VacuumUnknown = 0,
			VacuumOK,					// Green Check
			VacuumLowSuction,			// Yellow !
			VacuumVeryLowSuction,		// RedX
			VacuumNoSuction,			// RedX
			VacuumNoPower,				// RedX
			VacuumFailure,				// RedX
		}
		/// <summary>
		/// Starts at VacuumUnknown, so the first real status differs from this value and passes the
		/// change check in the setter.
		/// </summary>
		private VacuumStatus_t m_vacuumStatus = VacuumStatus_t.VacuumUnknown;		

		public enum imageIndex
		{
			VacuumGrayedOutIcon = 0,
			VacuumOKIcon,
			VacuumLowSuctionIcon,
			VacuumVeryLowSuctionIcon,
			VacuumFailureIcon,
			TBD_FirstMotionIcon,
			TBD_LastMotionIcon,
			imageCount
		}
		private int m_imageIndex = (int)imageIndex.VacuumGrayedOutIcon;
		/// <summary>
		/// This table is shared by every instance and filled by the first constructor only. The
		/// motion slots are not loaded here and stay null, and OnPaint draws nothing while one of
		/// them is selected.
		/// </summary>
		private static Image[] s_vacummImages;
		private int m_blinkCounter = 0;
		private bool m_blinkCycleOff = false;
		private int m_motionBaseIconIndex = 0;

		//
		//	Constructors
		//

		public VacuumStatusIcon48x48_UC()
		{
			InitializeComponent();

			// Read after InitializeComponent, so it picks up the designer's Ivory rather than the
			// default back color.
			m_BGcolor = BackColor;

			// Pixels of m_transparentColor become transparent wherever m_imageAttributes is used
			// to draw.
			m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

			//
			//	Load the images
			//
			if (s_vacummImages == null)
			{
				s_vacummImages = new Image[(int)imageIndex.imageCount];

				s_vacummImages[(int)imageIndex.VacuumGrayedOutIcon] = CallaLio.Properties.Resources.Vacuum_grey_48X48;
				s_vacummImages[(int)imageIndex.VacuumOKIcon] = CallaLio.Properties.Resources.Vacuum_48X48;
				s_vacummImages[(int)imageIndex.VacuumLowSuctionIcon] = CallaLio.Properties.Resources.Vacuum_StatusBagWarning_48X48;
				// Very low suction uses the same bitmap as low suction. The setter tells them
				// apart by also enabling blinking.
				s_vacummImages[(int)imageIndex.VacuumVeryLowSuctionIcon] = CallaLio.Properties.Resources.Vacuum_StatusBagWarning_48X48;
				s_vacummImages[(int)imageIndex.VacuumFailureIcon] = CallaLio.Properties.Resources.Vacuum_Failed_48X48;
			}
		}

		//
		//	Properties
		//
		public VacuumStatus_t VacuumStatus
		{
		    get { return m_vacuumStatus; }
			set 
			{
				// Nothing is recomputed or repainted when the same status is set again.
				if (m_vacuumStatus != value)
				{
					m_vacuumStatus = value;

					// This is the core routine for controlling the displayed icon
					m_iconBlinkEnable = false;
					m_warningActive = false;
					switch (value)
					{
						case VacuumStatus_t.VacuumUnknown:
						// Any value outside the enum falls back to the grey icon.
						default:
							SetImageIndex((int)imageIndex.VacuumGrayedOutIcon);
							break;
						case VacuumStatus_t.VacuumOK:
							SetImageIndex((int)imageIndex.VacuumOKIcon);
							break;
						case VacuumStatus_t.VacuumLowSuction:
							SetImageIndex((int)imageIndex.VacuumLowSuctionIcon);
							m_warningActive = true;
							break;
						case VacuumStatus_t.VacuumVeryLowSuction:
							SetImageIndex((int)imageIndex.VacuumVeryLowSuctionIcon);
							m_warningActive = true;
							m_iconBlinkEnable = true;
							break;
						case VacuumStatus_t.VacuumNoSuction:
							SetImageIndex((int)imageIndex.VacuumFailureIcon);
							m_warningActive = true;
							m_iconBlinkEnable = true;
							break;
						case VacuumStatus_t.VacuumNoPower:
							SetImageIndex((int)imageIndex.VacuumFailureIcon);
							m_warningActive = true;
							m_iconBlinkEnable = true;
							break;
						case VacuumStatus_t.VacuumFailure:
							SetImageIndex((int)imageIndex.VacuumFailureIcon);
							m_warningActive = true;
							m_iconBlinkEnable = true;
							break;
					}
					// Needed even when the image index does not change. No suction, no power and
					// failure share one index, so SetImageIndex would not repaint when moving
					// between them.
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Translates the device state into the display state. A state not listed leaves the
		/// current display unchanged.
		/// </summary>
		public void SetVacuumStatus(CutterVacuumDevices.VacuumState_t vacuumState)
		{
			switch (vacuumState)
			{
				case CutterVacuumDevices.VacuumState_t.VacDevUnknown:
					VacuumStatus = VacuumStatus_t.VacuumUnknown;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevOK:
					VacuumStatus = VacuumStatus_t.VacuumOK;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevLowSuction:
					VacuumStatus = VacuumStatus_t.VacuumLowSuction;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevPoorSuction:
					VacuumStatus = VacuumStatus_t.VacuumVeryLowSuction;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevNoSuction:
					VacuumStatus = VacuumStatus_t.VacuumNoSuction;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevNoPower:
					VacuumStatus = VacuumStatus_t.VacuumNoPower;
					break;
				case CutterVacuumDevices.VacuumState_t.VacDevFailure:
					VacuumStatus = VacuumStatus_t.VacuumFailure;
					break;
			}
		}

		/// <summary>
		/// A repeated or out-of-range index is ignored. The range check keeps m_imageIndex valid
		/// for the lookup in OnPaint.
		/// </summary>
		private void SetImageIndex(int index)
		{
			if ((m_imageIndex != index) &&
				(index >= 0) && (index < (int)imageIndex.imageCount))
			{
				m_imageIndex = index;

				//
				//	Determine if we want to make the Icon Blink (or
				//	move) to indicate that a transition is 
				//	(or should be) in process.
				//
				if (!m_motionActive &&
					(index == (int)imageIndex.TBD_FirstMotionIcon))
				{
					//
					//	Nothing is active (yet) and this
					//	is an image that indicates motion
					//
					m_motionActive = true;
					m_motionBaseIconIndex = index;
					m_iconBlinkEnable = true;
				}
				else if (m_motionActive)
				{
					//
					//	Motion has been active - check if 
					//	the display index indicates that 
					//	the motion has ended
					//
					if ((index < (int)imageIndex.TBD_FirstMotionIcon) ||
						(index > (int)imageIndex.TBD_LastMotionIcon))
					{
						//
						//	This might indicate that a transient
						//	condition has ended
						//
						m_motionActive = false;
						m_motionBaseIconIndex = 0;
					}
					else
					{
						//
						//	Ok - we are in new (non-default) motion icon mode
						//
						m_iconBlinkEnable = true;
						if (m_motionBaseIconIndex != index)
						{
							//
							//	This might occur if we missed a
							//	transient condition
							//
							m_motionBaseIconIndex = index;
						}
					}
				}
				else
				{
					m_motionActive = false;
				}

				Invalidate();
			}
		}

		//
		//	Methods
		//

		public override string ToString()
		{
			switch (m_vacuumStatus)
			{
				case VacuumStatus_t.VacuumUnknown:
					return "Unknown";
				case VacuumStatus_t.VacuumOK:
					return "OK";
				case VacuumStatus_t.VacuumLowSuction:
					return "Low Suction";
				case VacuumStatus_t.VacuumVeryLowSuction:
					return "Very Low Suction";
				case VacuumStatus_t.VacuumNoSuction:
					return "No Suction";
				case VacuumStatus_t.VacuumNoPower:
					return "No Power";
				case VacuumStatus_t.VacuumFailure:
					return "Failure";
				default:
					return "oops";
			}
		}

		//
		//	Event Handlers
		//

		// Paint Events

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			//
			//	(DO NOT DELETE THIS METHOD)
			//	With this override active, we are responsible for 
			//	placing the image in a memory bitmap and then 
			//	copying the memory bitmap into the UC.
			//  Also, double buffering should be turned on in the
			//	UC controls properties.
			//
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The index is kept inside the table by SetImageIndex and by the motion stepping in
			// OnIconBlink.
			Image image = s_vacummImages[m_imageIndex];
			if (image != null)
			{
				//
				//	Determine if we need to create (or update) the memory bitmap
				//
				if (m_memoryBitmap == null)
				{
					// The bitmap is created once, from the first image painted. Later frames are
					// drawn into this same bitmap at 0,0.
					m_memoryBitmap = new Bitmap(image);
					
					m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
				}

				Rectangle RgnRectangle = new Rectangle(0, 0, image.Width, image.Height);
				// Centres the icon horizontally. For example, a 60 px wide control with a 48 px
				// image gives x = (60 - 48) / 2 = 6.
				Rectangle dstImageRectangle = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

				//
				//	Need to clear the image (for the multi-level color images)
				//	This is a primary tradeoff direction to the double-buffering
				//	choices.
				//
				Color pnlColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
				if (m_brush == null)
				{
					m_brush = new SolidBrush(pnlColor);
				}
				m_brush.Color = pnlColor;
				// The images have transparent areas, so the region is filled first. Without this,
				// the previous frame would show through.
				m_memoryGraphics.FillRectangle(m_brush, RgnRectangle);

				//
				//  If we're blinking, and opaque, don't draw the "pixel-opaque" content
				//
				if (!m_iconBlinkEnable || !m_blinkCycleOff)
				{
					m_memoryGraphics.DrawImage(image, 
											RgnRectangle,
											0, 0, image.Width, image.Height,
										GraphicsUnit.Pixel, 
										m_imageAttributes);

					MiniStatusImages statusImage = MiniStatusImages.None;
					// An explicit mini status overrides the badge. Automatic derives it from the
					// vacuum status.
					switch (m_miniStatus)
					{
						case MiniStatus_t.StatusUnknown:
							statusImage = MiniStatusImages.QuestionMark;
							break;
						case MiniStatus_t.StatusNone:
							statusImage = MiniStatusImages.None;
							break;
						case MiniStatus_t.StatusOK:
							statusImage = MiniStatusImages.GreenChk;
							break;
						case MiniStatus_t.StatusCaution:
							statusImage = MiniStatusImages.YellowChk;
							break;
						case MiniStatus_t.StatusFault:
							statusImage = MiniStatusImages.RedX;
							break;
						case MiniStatus_t.Automatic:
						default:
							switch (m_vacuumStatus)
							{
								case VacuumStatus_t.VacuumUnknown:
									statusImage = MiniStatusImages.QuestionMark;
									break;
								case VacuumStatus_t.VacuumOK:				// Green Check
									statusImage = MiniStatusImages.GreenChk;
									break;
								case VacuumStatus_t.VacuumLowSuction:			// Yellow !
									statusImage = MiniStatusImages.YellowChk;
									break;
								case VacuumStatus_t.VacuumVeryLowSuction:		// RedX
									statusImage = MiniStatusImages.RedX;
									break;
								case VacuumStatus_t.VacuumNoSuction:			// RedX
									statusImage = MiniStatusImages.RedX;
									break;
								case VacuumStatus_t.VacuumNoPower:				// RedX
									statusImage = MiniStatusImages.RedX;
									break;
								case VacuumStatus_t.VacuumFailure:				// RedX
									statusImage = MiniStatusImages.RedX;
									break;
								default:
									statusImage = MiniStatusImages.QuestionMark;
									break;						
							}
							break;
					}
					// Values below zero draw no badge.
					if ((int)statusImage >= 0)
					{
						Image miniIconImage = GetMiniStatusImage(statusImage);
						if (miniIconImage != null)
						{
							// Anchors the badge to the icon's bottom-right corner. For example, a
							// 16x16 badge on a 48x48 icon goes at (32, 32).
							Rectangle miniRectangle = new Rectangle(
								image.Width - miniIconImage.Width,
								image.Height - miniIconImage.Height,
								miniIconImage.Width,
								miniIconImage.Height);
							m_memoryGraphics.DrawImage(miniIconImage,
								miniRectangle,
								0, 0, miniIconImage.Width, miniIconImage.Height,
								GraphicsUnit.Pixel, m_imageAttributes);
						}
					}
				}

				//
				//	Copy the memory bitmap into the UC, centered left-to-right
				//
				e.Graphics.DrawImage(m_memoryBitmap, 
										dstImageRectangle,
										0, 0, Width, Height,
										GraphicsUnit.Pixel, m_imageAttributes);
				
			}
		}
		
		/// <summary>
		/// Called once per blink tick. Motion advances one frame every 6 ticks. A plain blink is
		/// off from tick 5 through tick 10 and back on at tick 11, giving an 11-tick cycle.
		/// </summary>
		protected override void OnIconBlink(EventArgs e)
		{
			//
			//	Make sure we are not displaying a disposed UC!
			//
			if (IsDisposed)
			{
				m_iconBlinkEnable = false;
				return;
			}

			m_blinkCounter++;

			//
			//	If the icon is clearly transitioning (or pausing?) then
			//	we need to step through the associated images
			if (m_motionActive)
			{
				if (m_blinkCounter > 5)
				{
					m_blinkCounter = 0;
					//
					//  Step through the animation
					//
					m_imageIndex = (m_imageIndex != (int)imageIndex.TBD_LastMotionIcon) ? ++m_imageIndex : m_motionBaseIconIndex;

					Invalidate();
				}
			}
			else
			{
				//
				//	Blink at a slower rate
				//
				if (m_blinkCounter > 10)
				{
					// The counter reset also turns the icon back on, so each cycle starts visible.
					m_blinkCycleOff = false;
					m_blinkCounter = 0;
					Invalidate();
				}
				else if (m_blinkCounter == 5)
				{
					m_blinkCycleOff = true;
					Invalidate();
				}
			}

			// Lets queued messages, including the paint requested above, run before this returns.
			// Other handlers can re-enter during this call.
			Application.DoEvents();
		}


		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// m_text
			// 
			this.m_text.Font = new System.Drawing.Font("Tahoma", 8F,
			 System.Drawing.FontStyle.Regular);
			this.m_text.Location = new System.Drawing.Point(0, 26);
		    this.m_text.Size = new System.Drawing.Size(48, 22);
			// 
			// VacuumStatusIcon48x48_UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Ivory;
			this.Name = "VacuumStatusIcon48x48_UC";
			this.Size = new System.Drawing.Size(48, 48);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
