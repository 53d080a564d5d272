using System;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// The camera's maintenance form. Its callers create it and set its owner flag; every icon that
    /// opens it is hidden, so it holds nothing more.
    /// </summary>
    public class CameraMaint_Form : Form
    {
        private EZPstatus m_EZPstatus = null;
        private bool m_ownedBySystemStateForm = false;

        public CameraMaint_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
    }
}
