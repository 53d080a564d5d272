/*
 * Shows a job's state as a 48x48 icon. The icon animates through frames while a job loads or is
 * checked, and a small status mark is laid over its corner. Callers set JobStatus directly, or map
 * a JobModel state through SetJobStatus; the setter picks an image slot through SetImageIndex,
 * which starts or stops the frame animation by setting the base class's IconBlinkEnable.
 * OnIconBlink either steps the animation frame or flips the blink phase, then invalidates. OnPaint
 * then composes the icon in an off-screen bitmap and copies it to the screen. The images sit in
 * one static array shared by every instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
/// <summary>
/// Shows the state of a job, being loaded or checked
/// </summary>
public class JobStatusIcon48x48_UC : MiniStatus_UC
{
    #region Image Enumeration and Variables

    /// <summary>
    /// Values index s_images. The loading frames (JobLoading, JobLoadingLast) and the checking
    /// frames (JobChecking, JobChecking2, JobCheckingLast) must stay adjacent and in this order,
    /// because OnIconBlink moves to the next frame by incrementing the index until it reaches a
    /// Last value. Count must stay last, because it sizes the array and bounds SetImageIndex.
    /// </summary>
    public enum Images 
        { 
            JobGray = 0,
            JobOK,
            JobFailed,
            JobLoading,
            JobLoadingLast,
            JobLoadingFailed,
            JobChecking,
            JobChecking2,
            JobCheckingLast,
            JobCheckingFailed,
            JobDelayed,

            Count
        };

    /// <summary>
    /// The control's own states. The JobStatus setter maps each one to an image slot, and OnPaint's
    /// Automatic case maps each one to a mini-status mark.
    /// </summary>
    public enum JobStatus_t { 
        JobUnknown = 0,
        JobNone,
        JobLoading,
        JobLoaded,
        JobChecking,
        JobOK,         // checking done, job is ready to print
        JobExtraCooling,
        JobLoadFailed,
        JobCheckFailed
    };

    /// <summary>
    /// Starts at JobUnknown, so assigning JobUnknown first changes nothing. Note that m_imageIndex
    /// starts at JobOK, so until another status is set the OK image is shown.
    /// </summary>
    JobStatus_t m_jobStatus = JobStatus_t.JobUnknown;
    int m_imageIndex = (int)Images.JobOK;

    /// <summary>
    /// When true, OnPaint leaves out the icon and its mark during the off phase. The status setter
    /// clears it, and SetImageIndex copies it into IconBlinkEnable when an animation stops.
    /// </summary>
    bool m_blinkActive = false;
    /// <summary>
    /// Counts OnIconBlink calls. While animating it resets after 6 ticks; while blinking it resets
    /// after 11 ticks.
    /// </summary>
    int m_blinkCounter;
    /// <summary>
    /// True during the off half of a blink cycle. In that phase the warning colour is replaced by
    /// the normal background, and a blinking icon is hidden.
    /// </summary>
    bool m_blinkCycleOff = false;

    /// <summary>
    /// First frame of the running animation; OnIconBlink wraps back to it after the Last frame.
    /// </summary>
    int m_motionBaseIconIndex = 0;

    /// <summary>
    /// Static, so every instance paints from the same Image objects; reloading them affects all
    /// controls.
    /// </summary>
    static System.Drawing.Image[] s_images;

    /// <summary>
    /// The kind the shared images were loaded for. Images are loaded on first use and reloaded
    /// only when a different kind is passed.
    /// </summary>
    static MachineKind_t s_MachineKind = MachineKind_t.JewelryUnit;

    #endregion Image Enumeration and Variables

    /// <summary>
    /// This is the default constructor, so we know what type of unit we are running on
    /// </summary>
	public JobStatusIcon48x48_UC() : base()
	{
        // Must run before the shared init, which copies the BackColor set here into m_BGcolor.
        InitializeComponent();
        JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
    }

    /// <summary>
    /// This is the constructor used by DUGUI, so we know what type of unit we are running on
    /// </summary>
    /// <param name="isDentalUnit">True if this is a Dental Unit</param>
    public JobStatusIcon48x48_UC(bool isDentalUnit) : base()
	{
        InitializeComponent();
        if (isDentalUnit)
            JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
        else
            JobStatusIcon48x48_UC_Init(MachineKind_t.JewelryUnit);
    }

    /// <summary>
    /// Initializer common to both constructors
    /// </summary>
    private void JobStatusIcon48x48_UC_Init(MachineKind_t machineKind)
        {
        m_imageIndex = (int)Images.JobOK;
        // Captured once. OnPaint fills with this copy, so a later change to BackColor does not
        // reach the painted background.
        m_BGcolor = this.BackColor;
        // Because the array is static, a second control created for the same kind finds the images
        // already loaded and skips the reload.
        LoadIconImages(machineKind);
        }


    /// <summary>
    /// Disposed the control..
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if( components != null ) components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Default constructor, so images won't load. Must explictly set machine kind
    /// </summary>
    public void SetMachineKind(MachineKind_t kind)
        {
        // Reloads the shared images for every instance, but only this control is invalidated.
        LoadIconImages(kind);
        }

    /// <summary>
    /// Load the Images if the current kind is different than what was passed in
    /// </summary>
    private void LoadIconImages(MachineKind_t kind)
        {
        // Allocated once per process and never shrunk. Entries stay null until the first load or a
        // kind change fills them, and OnPaint skips null entries.
        if (s_images == null)
            s_images = new Image[(int) Images.Count];

        // Reloads when the kind differs, or when the JobOK slot is still empty. The empty slot is
        // the case right after allocation, so the first JewelryUnit control loads images even
        // though s_MachineKind already equals JewelryUnit.
        if (kind != s_MachineKind || s_images[(int)Images.JobOK] == null)
            {
            s_MachineKind = kind;
            // Old images are disposed and cleared before the refill. Other instances read s_images
            // at paint time, so they pick up the new objects rather than keeping the disposed
            // ones.
            for (int i = 0; i < (int)Images.Count; ++i)
                {
                if ( s_images[i] != null)
                    {
                    s_images[i].Dispose();
                    s_images[i] = null;
                    }
                }


            switch (s_MachineKind)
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

            s_images[(int)Images.JobGray] = CallaLio.Properties.Resources.JobOK_48x48;
            s_images[(int)Images.JobOK] = CallaLio.Properties.Resources.JobOK_48x48;
            s_images[(int)Images.JobFailed] = CallaLio.Properties.Resources.JobOK_48x48;

            s_images[(int)Images.JobLoading] = CallaLio.Properties.Resources.JobLoading_48x48;
            s_images[(int)Images.JobLoadingLast] = CallaLio.Properties.Resources.JobLoadingLast_48x48;
            s_images[(int)Images.JobLoadingFailed] = CallaLio.Properties.Resources.JobLoading_48x48;

            s_images[(int)Images.JobChecking] = CallaLio.Properties.Resources.JobChecking_48x48;
            s_images[(int)Images.JobChecking2] = CallaLio.Properties.Resources.JobChecking2_48x48;
            s_images[(int)Images.JobCheckingLast] = CallaLio.Properties.Resources.JobCheckingLast_48x48;
            s_images[(int)Images.JobCheckingFailed] = CallaLio.Properties.Resources.JobChecking_48x48;

            s_images[(int)Images.JobDelayed] = CallaLio.Properties.Resources.JobDelayed_48x48;

            // Repaints only this control; other instances show the new images on their next paint.
            Invalidate();
            }
        }

    public JobStatus_t JobStatus
        {
        get { return m_jobStatus;  }
        set
            {
            // Assigning the current value does nothing, so a running animation is not restarted by
            // repeated updates.
            if (m_jobStatus != value)
                {
                m_jobStatus = value;

                // Blink, warning and IconBlinkEnable are all cleared first; SetImageIndex turns
                // IconBlinkEnable back on if the new slot is a loading or checking frame. Example:
                // Loading to Loaded clears them, then SetImageIndex(JobOK) finds motion active and
                // JobOK outside the frames, so it stops motion and sets IconBlinkEnable to the
                // cleared m_blinkActive, which is false.
                m_blinkActive = false;
                m_warningActive = false;
                IconBlinkEnable = false;

                switch (value)
                    {
                    case JobStatus_t.JobUnknown:
                        SetImageIndex((int)Images.JobGray);
                        break;

                    case JobStatus_t.JobNone:
                    case JobStatus_t.JobLoaded:
                        SetImageIndex((int)Images.JobOK);
                        break;

                    case JobStatus_t.JobLoading:
                        SetImageIndex((int)Images.JobLoading);
                        break;

                    case JobStatus_t.JobChecking:
                        SetImageIndex((int)Images.JobChecking);
                        break;

                    case JobStatus_t.JobOK:
                        SetImageIndex((int)Images.JobOK);
                        break;

                     case JobStatus_t.JobExtraCooling:
                        SetImageIndex((int)Images.JobDelayed);
                        break;

                    case JobStatus_t.JobLoadFailed:
                    case JobStatus_t.JobCheckFailed:
                        SetImageIndex((int)Images.JobFailed);
                        break;

                    default:
                        SetImageIndex((int)Images.JobGray);
                        break;
                    }

                Invalidate();
                }
            }
        }

    /// <summary>
    /// Change state of icon according to state of job
    /// </summary>
    /// <param name="jobState">Current state of the job</param>
    public void SetJobStatus(JobModel.JobModelState_t jobState)
        {
        // JobReady, JobRunning and JobComplete all show the OK state. Any state not listed falls
        // back to JobUnknown.
        switch (jobState)
            {
            case JobModel.JobModelState_t.JobUnknown:
                JobStatus = JobStatus_t.JobUnknown;  //jobState? shouldn't happen.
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
            case JobModel.JobModelState_t.JobRunning:
            case JobModel.JobModelState_t.JobComplete:
                JobStatus = JobStatus_t.JobOK;
                break;

            default:
                JobStatus = JobStatus_t.JobUnknown;
                break;
            }
        }

    /// <summary>
    /// change the loading/checking icon
    /// </summary>
    /// <param name="index"></param>
    private void SetImageIndex(int index)
        {
        // An index equal to the current one, or outside 0..Count-1, is ignored, so nothing is
        // invalidated in those cases.
        if (m_imageIndex != index)
            {
            if (index >= 0 && index < (int)Images.Count)
                {
                m_imageIndex = index;

                // Animation starts only from the first frame of either sequence. JobLoadingLast,
                // JobChecking2 or JobCheckingLast passed in while idle are shown as still images.
                if (!m_motionActive)
                    {
                    if ((index == (int)Images.JobLoading) || (index == (int)Images.JobChecking))
                        { // start motion of the loading/checking icon
                        m_motionActive = true;
                        m_motionBaseIconIndex = index;
                        IconBlinkEnable = true;
                        m_blinkActive = false;
                        }
                    }
                else
                    {
                    // m_imageIndex already holds the new index, so this tests the requested slot.
                    // Any slot outside the five animation frames ends the motion.
                    if ((m_imageIndex != (int)Images.JobLoading) // suppress the last frame of loading/checking icon
                        && (m_imageIndex != (int)Images.JobLoadingLast)
                        && (m_imageIndex != (int)Images.JobChecking)
                        && (m_imageIndex != (int)Images.JobChecking2)
                        && (m_imageIndex != (int)Images.JobCheckingLast))
                        { // stop motion of the loading/checking icon
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        IconBlinkEnable = m_blinkActive; //blink has been initalized true or false by the caller.
                         }
                    else
                        {
                        // Moving between sequences keeps the animation running but rebases it.
                        // Example: loading at frame JobLoading, then SetImageIndex(JobChecking)
                        // makes JobChecking the wrap target, so the cycle becomes Checking,
                        // Checking2, CheckingLast.
                        IconBlinkEnable = true;
                        if (m_motionBaseIconIndex != index)
                            { // checking and loading icons are changed
                            m_motionBaseIconIndex = index;
                            }
                        }
                    }
                Invalidate();
                }
            }
        }

    #region OnPaint

    protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        //nop. The base class would fill in the background color but we handle this here.
        }

    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        // The index is kept in range by SetImageIndex's bounds check and by OnIconBlink, which
        // never steps past a Last frame. Null slots draw nothing.
        Image image = s_images[m_imageIndex];

        if (image != null)
        {
          // Created once, from the first image painted. Later images are drawn into a bitmap of
          // that size.
          if (m_memoryBitmap == null)   // allocate off-screen bitmap for double buffering
          {
            m_memoryBitmap = new Bitmap(image); // make the background image same as the image
            m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
          }

          Rectangle imageRect = new Rectangle(0, 0, image.Width, image.Height);
          // Centred horizontally and aligned to the top; for example, a 60-pixel-wide control and
          // a 48-pixel image give x = 6.
          Rectangle drawRect = new Rectangle((Width - image.Width) / 2, 0, image.Width, image.Height); // center

          // The warning colour shows only in the on phase, so a warning alternates with the
          // background as OnIconBlink toggles m_blinkCycleOff.
          Color fillColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
          // One brush is kept and recoloured on each paint instead of being created per paint.
          if (m_brush == null)
          {
            m_brush = new SolidBrush(fillColor);
          }
          m_brush.Color = fillColor;
          m_memoryGraphics.FillRectangle(m_brush, imageRect); // draw back ground

          // Create image attributes for make a back-ground transparent
          m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);

          // The off phase blanks the icon only while blinking. The background fill is still copied
          // to the screen, so the control then shows a plain rectangle.
          if (!m_blinkActive || ! m_blinkCycleOff)
          {
            m_memoryGraphics.DrawImage(image, imageRect, 0, 0, image.Width, image.Height,
                                        GraphicsUnit.Pixel, m_imageAttributes);   // draw loading icon (shape)

            MiniStatusImages miniStatusIndex = MiniStatusImages.None;

            // An explicit m_miniStatus takes priority. Automatic picks RedX for a warning, and
            // otherwise derives the mark from the job status.
            switch (m_miniStatus)
            {
              case MiniStatus_t.StatusUnknown:
                  miniStatusIndex = MiniStatusImages.QuestionMark;
                  break;

              case MiniStatus_t.StatusNone:
                  miniStatusIndex = MiniStatusImages.None;
                  break;

              case MiniStatus_t.StatusOK:
                  miniStatusIndex = MiniStatusImages.GreenChk;
                  break;

              case MiniStatus_t.StatusCaution:
                  miniStatusIndex = MiniStatusImages.YellowChk;
                  break;

              case MiniStatus_t.StatusFault:
                  miniStatusIndex = MiniStatusImages.RedX;
                  break;

              case MiniStatus_t.Automatic:
              default:
                  if (m_warningActive)
                  {
                      miniStatusIndex = MiniStatusImages.RedX;
                  }
                  else 
                  {
                      switch (m_jobStatus)
                      {
                          case JobStatus_t.JobUnknown:
                              miniStatusIndex = MiniStatusImages.QuestionMark;
                              break;

                          case JobStatus_t.JobNone:
                              miniStatusIndex = MiniStatusImages.RedX;
                              break;

                          case JobStatus_t.JobLoading:
                          case JobStatus_t.JobChecking:
                              miniStatusIndex = MiniStatusImages.None;
                              break;

                          case JobStatus_t.JobOK:
                              miniStatusIndex = MiniStatusImages.GreenChk;
                              break;

                          case JobStatus_t.JobLoaded:
                          case JobStatus_t.JobExtraCooling:
                              miniStatusIndex = MiniStatusImages.YellowChk;
                              break;

                          case JobStatus_t.JobLoadFailed:
                          case JobStatus_t.JobCheckFailed:
                              miniStatusIndex = MiniStatusImages.RedX;
                              break;

                          default:
                              miniStatusIndex = MiniStatusImages.QuestionMark;
                              break;
                      }
                  }
                  break;
            }

            // If a mini-status icon is selected, paint it to the bottom right corner.
            if (miniStatusIndex > MiniStatusImages.None)
            {
              // Drawn only when the base class returns an image for the chosen mark.
              Image miniIcon = GetMiniStatusImage(miniStatusIndex);
              if (miniIcon != null)
              {
                // Aligned to the image's bottom-right corner; for example, a 16x16 mark on a 48x48
                // icon lands at (32, 32).
                Rectangle miniRect = new Rectangle(
                  image.Width - miniIcon.Width,
                  image.Height - miniIcon.Height,
                  miniIcon.Width,
                  miniIcon.Height);

                m_memoryGraphics.DrawImage(miniIcon, miniRect, 0, 0, miniIcon.Width, miniIcon.Height,
                                                GraphicsUnit.Pixel, m_imageAttributes);   // draw mini-status icon
              }
            }
          }

          // The whole buffer is copied with the same colour-key attributes, so the key colour
          // stays transparent on screen as well.
          e.Graphics.DrawImage(m_memoryBitmap, drawRect, 0, 0, image.Width, image.Height,
                               GraphicsUnit.Pixel, m_imageAttributes);   // draw loading icon (shape)
          }
        }
        catch (System.Exception e2)
        {
            // The exception is logged and not rethrown, so a failed paint leaves whatever was on
            // screen before.
            Base_UC.Log.Error("JobStatusIcon48x48_UC.OnPaint exception: " + e2.Message);
        }
    }


    /// <summary>
    /// Called on each blink tick while IconBlinkEnable is on. It drives both the frame animation
    /// and the on/off blink from one counter.
    /// </summary>
    protected override void OnIconBlink(System.EventArgs e)
        {
            // A disposed control switches its ticks off instead of invalidating.
            if (IsDisposed)
            {
                IconBlinkEnable = false;
                return;
            }

        m_blinkCounter++;

        if (m_motionActive)
            {
            // While animating, each 6th tick advances one frame. Loading cycles through JobLoading
            // and JobLoadingLast; checking cycles through JobChecking, JobChecking2 and
            // JobCheckingLast, then wraps to m_motionBaseIconIndex.
            if (m_blinkCounter > 5)
                {
                m_blinkCounter = 0;

                m_imageIndex = (m_imageIndex == (int)Images.JobLoadingLast) ||
                                (m_imageIndex == (int)Images.JobCheckingLast) ?
                                m_motionBaseIconIndex : ++m_imageIndex;
                Invalidate();
                }
            }
        else if (m_blinkCounter > 10)
            {
            m_blinkCounter = 0;
            m_blinkCycleOff = false;    // cycle on
            Invalidate();
            }
        else if (m_blinkCounter == 5)
            {
            m_blinkCycleOff = true; // cycle off
            Invalidate();
            }

        // Processes pending window messages, including the repaint just requested, before the tick
        // handler returns.
        System.Windows.Forms.Application.DoEvents();
        }
    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      m_text.Size = new System.Drawing.Size(this.Width, 15);
      m_text.Location = new System.Drawing.Point(0, 33);
      m_text.Visible = false;
    }

    #endregion Component Designer generated code
}
}
