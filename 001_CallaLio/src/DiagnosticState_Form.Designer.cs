namespace CallaLio
{
    partial class DiagnosticState_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Panel DiagStateMainMenu_panel;
        private System.Windows.Forms.Label DiagnosticsTBD_label;
        private System.Windows.Forms.Label YouMustQuit_label;
    }
}
