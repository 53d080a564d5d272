/*
 * Draws a 48x48 job-status icon. It maps job states to images shared by all instances, animates
 * loading and checking by stepping through frames, and overlays a small mini-status badge in the
 * bottom-right corner. Callers set JobStatus or call SetJobStatus. The setter resets blink and
 * warning state and picks an image through SetImageIndex, which starts, continues or stops frame
 * animation. The OnIconBlink override advances frames or toggles an off half-cycle. OnPaint
 * composes background, icon and badge into an offscreen bitmap before copying it to the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Base_UC;
using CallaLio.Properties;

namespace CallaLio
{
    /// <summary>
    /// Reads and writes state inherited from MiniStatus_UC directly: warning and motion flags,
    /// offscreen bitmap and graphics, brush, color key and the selected mini status.
    /// </summary>
    public class JobStatusIcon48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Display-level status. JobNone, JobOK and JobLoaded all show the JobOK image and differ
        /// only in the badge chosen in Automatic mode.
        /// </summary>
        public enum JobStatus_t { JobUnknown, JobNone, JobLoading, JobLoaded, JobChecking, JobOK, JobExtraCooling, JobLoadFailed, JobCheckFailed }
        
        /// <summary>
        /// Indices into s_images. OnIconBlink animates by incrementing the index, so loading frames
        /// 3 and 4 and checking frames 6, 7 and 8 must stay consecutive and end at JobLoadingLast
        /// and JobCheckingLast.
        /// </summary>
        public enum Images {
            JobGray = 0,
            JobOK = 1,
            JobFailed = 2,
            JobLoading = 3,
            JobLoadingLast = 4,
            JobLoadingFailed = 5,
            JobChecking = 6,
            JobChecking2 = 7,
            JobCheckingLast = 8,
            JobCheckingFailed = 9,
            JobDelayed = 10,

            /// <summary>
            /// Count is not an image: it sizes s_images and is the exclusive upper bound checked in
            /// SetImageIndex.
            /// </summary>
            Count = 11
        }

        private JobStatus_t m_jobStatus;
        /// <summary>
        /// Index into s_images of the frame OnPaint draws. SetImageIndex changes it, and so does
        /// OnIconBlink directly during animation.
        /// </summary>
        private int m_imageIndex;
        /// <summary>
        /// When true, OnPaint draws neither the icon nor the badge during the off half-cycle,
        /// leaving only the background.
        /// </summary>
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls. It resets to 0 after each frame step (6 calls) or each blink
        /// period (11 calls).
        /// </summary>
        private int m_blinkCounter;
        /// <summary>
        /// True during the off half-cycle of a blink period. It hides the icon when blinking and
        /// swaps the warning background back to the normal color.
        /// </summary>
        private bool m_blinkCycleOff;
        /// <summary>
        /// First frame of the running animation; OnIconBlink returns to it after the last frame.
        /// </summary>
        private int m_motionBaseIconIndex;
        /// <summary>
        /// Shared by every instance, so a machine-kind change replaces the images for all controls
        /// at once.
        /// </summary>
        static private Image[] s_images;
        /// <summary>
        /// Machine kind the shared images were last loaded for; LoadIconImages reloads only when a
        /// different kind is requested.
        /// </summary>
        static MachineKind_t s_MachineKind;

        private System.ComponentModel.IContainer components = null;

        public JobStatusIcon48x48_UC()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
        }
        public JobStatusIcon48x48_UC(bool isDentalUnit)
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            if (isDentalUnit)
            {
                JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
            }
            else
            {
                JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
            }
        }
        /// <summary>
        /// Must run after InitializeComponent, because it captures the BackColor set there (Ivory)
        /// as the normal background in m_BGcolor. It starts on the JobOK frame.
        /// </summary>
        void JobStatusIcon48x48_UC_Init(MachineKind_t machineKind)
        {
            m_imageIndex = (int)Images.JobOK;
            m_BGcolor = BackColor;
            LoadIconImages(machineKind);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // JobStatusIcon48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Name = "JobStatusIcon48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);

            m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            m_text.Size = new System.Drawing.Size(Width, 15);
            m_text.Location = new System.Drawing.Point(0, 33);
            m_text.Visible = false;
        }
        #endregion
        /// <summary>
        /// Switches the shared image set; passing the kind already loaded does nothing.
        /// </summary>
        public void SetMachineKind(MachineKind_t kind)
        {
            LoadIconImages(kind);
        }
        /// <summary>
        /// Creates the shared array on first use. When the kind changes, it disposes and clears
        /// every slot, refills all eleven from resources, then repaints this control.
        /// </summary>
        void LoadIconImages(MachineKind_t kind)
        {
            if (s_images == null)
            {
                s_images = new Image[(int)Images.Count];
            }
            // For the same kind the cached images stay in place and nothing is disposed or
            // reassigned.
            if (kind != s_MachineKind)
            {
                s_MachineKind = kind;

                for(int i = 0; i<(int)Images.Count;i++)
                {
                    if(s_images[i] != null)
                    {
                        s_images[i].Dispose();
                        s_images[i] = null;
                    }
                }
                switch(s_MachineKind)
                {
                    case MachineKind_t.JewelryUnit:
                        break;
                    case MachineKind_t.DentalUnit:
                        break;
                    case MachineKind_t._3ZProUnit:
                        break;
                    case MachineKind_t._3ZStudioUnit:
                        break;
                    case MachineKind_t._3ZLabUnit:
                        break;
                    case MachineKind_t._3ZSprayUnit:
                        break;
                    case MachineKind_t._3ZMaxUnit:
                        break;
                }
                // Several slots take the same resource image, so different indices can show the
                // same picture.
                s_images[(int)Images.JobGray] = Resources.JobOK_48x48;
                s_images[(int)Images.JobOK] = Resources.JobOK_48x48;
                s_images[(int)Images.JobFailed] = Resources.JobOK_48x48;// not yet defined - use Job OK
                s_images[(int)Images.JobLoading] = Resources.JobLoading_48x48;
                s_images[(int)Images.JobLoadingLast] = Resources.JobLoadingLast_48x48;
                s_images[(int)Images.JobLoadingFailed] = Resources.JobLoading_48x48;// not yet defined - use Job Loading
                s_images[(int)Images.JobChecking] = Resources.JobChecking_48x48;
                s_images[(int)Images.JobChecking2] = Resources.JobChecking2_48x48;
                s_images[(int)Images.JobCheckingLast] = Resources.JobCheckingLast_48x48;
                s_images[(int)Images.JobCheckingFailed] = Resources.JobChecking_48x48;
                s_images[(int)Images.JobDelayed] = Resources.JobDelayed_48x48;
                this.Invalidate();
            }
        }
        public JobStatus_t JobStatus
        {
            get { return m_jobStatus; }
            set
            {
                // Assigning the current value again returns early, so blink and warning state are
                // left as they are.
                if (m_jobStatus != value)
                {
                    m_jobStatus = value;
                    // Blinking is switched off first; SetImageIndex switches it back on only when
                    // loading or checking animation applies.
                    m_blinkActive = false;
                    m_warningActive = false;
                    IconBlinkEnable = false;
                    switch (value)
                    {
                        // Unlisted values fall through to the gray image.
                        default:
                        case JobStatus_t.JobUnknown:
                            SetImageIndex((int)Images.JobGray);
                            break;
                        case JobStatus_t.JobNone:
                            SetImageIndex((int)Images.JobOK);
                            break;
                        case JobStatus_t.JobOK:
                            SetImageIndex((int)Images.JobOK);
                            break;
                        case JobStatus_t.JobLoadFailed:
                            SetImageIndex((int)Images.JobFailed); 
                            break;
                        case JobStatus_t.JobCheckFailed:
                            SetImageIndex((int)Images.JobFailed);
                            break;
                        case JobStatus_t.JobLoading:
                            SetImageIndex((int)Images.JobLoading);
                            break;
                        case JobStatus_t.JobLoaded:
                            SetImageIndex((int)Images.JobOK);
                            break;
                        case JobStatus_t.JobChecking:
                            SetImageIndex((int)Images.JobChecking);
                            break;
                        case JobStatus_t.JobExtraCooling:
                            SetImageIndex((int)Images.JobDelayed);
                            break;
                    }
                    // Repaints even when SetImageIndex ignored an unchanged index. For example,
                    // JobNone to JobOK keeps image 1, but the Automatic badge changes from a red X
                    // to a green check.
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Translates the job model state into a display status. JobReady, JobRunning and
        /// JobComplete all become JobOK, and unlisted values become JobUnknown.
        /// </summary>
        public void SetJobStatus(JobModel.JobModelState_t jobState)
        {
            switch (jobState)
            {
                default :
                case JobModel.JobModelState_t.JobUnknown :
                    JobStatus = JobStatus_t.JobUnknown;
                    break;
                case JobModel.JobModelState_t.JobNone:
                    JobStatus = JobStatus_t.JobNone;
                    break;
                case JobModel.JobModelState_t.JobModelLoading:
                    JobStatus = JobStatus_t.JobLoading;
                    break;
                case JobModel.JobModelState_t.JobModelLoaded:
                    JobStatus = JobStatus_t.JobLoaded;
                    break;
                case JobModel.JobModelState_t.JobModelChecking:
                    JobStatus = JobStatus_t.JobChecking;
                    break;
                case JobModel.JobModelState_t.JobIntegrityFailed:
                    JobStatus = JobStatus_t.JobCheckFailed;
                    break;
                case JobModel.JobModelState_t.JobReady:
                    JobStatus = JobStatus_t.JobOK;
                    break;
                case JobModel.JobModelState_t.JobRunning:
                    JobStatus = JobStatus_t.JobOK;
                    break;
                case JobModel.JobModelState_t.JobComplete:
                    JobStatus = JobStatus_t.JobOK;
                    break;
            }
        }
        /// <summary>
        /// Ignores an index equal to the current one or outside 0 to 10. Otherwise it stores the
        /// index and manages animation: a loading or checking start frame begins motion, a frame
        /// within an animation keeps it going with a new base, and any other image ends it.
        /// </summary>
        void SetImageIndex(int index) 
        {
            if ((m_imageIndex != index ) && (index >=0 ) && (index < (int)Images.Count))
            {
                m_imageIndex = index;
                // Example: status JobLoading gives index 3 with motion off, so motion starts with
                // base 3 and OnIconBlink then shows 3, 4, 3, 4 and so on.
                if ((!m_motionActive) && (index == (int)Images.JobLoading || index == (int)Images.JobChecking))
                {
                    m_motionActive = true;
                    m_motionBaseIconIndex = index;// save the master state index
                    IconBlinkEnable = true;
                    m_blinkActive = false;
                }
                else if (m_motionActive)
                {
                    // Only frames 3, 4, 6, 7 and 8 keep motion running; JobLoadingFailed (5) and
                    // JobCheckingFailed (9) stop it.
                    if (!(index == (int)Images.JobLoading || index == (int)Images.JobLoadingLast || index == (int)Images.JobChecking || index == (int)Images.JobChecking2 || index == (int)Images.JobCheckingLast))
                    {
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        // Restores blinking only if it was requested; when called from the
                        // JobStatus setter, m_blinkActive has just been cleared.
                        IconBlinkEnable = m_blinkActive;
                    }
                    else
                    {
                        // Needed because the JobStatus setter switched blinking off just before.
                        // For example, going from loading to checking moves the base to 6 and
                        // keeps the blink events coming.
                        IconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index) // update the current motion state if not the same as the master state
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
        /// The background is filled on the offscreen bitmap inside OnPaint, so the default erase is
        /// skipped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) 
        { 
            // do nothing because we do our own 
        }
        /// <summary>
        /// Composes the frame offscreen and copies it to the control in one DrawImage. Any
        /// exception is logged and swallowed rather than leaving the paint handler.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Image image = s_images[m_imageIndex];
                if (image != null)
                {
                    // Created once from the first image drawn and reused afterwards, so its size
                    // stays that of that image.
                    if (m_memoryBitmap == null)
                    {
                        m_memoryBitmap = new Bitmap(image); // re-use original 

                        m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
                    }
                    Rectangle imageDestinationRect = new Rectangle(0, 0, image.Width, image.Height);

                    // This is the on-screen destination, centered horizontally: a 48-pixel image
                    // in a 60-pixel-wide control lands at x = 6.
                    Rectangle imageSourceRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height);

                    // The warning color shows only outside the off half-cycle, so an active
                    // warning flashes the background in step with OnIconBlink.
                    Color bitmapBackgroundColor = (((m_warningActive) && !m_blinkCycleOff) ? m_warningColor : m_BGcolor);

                    if (m_brush == null) { m_brush = new SolidBrush(bitmapBackgroundColor); }

                    m_brush.Color = bitmapBackgroundColor;

                    m_memoryGraphics.FillRectangle(m_brush, imageDestinationRect);

                    // Pixels of the transparent color are skipped when drawing, so the freshly
                    // filled background shows through them.
                    m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

                    // During the off half-cycle of an active blink only the background is drawn.
                    if ((!m_blinkActive) || (!m_blinkCycleOff))
                    {
                        m_memoryGraphics.DrawImage(image, imageDestinationRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

                        MiniStatusImages ministatusImageIndex = MiniStatusImages.None;
                        switch (m_miniStatus)
                        {
                            case MiniStatus_t.StatusUnknown:
                                ministatusImageIndex = MiniStatusImages.QuestionMark;
                                break;
                            case MiniStatus_t.StatusNone:
                                ministatusImageIndex = MiniStatusImages.None;
                                break;
                            case MiniStatus_t.StatusOK:
                                ministatusImageIndex = MiniStatusImages.GreenChk;
                                break;
                            case MiniStatus_t.StatusCaution:
                                ministatusImageIndex = MiniStatusImages.YellowChk;
                                break;
                            case MiniStatus_t.StatusFault:
                                ministatusImageIndex = MiniStatusImages.RedX;
                                break;
                            default:
                            // Automatic picks the badge from the warning flag first, then from the
                            // job status; unlisted modes also land here.
                            case MiniStatus_t.Automatic:
                                if (m_warningActive)
                                {
                                    ministatusImageIndex = MiniStatusImages.RedX;
                                }
                                else
                                {
                                    // Loading and checking get no badge, JobNone counts as a red
                                    // X, and loaded or extra-cooling get a yellow check.
                                    switch (m_jobStatus)
                                    {
                                        default:
                                        case JobStatus_t.JobUnknown:
                                            ministatusImageIndex = MiniStatusImages.QuestionMark;
                                            break;
                                        case JobStatus_t.JobNone:
                                            ministatusImageIndex = MiniStatusImages.RedX;
                                            break;
                                        case JobStatus_t.JobOK:
                                            ministatusImageIndex = MiniStatusImages.GreenChk;
                                            break;
                                        case JobStatus_t.JobLoading:
                                            ministatusImageIndex = MiniStatusImages.None;
                                            break;
                                        case JobStatus_t.JobLoaded:
                                            ministatusImageIndex = MiniStatusImages.YellowChk;
                                            break;
                                        case JobStatus_t.JobExtraCooling:
                                            ministatusImageIndex = MiniStatusImages.YellowChk;
                                            break;
                                        case JobStatus_t.JobChecking:
                                            ministatusImageIndex = MiniStatusImages.None;
                                            break;
                                        case JobStatus_t.JobLoadFailed:
                                            ministatusImageIndex = CallaLio.MiniStatus_UC.MiniStatusImages.RedX;
                                            break;
                                        case JobStatus_t.JobCheckFailed:
                                            ministatusImageIndex = CallaLio.MiniStatus_UC.MiniStatusImages.RedX;
                                            break;
                                    }
                                }
                                break;
                        }
                        // A badge is drawn only when the chosen value converts to a non-negative
                        // int and its image exists.
                        if ((int)ministatusImageIndex > -1)
                        {
                            Image ministatusImage = GetMiniStatusImage(ministatusImageIndex);
                            if (ministatusImage != null)
                            {
                                // Anchored at the icon's bottom-right corner; for example, a 16x16
                                // badge on a 48x48 icon starts at (32, 32).
                                Rectangle ministatusImageDestinationRect = new Rectangle(image.Width - ministatusImage.Width, image.Height - ministatusImage.Height, ministatusImage.Width, ministatusImage.Height);
                                m_memoryGraphics.DrawImage(ministatusImage, ministatusImageDestinationRect, 0, 0, ministatusImage.Width, ministatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
                            }
                        }
                    }
                    e.Graphics.DrawImage(m_memoryBitmap, imageSourceRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);
                }
            }
            catch (System.Exception ex)
            {
                Log.Error("JobStatusIcon48x48_UC.OnPaint exception: " + ex.Message);
            }
        }
        /// <summary>
        /// Each call bumps the counter. During animation it advances one frame every sixth call.
        /// Otherwise it runs an 11-call period: the off half-cycle starts when the counter reaches
        /// 5, and the reset after the counter passes 10 ends it.
        /// </summary>
        protected override void OnIconBlink(System.EventArgs e)
        {
            // Stops further blink events once the control is disposed, so no repaint is requested
            // on it.
            if (IsDisposed)
            {
                IconBlinkEnable = false;
                return;
            }
            m_blinkCounter++;
            if (m_motionActive)
            {
                if (m_blinkCounter > 5)
                {
                    m_blinkCounter = 0;

                    // Steps by one until a Last frame, then jumps back to the base, so checking
                    // runs 6, 7, 8, 6. The index is set directly rather than through
                    // SetImageIndex, so motion state is not touched.
                    m_imageIndex = (m_imageIndex != (int)Images.JobLoadingLast && m_imageIndex != (int)Images.JobCheckingLast) ? (++m_imageIndex) : m_motionBaseIconIndex;

                    this.Invalidate();
                }
            }
            else if (m_blinkCounter > 10)
            {
                m_blinkCounter = 0;

                m_blinkCycleOff = false;

                this.Invalidate();
            }
            else if (m_blinkCounter == 5)
            {
                m_blinkCycleOff = true;

                this.Invalidate();
            }
            // Processes pending window messages so the invalidated control repaints within this
            // call.
            Application.DoEvents();
        }
    }
}
