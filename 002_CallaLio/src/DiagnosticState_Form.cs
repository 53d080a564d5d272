/*
 * Shows a fixed placeholder screen: a borderless form whose only content is two labels on a panel.
 * It keeps the status object passed in, so its load handler can query simulation mode, and
 * CloseOutForm closes and then disposes the form in one call.
 */
namespace CallaLio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public class DiagnosticState_Form : Form
    {
        private IContainer components;

        private MainMenu mainMenu1;
        private Panel DiagStateMainMenu_panel;
        private Label DiagnosticsTBD_label;
        private Label YouMustQuit_label;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticState_Form));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.DiagStateMainMenu_panel = new System.Windows.Forms.Panel();
            this.YouMustQuit_label = new System.Windows.Forms.Label();
            this.DiagnosticsTBD_label = new System.Windows.Forms.Label();
            this.DiagStateMainMenu_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DiagStateMainMenu_panel
            // 
            this.DiagStateMainMenu_panel.Controls.Add(this.YouMustQuit_label);
            this.DiagStateMainMenu_panel.Controls.Add(this.DiagnosticsTBD_label);
            this.DiagStateMainMenu_panel.Location = new System.Drawing.Point(0, 0);
            this.DiagStateMainMenu_panel.Name = "DiagStateMainMenu_panel";
            this.DiagStateMainMenu_panel.Size = new System.Drawing.Size(480, 274);
            // 
            // YouMustQuit_label
            // 
            this.YouMustQuit_label.Location = new System.Drawing.Point(98, 141);
            this.YouMustQuit_label.Name = "YouMustQuit_label";
            this.YouMustQuit_label.Size = new System.Drawing.Size(305, 74);
            this.YouMustQuit_label.Text = "Sorry, currently under development.  At this point, you must quit and restart the" +
                " program to continue. ";
            // 
            // DiagnosticsTBD_label
            // 
            this.DiagnosticsTBD_label.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.DiagnosticsTBD_label.Location = new System.Drawing.Point(146, 96);
            this.DiagnosticsTBD_label.Name = "DiagnosticsTBD_label";
            this.DiagnosticsTBD_label.Size = new System.Drawing.Size(202, 20);
            this.DiagnosticsTBD_label.Text = "Diagnostics (future)";
            this.DiagnosticsTBD_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DiagnosticState_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 574);
            this.ControlBox = false;
            this.Controls.Add(this.DiagStateMainMenu_panel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiagnosticState_Form";
            this.Text = "Diagnostic State";
            this.Load += new System.EventHandler(this.DiagnosticState_Form_Load);
            this.DiagStateMainMenu_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // Constructor
        public DiagnosticState_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
        }

      void DiagnosticState_Form_Load(object sender, EventArgs e)
      {
         bool simulationMode = m_EZPstatus.GetSimulationMode();
      }

      public void CloseOutForm()
      {
         Close();

         // Dispose follows Close so the form's resources, including the components container, are
         // released at once rather than left to the caller.
         Dispose();
      }


        #region members 

        // Link pointers to main system
        EZPstatus m_EZPstatus;
        #endregion



    }
}
