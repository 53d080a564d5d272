/*
 * Draws one of two images stretched over the client area, and shows the pressed image while a
 * mouse button is held. The mouse handlers set a shared flag and invalidate the control so Paint
 * redraws with the right image. Pixels that match BackgroundColor are keyed out as transparent.
 * Nothing is drawn unless both images are set. Paint errors are stored for GetExceptionMessage
 * instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class ImageButton_UserControl : UserControl
    {
        private Image image;
        private Image imagePressed;
        private System.ComponentModel.IContainer components;

        public Image Image
        {
            get { return image; }
            // The cast to Bitmap lets null through, but any other non-Bitmap Image throws
            // InvalidCastException here.
            set { image = (Bitmap)value; }
        }
        public Image ImagePressed
        {
            get { return imagePressed; }
            set { imagePressed = (Bitmap)value; }
        }

        // Attributes for transparency
       private System.Drawing.Imaging.ImageAttributes imAttrib = new System.Drawing.Imaging.ImageAttributes();
       private Color _backgroundColor = Color.Black;
       public Color BackgroundColor
       {
         get {return _backgroundColor;}
         set { _backgroundColor = value;
               // The key range is one colour, so only exact matches become transparent, and the
               // key is reapplied on every set.
               imAttrib.SetColorKey(_backgroundColor, _backgroundColor);}
       }

       /// <summary>
       /// Starts false, so the normal picture shows until the first mouse press.
       /// </summary>
       bool isPressed =false;

       string m_exceptionMessage = null;
       public ImageButton_UserControl()
       {
           InitializeComponent();

           // The field initialiser skips the property setter, so the default black key is applied
           // here.
           imAttrib.SetColorKey(_backgroundColor, _backgroundColor);
       }

       public string GetExceptionMessage() { return m_exceptionMessage; }

       private void SSImageButton_MouseDown(object sender, MouseEventArgs e)
       {
           isPressed = true;
           this.Invalidate();
       }

       private void SSImageButton_MouseUp(object sender, MouseEventArgs e)
       {
           isPressed = false;
           this.Invalidate();
       }

       private void SSImageButton_Paint(object sender, PaintEventArgs e)
       {
           try
           {
               // If either image is null, the control paints nothing.
               if (imagePressed != null && image != null)
               {

                   if (isPressed)
                       e.Graphics.DrawImage(imagePressed, this.ClientRectangle,
                                0, 0, imagePressed.Width, imagePressed.Height,
                                GraphicsUnit.Pixel, imAttrib);
                   else
                   {
                       e.Graphics.DrawImage(image, this.ClientRectangle,
                                    0, 0, image.Width, image.Height,
                                    GraphicsUnit.Pixel, imAttrib);

                   }
               }
           }
           catch (Exception ea)
           {
               // Only the latest message is kept, and a later successful paint does not clear it.
               m_exceptionMessage = ea.Message;
           }
       }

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
           this.SuspendLayout();
           // 
           // SSImageButton
           // 
           this.AutoScaleMode = AutoScaleMode.Inherit;
           this.Name = "SSImageButton";
           this.Size = new System.Drawing.Size(150, 73);
           this.Paint += new PaintEventHandler(this.SSImageButton_Paint);
           this.MouseDown += new MouseEventHandler(this.SSImageButton_MouseDown);
           this.MouseUp += new MouseEventHandler(this.SSImageButton_MouseUp);
           this.ResumeLayout(false);
       }
    }
}
