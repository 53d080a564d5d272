/*
 * Renders a 64x64 status tile with a caption label on top and an icon below, taken from an image
 * table shared by all instances and filled by the first constructor. Callers set ReadyStatus,
 * which maps a status to an icon index and, when StatusTextAuto is on, to a caption; dental
 * variants are chosen by SetMachineKind. SetImageIndex then decides whether that index starts,
 * switches or stops a frame animation. The OnIconBlink override advances animation frames or
 * toggles a blink-off phase, calling Invalidate so OnPaint redraws through an off-screen bitmap
 * with a color-keyed transparent color. SetMachineKind must come before the status change it
 * should affect, because the setter only acts when the status value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;


namespace CallaLio
{
    public class ReadyStatus_48x48_UC : MiniStatus_UC
    {
        /// <summary>
        /// Indices into m_statusImages, where the order matters: each animation's frames must run
        /// contiguously from its base icon to its Last icon. SetImageIndex's range checks and the
        /// m_imageIndex++ in OnIconBlink both rely on this. Count sizes the array.
        /// </summary>
        public enum Images
        {
            blankIcon,					// 0
            ConnectionDisabledIcon,		// 1
            NotConnectedIcon,			// 2
            OKReadyIcon,				// 3
            CautionIcon,				// 4
            NotReadyIcon,				// 5
            UserInteractionRequiredIcon,// 6
            StandbyIcon,				// 7
            SystemBusyIcon,				// 8
            SystemBusy2Icon,			// 9
            SystemBusy3Icon,			// 10
            SystemBusyLastIcon,			// 11
            CameraBusyIcon,				// 12
            CameraBusy2Icon,			// 13
            CameraBusy3Icon,			// 14
            CameraBusyLastIcon,			// 15
            JobRunningIcon,				// 16
            JobRunning2Icon,			// 17
            JobRunning3Icon,			// 18
            JobRunning4Icon,			// 19
            JobRunning5Icon,			// 20
            JobRunningLastIcon,			// 21
            JobPausedIcon,				// 22
            JobFinishedIcon,			// 23
            JobTerminateIcon,			// 24
            JobRunningToothIcon,		// 25
            JobRunningTooth2Icon,		// 26
            JobRunningTooth3Icon,		// 27
            JobRunningTooth4Icon,		// 28
            JobRunningToothLastIcon,	// 29
            JobFinishedToothIcon,		// 30
            JobTerminateToothIcon,		// 31
            CloseCoverIcon,				// 32
            CloseCover2Icon,			// 33
            CloseCover3Icon,			// 34
            CloseCoverLastIcon,			// 35			
            CoverOpenFailed,			// 36
            TableMoveDownIcon,      // 37
            TableMoveUpIcon,        // 38
            ThermalWaitIcon,        // 39
            PlateTrimCutIcon,       // 40
            CopyAllFilesInProgressIcon, // 41
            CopyAllFilesSuccessIcon, // 42
            CopyAllFilesFailedIcon, // 43
            Count						// 44
        }

        /// <summary>
        /// Logical statuses set through ReadyStatus, several of which share one image: AwakenIcon
        /// uses the OKReadyIcon image and SW_MismatchIcon the NotReadyIcon image. TableHomeIcon and
        /// PlateCrossUseIcon have no case of their own and fall to the blank icon.
        /// </summary>
        public enum ReadyStatus_t
        {
            NoIcon,     // 0
            NotConnectedIcon,   // 1
            ReadyIcon,  // 2
            CautionIcon, // 3
            NotReadyIcon, // 4
            StandbyIcon,    // 5
            AwakenIcon,     // 6
            UserInteractionRequiredIcon, // 7
            CloseCoverIcon, // 8
            CoverOpenFailedIcon, // 9
            BusyIcon,   // 10
            CameraBusyIcon, // 11
            PrintingIcon, // 12
            PrintingEngIcon, // 13
            TableDownIcon,  // 14
            TableUpIcon,    // 15
            TableHomeIcon,  // 16
            PlateCrossUseIcon, // 17
            PlateTrimCutIcon, // 18
            JobPausedIcon, // 19
            JobPausedEngIcon, // 20
            JobFinishedIcon, // 21
            JobTerminateIcon, // 22
            TerminateIcon, // 23
            SW_MismatchIcon, // 24
            ThermalWaitIcon, // 25
            CopyAllFilesInProgressIcon, // 26
            CopyAllFilesSuccessIcon, // 27
            CopyAllFilesFailedIcon, // 28
        }

        private System.ComponentModel.IContainer components;

        #region Member Variables
        /// <summary>
        /// Defaults to NoIcon while m_imageIndex starts at OKReadyIcon. Assigning NoIcon right
        /// after construction is therefore ignored by the setter's change check, and the ready icon
        /// stays.
        /// </summary>
        ReadyStatus_t m_readyStatus;
        System.Windows.Forms.Label ReadyStatus_label;

        /// <summary>
        /// Set by SetMachineKind; selects the tooth variants for the running, finished and
        /// terminate icons.
        /// </summary>
        bool m_isDentalIcon;
        /// <summary>
        /// Index of the frame currently drawn; during an animation it moves between the base frame
        /// and the Last frame.
        /// </summary>
        int m_imageIndex;
        /// <summary>
        /// Cleared on every status and image change; when true together with m_blinkCycleOff,
        /// OnPaint skips drawing the icon.
        /// </summary>
        bool m_blinkActive;
        /// <summary>
        /// Ticks counted by OnIconBlink, reset whenever a frame advances or a blink period ends.
        /// </summary>
        int m_blinkCounter;
        /// <summary>
        /// Off half of the blink period; during it OnPaint uses the normal background instead of
        /// the warning color.
        /// </summary>
        bool m_blinkCycleOff;
        /// <summary>
        /// First frame of the running animation, which OnIconBlink wraps back to after the Last
        /// frame; set to blankIcon when nothing animates.
        /// </summary>
        int m_motionBaseIconIndex;

        // static Bitmap array to never change.
        // ie. It shouldn't matter how many instances of this class
        // we have, as they should all use same common resources.
        private static Image[] m_statusImages;
        /// <summary>
        /// Image of the current frame, looked up again at each paint.
        /// </summary>
        Image m_iconImage;
        /// <summary>
        /// Off-screen buffer, created on the first paint at the control's size at that moment and
        /// reused on later paints.
        /// </summary>
        Bitmap m_imageBitmap;
        /// <summary>
        /// Color key that drops pixels of m_transparentColor when the icon and the buffer are
        /// drawn.
        /// </summary>
        System.Drawing.Imaging.ImageAttributes m_imAttrib = new System.Drawing.Imaging.ImageAttributes();

        /// <summary>
        /// Caption shown in ReadyStatus_label, written by ReadyStatus when auto text is on or
        /// directly by StatusText.
        /// </summary>
        string m_statusText;
        bool m_statusTextAuto;
        #endregion
        /// <summary>
        /// Designer layout: the caption label spans the top 13 pixels of the 64x64 tile, and the
        /// inherited m_text sits at the bottom from y 51. OnPaint draws the icon between them.
        /// </summary>
        private void InitializeComponent()
        {
            ReadyStatus_label = new System.Windows.Forms.Label();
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
            this.ReadyStatus_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.ReadyStatus_label);
            this.IconNameVisible = true;
            this.Name = "ReadyStatus_48x48_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.Controls.SetChildIndex(this.ReadyStatus_label, 0);
            this.Controls.SetChildIndex(this.m_text, 0);
            this.ResumeLayout(false);
        }
        public ReadyStatus_48x48_UC()
        {
            // Must run first, because the label it creates is read by every status change and by
            // OnPaint.
            InitializeComponent();

            // Shows the ready icon until a status is assigned.
            m_imageIndex = (int)Images.OKReadyIcon;

            // Keeps the designer back color as the normal background that OnPaint uses when no
            // warning shows.
            m_BGcolor = this.BackColor;
            // Equal low and high keys make exactly m_transparentColor transparent.
            m_imAttrib.SetColorKey(m_transparentColor, m_transparentColor);
            m_statusTextAuto = false;
            m_text.Visible = false;
            // Only the first instance fills the shared table; later instances reuse the same Image
            // objects.
            if (m_statusImages == null)
            {
                m_statusImages = new Image[(int)Images.Count];
                m_statusImages[(int)Images.blankIcon] = Properties.Resources.RedX_48x48;
                m_statusImages[(int)Images.ConnectionDisabledIcon] = Properties.Resources.Connection_Status_Network_Disable_48x48;
                m_statusImages[(int)Images.NotConnectedIcon] = Properties.Resources.Connection_Status_Network_Fail_48x48;
                m_statusImages[(int)Images.OKReadyIcon] = Properties.Resources.FaceSmile_48x48;
                
                m_statusImages[(int)Images.CautionIcon] = Properties.Resources.WarningYellow_48x48;
                m_statusImages[(int)Images.NotReadyIcon] = Properties.Resources.WarningRed_48x48;
                m_statusImages[(int)Images.UserInteractionRequiredIcon] = Properties.Resources.User_InterventionGray_48X48;
                m_statusImages[(int)Images.StandbyIcon] = Properties.Resources.Face_Snooze_48x48;
                
                m_statusImages[(int)Images.SystemBusyIcon] = Properties.Resources.Gears5_1_48X48;
                m_statusImages[(int)Images.SystemBusy2Icon] = Properties.Resources.Gears5_2_48X48;
                m_statusImages[(int)Images.SystemBusy3Icon] = Properties.Resources.Gears5_3_48X48;
                m_statusImages[(int)Images.SystemBusyLastIcon] = Properties.Resources.Gears5_4_48X48;
                
                m_statusImages[(int)Images.CameraBusyIcon] = Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusy2Icon] = Properties.Resources.Camera_L_48X48;
                // The third camera frame reuses the first frame's image.
                m_statusImages[(int)Images.CameraBusy3Icon] = Properties.Resources.Camera_48X48;
                m_statusImages[(int)Images.CameraBusyLastIcon] = Properties.Resources.Camera_R_48X48;
                
                m_statusImages[(int)Images.JobRunningIcon] = Properties.Resources.Logo1_48X48;
                m_statusImages[(int)Images.JobRunning2Icon] = Properties.Resources.Logo2_48X48;
                m_statusImages[(int)Images.JobRunning3Icon] = Properties.Resources.Logo3_48X48;
                m_statusImages[(int)Images.JobRunning4Icon] = Properties.Resources.Logo4_48X48;
                m_statusImages[(int)Images.JobRunning5Icon] = Properties.Resources.Logo5_48X48;
                m_statusImages[(int)Images.JobRunningLastIcon] = Properties.Resources.Logo6_48X48;
                
                m_statusImages[(int)Images.JobPausedIcon] = Properties.Resources.Printer_Pause_48X48;
                m_statusImages[(int)Images.JobFinishedIcon] = Properties.Resources.Job_CompleteLogo_48X48;
                m_statusImages[(int)Images.JobTerminateIcon] = Properties.Resources.Job_Terminate_48X48;

                m_statusImages[(int)Images.JobRunningToothIcon] = Properties.Resources.Tooth_Jobrun1_48X48;
                m_statusImages[(int)Images.JobRunningTooth2Icon] = Properties.Resources.Tooth_Jobrun2_48X48;
                m_statusImages[(int)Images.JobRunningTooth3Icon] = Properties.Resources.Tooth_Jobrun3_48X48;
                m_statusImages[(int)Images.JobRunningTooth4Icon] = Properties.Resources.Tooth_Jobrun4_48X48;
                m_statusImages[(int)Images.JobRunningToothLastIcon] = Properties.Resources.Tooth_Jobrun5_48X48;
                m_statusImages[(int)Images.JobFinishedToothIcon] = Properties.Resources.tooth_JobComplete_48X48;
                m_statusImages[(int)Images.JobTerminateToothIcon] = Properties.Resources.tooth_JobTerminate_48X48;

                m_statusImages[(int)Images.CloseCoverIcon] = Properties.Resources.Cover_OpenBluL3_48X48;
                m_statusImages[(int)Images.CloseCover2Icon] = Properties.Resources.Cover_OpenBluL2_48X48;
                m_statusImages[(int)Images.CloseCover3Icon] = Properties.Resources.Cover_OpenBluL1_48X48;
                m_statusImages[(int)Images.CloseCoverLastIcon] = Properties.Resources.Cover_ClosedBlu_48X48;
                m_statusImages[(int)Images.CoverOpenFailed] = Properties.Resources.Cover_UnableToOpen_48x48;

                m_statusImages[(int)Images.TableMoveDownIcon] = Properties.Resources.TableDown_iconClickable_UC_EnabledImage;
                m_statusImages[(int)Images.TableMoveUpIcon] = Properties.Resources.TableUp_iconClickable_UC_EnabledImage;                
                m_statusImages[(int)Images.ThermalWaitIcon] = Properties.Resources.Thermometer_HourGlass_30X48;
                m_statusImages[(int)Images.PlateTrimCutIcon] = Properties.Resources.FoamTrimCut_48x48;

                m_statusImages[(int)Images.CopyAllFilesInProgressIcon] = Properties.Resources.CopyLogFilesToStorageCard_48X48;
                m_statusImages[(int)Images.CopyAllFilesSuccessIcon] = Properties.Resources.CopyLogFilesToStorageCardSuccess_48X48;
                m_statusImages[(int)Images.CopyAllFilesFailedIcon] = Properties.Resources.CopyLogFilesToStorageCardFailed_48X48;
            }
        }
        /// <summary>
        /// Releases per-instance drawing objects whatever the disposing flag. The shared static
        /// images are left alone, since other instances still draw them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }
            if (m_imageBitmap != null)
            {
                m_imageBitmap.Dispose();
            }
            if (m_brush != null)
            {
                m_brush.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Properities

        public ReadyStatus_t ReadyStatus
        {
            get { return m_readyStatus; }
            // Acts only on an actual change. It clears the blink and warning state and carries the
            // animation flag into m_iconBlinkEnable. It then picks the image through SetImageIndex
            // and, if auto text is on, the caption. Finally it copies m_statusText into the label,
            // even when auto text is off.
            set
            {
                if (m_readyStatus != value)
                {
                    m_readyStatus = value;
                    m_blinkActive = false;
                    m_warningActive = false;
                    // Seeds the inherited blink enable from the animation state before the new
                    // image is chosen; SetImageIndex then updates both.
                    m_iconBlinkEnable = m_motionActive;
                    switch (m_readyStatus)
                    {
                        case ReadyStatus_t.NoIcon:
                            SetImageIndex((int)Images.blankIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "";
                            }
                            break;
                        case ReadyStatus_t.NotConnectedIcon:
                            SetImageIndex((int)Images.NotConnectedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "No Conn";
                            }
                            break;
                        case ReadyStatus_t.ReadyIcon:
                            SetImageIndex((int)Images.OKReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Ready";
                            }
                            break;
                        case ReadyStatus_t.CautionIcon:
                            SetImageIndex((int)Images.CautionIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Caution";
                            }
                            break;
                        case ReadyStatus_t.NotReadyIcon:
                            SetImageIndex((int)Images.NotReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Not Ready";
                            }
                            break;
                        case ReadyStatus_t.BusyIcon:
                            SetImageIndex((int)Images.SystemBusyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Busy";
                            }
                            break;
                        case ReadyStatus_t.CameraBusyIcon:
                            SetImageIndex((int)Images.CameraBusyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Scanning";
                            }
                            break;
                        case ReadyStatus_t.PrintingIcon:
                            // The dental flag is read here, at the moment of the change, so a
                            // later SetMachineKind call has no effect until the status changes
                            // again.
                            SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Running";
                            }
                            break;
                        case ReadyStatus_t.PrintingEngIcon:
                            // PrintingEngIcon shares the running animation's base frame. Switching
                            // between it and PrintingIcon leaves the current frame in place, so
                            // the animation continues instead of restarting.
                            SetImageIndex(m_isDentalIcon ? (int)Images.JobRunningToothIcon : (int)Images.JobRunningIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Running";
                            }
                            break;
                        case ReadyStatus_t.JobPausedIcon:
                            SetImageIndex((int)Images.JobPausedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Paused";
                            }
                            break;
                        case ReadyStatus_t.JobPausedEngIcon:
                            SetImageIndex((int)Images.JobPausedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Paused";
                            }
                            break;
                        case ReadyStatus_t.StandbyIcon:
                            SetImageIndex((int)Images.StandbyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Standby";
                            }
                            break;
                        case ReadyStatus_t.AwakenIcon:
                            SetImageIndex((int)Images.OKReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Awaken";
                            }
                            break;
                        case ReadyStatus_t.UserInteractionRequiredIcon:
                            SetImageIndex((int)Images.UserInteractionRequiredIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "User Action";
                            }
                            break;
                        case ReadyStatus_t.CloseCoverIcon:
                            SetImageIndex((int)Images.CloseCoverIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Close Cover";
                            }
                            break;
                        case ReadyStatus_t.CoverOpenFailedIcon:
                            SetImageIndex((int)Images.CoverOpenFailed);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Open Failed";
                            }
                            break;
                        case ReadyStatus_t.TableDownIcon:
                            SetImageIndex((int)Images.TableMoveDownIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Table Down";
                            }
                            break;
                        case ReadyStatus_t.TableUpIcon:
                            SetImageIndex((int)Images.TableMoveUpIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Table Up";
                            }
                            break;
                        case ReadyStatus_t.PlateTrimCutIcon:
                            SetImageIndex((int)Images.PlateTrimCutIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "3ZBase Trim";
                            }
                            break;
                        case ReadyStatus_t.JobFinishedIcon:
                            SetImageIndex(m_isDentalIcon ? (int)Images.JobFinishedToothIcon : (int)Images.JobFinishedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Job Finished";
                            }
                            break;
                        case ReadyStatus_t.JobTerminateIcon:
                            SetImageIndex(m_isDentalIcon ? (int)Images.JobTerminateToothIcon : (int)Images.JobTerminateIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Job Terminate";
                            }
                            break;
                        case ReadyStatus_t.TerminateIcon:
                            SetImageIndex((int)Images.JobTerminateIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Terminate";
                            }
                            break;
                        case ReadyStatus_t.SW_MismatchIcon:
                            SetImageIndex((int)Images.NotReadyIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Software";
                            }
                            break;
                        case ReadyStatus_t.ThermalWaitIcon:
                            SetImageIndex((int)Images.ThermalWaitIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Thermal Wait";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesInProgressIcon:
                            SetImageIndex((int)Images.CopyAllFilesInProgressIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copying";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesSuccessIcon:
                            SetImageIndex((int)Images.CopyAllFilesSuccessIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copy Success";
                            }
                            break;
                        case ReadyStatus_t.CopyAllFilesFailedIcon:
                            SetImageIndex((int)Images.CopyAllFilesFailedIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "Copy Failed";
                            }
                            break;
                        // Statuses without their own case, such as TableHomeIcon and
                        // PlateCrossUseIcon, land here and show the blank tile.
                        default:
                            SetImageIndex((int)Images.blankIcon);
                            if (m_statusTextAuto)
                            {
                                m_statusText = "";
                            }
                            break;


                    }

                    // The label follows m_statusText on every status change, so with auto text off
                    // it shows whatever StatusText last set.
                    ReadyStatus_label.Text = m_statusText;
                }
            }
        }

        /// <summary>
        /// Only DentalUnit selects the tooth icons; every other kind, _3ZLabUnit included, uses the
        /// standard set.
        /// </summary>
        public void SetMachineKind(MachineKind_t kind)
        {
            switch (kind)
            {
                case MachineKind_t.DentalUnit:
                    m_isDentalIcon = true;
                    break;
                case MachineKind_t._3ZLabUnit:
                    m_isDentalIcon = false;
                    break;

                default:
                    m_isDentalIcon = false;
                    break;
            }
        }
        /// <summary>
        /// When on, each ReadyStatus change writes a fixed caption for the new status.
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
        public string StatusText
        {
            get { return m_statusText; }
            // New text updates the label and turns auto text off, so later status changes keep
            // this caption. Assigning the same text changes nothing, auto text included.
            set
            {
                if (m_statusText != value)
                {
                    m_statusText = ReadyStatus_label.Text = value;
                    m_statusTextAuto = false;
                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Ignores the current index and any index outside the table. While idle, a base frame
        /// starts an animation. While animating, an index inside any animation range keeps it
        /// going, switching base if it differs; any other index stops it and shows a static icon.
        /// Example: from the ready icon (3), BusyIcon (8) starts the system busy animation with
        /// base 8, CameraBusyIcon (12) then switches the base to 12, and ReadyIcon (3) stops the
        /// animation.
        /// </summary>
        private void SetImageIndex(int index)
        {
            if ((m_imageIndex != index) &&
                (index >= 0 && index < (int)Images.Count))
            {
                m_blinkActive = false;
                m_blinkCycleOff = false;

                // Only the five base frames can start an animation; a middle frame passed while
                // idle is drawn as a still image.
                if (m_motionActive == false)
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
                            break;
                    }
                }

                if (m_motionActive)
                {
                    // Each range spans an animation's base frame to its Last frame, relying on the
                    // contiguous enum order.
                    if (((index >= (int)Images.SystemBusyIcon) && (index <= (int)Images.SystemBusyLastIcon)) ||
                        ((index >= (int)Images.CameraBusyIcon) && (index <= (int)Images.CameraBusyLastIcon)) ||
                        ((index >= (int)Images.JobRunningIcon) && (index <= (int)Images.JobRunningLastIcon)) ||
                        ((index >= (int)Images.JobRunningToothIcon) && (index <= (int)Images.JobRunningToothLastIcon)) ||
                        ((index >= (int)Images.CloseCoverIcon) && (index <= (int)Images.CloseCoverLastIcon)))
                    {
                        m_iconBlinkEnable = true;
                        // When the base is unchanged, m_imageIndex stays on its current frame, so
                        // the animation is not restarted.
                        if (index != m_motionBaseIconIndex)
                        {
                            m_imageIndex = m_motionBaseIconIndex = index;
                        }
                    }					
					else
					{
						m_imageIndex = index;
                        m_motionActive = false;
                        m_motionBaseIconIndex = (int)Images.blankIcon;
                        // m_blinkActive was cleared above, so this turns the inherited blink
                        // enable off.
                        m_iconBlinkEnable = m_blinkActive;
					}
                }
                else
                {
                    m_motionActive = false;
                    m_imageIndex = index;
                }
                // A repaint is requested only when the index was accepted.
                this.Invalidate();
            }
        }

        #endregion
        #region EventHandlers
        // Do not delete.  Eliminates Control colored background drawn when BackColor is Transparent.
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // windows CE does not support double buffering or transparent color for bitmaps, so use a bitmap
            m_iconImage = m_statusImages[m_imageIndex];
            if (m_imageBitmap == null)
            {
                m_imageBitmap = new Bitmap(this.Width, this.Height);
            }

            // The whole tile is composed in the buffer and then copied to the screen in one draw.
            Graphics gfx = Graphics.FromImage(m_imageBitmap);

            // Centers the icon horizontally just below the label. With the designer sizes
            // (64-pixel tile, 13-pixel label), a 48-pixel icon gets a rectangle starting at (8,
            // 14).
            Rectangle rectIcon = new Rectangle((this.Width - m_iconImage.Width) / 2, ReadyStatus_label.Height + 1,
                                            m_iconImage.Width, m_iconImage.Height);

            Color bgColor;

            // The warning color shows only outside the blink-off half, so an active warning
            // flashes with the OnIconBlink period.
            bgColor = (m_warningActive && !m_blinkCycleOff) ? m_warningColor : m_BGcolor;

            // The label takes the same color so the flash covers the whole tile.
            ReadyStatus_label.BackColor = bgColor;

            // The brush is created once and only recolored on later paints.
            if (m_brush == null)
            {
                m_brush = new SolidBrush(bgColor);
            }
            m_brush.Color = bgColor;

            gfx.FillRectangle(m_brush, this.ClientRectangle);


            // The icon is hidden only when blinking and in the off half; animation frames are not
            // hidden this way, because m_blinkActive is cleared whenever an animation starts.
            if ((m_blinkActive && m_blinkCycleOff) == false)
            {
                // Index 0, the blank slot, is never drawn, so NoIcon leaves only the background
                // even though an image is loaded there.
                if (m_imageIndex > (int)Images.blankIcon)
                {
                    gfx.DrawImage(m_iconImage, rectIcon, 0, 0,
                                             m_iconImage.Width, m_iconImage.Height,
                                             GraphicsUnit.Pixel, m_imAttrib); // see this.MakeTransparent(Color.YourColor);
                }
            }
            // The color key applies here too, so buffer pixels in m_transparentColor are not
            // copied to the screen.
            e.Graphics.DrawImage(m_imageBitmap, this.ClientRectangle, 0, 0,
                                     this.Width, this.Height, GraphicsUnit.Pixel, m_imAttrib); // see this.MakeTransparent(Color.YourColor);

            // The Graphics object is created per paint and released here.
            gfx.Dispose();
        }

        /// <summary>
        /// Each tick advances a counter. While animating, the frame steps when the counter passes
        /// toggleCycles: every 6th tick for system busy and camera, every 3rd for job running,
        /// every 4th for the cover. Otherwise the counter drives the blink-off phase, set on the
        /// 5th tick and cleared on the 11th, when the counter restarts. The off half therefore
        /// lasts six ticks and the on half five.
        /// </summary>
        protected override void OnIconBlink(EventArgs e)
        {
            int toggleCycles = 5;

            // On a disposed control this turns the inherited blink enable off and returns without
            // repainting.
            if (this.IsDisposed)
            {
                m_iconBlinkEnable = false;
                return;
            }

            m_blinkCounter++;
            // Job running icons have a slower animation sequence.
            if (m_motionBaseIconIndex == (int)Images.JobRunningIcon ||
                m_motionBaseIconIndex == (int)Images.JobRunningToothIcon)
            {
                toggleCycles = 2;
            }
            else if (m_motionBaseIconIndex == (int)Images.CloseCoverIcon)
            {
                toggleCycles = 3;
            }

            if (m_motionActive)
            {
                if (m_blinkCounter > toggleCycles)
                {
                    m_blinkCounter = 0;
                    // After the Last frame the animation wraps to its base; any other frame steps
                    // to the next index, which the contiguous enum order keeps within the same
                    // sequence.
                    if (m_imageIndex == (int)Images.SystemBusyLastIcon ||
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
    } // End of class ReadyStatus_48x48_UC
} // End of namespace CallaLio
