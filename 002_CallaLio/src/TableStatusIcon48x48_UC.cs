/*
 * Shows a table's state as a 48x48 icon, with a small status badge in one corner that can blink.
 * Callers set TableStatus directly, or pass a TableDevice state to SetTableStatus, which turns it
 * into a TableStatus_t. The TableStatus setter picks an image slot through SetImageIndex and
 * invalidates the control. OnPaint then draws the background, the icon and the badge into a bitmap
 * held in memory and copies that bitmap to the screen. OnIconBlink moves a tick counter forward;
 * the counter either switches the icon off and back on or steps through the motion images. The
 * icon images live in one static array that every instance shares.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MBS_UserControls;

namespace CallaLio
{

    /// <summary>
    /// The blink flags, motion flags, colours, brush, memory bitmap and badge lookup used below
    /// come from the MiniStatus_UC base class; only how they are read and set here is visible.
    /// </summary>
    public class TableStatusIcon48x48_UC : MiniStatus_UC
    {

        #region Constants

        /// <summary>
        /// These are the logical states a caller sets through TableStatus; each one is mapped to a
        /// slot of imageIndex in the setter.
        /// </summary>
        public enum TableStatus_t
        {
            TableUnknown,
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
        /// These slots index s_tableImages, so they must stay in step with the array filling in the
        /// constructor; imageCount is the array length (10 here), not an image.
        /// </summary>
        public enum imageIndex
        {
            TableGrayedOut,            // [0] gray colored table icon
            TableOKIcon,    // [1] OK...table OK foam, Bonding to...So when no table motion is active, OK means ready to run
            TableAtHome, // [2] Home...table at HOME position (0,0) if this is RRP based false?
            TableAtTopOfFoam,             // [3] TOF...top of foam waiting
            TableAtTopOfModel,    // [4] TOM...top of model waiting??
            TableAtPosition,   // [5] POS sored randomly... if we are not at a monitored spot, why wait??
            TableMovingUp,            // [6] UP works...table is moving up
            TableMovingDown,          // [7] DWN works...table moving down
            TableFaulted,   // [8] ERR sorted...Table Slippage, modeling motor position fault, TOF out of ragnge/transition error, turntable sensor failure, carrier[??] fault Motor OT
            TableMotionTBDIcon, // [9] default under table motion (udner what condition?)

            imageCount          // the count of the tabele icons plus 1 for caluclating array limits
        };

        #endregion

        #region Member Variables
        /// <summary>
        /// Its default is TableUnknown. Because the setter only acts when the value changes,
        /// setting TableUnknown first does nothing, but m_imageIndex also starts at 0, so the grey
        /// icon already shows.
        /// </summary>
        private TableStatus_t m_tableStatus;

        /// <summary>
        /// This is the slot painted by OnPaint; SetImageIndex only accepts values from 0 to
        /// imageCount - 1.
        /// </summary>
        private int m_imageIndex;
        /// <summary>
        /// OnIconBlink counts ticks here and resets the count to 0 at the end of each blink or
        /// motion step.
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// While this is true, the blinking icon is left out and the warning background colour is
        /// not used.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// This is the slot that the motion animation in OnIconBlink returns to after it reaches
        /// TableMotionTBDIcon.
        /// </summary>
        private int m_motionBaseIconIndex;

        // if this is the 1st time a MiniStatus_UC image was referenced, should be on first class instantiatino
        private static Image[] s_tableImages = null;

        #endregion

        #region Constructor
        public TableStatusIcon48x48_UC()
        {
            InitializeComponent();

            // build the shared table image list once, indexed by imageIndex
            if (s_tableImages == null)
            {
                // The array is built only when the static field is still null, so the first
                // instance loads the resources and later instances reuse them.
                s_tableImages = new Image[(int)imageIndex.imageCount];

                // Several slots share one bitmap: OK and AtHome both use the top image, TopOfFoam
                // and TopOfModel share an image, and AtPosition and TableMotionTBDIcon both use
                // the middle image.
                s_tableImages[(int)imageIndex.TableGrayedOut] = Properties.Resources.Table_MiddlePos_Gray_48X48;
                s_tableImages[(int)imageIndex.TableOKIcon] = Properties.Resources.Table_PositionTop_48x48;
                s_tableImages[(int)imageIndex.TableAtHome] = Properties.Resources.Table_PositionTop_48x48;
                s_tableImages[(int)imageIndex.TableAtTopOfFoam] = Properties.Resources.Table_PositionTopOfFoam_48x48;
                s_tableImages[(int)imageIndex.TableAtTopOfModel] = Properties.Resources.Table_PositionTopOfFoam_48x48;
                s_tableImages[(int)imageIndex.TableAtPosition] = Properties.Resources.Table_PositionMiddle_48X48;
                s_tableImages[(int)imageIndex.TableMovingUp] = Properties.Resources.Table_MovingUp_48x48;
                s_tableImages[(int)imageIndex.TableMovingDown] = Properties.Resources.Table_MovingDown_48x48;
                s_tableImages[(int)imageIndex.TableFaulted] = Properties.Resources.Table_Fault_48X48;
                s_tableImages[(int)imageIndex.TableMotionTBDIcon] = Properties.Resources.Table_PositionMiddle_48X48;
            }
        }

        #endregion

        #region Properties

        public TableStatus_t TableStatus
        {
            get { return m_tableStatus; }
            set
            {
                // Setting the same value again returns early, so blink and warning state are not
                // cleared and nothing is repainted.
                if (m_tableStatus != value)
                {
                    m_tableStatus = value;
                    // Every real change of status clears any blinking and warning left over from
                    // the previous state before the new image is chosen.
                    m_iconBlinkEnable = false;
                    m_warningActive = false;

                    switch (value)
                    {
                        // Any value outside the enum falls to the same branch as TableUnknown and
                        // shows the grey icon.
                        case TableStatus_t.TableUnknown:
                        default:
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
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Table Motion Convenience Methods
        /// <summary>
        /// This turns the device's state names into the states this control displays, for example
        /// TableAtTOF becomes TableAtTopOfFoam.
        /// </summary>
        public void SetTableStatus(TableDevice.TableState_t tableState)
        {
            switch (tableState)
            {
                case TableDevice.TableState_t.TableUnknown:
                default:
                    this.TableStatus = TableStatus_t.TableUnknown;
                    break;
                // The device's home state is shown as TableOK, not TableAtHome, so this method
                // never produces TableAtHome.
                case TableDevice.TableState_t.TableAtHome:
                    this.TableStatus = TableStatus_t.TableOK;
                    break;
                case TableDevice.TableState_t.TableAtTOF:
                    this.TableStatus = TableStatus_t.TableAtTopOfFoam;
                    break;
                case TableDevice.TableState_t.TableAtTOM:
                    this.TableStatus = TableStatus_t.TableAtTopOfModel;
                    break;
                case TableDevice.TableState_t.TableAtPos:
                    this.TableStatus = TableStatus_t.TableAtPosition;
                    break;
                case TableDevice.TableState_t.TableMovingUp:
                    this.TableStatus = TableStatus_t.TableMovingUp;
                    break;
                case TableDevice.TableState_t.TableMovingDown:
                    this.TableStatus = TableStatus_t.TableMovingDown;
                    break;
                case TableDevice.TableState_t.TableFaulted:
                    this.TableStatus = TableStatus_t.TableFaulted;
                    break;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Three cases are handled: entering the motion slot starts motion, blinking and records
        /// the base slot; any other slot while motion is active ends motion and resets the base to
        /// grey; and a change made when motion is not active keeps motion off.
        /// </summary>
        private void SetImageIndex(int index)
        {
            // A request for the slot already shown is ignored, and so is an out-of-range one; for
            // example, 10 (imageCount) fails the upper bound and nothing changes.
            if (m_imageIndex != index && index >= 0 && index < (int)imageIndex.imageCount)
            {
                m_imageIndex = index;
                if (!m_motionActive && (imageIndex.TableMotionTBDIcon == (imageIndex)index))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;
                    m_iconBlinkEnable = true;
                }
                else if (m_motionActive)
                {
                    // This is true for every slot except TableMotionTBDIcon, so any real status
                    // image ends the motion animation.
                    if (index < (int)imageIndex.TableMotionTBDIcon ||
                        index > (int)imageIndex.TableMotionTBDIcon)
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = (int)imageIndex.TableGrayedOut;
                    }
                    else
                    {
                        m_iconBlinkEnable = true;

                        // another motion help message has been handed in, so reset base icon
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

                this.Invalidate();
            }

        }

        /// <summary>
        /// This gives a readable label for m_tableStatus; a value outside the enum returns "oops".
        /// </summary>
        public override string ToString()
        {
            switch (m_tableStatus)
            {
                default:
                    return "oops";
                case TableStatus_t.TableUnknown:
                    return "unknown";
                case TableStatus_t.TableOK:
                    return "OK";
                case TableStatus_t.TableAtHome:
                    return "home";
                case TableStatus_t.TableAtTopOfFoam:
                    return "top-of-foam";
                case TableStatus_t.TableAtTopOfModel:
                    return "top-of-model";
                case TableStatus_t.TableAtPosition:
                    return "at position";
                case TableStatus_t.TableMovingUp:
                    return "moving up";
                case TableStatus_t.TableMovingDown:
                    return "moving down";
                case TableStatus_t.TableFaulted:
                    return "faulted";
            }
        }
        #endregion

        #region Overridden
        /// <summary>
        /// The control is not erased here; OnPaint covers the icon area by filling the memory
        /// bitmap and copying it out.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // this method is necessary to eliminated visual flicker
        }

        /// <summary>
        /// The image is built in m_memoryBitmap and then copied to the screen in one DrawImage
        /// call, so a half-drawn icon never appears.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image;
            Rectangle srcImageRect;

            // m_imageIndex is kept within 0 to imageCount - 1 by SetImageIndex and by the motion
            // stepping, so this lookup stays inside the array.
            image = s_tableImages[m_imageIndex];

            if (image != null)
            {
                // create the memory bitmap on first use
                if (m_memoryBitmap == null)
                {
                    // The buffer is created once, copied from the first image painted, and then
                    // reused; every later image is drawn into a bitmap of that size.
                    m_memoryBitmap = new Bitmap(image);
                    m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                }

                srcImageRect = new Rectangle(0, 0, image.Width, image.Height);
                // The icon is centred across the control's width and kept at the top; for example,
                // a 60-pixel-wide control gives x = (60 - 48) / 2 = 6.
                Rectangle destImageRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                // fill the background
                Color ColorToUse = ((m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor);
                // A single brush is created once and kept; each paint only changes its colour, so
                // no new brush is made per paint.
                if (m_brush == null)
                {
                    m_brush = new SolidBrush(ColorToUse);
                }
                m_brush.Color = ColorToUse;
                m_memoryGraphics.FillRectangle(m_brush, srcImageRect);


                // if blink is disalbed always draw it, else draw it only half the time (while blinking), to create a 
                // flashing effect
                m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                // The icon is drawn when blinking is off, or when blinking is on and this is the
                // "on" half of the cycle, so a blinking icon drops out every other phase.
                if (!m_iconBlinkEnable || !m_blinkCycleOff)
                {
                    m_memoryGraphics.DrawImage(image,				// image
                        srcImageRect,			// target rectangle
                        0, 0, image.Width, image.Height,		// source rectangle
                        GraphicsUnit.Pixel,
                        m_imageAttributes);

                    // get the image for out current state, no need to draw it, if it is None

                    // stil need to overlap the static icon with a mini status icon
                    MiniStatusImages currentSubImageID = MiniStatusImages.None; // default no status image
                    // An explicit mini status chooses the badge directly; Automatic, or any value
                    // not listed, takes the badge from TableStatus instead.
                    switch (m_miniStatus)
                    {
                        case MiniStatus_UC.MiniStatus_t.StatusUnknown:
                            currentSubImageID = MiniStatusImages.QuestionMark;
                            break;
                        case MiniStatus_UC.MiniStatus_t.StatusNone:
                            currentSubImageID = MiniStatusImages.None;
                            break;
                        case MiniStatus_UC.MiniStatus_t.StatusOK:
                            currentSubImageID = MiniStatusImages.GreenChk;
                            break;
                        case MiniStatus_UC.MiniStatus_t.StatusCaution:
                            currentSubImageID = MiniStatusImages.YellowChk;
                            break;
                        case MiniStatus_UC.MiniStatus_t.StatusFault:
                            currentSubImageID = MiniStatusImages.RedX;
                            break;
                        case MiniStatus_UC.MiniStatus_t.Automatic:
                        default:
                            // In automatic mode a fault shows a red X, an unknown state a question
                            // mark, and every other state a green check.
                            switch (TableStatus)
                            {
                                case TableStatus_t.TableUnknown:
                                default:
                                    currentSubImageID = MiniStatusImages.QuestionMark;
                                    break;
                                case TableStatus_t.TableOK:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableAtHome:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableAtTopOfFoam:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableAtTopOfModel:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableAtPosition:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableMovingUp:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableMovingDown:
                                    currentSubImageID = MiniStatusImages.GreenChk;
                                    break;
                                case TableStatus_t.TableFaulted:
                                    currentSubImageID = MiniStatusImages.RedX;
                                    break;
                            }
                            break;
                    }// end switch()

                    // dont draw if the current subImage is a blank character
                    if ((int)currentSubImageID > -1)
                    {
                        Image currentStatus = GetMiniStatusImage(currentSubImageID);

                        // determine the source and destination rectangles for the current state
                        if (currentStatus != null)
                        {
                            // The badge is placed in the icon's lower-right corner; for example, a
                            // 16x16 badge on a 48x48 icon lands at (32, 32).
                            Rectangle srcRect = new Rectangle((int)image.Width - (int)currentStatus.Width, (int)image.Height - (int)currentStatus.Height, (int)currentStatus.Width, (int)currentStatus.Height);
                            m_memoryGraphics.DrawImage(currentStatus,				// image
                                                       srcRect,					// destination
                                                       0, 0, currentStatus.Width, currentStatus.Height, // source rectangle
                                                       GraphicsUnit.Pixel,
                                                       m_imageAttributes);
                        }

                    }// end if()

                }

                // draw the icon background over to the screen
                e.Graphics.DrawImage(m_memoryBitmap,
                    destImageRect,
                    0, 0, image.Width, image.Height,
                    GraphicsUnit.Pixel,
                    m_imageAttributes);
            }
        }

        /// <summary>
        /// Each call is one blink tick. In motion mode the icon advances one slot every sixth tick.
        /// Otherwise the icon is on for ticks 1 to 4, off from tick 5 to tick 10, and back on at
        /// tick 11, when the count resets.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            // If a tick arrives after the control has been disposed, blinking is turned off and
            // the control is not drawn again.
            if (this.IsDisposed) // somehow event is headed this way, but what object to test for being disposed?
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;
                    // At TableMotionTBDIcon the index goes back to the base slot; from any other
                    // slot it moves forward by one.
                    m_imageIndex = (m_imageIndex == (int)imageIndex.TableMotionTBDIcon) ? m_motionBaseIconIndex : ++m_imageIndex;
                    this.Invalidate();
                }
            }
            else
            {
                // blink only for a tick, mark it off for another, then stop the timer
                if (m_blinkCounter > 10)
                {
                    m_blinkCounter = 0;
                    m_blinkCycleOff = false;
                    this.Invalidate();
                }
                else
                {
                    if (m_blinkCounter == 5)
                    {
                        m_blinkCycleOff = true;
                        this.Invalidate();
                    }
                }
            }
            // This processes pending window messages at once, so the repaint requested by
            // Invalidate can happen during the tick.
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Sets up the designer layout: the base class's m_text font, DPI-based scaling and the
        /// ivory back colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            m_text.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            // 
            // TableStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Ivory;
            this.Name = "TableStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
