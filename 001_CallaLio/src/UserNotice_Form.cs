/*
 * Shows a topmost, centered notice with a status icon, a fixed headline chosen by the notice kind
 * and an optional caller message. It closes when the Done icon is clicked or after an optional
 * timeout. The constructor stores the kind and message and arms the timer. The Load handler
 * creates the icon and fills it and the labels through ShowIconAndText, which ChangeNotice reuses
 * to switch the notice in place. Every close, whether clicked or timed, goes through the Done
 * click handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
    public partial class UserNotice_Form : Form
    {
        /// <summary>
        /// Created in the Load handler, not the constructor, so ShowIconAndText, and through it
        /// ChangeNotice, needs Load to have run before it sets the icon for any listed kind.
        /// </summary>
        private ReadyStatus_48x48_UC m_noticeIcon;
        /// <summary>
        /// Set by the Done click handler, which the timeout also calls, so a caller cannot tell a
        /// click from a timeout.
        /// </summary>
        private bool m_doneIconPressed = false;
        /// <summary>
        /// Milliseconds counted so far by the timer; it only grows, and nothing here resets it.
        /// </summary>
        private int m_duration_mSec = 0;
        private int m_timeOut_mSec = 0;

        private EZPstatus m_EZPstatus;
        private UserNotice_Form.NoticeKind_t m_whichNotice;
        private string m_userMessage;

        public enum NoticeKind_t
        {
            CloseCover,
            CoverOpenFailed,
            EnteringStandby,
            ExitingStandby,
            BadValueTryAgain,
            VersionMismatch,
            CopyAllLogFiles,
            CopyAllLogFilesSuccess,
            CopyAllLogFilesFailed
        }

        // constructor / destructor
        public UserNotice_Form(EZPstatus EZPstatus,
                               UserNotice_Form.NoticeKind_t whichNotice,
                               string userMessage,
                               int timeOut_sec)
        {
            m_EZPstatus = EZPstatus;
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;
            
            InitializeComponent();
            
            // A zero or negative timeout leaves the timer off until Done is clicked or
            // CloseOutForm runs. No Interval is set, so the Windows Forms default of 100 ms
            // applies: 5 s becomes 5000 ms, reached on the 50th tick.
            if (timeOut_sec > 0)
            {
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }
            
        }   // end constructor
        
        private void UserNotice_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            //  Center this form on the device display.
            Point primaryScreenPos = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();

            // Centers on the screen reported by the status object; a screen at X 0 that is 800
            // wide and a form 300 wide gives X = (800 - 300) / 2 = 250.
            this.Location = new Point(primaryScreenPos.X + (primaryScreenSize.Width - this.Width) / 2,
                                      primaryScreenPos.Y + (primaryScreenSize.Height - this.Height) / 2);

            this.m_noticeIcon = new ReadyStatus_48x48_UC();
            m_noticeIcon.StatusText = "";
            m_noticeIcon.SetBackColor = System.Drawing.Color.Ivory;
            m_noticeIcon.Location = new Point((this.Width - m_noticeIcon.Width) / 2, 20);
            
            ShowIconAndText();

            Controls.Add(this.m_noticeIcon);
            m_noticeIcon.Show();

            this.ResumeLayout();
        }   // end UserNotice_Form_Load

        private void ShowIconAndText()
        {
            // Clearing both labels first keeps a previous notice's text off the form when
            // ChangeNotice switches kinds; a kind not in the switch leaves the headline empty and
            // the icon unchanged.
            UserNotificationText_label.Text = "";
            OptionalMessageText_label.Text = "";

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
            }

            // A null message leaves the optional label empty.
            if (m_userMessage != null)
            {
                OptionalMessageText_label.Text = m_userMessage;
            }
        }

        //  Change the notification message before it times-out.
        public void ChangeNotice (UserNotice_Form.NoticeKind_t whichNotice, string userMessage, int timeOut_sec)
        {
            m_whichNotice = whichNotice;
            m_userMessage = userMessage;
            
            // A zero or negative timeout keeps the earlier timeout and timer state. The elapsed
            // count is kept too, so time already counted still counts toward this timeout.
            if (timeOut_sec > 0)
            {
                m_timeOut_mSec = timeOut_sec * 1000;
                TimeOut_timer.Enabled = true;
            }

            ShowIconAndText();
        }   // end ChangeNotice

        public void CloseOutForm()
        {
            // Disabling first stops another Tick from reaching a closing form.
            TimeOut_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        public bool DoneIconVisible
        {
            get { return Done_iconClickable_UC.Visible; }
            set { Done_iconClickable_UC.Visible = value; }
        }

        public bool GetDoneIconPressed()
        {
            return m_doneIconPressed;
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // All three copy-log kinds, whether the copy is running, done or failed, send this
            // command with 0, on a click or a timeout.
            if (m_whichNotice == UserNotice_Form.NoticeKind_t.CopyAllLogFiles ||
                m_whichNotice == UserNotice_Form.NoticeKind_t.CopyAllLogFilesSuccess ||
                m_whichNotice == UserNotice_Form.NoticeKind_t.CopyAllLogFilesFailed)
            { 
                // Send command to abort any copy
                m_EZPstatus.CmdOneTouchLogRetrieval(0);
            }

            m_doneIconPressed = true;
            CloseOutForm();
        }

        private void TimeOut_timer_Tick(object sender, EventArgs e)
        {
            // in case we have any timers active
            if (this.IsDisposed)
            {
                TimeOut_timer.Enabled = false;
                return;
            }

            // The timeout is counted in whole ticks; with the 100 ms default and a 3 s timeout,
            // the 30th tick reaches 3000 and closes the form.
            m_duration_mSec = m_duration_mSec + TimeOut_timer.Interval;
            if (m_duration_mSec >= m_timeOut_mSec)
            {
                Done_iconClickable_UC_Click(null, null);
            } 
        }   // end TimeOut_timer_Tick
    }   // end UserNotice_Form
}   // end namespace CallaLio
