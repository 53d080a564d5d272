/*
 * Shows a fixed-size, top-most notice with a status icon, a message chosen by notice kind and an
 * optional caller message. The constructor stores the kind, message and timeout. The Load handler
 * centers the form on the primary screen and creates the icon. ShowIconAndText fills the icon and
 * labels from the current kind. ChangeNotice swaps the content of an open form, and both the done
 * icon and the timer end in the same click handler, which records the press and closes and
 * disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    // form shown on top of the main screen to give the user a notice; it is
    // closed by the user with the done icon or, if a timeout is given, when
    // the timeout expires
    public class UserNotice_Form : Form
    {
        /// <summary>
        /// A positive timeout is converted to milliseconds and starts the timer;
        /// InitializeComponent leaves Interval at the Timer default of 100 ms, so 5 s becomes 5000
        /// ms or 50 ticks. Zero or less leaves the timer off until the done icon or CloseOutForm
        /// ends the notice.
        /// </summary>
        public UserNotice_Form(EZPstatus EZPstatus, NoticeKind_t whichNotice, 
            string userMessage, int timeOut_sec)
        {
            m_EZPstatus = EZPstatus;
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;
            InitializeComponent();
            if (timeOut_sec > 0)
            {
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }
        }

        /// <summary>
        /// Hiding the done icon leaves the timeout or a caller's CloseOutForm as the ways to close
        /// the form.
        /// </summary>
        public bool DoneIconVisible
        {
            get { return Done_iconClickable_UC.Visible; }
            set { Done_iconClickable_UC.Visible = value; }
        }

        /// <summary>
        /// True once the click handler has run; the timeout also runs that handler, so a timed-out
        /// notice reports true as well.
        /// </summary>
        public bool GetDoneIconPressed()
        {
            return m_doneIconPressed;
        }

        public enum NoticeKind_t
        {
            CloseCover, CoverOpenFailed, EnteringStandby, ExitingStandby,
            BadValueTryAgain, VersionMismatch,
            CopyAllLogFiles, CopyAllLogFilesSuccess, CopyAllLogFilesFailed
        }

        private IContainer components;
        private System.Windows.Forms.Label UserNotificationText_label;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TimeOut_timer;
        private System.Windows.Forms.Label OptionalMessageText_label;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserNotice_Form));
            this.UserNotificationText_label = new System.Windows.Forms.Label();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.TimeOut_timer = new System.Windows.Forms.Timer();
            this.OptionalMessageText_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // UserNotificationText_label
            // 
            this.UserNotificationText_label.Location = new System.Drawing.Point(50, 94);
            this.UserNotificationText_label.Name = "UserNotificationText_label";
            this.UserNotificationText_label.Size = new System.Drawing.Size(200, 40);
            this.UserNotificationText_label.Text = "user notification";
            this.UserNotificationText_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 24;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TimeOut_timer
            // 
            this.TimeOut_timer.Tick += new System.EventHandler(this.TimeOut_timer_Tick);
            // 
            // OptionalMessageText_label
            // 
            this.OptionalMessageText_label.Location = new System.Drawing.Point(50, 134);
            this.OptionalMessageText_label.Name = "OptionalMessageText_label";
            this.OptionalMessageText_label.Size = new System.Drawing.Size(200, 40);
            this.OptionalMessageText_label.Text = "optional message";
            // 
            // UserNotice_Form
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(298, 175);
            this.ControlBox = false;
            this.Controls.Add(this.OptionalMessageText_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.UserNotificationText_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserNotice_Form";
            this.Text = "Notice";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UserNotice_Form_Load);
            this.ResumeLayout(false);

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
        /// Centering uses the form's outer size; for a primary screen at x 1920 and 1024 wide, a
        /// 300-pixel form gets x = 1920 + (1024 - 300) / 2 = 2282.
        /// </summary>
        private void UserNotice_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // this form should always show on the primary monitor
            Point p = m_EZPstatus.GetPrimaryScreenLocation();
            Size s = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(p.X + (s.Width - this.Width) / 2,
                            p.Y + (s.Height - this.Height) / 2);
            
            // notice icon setup
            m_noticeIcon = new ReadyStatus_48x48_UC();
            m_noticeIcon.StatusText = "";
            m_noticeIcon.SetBackColor = System.Drawing.Color.Ivory;
            m_noticeIcon.Location = new Point((this.Width - m_noticeIcon.Width) / 2, 20);
            ShowIconAndText();
            Controls.Add(m_noticeIcon);
            m_noticeIcon.Show();
            this.ResumeLayout();
        }

        /// <summary>
        /// Clears both labels first, so a kind with no case leaves the main text empty and a null
        /// caller message leaves the optional line empty.
        /// </summary>
        private void ShowIconAndText()
        {
            this.UserNotificationText_label.Text = "";
            this.OptionalMessageText_label.Text = "";
            switch (m_whichNotice)
            {
                case NoticeKind_t.CloseCover:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CloseCoverIcon;
                    UserNotificationText_label.Text = "Close Cover to Continue.";
                    break;
                case NoticeKind_t.CoverOpenFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CoverOpenFailedIcon;
                    UserNotificationText_label.Text = "Cover failed to open.";
                    break;

                case NoticeKind_t.EnteringStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.StandbyIcon;
                    UserNotificationText_label.Text = "Entering Standby mode, \n     please wait...";
                    break;

                case NoticeKind_t.ExitingStandby:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.AwakenIcon;
                    UserNotificationText_label.Text = "Awakening system, \n     please wait...";
                    break;

                case NoticeKind_t.BadValueTryAgain:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NotReadyIcon;
                    UserNotificationText_label.Text = "Bad value!";
                    break;

                case NoticeKind_t.VersionMismatch:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.SW_MismatchIcon;
                    UserNotificationText_label.Text = "Control and GUI software versions not compatible.";
                    break;

                case NoticeKind_t.CopyAllLogFiles:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesInProgressIcon;
                    UserNotificationText_label.Text = "Copy log files in progress, please wait...";
                    break;

                case NoticeKind_t.CopyAllLogFilesSuccess:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesSuccessIcon;
                    UserNotificationText_label.Text = "Copy log files complete.";
                    break;

                case NoticeKind_t.CopyAllLogFilesFailed:
                    m_noticeIcon.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.CopyAllFilesFailedIcon;
                    UserNotificationText_label.Text = "Copy log files failed.";
                    break;

                default:
                    break;
            }
            if (m_userMessage != null)
                OptionalMessageText_label.Text = m_userMessage;
        }

        /// <summary>
        /// Updates an open notice in place. The elapsed count is not reset, so with 3000 ms already
        /// elapsed a new 5 s timeout closes the form about 2 s later; a timeout of zero or less
        /// keeps any running timer and its old limit.
        /// </summary>
        public void ChangeNotice(NoticeKind_t whichNotice, string userMessage, 
                                       int timeOut_sec)
        {
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;
            if (timeOut_sec > 0)
            {
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }
            ShowIconAndText();
        }

        /// <summary>
        /// Disables the timer first, then closes and disposes the form; a caller ending the notice
        /// here leaves m_doneIconPressed false.
        /// </summary>
        public void CloseOutForm()  // closes out the user form
        {
            TimeOut_timer.Enabled = false;
            Close();
            Dispose();
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // For the three log-copy notices, closing the notice also calls
            // CmdOneTouchLogRetrieval(0) on the status object before the form closes.
            if (m_whichNotice == NoticeKind_t.CopyAllLogFiles ||
                    m_whichNotice == NoticeKind_t.CopyAllLogFilesSuccess ||
                    m_whichNotice == NoticeKind_t.CopyAllLogFilesFailed)
            {
                m_EZPstatus.CmdOneTouchLogRetrieval(0);
            }
            m_doneIconPressed = true;
            CloseOutForm();
        }

        private void TimeOut_timer_Tick(object sender, EventArgs e)
        {
            // Guards ticks that arrive after the form has been disposed.
            if (IsDisposed)
            {
                TimeOut_timer.Enabled = false;
                return;
            }
            // Elapsed time grows by the timer interval per tick; once it reaches the limit, the
            // done-icon path runs with a null sender and null args, which the handler does not
            // use.
            m_duration_mSec += TimeOut_timer.Interval;
            if (m_duration_mSec >= m_timeOut_mSec)
            {
                Done_iconClickable_UC_Click(null, null);
            }
        }

        private EZPstatus m_EZPstatus;

        private ReadyStatus_48x48_UC m_noticeIcon;
        private bool m_doneIconPressed;
        /// <summary>
        /// Milliseconds counted since the timer was first enabled; nothing resets it.
        /// </summary>
        private int m_duration_mSec;
        private int m_timeOut_mSec;
        private NoticeKind_t m_whichNotice;
        private string m_userMessage;
    }
}
