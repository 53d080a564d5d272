using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class NetworkStatusIcon60x24_UC : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConnectionCount_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ConnectionCount_label
            // 
            ConnectionCount_label.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            ConnectionCount_label.Location = new System.Drawing.Point(43, 2);
            ConnectionCount_label.Name = "ConnectionCount_label";
            ConnectionCount_label.Size = new System.Drawing.Size(16, 20);
            ConnectionCount_label.Text = "0";
            ConnectionCount_label.TextAlign = ContentAlignment.TopCenter;
            // 
            // NetworkStatusIcon60x24_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(ConnectionCount_label);
            this.Name = "NetworkStatusIcon60x24_UC";
            this.Size = new System.Drawing.Size(60, 24);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label ConnectionCount_label;
    }
}
