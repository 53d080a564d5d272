using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace CallaLio
{
    /// <summary>
    /// Status widget that draws one 48x48 icon from a shared image table under a caption label, and
    /// steps through animation frames each time OnIconBlink runs.
    /// </summary>
    public class ReadyStatus_48x48_UC : MiniStatus_UC
    {

        //------------------------------------------------------------------
        /// <summary>
        /// enumeration of images used for ready status
        /// </summary>
        public enum Images
        {
            /// <summary>
            /// Animation sequences rely on their frames being contiguous here, from the base icon
            /// through the matching Last icon. SetImageIndex range-checks against these bounds and
            /// OnIconBlink advances with ++, so inserting or reordering values inside a sequence
            /// breaks the animation.
            /// </summary>
            blankIcon,                      // blank image
            ConnectionDisabledIcon,         // connection status disabled - red x
            NotConnectedIcon,               // connection status disabled - red x
            OKReadyIcon,                    // ready - smiley
            CautionIcon,                    // caution - yellow triangle with exclamation point
            NotReadyIcon,                   // not ready - red triangle with exclamation point
            UserInteractionRequiredIcon,    // user intervention required - hand/paper
            StandbyIcon,                    // standby - sleeping
            SystemBusyIcon,                 // system busy - gears animation frame 1       blinking logic is required in mainform
            SystemBusy2Icon,                // system busy - gears animation frame 2
            SystemBusy3Icon,                // system busy - gears animation frame 3
            SystemBusyLastIcon,             // system busy - gears animation last frame
            CameraBusyIcon,                 // camera busy - camera animation frame 1      blinking logic is required in mainform
            CameraBusy2Icon,                // camera busy - camera animation frame 2
            CameraBusy3Icon,                // camera busy - camera animation frame 3
            CameraBusyLastIcon,             // camera busy - camera animation last frame
            JobRunningIcon,                 // job running - F icon animation 1            blinking logic is required in mainform
            JobRunning2Icon,                // job running - F icon animation 2
            JobRunning3Icon,                // job running - F icon animation 3
            JobRunning4Icon,                // job running - F icon animation 4
            JobRunning5Icon,                // job running - F icon animation 5
            JobRunningLastIcon,             // job running - F icon animation last frame
            JobPausedIcon,                  // job paused
            JobFinishedIcon,                // job finished - F icon
            JobTerminateIcon,               // job terminate - F icon
            JobRunningToothIcon,            // job running - Tooth icon animation 1        blinking logic is required in mainform
            JobRunningTooth2Icon,           // job running - Tooth icon animation 2
            JobRunningTooth3Icon,           // job running - Tooth icon animation 3
            JobRunningTooth4Icon,           // job running - Tooth icon animation 4
            JobRunningToothLastIcon,        // job running - Tooth icon animation last frame
            JobFinishedToothIcon,           // job finished - Tooth icon
            JobTerminateToothIcon,          // job terminate - Tooth icon
            CloseCoverIcon,                 // close cover animation 1                      blinking required in mainform
            CloseCover2Icon,                // close cover animation 2
            CloseCover3Icon,                // close cover animation 3
            CloseCoverLastIcon,             // close cover animation last frame
            CoverOpenFailed,                // cover unable to open icon
            TableMoveDownIcon,              // table move down icon
            TableMoveUpIcon,                // table move up icon
            ThermalWaitIcon,                // waiting for thermal loop to turn on
            PlateTrimCutIcon,               // 3ZBase Trim - 3ZBase is done printing
            CopyAllFilesInProgressIcon,     // Get Logs to storage card in process
            CopyAllFilesSuccessIcon,        // Get Logs to storage card process finished and stored to an SD card
            CopyAllFilesFailedIcon,         // Get Logs to storage card process failed

            /// <summary>
            /// Count must stay last. It sizes m_statusImages and bounds the range check in
            /// SetImageIndex.
            /// </summary>
            Count
        };

        /*
         * ************************************************************************************************
         * ************************************************************************************************
         */

        public enum ReadyStatus_t
        {
            /// <summary>
            /// These are logical states. Several share one image, and TableHomeIcon and
            /// PlateCrossUseIcon have no case, so they fall to the default branch and show the
            /// blank image.
            /// </summary>
            NoIcon,
            NotConnectedIcon,
            ReadyIcon,
            CautionIcon,
            NotReadyIcon,
            StandbyIcon,
            AwakenIcon,                     // after standby
            UserInteractionRequiredIcon,
            CloseCoverIcon,                 // after pause
            CoverOpenFailedIcon,
            BusyIcon,
            CameraBusyIcon,
            PrintingIcon,                   // job printing
            PrintingEngIcon,                // job printing for ENG.
            TableDownIcon,                  // table move animation
            TableUpIcon,                    // table move animation
            TableHomeIcon,                  // table home operation animation (NO USE)
            PlateCrossUseIcon,              // plate cross use animation (NO USE)
            PlateTrimCutIcon,               // 3ZBase Trim
            JobPausedIcon,                  // job paused
            JobPausedEngIcon,               // job paused for ENG.
            JobFinishedIcon,                // job complete
            JobTerminateIcon,               // job aborted
            TerminateIcon,                  // job terminated by MachineStop
            SW_MismatchIcon,                // software version mismatch
            ThermalWaitIcon,                // waiting for thermal loop to turn on

            CopyAllFilesInProgressIcon,     // Get Logs to storage card in process
            CopyAllFilesSuccessIcon,        // Get Logs to storage card process finished and stored to an SD card
            CopyAllFilesFailedIcon,         // Get Logs to storage card process failed
        };

        //------------------------------------------------------------------
        private bool m_isDentalIcon;
        /// <summary>
        /// Index into m_statusImages of the frame currently drawn. During animation it moves
        /// between m_motionBaseIconIndex and that sequence's Last frame.
        /// </summary>
        private int m_imageIndex;
        private bool m_blinkActive;
        /// <summary>
        /// Counts OnIconBlink calls. It is reset to 0 whenever a frame advances or a blink cycle
        /// completes.
        /// </summary>
        private int m_blinkCounter;
        private bool m_blinkCycleOff;
        /// <summary>
        /// First frame of the running animation. OnIconBlink wraps back here after the Last frame.
        /// </summary>
        private int m_motionBaseIconIndex;
        private System.Drawing.Image m_iconImage;
        private System.Drawing.Bitmap m_imageBitmap;
        /// <summary>
        /// Static, so every instance shares one table filled by the first constructor. Dispose
        /// therefore leaves these images alone.
        /// </summary>
        private static System.Drawing.Image[] m_statusImages;

        //------------------------------------------------------------------
        private ReadyStatus_t m_readyStatus;
        public ReadyStatus_t ReadyStatus
        {
            get { return m_readyStatus; }
            // Nothing happens when the value is unchanged, so re-assigning the same status does
            // not restart the animation or rewrite the caption.
            set
            {
                if (m_readyStatus != value)
                {
                    m_readyStatus = value;
                    // Blink and warning flags are cleared before SetImageIndex runs, so that call
                    // can turn m_iconBlinkEnable back on for animated icons; a running animation
                    // keeps it, as SetImageIndex skips an unchanged index.
                    m_blinkActive = false;
                    m_warningActive = false;
                    m_iconBlinkEnable = m_motionActive;

                    switch (m_readyStatus)
                    {
                        // Any value without its own case shows the blank image and an empty
                        // caption.
                        default:
                        // The caption is replaced only while StatusTextAuto is true. Otherwise the
                        // last StatusText is kept and written to the label again below.
                        case ReadyStatus_t.NoIcon: SetImageIndex((int)Images.blankIcon); if (m_statusTextAuto) m_statusText = ""; break;
                        case ReadyStatus_t.NotConnectedIcon: SetImageIndex((int)Images.NotConnectedIcon); if (m_statusTextAuto) m_statusText = "No Conn"; break;       // red x - no connection
                        case ReadyStatus_t.ReadyIcon: SetImageIndex((int)Images.OKReadyIcon); if (m_statusTextAuto) m_statusText = "Ready"; break;                 // green smiley face - ready
                        case ReadyStatus_t.CautionIcon: SetImageIndex((int)Images.CautionIcon); if (m_statusTextAuto) m_statusText = "Caution"; break;              // yellow warning sign - caution
                        case ReadyStatus_t.NotReadyIcon: SetImageIndex((int)Images.NotReadyIcon); if (m_statusTextAuto) m_statusText = "Not Ready"; break;          // red warning sign - not ready
                        case ReadyStatus_t.BusyIcon: SetImageIndex((int)Images.SystemBusyIcon); if (m_statusTextAuto) m_statusText = "Busy"; break;                 // blue spinning gears - busy  (blinking logic needed in mainform)
                        case ReadyStatus_t.CameraBusyIcon: SetImageIndex((int)Images.CameraBusyIcon); if (m_statusTextAuto) m_statusText = "Scanning"; break;      // blue spinning camera icon - system busy
                        // PrintingIcon and PrintingEngIcon choose the tooth or F animation from
                        // m_isDentalIcon, as set by SetMachineKind.
                        case ReadyStatus_t.PrintingIcon: SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon); if (m_statusTextAuto) m_statusText = "Running"; break; // F icon or tooth icon - job running
                        case ReadyStatus_t.PrintingEngIcon: SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon); if (m_statusTextAuto) m_statusText = "Running"; break; // F icon or tooth icon for ENG.
                        case ReadyStatus_t.JobPausedIcon: SetImageIndex((int)Images.JobPausedIcon); if (m_statusTextAuto) m_statusText = "Paused"; break; // paused
                        case ReadyStatus_t.JobPausedEngIcon: SetImageIndex((int)Images.JobPausedIcon); if (m_statusTextAuto) m_statusText = "Paused"; break; // paused for ENG.
                        case ReadyStatus_t.StandbyIcon: SetImageIndex((int)Images.StandbyIcon); if (m_statusTextAuto) m_statusText = "Standby"; break;              // blue sleeping face - standby
                        case ReadyStatus_t.AwakenIcon: SetImageIndex((int)Images.OKReadyIcon); if (m_statusTextAuto) m_statusText = "Awaken"; break;                // green smiley face - awaken
                        case ReadyStatus_t.UserInteractionRequiredIcon: SetImageIndex((int)Images.UserInteractionRequiredIcon); if (m_statusTextAuto) m_statusText = "User Action"; break;      // hand with paper - user intervention required
                        case ReadyStatus_t.CloseCoverIcon: SetImageIndex((int)Images.CloseCoverIcon); if (m_statusTextAuto) m_statusText = "Close Cover"; break;   // top cover closed (blinking logic needed in mainform)
                        case ReadyStatus_t.CoverOpenFailedIcon: SetImageIndex((int)Images.CoverOpenFailed); if (m_statusTextAuto) m_statusText = "Open Failed"; break; // unable to open top cover
                        case ReadyStatus_t.TableDownIcon: SetImageIndex((int)Images.TableMoveDownIcon); if (m_statusTextAuto) m_statusText = "Table Down"; break;  // table moving down
                        case ReadyStatus_t.TableUpIcon: SetImageIndex((int)Images.TableMoveUpIcon); if (m_statusTextAuto) m_statusText = "Table Up"; break;        // table moving up in background or foreground (for plate cross use or plate trim)
                        case ReadyStatus_t.PlateTrimCutIcon: SetImageIndex((int)Images.PlateTrimCutIcon); if (m_statusTextAuto) m_statusText = "3ZBase Trim"; break; // 3ZBase Trim (NA for 3ZBase products, Use for 3ZPRO products)
                        case ReadyStatus_t.JobFinishedIcon: SetImageIndex(m_isDentalIcon ? (int)Images.JobFinishedToothIcon : (int)Images.JobFinishedIcon); if (m_statusTextAuto) m_statusText = "Job Finished"; break; // F icon with FINIS - job complete
                        case ReadyStatus_t.JobTerminateIcon: SetImageIndex(m_isDentalIcon ? (int)Images.JobTerminateToothIcon : (int)Images.JobTerminateIcon); if (m_statusTextAuto) m_statusText = "Job Terminate"; break; // F icon with ABORT - job aborted
                        case ReadyStatus_t.TerminateIcon: SetImageIndex((int)Images.JobTerminateIcon); if (m_statusTextAuto) m_statusText = "Terminate"; break;   // F icon with ABORT - job aborted (Main Stop)
                        case ReadyStatus_t.SW_MismatchIcon: SetImageIndex((int)Images.NotReadyIcon); if (m_statusTextAuto) m_statusText = "Software"; break;  // red warning sign - not ready - software version mismatch

                        case ReadyStatus_t.ThermalWaitIcon: SetImageIndex((int)Images.ThermalWaitIcon); if (m_statusTextAuto) m_statusText = "Thermal Wait"; break;  // waiting for thermal loop to turn on
                        case ReadyStatus_t.CopyAllFilesInProgressIcon: SetImageIndex((int)Images.CopyAllFilesInProgressIcon); if (m_statusTextAuto) m_statusText = "Copying"; break; // Get Logs to storage card in process
                        case ReadyStatus_t.CopyAllFilesSuccessIcon: SetImageIndex((int)Images.CopyAllFilesSuccessIcon); if (m_statusTextAuto) m_statusText = "Copy Success"; break; // Get Logs to storage card process OK
                        case ReadyStatus_t.CopyAllFilesFailedIcon: SetImageIndex((int)Images.CopyAllFilesFailedIcon); if (m_statusTextAuto) m_statusText = "Copy Failed"; break; // Get Logs to storage card process Failed
                    }


                    // The label is written even when auto text is off, so a caption set through
                    // StatusText survives status changes.
                    ReadyStatus_label.Text = m_statusText;

                    // Keeps the label as wide as the control so TopCenter alignment centres the
                    // caption over the icon.
                    if (ReadyStatus_label.Size.Width != this.Size.Width)
                        ReadyStatus_label.Size = new Size(this.Size.Width, ReadyStatus_label.Height);

                    // Only ReadyStatus_label shows a caption here. m_text is kept hidden on every
                    // status change.
                    m_text.Visible = false;

                }
            }
        }

        //========================================================

        /// <summary>
        /// Translate machine kind enum to a bool which indicates if icon should be for dental unit or for 3Z unit
        /// </summary>
        /// <param name="kind"></param>
        public void SetMachineKind(MachineKind_t kind)
        {
            switch (kind)
            {
                default:
                case MachineKind_t.UnknownUnit:     m_isDentalIcon = false; break;
                case MachineKind_t.JewelryUnit:     m_isDentalIcon = false; break;
                case MachineKind_t.DentalUnit:      m_isDentalIcon = true; break;
                case MachineKind_t._3ZProUnit:      m_isDentalIcon = false; break;
                case MachineKind_t._3ZStudioUnit:   m_isDentalIcon = false; break;
                case MachineKind_t._3ZLabUnit:      m_isDentalIcon = false; break;
                case MachineKind_t._3ZSprayUnit:    m_isDentalIcon = false; break;
                case MachineKind_t._3ZMaxUnit:      m_isDentalIcon = false; break;
            }
        }


        //------------------------------------------------------------------
        private bool m_statusTextAuto;
        /// <summary>
        /// Setting this to true does not refresh the caption. The new text appears on the next
        /// ReadyStatus change.
        /// </summary>
        public bool StatusTextAuto
        {
            get { return m_statusTextAuto; }
            set
            {
                if (m_statusTextAuto != value)
                {
                    m_statusTextAuto = value;
                }
            }
        }
        private string m_statusText;
        public string StatusText
        {
            get { return m_statusText; }
            set
            {
                if (m_statusText != value)
                {
                    // Writing a caption directly turns auto text off, so later status changes keep
                    // this text until StatusTextAuto is set again.
                    m_statusText = ReadyStatus_label.Text = value;
                    m_statusTextAuto = false;
                }
            }
        }

        //------------------------------------------------------------------
        private void SetImageIndex(int index)
        {
            // A repeated index or one outside 0..Count-1 is ignored, with no state change and no
            // repaint. Example: JobPausedIcon to JobPausedEngIcon maps to the same image, so
            // nothing is redrawn.
            if (m_imageIndex != index && index >= 0 && index < (int)Images.Count)
            {
                m_blinkActive = false;
                m_blinkCycleOff = false;

                // An animation starts only from a sequence's first frame. Any other index shows as
                // a still image.
                if (!m_motionActive)
                {
                    switch (index)
                    {
                        case (int)Images.SystemBusyIcon:
                        case (int)Images.CameraBusyIcon:
                        case (int)Images.JobRunningIcon:
                        case (int)Images.JobRunningToothIcon:
                        case (int)Images.CloseCoverIcon:
                            m_motionActive = true;
                            m_imageIndex = m_motionBaseIconIndex = index;
                            m_iconBlinkEnable = true;
                            break;
                        default:
                            m_motionActive = false;
                            m_imageIndex = index;
                            break;
                    }
                }
                else
                {
                    // While an animation runs, any frame of any sequence is accepted as the new
                    // base, and a different base restarts the cycle from that frame.
                    if (index >= (int)Images.SystemBusyIcon && index <= (int)Images.SystemBusyLastIcon ||
                       (index >= (int)Images.CameraBusyIcon && index <= (int)Images.CameraBusyLastIcon) ||
                       (index >= (int)Images.JobRunningIcon && index <= (int)Images.JobRunningLastIcon) ||
                       (index >= (int)Images.JobRunningToothIcon && index <= (int)Images.JobRunningToothLastIcon) ||
                       (index >= (int)Images.CloseCoverIcon && index <= (int)Images.CloseCoverLastIcon))
                    {
                        m_iconBlinkEnable = true;
                        // Passing the base of the sequence already running leaves the current
                        // frame alone, so the animation is not reset.
                        if (index != m_motionBaseIconIndex)
                            m_imageIndex = m_motionBaseIconIndex = index;
                    }
                    else
                    {
                        m_imageIndex = index;
                        m_motionActive = false;
                        m_motionBaseIconIndex = 0;
                        // m_blinkActive was cleared at the top of this method, so leaving
                        // animation also turns blinking off.
                        m_iconBlinkEnable = m_blinkActive;
                    }
                }
                this.Invalidate();
            }
        }

        //------------------------------------------------------------------
        System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();

        //------------------------------------------------------------------
        public ReadyStatus_48x48_UC()
        {
            InitializeComponent();

            // The widget starts on the ready face while ReadyStatus still reads NoIcon. A first
            // ReadyIcon or AwakenIcon status therefore matches the index, and SetImageIndex queues
            // no repaint.
            m_imageIndex = (int)Images.OKReadyIcon;
            m_BGcolor = this.BackColor;
            // Pixels in m_transparentColor are left undrawn, both when the icon is drawn and when
            // the buffer is copied to the screen.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
            m_statusTextAuto = false;
            m_text.Visible = false;

            // Filled once per process. Every Images value below Count needs an entry, because
            // OnPaint reads Width and Height from the chosen image.
            if (m_statusImages == null)
            {
                m_statusImages = new System.Drawing.Image[(int)Images.Count];
                m_statusImages[(int)Images.blankIcon] = CallaLio.Properties.Resources.RedX_48x48;
                m_statusImages[(int)Images.ConnectionDisabledIcon] = CallaLio.Properties.Resources.Connection_Status_Network_Disable_48x48;
                m_statusImages[(int)Images.NotConnectedIcon] = CallaLio.Properties.Resources.Connection_Status_Network_Fail_48x48;
				m_statusImages[(int)Images.OKReadyIcon] = CallaLio.Properties.Resources.FaceSmile_48x48;
                m_statusImages[(int)Images.CautionIcon] = CallaLio.Properties.Resources.WarningYellow_48x48;
                m_statusImages[(int)Images.NotReadyIcon] = CallaLio.Properties.Resources.WarningRed_48x48;
                m_statusImages[(int)Images.UserInteractionRequiredIcon] = CallaLio.Properties.Resources.User_InterventionGray_48X48;
                m_statusImages[(int)Images.StandbyIcon] = CallaLio.Properties.Resources.Face_Snooze_48x48;
                m_statusImages[(int)Images.SystemBusyIcon] = CallaLio.Properties.Resources.Gears5_1_48X48;
                m_statusImages[(int)Images.SystemBusy2Icon] = CallaLio.Properties.Resources.Gears5_2_48X48;
                m_statusImages[(int)Images.SystemBusy3Icon] = CallaLio.Properties.Resources.Gears5_3_48X48;
                m_statusImages[(int)Images.SystemBusyLastIcon] = CallaLio.Properties.Resources.Gears5_4_48X48;
                m_statusImages[(int)Images.CameraBusyIcon] = CallaLio.Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusy2Icon] = CallaLio.Properties.Resources.Camera_L_48X48;
                m_statusImages[(int)Images.CameraBusy3Icon] = CallaLio.Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusyLastIcon] = CallaLio.Properties.Resources.Camera_R_48X48;
                m_statusImages[(int)Images.JobRunningIcon] = CallaLio.Properties.Resources.Logo1_48X48;
                m_statusImages[(int)Images.JobRunning2Icon] = CallaLio.Properties.Resources.Logo2_48X48;
                m_statusImages[(int)Images.JobRunning3Icon] = CallaLio.Properties.Resources.Logo3_48X48;
                m_statusImages[(int)Images.JobRunning4Icon] = CallaLio.Properties.Resources.Logo4_48X48;
                m_statusImages[(int)Images.JobRunning5Icon] = CallaLio.Properties.Resources.Logo5_48X48;
                m_statusImages[(int)Images.JobRunningLastIcon] = CallaLio.Properties.Resources.Logo6_48X48;
                m_statusImages[(int)Images.JobPausedIcon] = CallaLio.Properties.Resources.Printer_Pause_48X48;
                m_statusImages[(int)Images.JobFinishedIcon] = CallaLio.Properties.Resources.Job_CompleteLogo_48X48;
                m_statusImages[(int)Images.JobTerminateIcon] = CallaLio.Properties.Resources.Job_Terminate_48X48;
                m_statusImages[(int)Images.JobRunningToothIcon] = CallaLio.Properties.Resources.Tooth_Jobrun1_48X48;
                m_statusImages[(int)Images.JobRunningTooth2Icon] = CallaLio.Properties.Resources.Tooth_Jobrun2_48X48;
                m_statusImages[(int)Images.JobRunningTooth3Icon] = CallaLio.Properties.Resources.Tooth_Jobrun3_48X48;
                m_statusImages[(int)Images.JobRunningTooth4Icon] = CallaLio.Properties.Resources.Tooth_Jobrun4_48X48;
                m_statusImages[(int)Images.JobRunningToothLastIcon] = CallaLio.Properties.Resources.Tooth_Jobrun5_48X48;
                m_statusImages[(int)Images.JobFinishedToothIcon] = CallaLio.Properties.Resources.tooth_JobComplete_48X48;
                m_statusImages[(int)Images.JobTerminateToothIcon] = CallaLio.Properties.Resources.tooth_JobTerminate_48X48;
                m_statusImages[(int)Images.CloseCoverIcon] = CallaLio.Properties.Resources.Cover_OpenBluL3_48X48;
                m_statusImages[(int)Images.CloseCover2Icon] = CallaLio.Properties.Resources.Cover_OpenBluL2_48X48;
                m_statusImages[(int)Images.CloseCover3Icon] = CallaLio.Properties.Resources.Cover_OpenBluL1_48X48;
                m_statusImages[(int)Images.CloseCoverLastIcon] = CallaLio.Properties.Resources.Cover_ClosedBlu_48X48;
                m_statusImages[(int)Images.CoverOpenFailed] = CallaLio.Properties.Resources.Cover_UnableToOpen_48x48;
                m_statusImages[(int)Images.TableMoveDownIcon] = CallaLio.Properties.Resources.TableDown_iconClickable_UC_EnabledImage;
                m_statusImages[(int)Images.TableMoveUpIcon] = CallaLio.Properties.Resources.TableUp_iconClickable_UC_EnabledImage;
                m_statusImages[(int)Images.ThermalWaitIcon] = CallaLio.Properties.Resources.Thermometer_HourGlass_30X48;
                m_statusImages[(int)Images.PlateTrimCutIcon] = CallaLio.Properties.Resources.FoamTrimCut_48x48;
                m_statusImages[(int)Images.CopyAllFilesInProgressIcon] = CallaLio.Properties.Resources.CopyLogFilesToStorageCard_48X48;                // Get Logs to storage card in process
                m_statusImages[(int)Images.CopyAllFilesSuccessIcon] = CallaLio.Properties.Resources.CopyLogFilesToStorageCardSuccess_48X48;          // Get Logs to storage card process finished and stored to an SD card
                m_statusImages[(int)Images.CopyAllFilesFailedIcon] = CallaLio.Properties.Resources.CopyLogFilesToStorageCardFailed_48X48;           // Get Logs to storage card process failed
            }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label ReadyStatus_label;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // These GDI objects are released whatever the value of disposing.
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReadyStatus_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, 51);
            this.m_text.Size = new System.Drawing.Size(64, 13);
            // 
            // ReadyStatus_label
            // 
            this.ReadyStatus_label.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.ReadyStatus_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ReadyStatus_label.Location = new System.Drawing.Point(0, 0);
            this.ReadyStatus_label.Name = "ReadyStatus_label";
            this.ReadyStatus_label.Size = new System.Drawing.Size(64, 13);
            this.ReadyStatus_label.Text = "status";
            this.ReadyStatus_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ReadyStatus_48x48_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.ReadyStatus_label);
            this.IconNameVisible = true;
            this.Name = "ReadyStatus_48x48_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.Controls.SetChildIndex(this.ReadyStatus_label, 0);
            this.Controls.SetChildIndex(this.m_text, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events
        //------------------------------------------------------------------
        protected override void OnPaintBackground(PaintEventArgs pevent) {/* don't draw around the image*/ }

        //------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // make sure we get the latest icon (needed during animation)
            m_iconImage = m_statusImages[m_imageIndex];
            
            // Off-screen buffer sized to the control at first paint and then reused. The whole
            // frame is composed here and copied to the screen in one draw.
            if (m_imageBitmap == null)
                m_imageBitmap = new Bitmap(this.Width, this.Height);

            Graphics g = Graphics.FromImage(m_imageBitmap);

            // Centres the icon horizontally just below the caption. Example: width 64, icon 48,
            // label height 13 gives x = 8, y = 14.
            Rectangle drawRect = new Rectangle(
                (this.Width - m_iconImage.Width) / 2,
                ReadyStatus_label.Height + (1),
                m_iconImage.Width, m_iconImage.Height);

            // The warning colour shows only during the on half of a blink cycle. Otherwise the
            // background colour is used, and the label is painted to match.
            Color baseColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;
            ReadyStatus_label.BackColor = baseColor;

            // One brush is kept for the life of the control and only its colour is changed on each
            // paint.
            if (m_brush == null)
                m_brush = new SolidBrush(baseColor);

            m_brush.Color = baseColor;

            g.FillRectangle(m_brush, this.ClientRectangle);

            // The icon is hidden only when blinking is active and the cycle is in its off half.
            // Animation frames ignore this because SetImageIndex clears m_blinkActive.
            if (!m_blinkActive || !m_blinkCycleOff)
            {
                // Index 0, blankIcon, is never drawn, so the blank state shows only the
                // background.
                if (m_imageIndex > 0)
                    g.DrawImage(m_iconImage, drawRect, 0, 0, m_iconImage.Width, m_iconImage.Height, GraphicsUnit.Pixel, m_imAttrib);
            }

            // OnPaintBackground draws nothing, so this copy must cover the full client area.
            e.Graphics.DrawImage(m_imageBitmap, this.ClientRectangle, 0, 0, Width, Height, GraphicsUnit.Pixel, m_imAttrib);

            g.Dispose();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// override blink method to provide power efficient blinking for most recent icon state changes only
        /// </summary>
        /// <param name="e"></param>
        protected override void OnIconBlink(EventArgs e)
        {
            // Number of OnIconBlink calls a frame is held, less one. With the values below, busy
            // and camera frames change every 6 calls, job frames every 3 and cover frames every 4.
            int blank_count = 5;        // blank off delay

            // A disposed control stops its own blinking and is not invalidated again.
            if (this.IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;

            if (m_motionBaseIconIndex == (int)Images.JobRunningIcon || 
                m_motionBaseIconIndex == (int)Images.JobRunningToothIcon)
            {
                blank_count = 2;
            }
            else if (m_motionBaseIconIndex == (int)Images.CloseCoverIcon)
            {
                blank_count = 3;
            }

            if (m_motionActive)
            {
                // The counter must pass blank_count, so each frame is shown for blank_count + 1
                // calls.
                if (m_blinkCounter > blank_count)
                {
                    m_blinkCounter = 0;
                    // Last frame of any sequence wraps to the stored base, which makes the
                    // animation loop.
                    if (m_imageIndex == (int)Images.SystemBusyLastIcon ||           // last frame?  then set back to base icon
                        m_imageIndex == (int)Images.CameraBusyLastIcon ||
                        m_imageIndex == (int)Images.JobRunningLastIcon ||
                        m_imageIndex == (int)Images.JobRunningToothLastIcon ||
                        m_imageIndex == (int)Images.CloseCoverLastIcon)
                    {
                        m_imageIndex = m_motionBaseIconIndex;
                    }
                    else
                    {
                        m_imageIndex++;
                    }

                    this.Invalidate();
                }
            }
            else
            {
                // Still-icon blink cycle of 11 calls: the on half lasts counts 0 to 4, and from
                // count 5 through 10 m_blinkCycleOff is true.
                if (m_blinkCounter > 10)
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
            }
        }

        #endregion
    }


}
