using System;
using System.Drawing;
using System.Windows.Forms;

using CallaLio.Properties;

namespace CallaLio
{
    /// <summary>
    /// Shows the table's state as a 48x48 picture drawn centred in the control, with a blinking
    /// warning background and a small status overlay in its corner, both of which come from the
    /// MiniStatus_UC base class.
    /// </summary>
    public class TableStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Slots of s_tableImages. imageCount (10) sets the array length and is the upper bound
        /// checked by SetImageIndex. TableMotionTBDIcon (9) is the last slot and the one the motion
        /// logic keys on.
        /// </summary>
        public enum imageIndex { TableGrayedOut = 0, TableOKIcon, TableAtHome, TableAtTopOfFoam, TableAtTopOfModel, TableAtPosition, TableMovingUp, TableMovingDown, 
			TableFaulted, TableMotionTBDIcon, imageCount};
        
        /// <summary>
        /// The statuses this control can show. Values 1 to 8 line up with the same names in
        /// imageIndex, TableUnknown shows TableGrayedOut, and no status selects TableMotionTBDIcon.
        /// </summary>
        public enum TableStatus_t {
            TableUnknown = 0,
            TableOK,
            TableAtHome,
            TableAtTopOfFoam,
            TableAtTopOfModel,
            TableAtPosition,
            TableMovingUp,
            TableMovingDown,
            TableFaulted
        };


        /// <summary>
        /// Chooses the picture, the ToString text and, in Automatic mini-status mode, the corner
        /// overlay.
        /// </summary>
        private TableStatus_t m_tableStatus;

        /// <summary>
        /// Index into s_tableImages that OnPaint draws. It starts at 0 (grayed out), which matches
        /// the default TableUnknown status, because the setter does nothing until the status
        /// changes.
        /// </summary>
        private int m_imageIndex;
        /// <summary>
        /// Counts OnIconBlink ticks. The warning blink repeats every 11 ticks and a motion step
        /// happens every 6 ticks.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half of a blink. OnPaint then uses the normal background and, while
        /// icon blink is enabled, leaves out the table picture.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// Slot that OnIconBlink jumps back to after stepping up to TableMotionTBDIcon.
        /// </summary>
        private int m_motionBaseIconIndex;
        /// <summary>
        /// Static, so every instance shares one image table. It is filled once, by the first
        /// constructor that runs.
        /// </summary>
        private static Image[] s_tableImages;

        public TableStatusIcon48x48_UC()
            : base()
        {
            // Runs the designer setup before the shared images are loaded.
            InitializeComponent();

            // Later instances skip this block and reuse the table. Several slots share one
            // resource, so for example TableOKIcon and TableAtHome look the same.
            if (s_tableImages == null) {
                s_tableImages = new Image[(int)imageIndex.imageCount];
                s_tableImages[(int)imageIndex.TableGrayedOut] = Resources.Table_MiddlePos_Gray_48X48;
                s_tableImages[(int)imageIndex.TableOKIcon] = Resources.Table_PositionTop_48x48;
                s_tableImages[(int)imageIndex.TableAtHome] = Resources.Table_PositionTop_48x48;
                s_tableImages[(int)imageIndex.TableAtTopOfFoam] = Resources.Table_PositionTopOfFoam_48x48;
                s_tableImages[(int)imageIndex.TableAtTopOfModel] = Resources.Table_PositionTopOfFoam_48x48;
                s_tableImages[(int)imageIndex.TableAtPosition] = Resources.Table_PositionMiddle_48X48;
                s_tableImages[(int)imageIndex.TableMovingUp] = Resources.Table_MovingUp_48x48;
                s_tableImages[(int)imageIndex.TableMovingDown] = Resources.Table_MovingDown_48x48;
                s_tableImages[(int)imageIndex.TableFaulted] = Resources.Table_Fault_48X48;
            s_tableImages[(int)imageIndex.TableMotionTBDIcon] = Resources.Table_PositionMiddle_48X48;
            }
        }


        /// <summary>
        /// Assigning the current value again does nothing, so blink and warning stay as they are. A
        /// real change clears both, so the new status starts out steady, then picks its image and
        /// queues a repaint.
        /// </summary>
        public TableStatus_t TableStatus
        {
            get { return m_tableStatus; }
            set
            {
                if (m_tableStatus != value) {
                    m_tableStatus = value;
                    m_iconBlinkEnable = false;
                    m_warningActive = false;

                    switch (value) {
                        // Values cast from outside the enum fall through to the grayed-out image.
                        default:
                        case TableStatus_t.TableUnknown:
                            SetImageIndex((int)imageIndex.TableGrayedOut);
                            break;

                        case TableStatus_t.TableOK:
                            SetImageIndex((int)imageIndex.TableOKIcon);
                            break;

                        case TableStatus_t.TableAtHome:
                            SetImageIndex((int)imageIndex.TableAtHome);
                            break;

                        case TableStatus_t.TableAtTopOfFoam:
                            SetImageIndex((int)imageIndex.TableAtTopOfFoam);
                            break;

                        case TableStatus_t.TableAtTopOfModel:
                            SetImageIndex((int)imageIndex.TableAtTopOfModel);
                            break;

                        case TableStatus_t.TableAtPosition:
                            SetImageIndex((int)imageIndex.TableAtPosition);
                            break;

                        case TableStatus_t.TableMovingUp:
                            SetImageIndex((int)imageIndex.TableMovingUp);
                            break;

                        case TableStatus_t.TableMovingDown:
                            SetImageIndex((int)imageIndex.TableMovingDown);
                            break;

                        case TableStatus_t.TableFaulted:
                            SetImageIndex((int)imageIndex.TableFaulted);
                            break;
                    }

                    Invalidate();
                }
            }
        }


        /// <summary>
        /// Converts the device's state into a display status. The device's TableAtHome becomes
        /// TableOK rather than TableAtHome, so the TableAtHome status can only be set through the
        /// property. For example, TableAtTOF becomes TableAtTopOfFoam, which shows slot 3.
        /// </summary>
        public void SetTableStatus(TableDevice.TableState_t tableState)
        {
            switch (tableState) {
                default:
                case TableDevice.TableState_t.TableUnknown:
                    TableStatus = TableStatus_t.TableUnknown;
                    break;

                case TableDevice.TableState_t.TableAtHome:
                    TableStatus = TableStatus_t.TableOK;
                    break;

                case TableDevice.TableState_t.TableAtTOF:
                    TableStatus = TableStatus_t.TableAtTopOfFoam;
                    break;

                case TableDevice.TableState_t.TableAtTOM:
                    TableStatus = TableStatus_t.TableAtTopOfModel;
                    break;

                case TableDevice.TableState_t.TableAtPos:
                    TableStatus = TableStatus_t.TableAtPosition;
                    break;

                case TableDevice.TableState_t.TableMovingUp:
                    TableStatus = TableStatus_t.TableMovingUp;
                    break;

                case TableDevice.TableState_t.TableMovingDown:
                    TableStatus = TableStatus_t.TableMovingDown;
                    break;

                case TableDevice.TableState_t.TableFaulted:
                    TableStatus = TableStatus_t.TableFaulted;
                    break;
            }
        }


        /// <summary>
        /// Ignores an index that is unchanged or outside 0 to imageCount-1 (for example 10 or -1).
        /// A valid new index also updates the motion flags shared with OnIconBlink before it queues
        /// a repaint.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if (m_imageIndex != index) {
                if (index >= 0 && index < (int)imageIndex.imageCount) {
                    m_imageIndex = index;

					// Motion starts only when slot 9 is requested while motion is off. Slot 9 then
					// becomes the base slot and blinking is switched on.
					if ( !m_motionActive && index == (int)imageIndex.TableMotionTBDIcon ) {
						m_motionActive = true;
						m_motionBaseIconIndex = index;
						m_iconBlinkEnable = true;
					}
					else if ( m_motionActive ) {
						// True for any index other than TableMotionTBDIcon, which ends motion and
						// resets the base slot to 0.
						if ( index < (int)imageIndex.TableMotionTBDIcon  ||   index > (int)imageIndex.TableMotionTBDIcon )
						{
							m_motionActive = false;
							m_motionBaseIconIndex = 0;
						}
						else {
							m_iconBlinkEnable = true;
							if ( m_motionBaseIconIndex != index )
							{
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
        }


        /// <summary>
        /// Gives a short label for m_tableStatus. A value outside the enum returns "oops".
        /// </summary>
        public override string ToString()
        {
            switch (m_tableStatus) {
                default:
                    return "oops";

                case TableStatus_t.TableUnknown:
                    return "unknown";

                case TableStatus_t.TableOK:
                    return ("OK");

                case TableStatus_t.TableAtHome:
                    return ("home");

                case TableStatus_t.TableAtTopOfFoam:
                    return ("top-of-foam");

                case TableStatus_t.TableAtTopOfModel:
                    return ("top-of-model");

                case TableStatus_t.TableAtPosition:
                    return ("at position");

                case TableStatus_t.TableMovingUp:
                    return ("moving up");

                case TableStatus_t.TableMovingDown:
                    return ("moving down");

                case TableStatus_t.TableFaulted:
                    return ("faulted");
            }
        }


        /// <summary>
        /// Left empty so the default background erase is skipped. OnPaint fills the background
        /// itself, inside the off-screen bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }


        /// <summary>
        /// Builds the whole picture in m_memoryBitmap and then copies it to the screen in a single
        /// DrawImage call. The bitmap is created lazily from the first non-null image drawn, so its
        /// size comes from that image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = s_tableImages[m_imageIndex];
            if (image != null) {
                if (m_memoryBitmap == null) {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                // redraw background and table image at 0,0 each time,
                // otherwise the image would accumulate over time
                Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
                // Centres the picture horizontally. For example, a control 64 pixels wide with a
                // 48-pixel image gives x = (64-48)/2 = 8.
                Rectangle rect1 = new Rectangle((this.Width - image.Width) / 2, 0, image.Width, image.Height);

                // paint background
                Color backgroundColor = m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor;

                // The brush is created once, and its colour is reset on every paint, so the
                // warning colour and the normal background can alternate.
                if (m_brush == null) {
                    m_brush = new SolidBrush(backgroundColor);
                }
                m_brush.Color = backgroundColor;
                m_memoryGraphics.FillRectangle(m_brush, rect);

                // paint table
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // In the off half of a blink with icon blink enabled, only the background is
                // drawn, with no table picture and no overlay.
                if (!(m_iconBlinkEnable && m_blinkCycleOff)) {
                    // The colour key set just above makes pixels of m_transparentColor
                    // transparent, so the background shows through them.
                    m_memoryGraphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                    // add MiniStatus image in corner
                    MiniStatusImages miniStatusImageIndex = MiniStatusImages.None;
                    // Chooses the corner overlay. In Automatic mode it follows the table status:
                    // faulted gives a red X, unknown or out-of-range gives a question mark, and
                    // every other status gives a green check.
                    switch (m_miniStatus) {
                        case MiniStatus_t.StatusUnknown:
                            miniStatusImageIndex = MiniStatusImages.QuestionMark;
                            break;

                        case MiniStatus_t.StatusNone:
                            miniStatusImageIndex = MiniStatusImages.None;
                            break;

                        case MiniStatus_t.Automatic:
                            switch (m_tableStatus) {
                                default:
                                case TableStatus_t.TableUnknown:
                                    miniStatusImageIndex = MiniStatusImages.QuestionMark;
                                    break;

                                case TableStatus_t.TableOK:
                                case TableStatus_t.TableAtHome:
                                case TableStatus_t.TableAtTopOfFoam:
                                case TableStatus_t.TableAtTopOfModel:
                                case TableStatus_t.TableAtPosition:
                                case TableStatus_t.TableMovingUp:
                                case TableStatus_t.TableMovingDown:
                                    miniStatusImageIndex = MiniStatusImages.GreenChk;
                                    break;

                                case TableStatus_t.TableFaulted:
                                    miniStatusImageIndex = MiniStatusImages.RedX;
                                    break;
                            }
                            break;

                        case MiniStatus_t.StatusOK:
                            miniStatusImageIndex = MiniStatusImages.GreenChk;
                            break;

                        case MiniStatus_t.StatusCaution:
                            miniStatusImageIndex = MiniStatusImages.YellowChk;
                            break;

                        case MiniStatus_t.StatusFault:
                            miniStatusImageIndex = MiniStatusImages.RedX;
                            break;
                    }
                    // An overlay is drawn only when the chosen value converts to an int greater
                    // than -1.
                    if ((int)miniStatusImageIndex > -1)
                    {
                        Image statusImage = GetMiniStatusImage(miniStatusImageIndex);
                        if (statusImage != null)
                        {
                            // Places the overlay in the bottom-right corner. For example, a 48x48
                            // picture with a 16x16 overlay puts it at 32,32.
                            Rectangle rect1a = new Rectangle(image.Width-statusImage.Width,image.Height-statusImage.Height,statusImage.Width,statusImage.Height);
                            m_memoryGraphics.DrawImage(statusImage, rect1a, 0, 0, statusImage.Width, statusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                        }
                    }
                }                

                // Copies the composed bitmap into the centred rectangle worked out earlier.
                e.Graphics.DrawImage(m_memoryBitmap, rect1, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
            }
        }


        /// <summary>
        /// Called on each base-class blink tick. Once the control is disposed it switches blinking
        /// off and returns without painting.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            if (IsDisposed) {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;

			if ( m_motionActive )
			{
				// While motion is active, every 6th tick moves m_imageIndex up by one. On reaching
				// TableMotionTBDIcon it jumps back to m_motionBaseIconIndex. It writes the field
				// directly, so SetImageIndex's checks and flag updates are not run here.
				if (m_blinkCounter > 5) {
					// do motion indicator
					m_blinkCounter = 0;
					m_imageIndex = (m_imageIndex == (int)imageIndex.TableMotionTBDIcon) ? m_motionBaseIconIndex : ++m_imageIndex;

					Invalidate();
				}
			}
			else {
				// Without motion, the off half starts when the counter reaches 5. When the counter
				// passes 10 it goes back to 0 and the on half starts. So ticks 0 to 4 show the
				// warning colour and ticks 5 to 10 show the normal background.
				if (m_blinkCounter > 10) {
					// do background color first, to proceed table icon
					m_blinkCounter = 0;
					m_blinkCycleOff = false;
					Invalidate();
				}
				else if (m_blinkCounter == 5) {
					// do table icon second, to follow background color
					m_blinkCycleOff = true;
					Invalidate();
				}
			}
            // Pumps the message queue so that the repaint queued by Invalidate can run before the
            // next tick.
            Application.DoEvents();
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // 
            // TableStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "TableStatusIcon48x48_UC";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
