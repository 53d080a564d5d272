/*
 * Shows a foam plate's state as a 48x48 icon, with an optional small status badge drawn in the
 * icon's corner. Device states come in through SetPlateStatus and are mapped to a PlateStatus_t.
 * The PlateStatus setter then picks an icon through SetImageIndex, which also starts or stops a
 * frame animation for searching and cutting. Each OnIconBlink call either steps that animation or
 * toggles a blink phase, and each change ends in Invalidate so that OnPaint redraws the picture in
 * an offscreen bitmap. All instances share one static icon table, which the first constructor
 * fills.
 */
namespace CallaLio {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;

	public class PlateStatusIcon48x48_UC : MiniStatus_UC {
		/// <summary>
		/// Each value is an index into m_statusImages. The search frames (4 to 6) and the cutting
		/// frames (7 to 10) must stay contiguous, because SetImageIndex and OnIconBlink test those
		/// ranges by comparison. Count marks the end of the valid index range.
		/// </summary>
		public enum Images {
			PlateCleanIcon = 0,
			PlateOKIcon,
			PlateQBlueIcon,
			PlateQOrangeIcon,
			PlateSearchIcon,
			PlateSearch2Icon,
			PlateSearchLastIcon,
			PlateCuttingIcon,
			PlateCutting2Icon,
			PlateCutting3Icon,
			PlateCuttingLastIcon,
			PlateDirtyIcon,
			PlateNoneIcon,
			PlateRedXIcon,
			PlateSSIcon,
			PlateJobFinishedIcon,
			PlateGrayedOut,				// Plate is so dirty it is grayed out
			PlateLowFoam,				// This plate is very worn
			PlateOutOfFoam,				// Out Of Foam!
			Count
		}

		public enum PlateStatus_t {
			PlateUnknown = 0,
			PlateBRASATECLogo,
			PlateClean,
			PlateOK,
			PlateUnrecognized,
			PlateSearching,
			PlateCutting,
			PlateInUse,
			PlateDirty,
			PlateMissing,
			PlateJobFinished,
			PlateRejected,
			PlateGray,
			PlateLowFoam,
			PlateOutOfFoam,
			PlateBarcodeFailed,
			/// <summary>
			/// PlateBarcodeFailed has no case in the PlateStatus setter, so it falls to the default
			/// and shows the orange question mark.
			/// </summary>
			PlateChangedQuestionable	// previously recognized plate changed position without a cut
		};

		#region Member Fields
		private PlateStatus_t m_plateStatus;
		private int m_imageIndex;
		private bool m_blinkActive;
		/// <summary>
		/// One counter serves both the animation timing and the blink timing in OnIconBlink. It
		/// counts calls since the last frame step or the last blink phase reset.
		/// </summary>
		private int m_blinkCounter;
		/// <summary>
		/// True during the off half of a blink. OnPaint then hides the icon if blinking is active,
		/// or uses the plain background instead of the warning colour.
		/// </summary>
		private bool m_blinkCycleOff;
		/// <summary>
		/// Holds the first frame of the running animation, which OnIconBlink returns to after the
		/// last frame. It is zero while no motion is active.
		/// </summary>
		private int m_motionBaseIconIndex;

		/// <summary>
		/// Its colour key makes pixels of m_transparentColor transparent in every DrawImage call of
		/// this control.
		/// </summary>
		private ImageAttributes m_imAttrib = new ImageAttributes();

		private Image m_iconImage;
		private Bitmap m_imageBitmap;

		/// <summary>
		/// Static, so the table is loaded once and shared by every instance. Dispose does not
		/// release these images.
		/// </summary>
		private static Image[] m_statusImages;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public PlateStatusIcon48x48_UC() {
			InitializeComponent();
			m_imageIndex = 0;

			m_BGcolor = BackColor;

			m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);

			if(m_statusImages == null) {
				// The size 19 equals Images.Count, so every Images value below Count has a slot.
				m_statusImages = new Image[19]; 
				m_statusImages[(int)Images.PlateCleanIcon] = Properties.Resources.FoamPlate_48X48;
				m_statusImages[(int)Images.PlateOKIcon] = Properties.Resources.FoamPlate_GrnChk_48X48;
				m_statusImages[(int)Images.PlateQBlueIcon] = Properties.Resources.FoamPlate_QmarkBlu_48X48;
				m_statusImages[(int)Images.PlateQOrangeIcon] = Properties.Resources.FoamPlate_QmarkOrn_48X48;
				m_statusImages[(int)Images.PlateSearchIcon] = Properties.Resources.FoamPlate_Search1_48X48;
				m_statusImages[(int)Images.PlateSearch2Icon] = Properties.Resources.FoamPlate_Search2_48X48;
				m_statusImages[(int)Images.PlateSearchLastIcon] = Properties.Resources.FoamPlate_Search3_48X48;
				m_statusImages[(int)Images.PlateCuttingIcon] = Properties.Resources.FoamPlate_Trim1_48X48;
				m_statusImages[(int)Images.PlateCutting2Icon] = Properties.Resources.FoamPlate_Trim2_48X48;
				m_statusImages[(int)Images.PlateCutting3Icon] = Properties.Resources.FoamPlate_Trim3_48X48;
				m_statusImages[(int)Images.PlateCuttingLastIcon] = Properties.Resources.FoamPlate_Trim4_48X48;
				m_statusImages[(int)Images.PlateDirtyIcon] = Properties.Resources.FoamPlate_Dirty_48X48;
				m_statusImages[(int)Images.PlateNoneIcon] = Properties.Resources.FoamPlate_NOT_48X48;
				m_statusImages[(int)Images.PlateRedXIcon] = Properties.Resources.FoamPlate_RedX_48X48;
				m_statusImages[(int)Images.PlateSSIcon] = Properties.Resources.FoamPlate_New_48X48;
				m_statusImages[(int)Images.PlateJobFinishedIcon] = Properties.Resources.FoamPlate_Flag_Logo_48X48;
				m_statusImages[(int)Images.PlateGrayedOut] = Properties.Resources.FoamPlate_Gray_48X48;
				m_statusImages[(int)Images.PlateLowFoam] = Properties.Resources.FoamPlate_Thin_48X48;
				m_statusImages[(int)Images.PlateOutOfFoam] = Properties.Resources.FoamPlate_WornOut_48X48;
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// The image attributes, the offscreen bitmap and the brush are disposed whether or not
		/// disposing is true. The designer components are disposed only when it is true.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(m_imAttrib != null) {
				m_imAttrib.Dispose();
			}
			if(m_imageBitmap != null) {
				m_imageBitmap.Dispose();
			}
			if(m_brush != null) {
				m_brush.Dispose();
			}
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Accessors
		public PlateStatus_t PlateStatus {
			get { return m_plateStatus; }

			set {
				// Setting the status it already has does nothing, so a running animation is not
				// restarted by a repeated value.
				if(m_plateStatus != value) {
					m_plateStatus = value;
					// Blink and warning state are cleared before SetImageIndex runs. So when
					// SetImageIndex stops an animation, it recomputes the blink enable from these
					// cleared flags and turns blinking off.
					m_blinkActive = false;
					m_warningActive = false;
					m_iconBlinkEnable = false;
					switch(value) {

						case PlateStatus_t.PlateUnknown:
							SetImageIndex((int)Images.PlateQOrangeIcon);
							break;

						case PlateStatus_t.PlateBRASATECLogo:
							SetImageIndex((int)Images.PlateSSIcon);
							break;

						case PlateStatus_t.PlateClean:
							SetImageIndex((int)Images.PlateCleanIcon);
							break;

						case PlateStatus_t.PlateOK:
							SetImageIndex((int)Images.PlateOKIcon);
							break;

						case PlateStatus_t.PlateUnrecognized:
							SetImageIndex((int)Images.PlateQBlueIcon);
							break;

						case PlateStatus_t.PlateSearching:
							SetImageIndex((int)Images.PlateSearchIcon);
							break;

						case PlateStatus_t.PlateCutting:
							SetImageIndex((int)Images.PlateCuttingIcon);
							break;

						case PlateStatus_t.PlateInUse:
						case PlateStatus_t.PlateDirty:
							SetImageIndex((int)Images.PlateDirtyIcon);
							break;

						case PlateStatus_t.PlateMissing:
							SetImageIndex((int)Images.PlateNoneIcon);
							break;

						case PlateStatus_t.PlateJobFinished:
							SetImageIndex((int)Images.PlateJobFinishedIcon);
							break;

						case PlateStatus_t.PlateChangedQuestionable:
							SetImageIndex((int)Images.PlateQBlueIcon);
							break;

						case PlateStatus_t.PlateRejected:
							SetImageIndex((int)Images.PlateRedXIcon);
							break;

						case PlateStatus_t.PlateGray: 
							SetImageIndex((int)Images.PlateGrayedOut); 
							break;

						case PlateStatus_t.PlateLowFoam: 
							SetImageIndex((int)Images.PlateLowFoam); 
							break;

						case PlateStatus_t.PlateOutOfFoam:
							SetImageIndex((int)Images.PlateOutOfFoam);
							break;

						default:
							SetImageIndex((int)Images.PlateQOrangeIcon);
							break;
					}
					// This call is still needed when SetImageIndex returns without change. For
					// example, moving from PlateInUse to PlateDirty keeps the same dirty icon, yet
					// the badge colour in OnPaint may differ.
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Translates device states into display statuses. Both PlateCutting and PlateTrimming show
		/// the cutting animation, and any value with no case becomes PlateUnknown. No device state
		/// maps to PlateOK or PlateGray, so those two are reached only by setting PlateStatus
		/// directly.
		/// </summary>
		public void SetPlateStatus(PlateDevice.PlateState_t plateState) {
			switch(plateState) {

				case PlateDevice.PlateState_t.PlateUnknown: {
						PlateStatus = PlateStatus_t.PlateUnknown;
						break;
					}

				case PlateDevice.PlateState_t.PlateScanning: {
						PlateStatus = PlateStatus_t.PlateSearching;
						break;
					}

				case PlateDevice.PlateState_t.PlateMissing: {
						PlateStatus = PlateStatus_t.PlateMissing;
						break;
					}

				case PlateDevice.PlateState_t.PlateUnrecognized: {
						PlateStatus = PlateStatus_t.PlateUnrecognized;
						break;
					}

				case PlateDevice.PlateState_t.PlateRejected: {
						PlateStatus = PlateStatus_t.PlateRejected;
						break;
					}

				case PlateDevice.PlateState_t.PlateNew: {
						PlateStatus = PlateStatus_t.PlateBRASATECLogo;
						break;
					}

				case PlateDevice.PlateState_t.PlateInUse: {
						PlateStatus = PlateStatus_t.PlateInUse;
						break;
					}

				case PlateDevice.PlateState_t.PlateCutting:
				case PlateDevice.PlateState_t.PlateTrimming: {
						PlateStatus = PlateStatus_t.PlateCutting;
						break;
					}

				case PlateDevice.PlateState_t.PlateClean: {
						PlateStatus = PlateStatus_t.PlateClean;
						break;
					}

				case PlateDevice.PlateState_t.PlateDirty: {
						PlateStatus = PlateStatus_t.PlateDirty;
						break;
					}

				case PlateDevice.PlateState_t.PlateJobFinished: {
						PlateStatus = PlateStatus_t.PlateJobFinished;
						break;
					}

				case PlateDevice.PlateState_t.PlateLowFoam: {
						PlateStatus = PlateStatus_t.PlateLowFoam;
						break;
					}

				case PlateDevice.PlateState_t.PlateOutOfFoam: {
						PlateStatus = PlateStatus_t.PlateOutOfFoam;
						break;
					}

				case PlateDevice.PlateState_t.PlateBarcodeFailure: {
						PlateStatus = PlateStatus_t.PlateBarcodeFailed;
						break;
					}

				case PlateDevice.PlateState_t.PlateChangeDuringJob: {
						PlateStatus = PlateStatus_t.PlateChangedQuestionable;
						break;
					}

				default: {
						PlateStatus = PlateStatus_t.PlateUnknown;
						break;
					}
			}
		}
		#endregion

		/// <summary>
		/// Ignores an index that is unchanged or outside 0 to Count-1. Motion starts only on the
		/// first frame of search or cutting (4 or 7). An index inside either frame range keeps the
		/// motion going and moves its base. Any other index stops the motion.
		/// </summary>
		private void SetImageIndex(int index) {
			if(m_imageIndex != index && index >= 0 && index < (int)Images.Count) {
				m_imageIndex = index;
				// start motion
				if(!m_motionActive) {
					if(index == (int)Images.PlateSearchIcon || index == (int)Images.PlateCuttingIcon) {
						m_motionActive = true;
						m_motionBaseIconIndex = index;
						m_iconBlinkEnable = true;
						m_blinkActive = false;
					}
				}
				else {
					// This test and the next together mean the index is outside both 4–6 and 7–10.
					// For example, 11 (dirty) fails both range checks, so motion stops.
					if(index < (int)Images.PlateSearchIcon || index > (int)Images.PlateSearchLastIcon) {
						if(index < (int)Images.PlateCuttingIcon || index > (int)Images.PlateCuttingLastIcon) {
							m_motionActive = false;
							m_motionBaseIconIndex = 0;
							// Blinking stays on after motion only if a plain blink or a warning is
							// still active.
							m_iconBlinkEnable = m_blinkActive || m_warningActive;
							Invalidate();
							return;
						}
					}
					m_iconBlinkEnable = true;
					if(m_motionBaseIconIndex != index) {
						m_motionBaseIconIndex = index;
					}
				}
				Invalidate();
			}
		}

		#region Paint
		/// <summary>
		/// Left empty because OnPaint covers the whole client area with its bitmap, which makes a
		/// separate erase pass unnecessary.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
		}

		protected override void OnPaint(PaintEventArgs e) {
			// m_imageIndex may be an animation frame set by OnIconBlink, not only the base icon
			// chosen by the status.
			m_iconImage = m_statusImages[m_imageIndex];

			if(m_imageBitmap == null) {
				// The bitmap is created at the control's size on the first paint and then reused
				// for every later paint.
				m_imageBitmap = new Bitmap(Width, Height);
			}
			Rectangle imageRect;

			Graphics g = Graphics.FromImage(m_imageBitmap);
			// Centres the icon horizontally and aligns it to the top. With a 48-wide control and a
			// 48-wide icon, the x offset is (48-48)/2 = 0.
			imageRect = new Rectangle(((Width - m_iconImage.Width) / 2), 0, m_iconImage.Width, m_iconImage.Height);

			Color bndColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

			if(m_brush == null) {
				m_brush = new SolidBrush(bndColor);
			}
			m_brush.Color = bndColor;

			g.FillRectangle(m_brush, ClientRectangle);
			// The icon and badge are skipped only in the off phase of an active blink, which
			// leaves just the background fill.
			if(!m_blinkActive || !m_blinkCycleOff) {
				g.DrawImage(m_iconImage, imageRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);

				MiniStatusImages miniStatusImageIdx = MiniStatusImages.None;

				switch(m_miniStatus) {
					case MiniStatus_t.StatusUnknown: {
							miniStatusImageIdx = MiniStatusImages.QuestionMark;
							break;
						}

					case MiniStatus_t.StatusNone: {
							miniStatusImageIdx = MiniStatusImages.None;
							break;
						}

					case MiniStatus_t.StatusOK: {
							miniStatusImageIdx = MiniStatusImages.GreenChk;
							break;
						}

					case MiniStatus_t.StatusCaution: {
							miniStatusImageIdx = MiniStatusImages.YellowChk;
							break;
						}

					case MiniStatus_t.StatusFault: {
							miniStatusImageIdx = MiniStatusImages.RedX;
							break;
						}

					// In automatic mode the badge follows the plate status. There is no badge
					// while moving, a green check for usable states and yellow for worn ones.
					// Unrecognized, missing, rejected, out of foam and barcode failures all reach
					// the red X.
					case MiniStatus_t.Automatic:
					default: {
							switch(m_plateStatus) {
								case PlateStatus_t.PlateSearching:
								case PlateStatus_t.PlateCutting: {
										miniStatusImageIdx = MiniStatusImages.None;
										break;
									}

								case PlateStatus_t.PlateBRASATECLogo:
								case PlateStatus_t.PlateClean:
								case PlateStatus_t.PlateOK:
								case PlateStatus_t.PlateInUse:
								case PlateStatus_t.PlateJobFinished: {
										miniStatusImageIdx = MiniStatusImages.GreenChk;
										break;
									}

								case PlateStatus_t.PlateUnknown: {
										miniStatusImageIdx = MiniStatusImages.QuestionMark;
										break;
									}

								case PlateStatus_t.PlateDirty:
								case PlateStatus_t.PlateGray:
								case PlateStatus_t.PlateLowFoam: {
										miniStatusImageIdx = MiniStatusImages.YellowChk;
										break;
									}

								case PlateStatus_t.PlateUnrecognized:
								case PlateStatus_t.PlateChangedQuestionable:
								default: {
										miniStatusImageIdx = MiniStatusImages.RedX;
										break;
									}
							}
							break;
						}
				}

				if(miniStatusImageIdx != MiniStatusImages.None) {
					Image stImage = GetMiniStatusImage(miniStatusImageIdx);
					// Places the badge at the bottom-right of the icon's size, measured from the
					// bitmap's top-left corner.
					Rectangle stRect = new Rectangle(m_iconImage.Width - stImage.Width, m_iconImage.Height - stImage.Height, stImage.Width, stImage.Height);

					g.DrawImage(stImage, stRect, 0, 0, stImage.Width, stImage.Height, GraphicsUnit.Pixel, m_imAttrib);
				}
			}

			e.Graphics.DrawImage(m_imageBitmap, ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imAttrib);

			g.Dispose();
		}
		#endregion

		#region Blink
		/// <summary>
		/// With motion on, the frame advances each time the counter passes 5, so every sixth call.
		/// Search cycles 4, 5, 6, 4. Without motion, the blink turns off when the counter reaches 5
		/// and back on when it passes 10. That gives 6 calls off and 5 calls on.
		/// </summary>
		protected override void OnIconBlink(EventArgs e) {
			if(IsDisposed) {
				// Stops further blink handling once the control is disposed, so nothing is drawn
				// on a dead control.
				m_iconBlinkEnable = false;
				return;
			}
			m_blinkCounter++;
			if(m_motionActive) {
				if(m_blinkCounter > 5) {
					m_blinkCounter = 0;
					// Wraps from the last frame back to the base frame, so the animation loops
					// within its own range.
					if(m_imageIndex == (int)Images.PlateSearchLastIcon ||
						m_imageIndex == (int)Images.PlateCuttingLastIcon) {
						m_imageIndex = m_motionBaseIconIndex;
					}
					else {
						m_imageIndex++;
					}
					Invalidate();
				}
			}
			else {
				if(m_blinkCounter > 10) {
					m_blinkCounter = 0;
					m_blinkCycleOff = false;
					Invalidate();
				}
				else if(m_blinkCounter == 5) {
					m_blinkCycleOff = true;
					Invalidate();
				}
			}
			// Processes pending messages so that the invalidated control repaints during this
			// callback.
			Application.DoEvents();
		}
		#endregion

		/// <summary>
		/// Sets up the 48x48 layout, the ivory background that the constructor copies into
		/// m_BGcolor, and the font, position and size of the m_text label.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// m_text
			// 
			((System.Windows.Forms.Control)this.m_text).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			((System.Windows.Forms.Control)this.m_text).Location = new System.Drawing.Point(0, 33);
			((System.Windows.Forms.Control)this.m_text).Size = new System.Drawing.Size(48, 15);
			// 
			// PlateStatusIcon48x48_UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Ivory;
			this.Name = "PlateStatusIcon48x48_UC";
			this.Size = new System.Drawing.Size(48, 48);
			this.ResumeLayout(false);

		}
	}
}
