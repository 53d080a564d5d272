using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    /// <summary>
    /// The cables' detail form, opened from the cable icon: each cable of the cable collection with
    /// its connection state, refreshed by a timer like the sibling info forms.
    /// </summary>
    public class CableDisconnectInfo_Form : Form
    {
        private EZPstatus m_EZPstatus = null;
        private CableCollection m_cableCollection = null;
        private bool m_ownedBySystemStateForm = false;
        private ListBox cables_listBox;
        private Button close_button;
        private Timer update_timer;

        public CableDisconnectInfo_Form(EZPstatus EZPstatus)
        {
            m_EZPstatus = EZPstatus;
            m_cableCollection = m_EZPstatus.GetCableCollection();

            cables_listBox = new ListBox();
            cables_listBox.Location = new Point(10, 10);
            cables_listBox.Size = new Size(340, 160);
            close_button = new Button();
            close_button.Location = new Point(135, 180);
            close_button.Size = new Size(90, 30);
            close_button.Text = "Close";
            close_button.Click += new EventHandler(close_button_Click);
            update_timer = new Timer();
            update_timer.Interval = 500;
            update_timer.Tick += new EventHandler(update_timer_Tick);
            BackColor = Color.Ivory;
            ClientSize = new Size(360, 220);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Text = "Cables";
            Controls.Add(cables_listBox);
            Controls.Add(close_button);

            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            System.Drawing.Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2,
                screenLocation.Y + (screenSize.Height - this.Height) / 2);
            UpdateCables();
            update_timer.Enabled = true;
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void UpdateCables()
        {
            cables_listBox.BeginUpdate();
            cables_listBox.Items.Clear();
            CableCollection.CableDescriptor[] cables = { m_cableCollection.InterlockCable, m_cableCollection.FanCable,
                m_cableCollection.SolenoidsCable, m_cableCollection.ValvesCable, m_cableCollection.TableHomeCable,
                m_cableCollection.IlluminatorCable };
            string[] names = { "Interlock", "Fan", "Solenoids", "Valves", "Table Home", "Illuminator" };
            for (int i = 0; i < cables.Length; i++)
                cables_listBox.Items.Add(names[i] + " Cable: " + cables[i].GetCableState().ToString());
            cables_listBox.EndUpdate();
        }

        private void update_timer_Tick(object sender, EventArgs e)
        {
            UpdateCables();
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            update_timer.Enabled = false;
            this.Close();
        }
    }
}
