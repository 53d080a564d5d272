/*
 * A small dialog that shows the state of the print plate as a picture, a 48x48 status icon and an
 * explanation label, and keeps them current while it is open. The constructor takes the printer
 * status, plate device and job model from the EZPstatus it is given and loads the nine plate
 * pictures. On Load the form centres itself on the primary screen, does a first UpdateAllData and
 * starts a one-second timer. Each tick asks the plate device and job model for dirty data and
 * reruns UpdateAllData only when one reports it. UpdateAllData maps the plate state to a picture
 * index and a mini status, and OnPaint draws that picture. CloseOutForm stops the timer, closes
 * and disposes the form, and clears the EZPstatus reference to it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class PlateInfo_Form : Form
    {
        /// <summary>
        /// Indices into m_images. Each value must match the slot the constructor fills. c_NoImage
        /// means no picture has been chosen yet, so OnPaint draws nothing.
        /// </summary>
        private const int c_NoImage = -1;
        private const int c_PlateStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_PlateBusy = 2;
        private const int c_UserInsertPlate = 3;
        private const int c_UserRemovePlate = 4;
        private const int c_CrossUsedPlate = 5;
        private const int c_UserOrderNewPlate = 6;
        private const int c_UserInsertNewPlate = 7;
        private const int c_BarcodeReadFailure = 8;
        /// <summary>
        /// Length of m_images. OnPaint draws only when m_imageIndex is at least 0 and below this
        /// count.
        /// </summary>
        private const int c_imageCount = 9;

        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private PlateDevice m_plateDevice;
        private JobModel m_jobModel;
        /// <summary>
        /// The plate and job states last applied to the controls. UpdateAllData compares against
        /// them, so the icon and label are touched only when one of the two changes.
        /// </summary>
        private PlateDevice.PlateState_t m_plateStateLast;
        private JobModel.JobModelState_t m_jobStateLast;
        /// <summary>
        /// Counters owned by this form and passed by reference to each model's GetDirtyData on
        /// every timer tick.
        /// </summary>
        private uint m_plateDirtyDataCount;
        private uint m_jobModelDirtyDataCount;

        /// <summary>
        /// Set for the length of one tick's work, so a tick that arrives while another is still
        /// running does nothing except count itself in m_updateTimerMultipleHitCount.
        /// </summary>
        private bool m_timerTickActive;
        private uint m_updateTimerMultipleHitCount;

        private Image[] m_images;
        /// <summary>
        /// m_imageIndex is chosen by UpdateAllData and read by OnPaint. m_imageIndexLast lets the
        /// form repaint only when the chosen picture actually changes.
        /// </summary>
        int m_imageIndex = c_NoImage;
        int m_imageIndexLast = c_NoImage;
        /// <summary>
        /// Pixels of this colour are keyed out by m_imAttrib when a picture is drawn, so the form's
        /// background shows through them.
        /// </summary>
        private Color c_transparentColor = Color.White;
        ImageAttributes m_imAttrib = new ImageAttributes();
        private string m_explanationText;

        private string m_exceptionMessage;
        private bool m_ownedBySystemStateForm = false;

        /// <summary>
        /// Takes the three models from EZPstatus before InitializeComponent runs, because the timer
        /// and the Load handler use them later.
        /// </summary>
        public PlateInfo_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_printerStatus = EZPstatus.GetPrinterStatus();
            m_plateDevice = EZPstatus.GetPlateDevice();
            m_jobModel = EZPstatus.GetJobModel();

            InitializeComponent();

            if (m_images == null)
            {
                // The slot order here is the contract behind the c_ constants. For example, slot 4
                // must hold the remove-plate picture, because c_UserRemovePlate is 4.
                m_images = new Image[c_imageCount];
                m_images[0] = Properties.Resources.FoamPlate_Unknown_158X96;
                m_images[1] = Properties.Resources.FoamPlate_OK_158X96;
                m_images[2] = Properties.Resources.Plate_Busy_158x96;
                m_images[3] = Properties.Resources.Plate_InsertPlate158x96;
                m_images[4] = Properties.Resources.Plate_RemovePlateRemove_158X96;
                m_images[5] = Properties.Resources.Plate_CrossUse_158x96;
                m_images[6] = Properties.Resources.FoamPlate_ThinOrderNew_158X96;
                m_images[7] = Properties.Resources.FoamPlate_InstallNewPlate_158X96;
                m_images[8] = Properties.Resources.FoamPlate_BarCodeFail_158X96;
            }
        }

        private void PlateInfo_Form_Load(object sender, EventArgs e)
        {
            Plate_PlateStatusIcon48x48_UC.PlateStatus = PlateStatusIcon48x48_UC.PlateStatus_t.PlateUnknown;
            PlateExplanation_label.Text = m_explanationText = "";
            // Gives the same colour as both the low and the high key, so only pure white becomes
            // transparent in OnPaint.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            Plate_PlateStatusIcon48x48_UC.SetBackColor = BackColor;

            Point location = m_EZPstatus.GetPrimaryScreenLocation();
            Size size = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen. For example, a screen at X 0 that is 1920
            // wide and a form 360 wide give Location.X = 0 + (1920 - 360) / 2 = 780.
            Location = new Point(location.X + (size.Width - Width) / 2, location.Y + (size.Height - Height) / 2);

            // Fills the controls once before the timer starts, so the first view does not wait a
            // full second for the first tick.
            UpdateAllData();
            PlateInfoUpdate_timer.Enabled = true;
        }

        /// <summary>
        /// Releases the image attributes and every loaded picture before the designer components
        /// and the base form. The picture and attribute cleanup runs whatever the value of
        /// disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        }

        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }
            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        /// <summary>
        /// Stops the timer first, so no tick runs UpdateAllData against a form that is closing. It
        /// then clears the EZPstatus field, so EZPstatus stops holding the disposed form.
        /// </summary>
        public void CloseOutForm()
        {
            PlateInfoUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();
            m_EZPstatus.m_plateInfo_Form = null;
        }

        public string GetPlateExceptionMessage()
        {
            return m_exceptionMessage;
        }
        /// <summary>
        /// Works out a picture index and a mini status from the plate state, refined by printer and
        /// job state, and pushes them to the controls only when the plate or job state differs from
        /// the last update.
        /// </summary>
        public void UpdateAllData()
        {
            // Layout is suspended here and resumed at the end of the method, so the icon and label
            // changes are laid out together.
            this.SuspendLayout();

            // Starts from the unknown picture, so any state the switch does not set explicitly
            // still shows something.
            m_imageIndex = c_PlateStatusUnknown;

            MiniStatus_UC.MiniStatus_t miniStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            PrinterStatus.PrinterState_t printerState = m_printerStatus.GetSystemState();
            PlateDevice.PlateState_t currentPlateState = m_plateDevice.GetPlateState();
            switch (currentPlateState)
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
                    // An in-use plate on an idle printer, or on a finished job, is shown as a
                    // finished job. Both of these branches choose the remove-plate picture.
                    if (printerState == PrinterStatus.PrinterState_t.Idle_st)
                    {
                        m_imageIndex = c_UserRemovePlate;
                        currentPlateState = PlateDevice.PlateState_t.PlateJobFinished;  // This overrides to enable job finishing plate information.
                    }
                    else if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
                    {
                        m_imageIndex = c_UserRemovePlate;
                        currentPlateState = PlateDevice.PlateState_t.PlateJobFinished;  // This overrides to enable job finishing plate information.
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
            }
            JobModel.JobModelState_t currentJobState = m_jobModel.GetJobState();
            // Only a change in plate state or job state refreshes the controls. A job change alone
            // is enough, because the label text depends on whether a job is in progress.
            if (m_plateStateLast != currentPlateState || m_jobStateLast != currentJobState)
            {
                m_plateStateLast = currentPlateState;
                m_jobStateLast = currentJobState;

                // Passes the possibly overridden state, so the icon shows PlateJobFinished rather
                // than PlateInUse when the override above applies.
                Plate_PlateStatusIcon48x48_UC.SetPlateStatus(currentPlateState);
                Plate_PlateStatusIcon48x48_UC.MiniStatus = miniStatus;
                // Invalidate makes OnPaint run again; it is skipped when the new state maps to the
                // same picture.
                if (m_imageIndexLast != m_imageIndex)
                {
                    m_imageIndexLast = m_imageIndex;
                    Invalidate();
                }

                // The label is rewritten only when the text differs, which avoids needless redraws
                // of the label.
                String plateExplanation = m_plateDevice.GetPlateText(true, m_EZPstatus.GetSystemJobInProgress());
                if (m_explanationText != plateExplanation)
                {
                    PlateExplanation_label.Text = m_explanationText = plateExplanation;
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Draws the chosen picture straight onto the form. The footprint panel is hidden and
        /// serves only to give the picture's position.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_images != null)
            {
                if (m_imageIndex >= 0 && m_imageIndex < c_imageCount)
                {
                    try
                    {
                        if (m_images[m_imageIndex] != null)
                        {
                            // Centres the picture horizontally in the panel and aligns it to the
                            // panel's top edge. For example, panel Left 96 and Width 158 with an
                            // image 158 wide give x = 96 + 0 = 96, and y = 21.
                            Rectangle aimingRect = new Rectangle(imageFootprint_panel.Left + (imageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2, imageFootprint_panel.Top, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                            e.Graphics.DrawImage(m_images[m_imageIndex], aimingRect, 0, 0, m_images[m_imageIndex].Width, m_images[m_imageIndex].Height, GraphicsUnit.Pixel, m_imAttrib);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A drawing failure is kept rather than thrown from the paint handler, and
                        // callers can read it through GetPlateExceptionMessage.
                        m_exceptionMessage = ex.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once a second. Once the form is disposed, the timer switches
        /// itself off.
        /// </summary>
        private void PlateInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            if (IsDisposed)
            {
                PlateInfoUpdate_timer.Enabled = false;
                return;
            }
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                // Because || short-circuits, when the plate reports dirty data the job model's
                // GetDirtyData is not called on that tick.
                if (m_plateDevice.GetDirtyData(ref m_plateDirtyDataCount) || m_jobModel.GetDirtyData(ref m_jobModelDirtyDataCount))
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount += 1;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

    }
}
