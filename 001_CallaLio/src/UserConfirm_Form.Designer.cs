using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class UserConfirm_Form : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserConfirm_Form));
            this.QueryDescription_label = new System.Windows.Forms.Label();
            this.QuestionIcon_readyStatus_48x48_UC = new ReadyStatus_48x48_UC();
            this.QuestionMark_iconClickable_UC = new IconClickable_UC();
            this.No_iconClickable_UC = new IconClickable_UC();
            this.Yes_iconClickable_UC = new IconClickable_UC();
            this.SuspendLayout();
            // 
            // QueryDescription_label
            // 
            QueryDescription_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            QueryDescription_label.Location = new System.Drawing.Point(19, 87);
            QueryDescription_label.Name = "QueryDescription_label";
            QueryDescription_label.Size = new System.Drawing.Size(276, 20);
            QueryDescription_label.Text = "query description";
            QueryDescription_label.TextAlign = ContentAlignment.TopCenter;
            QueryDescription_label.Visible = false;
            // 
            // QuestionIcon_readyStatus_48x48_UC
            // 
            QuestionIcon_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
            QuestionIcon_readyStatus_48x48_UC.BlinkActive = false;
            QuestionIcon_readyStatus_48x48_UC.DisabledImage = null;
            QuestionIcon_readyStatus_48x48_UC.EnabledImage = null;
            QuestionIcon_readyStatus_48x48_UC.IconBlinkEnable = false;
            QuestionIcon_readyStatus_48x48_UC.Location = new System.Drawing.Point(73, 16);
            QuestionIcon_readyStatus_48x48_UC.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
            QuestionIcon_readyStatus_48x48_UC.MotionActive = false;
            QuestionIcon_readyStatus_48x48_UC.Name = "QuestionIcon_readyStatus_48x48_UC";
            QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
            QuestionIcon_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            QuestionIcon_readyStatus_48x48_UC.Size = new System.Drawing.Size(161, 64);
            QuestionIcon_readyStatus_48x48_UC.StatusText = null;
            QuestionIcon_readyStatus_48x48_UC.StatusTextAuto = true;
            QuestionIcon_readyStatus_48x48_UC.TabIndex = 3;
            QuestionIcon_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
            QuestionIcon_readyStatus_48x48_UC.WarningActive = false;
            QuestionIcon_readyStatus_48x48_UC.Click += new System.EventHandler(this.QuestionIcon_readyStatus_48x48_UC_Click);
            // 
            // QuestionMark_iconClickable_UC
            // 
            QuestionMark_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            QuestionMark_iconClickable_UC.DisabledImage = null;
            QuestionMark_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("QuestionMark_iconClickable_UC.EnabledImage")));
            QuestionMark_iconClickable_UC.IconName = "";
            QuestionMark_iconClickable_UC.IconNameVisible = true;
            QuestionMark_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            QuestionMark_iconClickable_UC.Name = "QuestionMark_iconClickable_UC";
            QuestionMark_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            QuestionMark_iconClickable_UC.TabIndex = 2;
            QuestionMark_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            QuestionMark_iconClickable_UC.Click += new System.EventHandler(this.QuestionMark_iconClickable_UC_Click);
            // 
            // No_iconClickable_UC
            // 
            No_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            No_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            No_iconClickable_UC.DisabledImage = null;
            No_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("No_iconClickable_UC.EnabledImage")));
            No_iconClickable_UC.IconName = "No";
            No_iconClickable_UC.IconNameVisible = true;
            No_iconClickable_UC.Location = new System.Drawing.Point(170, 106);
            No_iconClickable_UC.Name = "No_iconClickable_UC";
            No_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            No_iconClickable_UC.TabIndex = 1;
            No_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            No_iconClickable_UC.Click += new System.EventHandler(this.No_iconClickable_UC_Click);
            // 
            // Yes_iconClickable_UC
            // 
            Yes_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            Yes_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            Yes_iconClickable_UC.DisabledImage = null;
            Yes_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Yes_iconClickable_UC.EnabledImage")));
            Yes_iconClickable_UC.IconName = "Yes";
            Yes_iconClickable_UC.IconNameVisible = true;
            Yes_iconClickable_UC.Location = new System.Drawing.Point(73, 106);
            Yes_iconClickable_UC.Name = "Yes_iconClickable_UC";
            Yes_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            Yes_iconClickable_UC.TabIndex = 0;
            Yes_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            Yes_iconClickable_UC.Click += new System.EventHandler(this.Yes_iconClickable_UC_Click);
            // 
            // UserConfirm_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(298, 175);
            this.ControlBox = false;
            this.Controls.Add(QueryDescription_label);
            this.Controls.Add(QuestionIcon_readyStatus_48x48_UC);
            this.Controls.Add(QuestionMark_iconClickable_UC);
            this.Controls.Add(No_iconClickable_UC);
            this.Controls.Add(Yes_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserConfirm_Form";
            this.Text = "User Confirmation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UserConfirm_Form_Load);
            this.Closed += new System.EventHandler(this.UserConfirm_Form_Closed);
            this.ResumeLayout(false);
        }

        #endregion

        private IconClickable_UC Yes_iconClickable_UC;
        private IconClickable_UC No_iconClickable_UC;
        private IconClickable_UC QuestionMark_iconClickable_UC;
        private ReadyStatus_48x48_UC QuestionIcon_readyStatus_48x48_UC;
        private System.Windows.Forms.Label QueryDescription_label;
    }
}
