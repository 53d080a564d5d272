/*
 * A 64 by 64 user control on Base_UC, scaled by DPI. Its inherited m_text label is docked along
 * the bottom edge and starts with empty text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CallaLio
{
    public class IconClickable_UC : Base_UC
    {
        private IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_text
            // 
            this.m_text.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.m_text.Dock = DockStyle.Bottom;
            this.m_text.Location = new System.Drawing.Point(0, 51);
            this.m_text.Size = new System.Drawing.Size(64, 13);
            this.m_text.Text = "";
            // 
            // IconClickable_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.IconName = "";
            this.Name = "IconClickable_UC";
            this.Size = new System.Drawing.Size(64, 64);
            this.ResumeLayout(false);
        }
        public IconClickable_UC()
        {
            // Applies the bottom-docked label and the fixed size.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}
