#region using

using System.Drawing;
using System.Windows.Forms;


#endregion using


namespace CallaLio
{
    public partial class CoverStatusIcon48x48_UC
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // m_text
            //
            this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            // 
            // CoverStatusIcon48x48_UC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;            
            this.BackColor = Color.Ivory;
            this.IconNameVisible = true;
            this.Name = "CoverStatusIcon48x48_UC";
            this.ResumeLayout(false);
        }
    }
}
