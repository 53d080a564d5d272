/*
 * Asks the user a yes or no question of one of four kinds and reports the answer through a
 * callback supplied at construction. Load centers the form on the primary screen reported by the
 * EZPstatus object and fills in the icon, its caption and the question text for the chosen kind.
 * Yes and No each pass true or false to the callback, when one is given, and then dispose the
 * form. For cross plate usage, clicking the question mark or the status icon opens a plate
 * information form.
 */
using System;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class UserConfirm_Form : System.Windows.Forms.Form
    {
        private EZPstatus m_EZPstatus;
        public enum QueryKind_t
        {
            PlateCrossUsage,
            PlateTrimCut,
            JobTermination,
            MDSAbort
        }
        public delegate void ConfirmedCallback(bool confirmed);
        QueryKind_t m_whichQuery;
        ConfirmedCallback m_UserResponseCallback;
        PlateInfo_Form m_plateInfo_Form = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label, hidden in the designer, is cleared and shown here; Load fills in its text,
        /// and it stays empty for a kind that has no case.
        /// </summary>
        public UserConfirm_Form(EZPstatus EZPstatus, QueryKind_t whichQuery, ConfirmedCallback UserResponseCallback)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_whichQuery = whichQuery;
            m_UserResponseCallback = UserResponseCallback;
            QueryDescription_label.Text = "";
            QueryDescription_label.Visible = true;
        }

        private void UserConfirm_Form_Load(object sender, System.EventArgs e)
        {
            // center on the primary screen
            System.Drawing.Point parentLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size parentSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers on the primary screen: for a screen at (0,0) sized 800x600 and a 300x200
            // form, Location is (250, 200).
            Location = new System.Drawing.Point(parentLocation.X + (parentSize.Width - Width) / 2, parentLocation.Y + (parentSize.Height - Height) / 2);

            switch (m_whichQuery)
            {
                case QueryKind_t.PlateCrossUsage:
                    QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.PlateCrossUseIcon;
                    QuestionIcon_readyStatus_48x48_UC.StatusText = "Cross Plate Usage";
                    QueryDescription_label.Text = "Proceed with cross plate usage?";
                    break;
                case QueryKind_t.PlateTrimCut:
                    QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.PlateTrimCutIcon;
                    QuestionIcon_readyStatus_48x48_UC.StatusText = "Plate Foam Trim";
                    QueryDescription_label.Text = "Perform a 10-mil trim of the 3ZBase?";
                    break;
                case QueryKind_t.JobTermination:
                    QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.JobTerminateIcon;
                    QuestionIcon_readyStatus_48x48_UC.StatusText = "Job Termination";
                    QueryDescription_label.Text = "Terminate the job?";
                    break;
                case QueryKind_t.MDSAbort:
                    QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.JobTerminateIcon;
                    QuestionIcon_readyStatus_48x48_UC.StatusText = "MDS Termination";
                    QueryDescription_label.Text = "Abort MDS process?";
                    break;
                default:
                    break;
            }
        }

        private void QuestionMark_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Only PlateCrossUsage responds; the other kinds ignore the click.
            switch (m_whichQuery)
            {
                case QueryKind_t.PlateCrossUsage:
                    // show plate usage, but only once
                    if (m_plateInfo_Form == null || m_plateInfo_Form.IsDisposed)
                    {
                        SuspendLayout();
                        m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                        m_plateInfo_Form.TopMost = true;
                        m_plateInfo_Form.Show();
                        ResumeLayout();
                    }
                    // Reuses the plate information form while it is still open instead of opening
                    // another, and brings it to the front in either case.
                    m_plateInfo_Form.Focus();
                    break;
            }
        }
        /// <summary>
        /// Clicking the status icon behaves like clicking the question mark.
        /// </summary>
        private void QuestionIcon_readyStatus_48x48_UC_Click(object sender, EventArgs e)
        {
            QuestionMark_iconClickable_UC_Click(sender, e);
        }
        /// <summary>
        /// The callback runs before Dispose, while the form still exists.
        /// </summary>
        private void Yes_iconClickable_UC_Click(object sender, EventArgs e)
        {
            if (m_UserResponseCallback != null)
                m_UserResponseCallback(true);
            Dispose();
        }
        private void No_iconClickable_UC_Click(object sender, EventArgs e)
        {
            if (m_UserResponseCallback != null)
                m_UserResponseCallback(false);
            Dispose();
        }

        private void UserConfirm_Form_Closed(object sender, EventArgs e)
        {
        }
    }
}
