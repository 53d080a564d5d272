/*
 * Draws a two-state picture button. Mouse down and up flip a pressed flag and call Invalidate, and
 * the Paint handler then stretches the pressed or the normal image over the whole client area.
 * Pixels matching BackgroundColor are drawn transparent, and paint errors are stored for
 * GetExceptionMessage.
 */
using System.Drawing.Imaging;

namespace CallaLio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ImageButton_UserControl : System.Windows.Forms.UserControl
	{
		private Image image;

		public Image Image
		{
			get { return image; }
			// The Bitmap cast makes assigning any other Image subclass throw InvalidCastException.
			set { image = (Bitmap)value; }
		}

		private Image imagePressed;

		public Image ImagePressed
		{
			get { return imagePressed; }
			set { imagePressed = (Bitmap)value; }
		}

		/// <summary>
		/// Starts not pressed, so the normal picture shows until the first mouse press.
		/// </summary>
		private bool isPressed = false;
		private string m_exceptionMessage;

		ImageAttributes imAttrib = new ImageAttributes();

		// This color will be set transparent
		private Color backgroundColor = Color.Black;
		public Color BackgroundColor
		{
			get { return backgroundColor; }
			set
			{
				backgroundColor = value;
				// Equal low and high keys make exactly this one color transparent when the images
				// are drawn.
				imAttrib.SetColorKey(backgroundColor, backgroundColor);
			}
		}

		public ImageButton_UserControl()
		{
			this.InitializeComponent();
			// Applies the default black key so it takes effect even if BackgroundColor is never
			// set.
			imAttrib.SetColorKey(backgroundColor, backgroundColor);
		}

		public string GetExceptionMessage()
		{
			return m_exceptionMessage;
		}

		private void SSImageButton_MouseDown(object sender, MouseEventArgs e)
		{
			isPressed = true;
			Invalidate();
		}

		private void SSImageButton_MouseUp(object sender, MouseEventArgs e)
		{
			isPressed = false;
			Invalidate();
		}

		private void SSImageButton_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Nothing is drawn until both images are set, including the normal one.
				if (imagePressed != null && image != null)
				{
					if (isPressed)
					{
						e.Graphics.DrawImage(imagePressed, this.ClientRectangle, 0, 0, imagePressed.Width, imagePressed.Height, GraphicsUnit.Pixel, imAttrib);
					}
					else
					{
						e.Graphics.DrawImage(image, this.ClientRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imAttrib);
					}
				}
			}
			catch (Exception ex)
			{
				// The error is not rethrown, and only the latest message is kept.
				m_exceptionMessage = ex.Message;
			}
		}
		private System.ComponentModel.IContainer components;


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
			// 
			// SSImageButton
			// 
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "SSImageButton";
			this.Size = new System.Drawing.Size(150, 73);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this. SSImageButton_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SSImageButton_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SSImageButton_MouseUp);
			this.ResumeLayout(false);

		}
	}
}
