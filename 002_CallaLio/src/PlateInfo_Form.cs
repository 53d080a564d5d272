namespace CallaLio
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Windows.Forms;

  /// <summary>
  /// This form is used to show a user the Current Plate State and associated messages.
  /// </summary>
  public partial class PlateInfo_Form : Form
  {
    // no image selected
    private const int c_NoImage = -1;
    // there is a 1 to 1 corrspondence to the m_plate images array
    private const int c_PlateStatusUnknown     = 0;
    private const int c_AllIsWell              = 1;
    private const int c_PlateBusy              = 2;
    private const int c_UserInsertPlate        = 3;
    private const int c_UserRemovePlate        = 4;
    private const int c_CrossUsedPlate         = 5;
    private const int c_UserOrderNewPlate      = 6;
    private const int c_UserInsertNewPlate     = 7;
    private const int c_BarcodeReadFailure     = 8;
    /// <summary>
    /// Each constant above indexes m_images, and this count sizes the array and bounds OnPaint. A
    /// new image needs a new constant, a larger count and a resource at the same position in the
    /// constructor.
    /// </summary>
    private const int c_imageCount             = 9; // how many images there are.

    private EZPstatus                   m_EZPstatus;
    private PrinterStatus               m_printerStatus;    // local value of object created in EZPstatus
    private PlateDevice                 m_plateDevice;      // local value of object created in EZPstatus
    private JobModel                    m_jobModel;         // local value of object created in EZPstatus
    
    // remember the state of the Plate and Job structures
    private PlateDevice.PlateState_t    m_plateStateLast  = PlateDevice.PlateState_t.PlateUnknown;
    private JobModel.JobModelState_t    m_jobStateLast    = JobModel.JobModelState_t.JobNotComplete;

    // save the last dirty data count from plate driver and jobModel
    private uint m_plateDirtyDataCount = 0;
    private uint m_jobModelDirtyDataCount = 0;
    
    // used to keep track of multiple timer hits
    private bool m_timerTickActive = false;
    private uint m_updateTimerMultipleHitCount = 0;

    // manage the display of the bitmap idicating the plate status.
    private Image[]                     m_images  = null;
    private Color                       c_transparentColor = Color.White;
    ImageAttributes                     m_imAttrib = new ImageAttributes();
    private int                         m_imageIndex = c_NoImage;
    private int                         m_imageIndexLast = c_NoImage;
    
    // keep track of the text seen in the text box
    private string                      m_explanationText = null;

    // keep track of if an exception happend
    private string m_exceptionMessage = null;
    /// <summary>
    /// This is only stored and returned here. It is set by whoever creates the form.
    /// </summary>
    private bool m_ownedBySystemStateForm = false;

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <param name="EZPstatus">reference to EZPstatus object</param>
    public PlateInfo_Form(EZPstatus EZPstatus)
    {
      // get a reference to the main EZPstatus object
      m_EZPstatus = EZPstatus;

      // create references to the major functional objects
      m_printerStatus = EZPstatus.GetPrinterStatus();
      m_plateDevice = EZPstatus.GetPlateDevice();
      m_jobModel = EZPstatus.GetJobModel();

      // The controls must exist before Load sets their initial values.
      InitializeComponent();

      // load up the bitmaps for this form
      if (m_images == null)
      {
        // Entries must stay in the same order as the c_ image-index constants.
        m_images = new Image[c_imageCount]
        {
            Properties.Resources.FoamPlate_Unknown_158X96,
            Properties.Resources.FoamPlate_OK_158X96,
            Properties.Resources.Plate_Busy_158x96,
            Properties.Resources.Plate_InsertPlate158x96,
            Properties.Resources.Plate_RemovePlateRemove_158X96,
            Properties.Resources.Plate_CrossUse_158x96,
            Properties.Resources.FoamPlate_ThinOrderNew_158X96,
            Properties.Resources.FoamPlate_InstallNewPlate_158X96,
            Properties.Resources.FoamPlate_BarCodeFail_158X96
        };
      }
    } // PlateInfo_Form

    /// <summary>
    /// This is called at open.  It initializes the default state of the controls
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PlateInfo_Form_Load(object sender, EventArgs e)
    {
      // set initial values for display
      Plate_PlateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;

      // This clears the designer's placeholder text and the cached copy together, so the first
      // real text is seen as a change.
      PlateExplanation_label.Text = m_explanationText = "";

      // White pixels in the plate images are keyed out as transparent. This must be set before the
      // first paint.
      m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);

      // invisible image background color
      Plate_PlateStatusIcon48x48_UC.SetBackColor = this.BackColor;

      // The form is centred on the primary screen. For example, a 360-wide form on an 800-wide
      // screen at x 0 gets X = 220.
      Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
      Size screenSize = m_EZPstatus.GetPrimaryScreenSize();

      // tell me where I am
      this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2, screenLocation.Y + (screenSize.Height - this.Height) / 2);

      // put up the initial data
      UpdateAllData();
      
      // kick off the timer
      PlateInfoUpdate_timer.Enabled = true;
    } // PlateInfo_Form_Load

    /// <summary>
    /// Tidy up the bitmaps
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // The image attributes and bitmaps are released whether or not disposing is true.
      if (m_imAttrib != null)
      {
        m_imAttrib.Dispose();
      }

      if (m_images != null)
      {
        foreach (Image image in m_images)
        {
          if (image != null)
          {
            image.Dispose();
          }
        }
      }

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    } // Dispose

    /// <summary>
    /// property to access the flag indicationg that this instance of this form
    /// was created by the system state form
    /// </summary>
    public bool OwnedBySystemStateForm
    {
      set
      {
        m_ownedBySystemStateForm = value;
      }
      get
      {
        return m_ownedBySystemStateForm;
      }
    } // OwnedBySystemStateForm

    /// <summary>
    /// Close out this form
    /// </summary>
    public void CloseOutForm()
    {
      // The timer is stopped first so no tick runs while the form is being closed and disposed.
      PlateInfoUpdate_timer.Enabled = false;
      this.Close();
      base.Dispose();
      // This clears the reference held by EZPstatus so it no longer points at this disposed form.
      m_EZPstatus.m_plateInfo_Form = null;
    } // CloseOutForm

    /// <summary>
    /// Return the exception message
    /// </summary>
    /// <returns>exception message</returns>
    public string GetPlateExceptionMessage()
    {
      return m_exceptionMessage;
    } // GetPlateExceptionMessage

    /// <summary>
    /// This does the management of the controls.
    /// 
    /// </summary>
    public void UpdateAllData()
    {
      // We should do all the layout calculation and/or 
      // other changes to the layout before this call.
      this.SuspendLayout();

      // Set the default image index
      m_imageIndex = c_PlateStatusUnknown;

      // make default values
      MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
      PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
      PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
      JobModel.JobModelState_t jobState;

      string plateExplanationText;
      switch (plateState)
      {
        case PlateDevice.PlateState_t.PlateScanning:
          m_imageIndex = c_PlateBusy;
          break;
        case PlateDevice.PlateState_t.PlateMissing:
          m_imageIndex = c_UserInsertPlate;
          break;
        case PlateDevice.PlateState_t.PlateUnrecognized:
          m_imageIndex = c_CrossUsedPlate;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
          break;
        case PlateDevice.PlateState_t.PlateRejected:
          m_imageIndex = c_UserRemovePlate;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
          break;
        case PlateDevice.PlateState_t.PlateNew:
          m_imageIndex = c_AllIsWell;
          break;
        case PlateDevice.PlateState_t.PlateInUse:
          // An in-use plate is treated as finished when the printer is idle or the job is
          // complete.
          if (systemState == PrinterStatus.PrinterState_t.Idle_st)
          {
            // just because we think we're in use, doesn't mean that the printer agrees.
            m_imageIndex = c_UserRemovePlate;
            // Rewriting the local state makes the icon and the change test below treat an in-use
            // plate on an idle printer as finished, even though the device still reports
            // PlateInUse.
            plateState = PlateDevice.PlateState_t.PlateJobFinished;
          }
          else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
          {
            // just because we think we're in use, doesn't mean that the printer agrees.
            m_imageIndex = c_UserRemovePlate;
            // Same rewrite when the job model reports the job complete.
            plateState = PlateDevice.PlateState_t.PlateJobFinished;
          }
          else
          {
            m_imageIndex = c_AllIsWell;
          }
          break;
        case PlateDevice.PlateState_t.PlateCutting:
          m_imageIndex = c_PlateBusy;
          break;
        case PlateDevice.PlateState_t.PlateTrimming:
          m_imageIndex = c_PlateBusy;
          break;
        case PlateDevice.PlateState_t.PlateClean:
          m_imageIndex = c_AllIsWell;
          break;
        case PlateDevice.PlateState_t.PlateDirty:
          m_imageIndex = c_PlateBusy;
          break;
        case PlateDevice.PlateState_t.PlateJobFinished:
          m_imageIndex = c_UserRemovePlate;
          break;
        case PlateDevice.PlateState_t.PlateLowFoam:
          m_imageIndex = c_UserOrderNewPlate;
          break;
        case PlateDevice.PlateState_t.PlateOutOfFoam:
          m_imageIndex = c_UserInsertNewPlate;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
          break;
        case PlateDevice.PlateState_t.PlateBarcodeFailure:
          m_imageIndex = c_BarcodeReadFailure;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
          break;
        case PlateDevice.PlateState_t.PlateChangeDuringJob:
          m_imageIndex = c_PlateStatusUnknown;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
          break;
        case PlateDevice.PlateState_t.PlateUnknown:
        default:
          m_imageIndex = c_PlateStatusUnknown;
          miniStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
          break;
      } // end switch

      jobState = m_jobModel.GetJobState();

      // The icon, overlay, image and text refresh only when the plate or job state changes. A new
      // plate text under unchanged states is not shown. The last-seen values start as PlateUnknown
      // and JobNotComplete, so a first update in exactly those states leaves the label empty.
      if ((plateState != m_plateStateLast) || (jobState != m_jobStateLast))
      {
        m_plateStateLast = plateState;
        m_jobStateLast = jobState;

        // set the plate status
        Plate_PlateStatusIcon48x48_UC.SetPlateStatus(plateState);

        // overlay this with some notification
        Plate_PlateStatusIcon48x48_UC.MiniStatus = miniStatus;

        // now see if the image changes
        if (m_imageIndexLast != m_imageIndex)
        {
          m_imageIndexLast = m_imageIndex;
          // The picture is drawn by this form's OnPaint, not by a control, so the form must be
          // invalidated for a new image to appear.
          this.Invalidate();
        }

        // The text is fetched only on a state change. It depends on whether a system job is in
        // progress.
        plateExplanationText = m_plateDevice.GetPlateText(true, m_EZPstatus.GetSystemJobInProgress());

        // now see if the interpretive text changes
        if (m_explanationText != plateExplanationText)
        {
          // The label is written only when its text actually differs.
          PlateExplanation_label.Text = m_explanationText = plateExplanationText;
        }
      }

      this.ResumeLayout();
    } // UpdateAllData

    /// <summary>
    /// This handles the paint event for this form.  We simply embed an image  
    /// in a panel.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
      if (m_images != null)
      {
        // c_NoImage (-1) fails this check, so nothing is drawn until an index is chosen.
        if ((m_imageIndex >= 0) && (m_imageIndex < c_imageCount))
        {
          try
          {
            // is there valid bitmap to paint
            if (m_images[m_imageIndex] != null)
            {
              // calculate the position of the destination rectangle
              Rectangle destinationRectangle = new Rectangle(imageFootprint_panel.Left + ((imageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2), // x, left, 
                                                             imageFootprint_panel.Top,        // y, top
                                                             m_images[m_imageIndex].Width,    // width
                                                             m_images[m_imageIndex].Height);  // height

              // The image is centred across the hidden panel's width and aligned to its top. For
              // example, a 100-pixel-wide image in the 158-wide panel at x 96 lands at 96 + (158 -
              // 100) / 2 = 125. Drawing through m_imAttrib makes the keyed colour transparent.
              e.Graphics.DrawImage(m_images[m_imageIndex],
                                   destinationRectangle,
                                   0,                                 // source rectangle left
                                   0,                                 // source rectangle top
                                   m_images[m_imageIndex].Width,      // source rectangle width
                                   m_images[m_imageIndex].Height,     // source rectangle hegiht
                                   GraphicsUnit.Pixel,                // unit of measurement
                                   m_imAttrib);                       // transparent attributes
            }
          }
          catch (Exception exception)
          {
            // Paint errors are not rethrown. Only the latest one is kept for
            // GetPlateExceptionMessage.
            m_exceptionMessage = exception.ToString();
          }
        }
      }
    } // OnPaint 

    /// <summary>
    /// since we lose ownership of the timer when you switch to another form, 
    /// we may get multiple entries to this handler.
    /// 
    /// Note: the timer will be null if we call close on this form then regurn to it.
    /// dispite the fact that there is a dispose. Go figure.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PlateInfoUpdate_timer_Tick(object sender, EventArgs e)
    {
      // This stops the timer so no further ticks touch the disposed form.
      if (this.IsDisposed)
      {
        PlateInfoUpdate_timer.Enabled = false;
        return; // get out of dodge.
      }

      if (!m_timerTickActive)
      {
        // A tick that arrives while another is still running is only counted below. Because of ||,
        // the job model is only asked for its dirty data when the plate device returns false.
        m_timerTickActive = true;

        // check to see if the plate device has changed the data
        if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount) || m_jobModel.GetDirtyData(ref m_jobModelDirtyDataCount))
        {
          // update everything
          this.UpdateAllData();
        }
        
        m_timerTickActive = false;
      }
      else
      {
        ++m_updateTimerMultipleHitCount;
      }
    } // PlateInfoUpdate_timer_Tick

    /// <summary>
    /// user said we're done
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Done_iconClickable_UC_Click(object sender, EventArgs e)
    {
      this.CloseOutForm();
    } // Done_iconClickable_UC_Click
  } // class PlateInfo_Form
} // namespace CallaLio
