#region using

using System.Drawing;
using System.Windows.Forms;


#endregion using


namespace CallaLio
{
    public partial class CommConnectStatusIcon_48x48_UC
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // m_text
            //
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.m_text.Location = new System.Drawing.Point(0, this.Height - m_text.Height);
            this.m_text.Size = new System.Drawing.Size(this.Width, 15);
            this.m_text.Visible = false;
            // 
            // CommConnectStatusIcon_48x48_UC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.Ivory;
            this.Name = "CommConnectStatusIcon_48x48_UC";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }
    }
}
