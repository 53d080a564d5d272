using System;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class DiagnosticState_Form : Form
    {
        private EZPstatus m_EZPstatus;

        public DiagnosticState_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
        }

        private void DiagnosticState_Form_Load(object sender, EventArgs e)
        {
            m_EZPstatus.GetSimulationMode();
        }

        /// <summary>
        /// Called each tick while the controller is in its diagnostic state. The screen holds no
        /// device readings, so there is nothing to refresh.
        /// </summary>
        public void DiagStateUpdate()
        {
        }

        public void CloseOutForm()
        {
            // The form is closed and disposed here, so callers must not use this instance
            // afterwards.
            this.Close();
            this.Dispose();
        }
    }
}
