/*
 * Sizes a 64-by-64 control, docks its inherited m_text along the bottom, and scales by screen DPI
 * from a 96 DPI design base.
 */
namespace CallaLio
{
	using System.Windows.Forms;
	using System.Drawing;

	public class IconClickable_UC : Base_UC
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.m_text.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			this.m_text.Dock = DockStyle.Bottom;
			this.m_text.Location = new Point(0, 0x33);
			this.m_text.Size = new Size(0x40, 13);
			this.m_text.Text = "";
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.IconName = "";
			this.Name = "IconClickable_UC";
			this.Size = new Size(0x40, 0x40);
			this.ResumeLayout(false);
		}

		public IconClickable_UC()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
