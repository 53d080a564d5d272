/*
 * Shows a 48x48 carriage picture with an optional corner badge, and can animate it or flash it. A
 * device carriage state goes through SetCarriageStatus into the CarriageStatus property. That
 * property picks an image index through SetImageIndex, which starts or stops the homing animation.
 * While motion is active, OnIconBlink steps the picture through the homing frames. Otherwise it
 * flips m_blinkCycleOff to flash the picture and the warning background. OnPaint builds each frame
 * in an off-screen bitmap and copies it to the screen. The image table is static, so every
 * instance shares it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class CarriageStatusIcon48x48_UC : MiniStatus_UC
    {
        private CarriageStatus_t m_carriageStatus;
        /// <summary>
        /// Index into s_images. SetImageIndex only stores values from 0 to Count-1. OnIconBlink
        /// changes it directly while animating.
        /// </summary>
        private int m_imageIndex = (int)Images.CarriageGrey;
        /// <summary>
        /// When this is true and m_blinkCycleOff is set, OnPaint leaves out the picture and badge
        /// and shows only the background fill.
        /// </summary>
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls. It is reset after passing 5 while animating, or after passing
        /// 10 while flashing.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;
        /// <summary>
        /// The frame the animation wraps back to after CarriageHoming4. SetImageIndex sets it to
        /// the homing image it received.
        /// </summary>
        private int m_motionBaseIconIndex;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Logical states set through CarriageStatus. CarriageUnknown and CarriageDisabled both
        /// show the grey picture, but in Automatic badge mode Disabled gets RedX and Unknown gets a
        /// question mark.
        /// </summary>
        public enum CarriageStatus_t
        { 
            CarriageUnknown, 
            CarriageOK,
            CarriageDisabled,
            CarriageFault,
            CarriageHome,
            CarriageHoming1,
            CarriageHoming2,
            CarriageHoming3,
            CarriageHoming4,
        }

        /// <summary>
        /// Slots in s_images, with Count as the array size. CarriageHoming1 to CarriageHoming4 must
        /// stay adjacent and in order, because SetImageIndex range-checks them and OnIconBlink
        /// steps through them by incrementing the index.
        /// </summary>
        public enum Images
        {
            CarriageGrey,
            CarriageOK,
            CarriageFault,
            CarriageHome,
            CarriageHoming1,
            CarriageHoming2,
            CarriageHoming3,
            CarriageHoming4,
            Count,
        }
        /// <summary>
        /// Shared by all instances and filled by the first constructor to run. CarriageOK and
        /// CarriageHome point at the same resource, so those two states look alike apart from the
        /// badge.
        /// </summary>
        private static Image[] s_images;

        public CarriageStatusIcon48x48_UC()
        {
            InitializeComponent();

            // Saves the designer back colour after InitializeComponent has set it. OnPaint uses
            // this colour for the fill whenever no warning is showing.
            m_BGcolor = BackColor;

            if (s_images == null) 
            {
                s_images = new Image[(int)Images.Count];
                s_images[(int)Images.CarriageGrey] = Properties.Resources.Carriage1_Gray_48X48;
                s_images[(int)Images.CarriageOK] = Properties.Resources.Carriage1_48X48;
                s_images[(int)Images.CarriageFault] = Properties.Resources.Carriage_MotionError_48X48;
                s_images[(int)Images.CarriageHome] = Properties.Resources.Carriage1_48X48;
                s_images[(int)Images.CarriageHoming1] = Properties.Resources.Carriage1_Home_48X48;
                s_images[(int)Images.CarriageHoming2] = Properties.Resources.Carriage2_48X48;
                s_images[(int)Images.CarriageHoming3] = Properties.Resources.Carriage3_48X48;
                s_images[(int)Images.CarriageHoming4] = Properties.Resources.Carriage4_48X48;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }    

        /// <summary>
        /// A new value resets blinking, warning and IconBlinkEnable before the image is chosen.
        /// SetImageIndex can then switch blinking back on for homing frames. Setting the same value
        /// again does nothing at all.
        /// </summary>
        public CarriageStatus_t CarriageStatus
        {
            get  
            {
                return m_carriageStatus;
            }
            set
            {
                if (m_carriageStatus != value)
                {
                    m_carriageStatus = value;
                    m_blinkActive = false;
                    m_warningActive = false;
                    IconBlinkEnable = false;

                    switch (value)
                    {
                        case CarriageStatus_t.CarriageUnknown:
                        {
                            SetImageIndex((int)Images.CarriageGrey);
                        } break;
                        case CarriageStatus_t.CarriageOK:
                        {
                            SetImageIndex((int)Images.CarriageOK);
                        } break;
                        case CarriageStatus_t.CarriageDisabled:
                        {
                            SetImageIndex((int)Images.CarriageGrey);
                        } break;
                        case CarriageStatus_t.CarriageFault:
                        {
                            SetImageIndex((int)Images.CarriageFault);
                        } break;
                        case CarriageStatus_t.CarriageHome:
                        {
                            SetImageIndex((int)Images.CarriageHome);
                        } break;
                        case CarriageStatus_t.CarriageHoming1:
                        {
                            SetImageIndex((int)Images.CarriageHoming1);
                        } break;
                        case CarriageStatus_t.CarriageHoming2:
                        {
                            SetImageIndex((int)Images.CarriageHoming2);
                        } break;
                        case CarriageStatus_t.CarriageHoming3:
                        {
                            SetImageIndex((int)Images.CarriageHoming3);
                        } break;
                        case CarriageStatus_t.CarriageHoming4:
                        {
                            SetImageIndex((int)Images.CarriageHoming4);
                        } break;
                        default:
                        {
                            SetImageIndex((int)Images.CarriageGrey);
                        } break;
                    }
                }
            }
        }

        /// <summary>
        /// Folds the device state into a display state. CarriageHoming gives the still CarriageHome
        /// picture, not the animation. All three axis-failure states give CarriageFault, and any
        /// other state gives CarriageUnknown.
        /// </summary>
        public void SetCarriageStatus(CarriageDevice.CarriageState_t carriageState)
        {
            switch (carriageState)
            {
                case CarriageDevice.CarriageState_t.CarriageHoming:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageHome;
                } break;
                case CarriageDevice.CarriageState_t.BothAxesReady:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageOK;
                } break;
                case CarriageDevice.CarriageState_t.XAxisFail:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageFault;
                } break;
                case CarriageDevice.CarriageState_t.YAxisFail:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageFault;
                } break;
                case CarriageDevice.CarriageState_t.BothAxesFail:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageFault;
                } break;
                default:
                {
                    CarriageStatus = CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageUnknown;
                } break;
            }
        }

        /// <summary>
        /// Ignores an index equal to the current one or outside the table. Only CarriageHoming1 can
        /// start the animation. CarriageHoming2 to 4 arriving while idle land in the last branch
        /// and stay static. While animating, any non-homing index stops the animation, and
        /// IconBlinkEnable falls back to m_blinkActive. Another homing index keeps it running from
        /// that frame.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) && (index >= 0) && (index < (int)Images.Count))
            {
                m_imageIndex = index;
                if ((m_motionActive == false) && (index == (int)Images.CarriageHoming1))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    IconBlinkEnable = true;
                    m_blinkActive = false;
                }
                else if (m_motionActive == true)
                {
                    if ((index < (int)Images.CarriageHoming1) || (index > (int)Images.CarriageHoming4))
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = (int)Images.CarriageGrey;
                        // After a status change, m_blinkActive is already false, so this normally
                        // switches blinking off.
                        IconBlinkEnable = m_blinkActive;
                    }
                    else
                    {
                        IconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                        {
                            m_motionBaseIconIndex = index;
                        }
                    }
                }
                else
                {
                    m_motionActive = false;
                }
                // Requests a repaint only when the index actually changed.
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //bypass so we don't get the control's background
        }

        /// <summary>
        /// Fills the whole client area itself, which is why OnPaintBackground does nothing. The
        /// frame is drawn into the shared memory bitmap and then copied, centred horizontally. For
        /// example, a 48-wide image in a 60-wide control lands at x = (60-48)/2 = 6.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image miniImage;
            Image image = s_images[m_imageIndex];
            if (image != null)
            {                
                // The bitmap is made once, from whichever image is current at the first paint.
                // Later frames are drawn into that same bitmap.
                if (m_memoryBitmap == null)
                {
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }
                Rectangle fullRect = new Rectangle(0, 0, Width, Height);
                Rectangle destinationRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);
                // The warning colour only shows in the "on" half of the blink cycle, so the
                // warning background flashes together with the picture.
                Color drawingColor = (m_warningActive == true) && (m_blinkCycleOff == false) ? m_warningColor : m_BGcolor;
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(drawingColor);
                }
                // One brush is kept and its colour is updated on every paint instead of creating a
                // new brush.
                m_brush.Color = drawingColor;
                m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);
                // With equal low and high keys, only pixels exactly equal to m_transparentColor
                // are skipped, so the fill shows through them.
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
                if ((m_blinkActive == false) || (m_blinkCycleOff == false))
                {
                    m_memoryGraphics.DrawImage(image,
                                               destinationRect,     // destination rect                                           
                                               0,              // source x
                                               0,              // source y
                                               image.Width,       // source width
                                               image.Height,      // source height                                           
                                               GraphicsUnit.Pixel,
                                               m_imageAttributes);

                    // Explicit mini statuses pick the badge directly. Automatic works it out from
                    // the carriage status. Homing1 to 4 fall to the default and get a question
                    // mark.
                    MiniStatusImages miniIndex = MiniStatusImages.None;
                    switch (m_miniStatus)
                    {
                        case MiniStatus_t.StatusUnknown:
                        { 
                            miniIndex = MiniStatusImages.QuestionMark;
                        } break;
                        case MiniStatus_t.StatusNone:
                        { 
                            miniIndex = MiniStatusImages.None;
                        } break;
                         case MiniStatus_t.StatusOK:
                        { 
                            miniIndex = MiniStatusImages.GreenChk;
                        } break;
                         case MiniStatus_t.StatusCaution:
                        {
                            miniIndex = MiniStatusImages.YellowChk;
                        } break;
                         case MiniStatus_t.StatusFault:
                        {
                            miniIndex = MiniStatusImages.RedX;
                        } break;
                        case MiniStatus_t.Automatic:
                        {
                            switch (m_carriageStatus)
                            {
                                case CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageUnknown:
                                {
                                    miniIndex = MiniStatusImages.QuestionMark;
                                } break;
                                case CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageOK:
                                {
                                    miniIndex = MiniStatusImages.GreenChk;
                                } break;
                                case CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageDisabled:
                                {
                                    miniIndex = MiniStatusImages.RedX;
                                } break;
                                case CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageFault:
                                {
                                    miniIndex = MiniStatusImages.RedX;
                                } break;
                                case CarriageStatusIcon48x48_UC.CarriageStatus_t.CarriageHome:
                                {
                                    miniIndex = MiniStatusImages.GreenChk;
                                } break;
                                default:
                                {
                                    miniIndex = MiniStatusImages.QuestionMark;
                                } break;
                            }
                        } break;
                    }

                    // Only badge values of zero or more are looked up. A negative value draws no
                    // badge.
                    if ((int)miniIndex > -1)
                    {
                        miniImage = GetMiniStatusImage(miniIndex);
                        if (miniImage != null)
                        {
                            // Pins the badge to the bottom-right corner of the picture. For
                            // example, a 16x16 badge on a 48x48 picture goes at (32,32) in bitmap
                            // coordinates.
                            Rectangle miniRect = new Rectangle(image.Width - miniImage.Width,
                                                               image.Height - miniImage.Height,
                                                               miniImage.Width,
                                                               miniImage.Height);                    
                            m_memoryGraphics.DrawImage(miniImage,
                                                       miniRect,           // destination rect                                           
                                                       0,                  // source x
                                                       0,                  // source y
                                                       miniImage.Width,    // source width
                                                       miniImage.Height,   // source height                                           
                                                       GraphicsUnit.Pixel,
                                                       m_imageAttributes);
                        }
                    }
                }
                // In the blink "off" phase the bitmap holds only the fill, so this copy blanks the
                // icon.
                e.Graphics.DrawImage(m_memoryBitmap,
                                     destinationRect,           // destination rect                                           
                                     0,                         // source x
                                     0,                         // source y
                                     image.Width,  // source width
                                     image.Height, // source height                                           
                                     GraphicsUnit.Pixel,
                                     m_imageAttributes);                
            }
        }

        /// <summary>
        /// When motion is active, every sixth call advances the frame. With base CarriageHoming1
        /// the loop is 1→2→3→4→1. With base CarriageHoming3 it is 3→4→3. Otherwise the counter runs
        /// a flash cycle: at count 5 the picture turns off, at count 11 it resets to 0 and turns
        /// back on. That makes 6 calls off and 5 calls on.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // Switches blinking off once the control is disposed, so no further frames are drawn.
            if (IsDisposed == true)
            {
                IconBlinkEnable = false;
                return;
            }
            ++m_blinkCounter;
            if (m_motionActive == true)
            {                
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // Writes the field directly, not through SetImageIndex, so the motion flags
                    // and base frame stay as they are.
                    m_imageIndex = m_imageIndex != (int)Images.CarriageHoming4 ? ++m_imageIndex : m_motionBaseIconIndex;
                    Invalidate();
                }
            }
            else
            {                
                if (m_blinkCounter > 10)
                {
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    Invalidate();
                }
                else if (m_blinkCounter == 5)
                {
                    m_blinkCycleOff = true;
                    Invalidate();
                }
            }
            // Lets queued window messages run before returning, including the paint asked for by
            // Invalidate.
            Application.DoEvents();
        }

        /// <summary>
        /// m_text sits along the bottom edge and is hidden, so the icon shows no caption. The
        /// control is fixed at 48x48 with an Ivory background.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, this.Height - m_text.Height);
            this.m_text.Size = new System.Drawing.Size(this.Width, 15);
            this.m_text.Visible = false;
            // 
            // CarriageStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "CarriageStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

        }
    }
}
