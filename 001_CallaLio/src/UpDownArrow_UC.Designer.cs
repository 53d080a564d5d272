namespace CallaLio
{
    partial class UpDownArrow_UC
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "UpDownArrow_UC";
            this.Size = new System.Drawing.Size(24, 24);
            this.EnabledChanged += new System.EventHandler(this.UpDownArrow_UC_EnabledChanged);
            this.ResumeLayout(false);
        }
    }
}
