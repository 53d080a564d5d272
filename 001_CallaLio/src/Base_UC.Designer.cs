using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class Base_UC : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Label m_text;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_text
            // 
            m_text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            m_text.Font = new Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            m_text.Location = new System.Drawing.Point(0, this.Height - m_text.Height);
            m_text.Name = "Text";
            m_text.Size = new System.Drawing.Size(this.Width, 15);
            m_text.Text = "Text";
            m_text.TextAlign = ContentAlignment.TopCenter;
            m_text.Visible = false;
            // 
            // Base_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(64F, 64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(m_text);
            this.Controls.SetChildIndex(m_text, 0);
            this.Name = "Base_UC";
            this.EnabledChanged += new System.EventHandler(this.Base_UC_EnabledChanged);
            this.Resize += new System.EventHandler(this.Base_UC_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
