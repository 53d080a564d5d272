/*
 * Provides an image-drawing base control. A subclass sets an enabled image and, optionally, a
 * disabled image, and OnPaint draws the one that matches Enabled. The image is centered above a
 * bottom caption label, with one color keyed out as transparent. When the control is disabled and
 * no disabled image is set, OnPaint asks MakeGrayscaleImage for a temporary 16-bit gray copy of
 * the enabled image and disposes it after drawing. Property setters and the EnabledChanged handler
 * invalidate the control so each change shows on the next paint, and the control disposes both
 * stored images itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CallaLio
{
   [Serializable()]
   public class Base_UC : UserControl
   {
      /// <summary>
      /// Shared by all instances and used only to record exceptions caught while painting.
      /// </summary>
      protected static readonly Logger Log = Logger.GetLogger();
      private System.ComponentModel.IContainer components;
      protected Label m_text;
      /// <summary>
      /// Pixels of exactly this color are drawn transparent, through the color key that OnPaint
      /// sets.
      /// </summary>
      protected Color m_transparentColor = Color.White;
      /// <summary>
      /// Picks the luma formula in MakeGrayscaleImage: 1 and 2 have their own formulas, while 3 and
      /// every other value use the level 3 formula.
      /// </summary>
      protected int m_grayscaleLevel = 3;
      /// <summary>
      /// Both stored images are owned by the control because Dispose frees them, so an image
      /// assigned here must not be disposed elsewhere or shared with another control.
      /// </summary>
      protected Image m_enabledImage;
      protected Image m_disabledImage;
      /// <summary>
      /// Reused on every paint; OnPaint resets its color key each time, so a changed
      /// TransparentColor takes effect on the next repaint.
      /// </summary>
      protected ImageAttributes m_imageAttributes = new ImageAttributes();

      protected Base_UC()
      {
         // The caption label starts hidden below, and IconNameVisible is the switch that shows it.
         m_text = new Label();

         this.SuspendLayout();

         //Used to display the IconName text on mouse over
         m_text.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) |
                        System.Windows.Forms.AnchorStyles.Right));
         m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
         // This position is computed from the heights before the label's own size is set; the
         // Resize handler repositions the label on every size change, so this first placement is
         // not final.
         m_text.Location = new Point(0, (this.Height - m_text.Height));
         m_text.Name = "Text";
         // The height is fixed at 15 pixels, and OnPaint subtracts the label height when
         // centering, so the image is centered in the area above the caption.
         m_text.Size = new System.Drawing.Size(this.Width, 15);
         m_text.Text = "Text";
         m_text.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         m_text.Visible = false;
         //
         // Base_UC
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(64F, 64F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(m_text);
         // Index 0 puts the label at the front of the z-order, so it is drawn over the control's
         // image.
         this.Controls.SetChildIndex(m_text, 0);
         this.Name = "Base_UC";
         // EnabledChanged only invalidates, which lets OnPaint switch between the enabled and
         // disabled image; Resize keeps the caption on the bottom edge.
         this.EnabledChanged += new System.EventHandler(this.Base_UC_EnabledChanged);
         this.Resize += new System.EventHandler(this.Base_UC_Resize);

         this.ResumeLayout(false);

      }//end Base_UC

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The images are disposed whether or not disposing is true, while components is disposed
         // only on an explicit Dispose call.
         if (m_enabledImage != null)
         {
            m_enabledImage.Dispose();
         }
         if (m_disabledImage != null)
         {
            m_disabledImage.Dispose();
         }
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      } //end Dispose



      #region Properties
      [DefaultValue("")]
      public string Text
      {
         // Reads and writes the caption label's text, not the text the control inherits.
         get { return m_text.Text; }
         set { m_text.Text = value; }
      }//end Text

      [DefaultValue("")]
      public string IconName
      {
         get { return this.Text; }
         set
         {
            // Setting the same text skips the repaint.
            if (this.Text != value)
            {
               this.Text = value;
               this.Invalidate();
            }
         }
      }//end IconName

      [DefaultValue(false)]
      public bool IconNameVisible
      {
         // Reports the label's Visible flag, which reads false while the control itself is not
         // shown, even after being set to true.
         get { return m_text.Visible; }
         set
         {
            if (m_text.Visible != value)
            {
               m_text.Visible = value;
               this.Invalidate();
            }
         }
      }//end IconNameVisible

      public Color TransparentColor
      {
         get { return m_transparentColor; }
         set { m_transparentColor = value; }
      }//end TransparentColor

      [DefaultValue(null)]
      public Image EnabledImage
      {
         get { return m_enabledImage; }
         set
         {
            // The cast makes any Image that is not a Bitmap throw InvalidCastException; null
            // passes through and clears the image, and only a different reference triggers a
            // repaint.
            if (m_enabledImage != (Bitmap)value)
            {
               m_enabledImage = (Bitmap)value;
               this.Invalidate();
            }
         }
      }//end EnabledImage

      [DefaultValue(null)]
      public Image DisabledImage
      {
         get { return m_disabledImage; }
         set
         {
            // Uses the same cast and reference comparison as EnabledImage; while this is null, a
            // disabled control paints a generated grayscale copy instead.
            if (m_disabledImage != (Bitmap)value)
            {
               m_disabledImage = (Bitmap)value;
               this.Invalidate();
            }
         }
      }//end DisabledImage 

      [DefaultValue(3)]
      public int GrayscaleLevel
      {
         get { return m_grayscaleLevel; }
         set
         {
            // There is no range check, so values other than 1 and 2 behave like 3.
            if (m_grayscaleLevel != value)
            {
               m_grayscaleLevel = value;
               this.Invalidate();
            }
         }
      }//end GrayscaleLevel
      #endregion Properties

      /// <summary>
      /// Builds a new 16-bit 565 grayscale copy of a Bitmap and returns null when src is null or
      /// its type is not exactly Bitmap. The caller owns the result and must dispose it. Pixels are
      /// read in bulk through LockBits by trying four formats in turn; if none can be locked, the
      /// method falls back to GetPixel and SetPixel.
      /// </summary>
      protected Image MakeGrayscaleImage(Image src) //used when the 'enabled image' is the only one to work with
      {
         Image grayImage = null;
         if (src != null && src.GetType() == typeof(Bitmap))
         {
            Bitmap srcBmp = src as Bitmap;
            Bitmap dstBmp = new Bitmap(src.Width,
               src.Height, PixelFormat.Format16bppRgb565);
            if (dstBmp != null)
            {
               Rectangle rect = new Rectangle(0, 0, srcBmp.Width, srcBmp.Height);

               //Find out the pixel format of the bitmap and set variables accordingly (clever???)
               BitmapData bmpData = null;
               // Stays 0, together with pixelFormat, when every LockBits attempt fails, and that
               // sends the method to the per-pixel fallback.
               int bytesPerPixel = 0;
               int pixelFormat = 0;

               try
               {
                  pixelFormat = 139273; //Format32BppArgb;
                  bytesPerPixel = 4;
                  // Each attempt that throws ArgumentException drops into the next catch, which
                  // tries the next format: 32-bit, then 24-bit, then the two 16-bit layouts.
                  bmpData = srcBmp.LockBits(rect,
                     ImageLockMode.ReadOnly,
                     (PixelFormat)pixelFormat);
               }
               catch (ArgumentException)
               {
                  try
                  {
                     pixelFormat = 137224; //Format24BppRgb;
                     bytesPerPixel = 3;
                     bmpData = srcBmp.LockBits(rect,
                        ImageLockMode.ReadOnly,
                        (PixelFormat)pixelFormat);
                  }
                  catch (ArgumentException)
                  {
                     try
                     {
                        pixelFormat = 135174; //Format16BppRgb565;
                        bytesPerPixel = 2;
                        bmpData = srcBmp.LockBits(rect,
                           ImageLockMode.ReadOnly,
                           (PixelFormat)pixelFormat);
                     }
                     catch (ArgumentException)
                     {
                        try
                        {
                           pixelFormat = 135173; //Format16bppRgb555;
                           bytesPerPixel = 2;
                           bmpData = srcBmp.LockBits(rect,
                              ImageLockMode.ReadOnly,
                              (PixelFormat)pixelFormat);
                        }
                        catch (ArgumentException)
                        {
                           // Zero marks that no format could be locked.
                           pixelFormat = 0;
                           bytesPerPixel = 0;
                        }//end catch 135173
                     }//end catch 135174
                  }//end catch 137224
               }//end catch 139273

               if (pixelFormat != 0 && bmpData != null)
               {
                  // Get optimized byte for pixel format

                  int pixels = src.Width * src.Height;
                  IntPtr scan0 = bmpData.Scan0;
                  // The byte count is width times height times bytesPerPixel, copied from Scan0 as
                  // one block, so the loop below walks the pixels as one continuous run.
                  int bytes = pixels * bytesPerPixel;
                  byte[] argbPixels = new byte[bytes];
                  Marshal.Copy(scan0, argbPixels, 0, bytes);

                  // The source is unlocked right after the copy, so all further reads come from
                  // argbPixels.
                  srcBmp.UnlockBits(bmpData);
                  bmpData = null;

                  // Allocate array to hold the optimized byte for the destination image's pixel format
                  int dstBytes = pixels * 2;
                  // The 565 destination needs two output bytes per pixel.
                  byte[] rgbPixels = new byte[dstBytes];

                  int ridx = 0;
                  int widx = 0;
                  for (int i = 0; i < pixels; i++)
                  {
                     // These defaults of 255 survive only if pixelFormat matches no case, which
                     // the enclosing check rules out.
                     int r = 255;
                     int g = 255;
                     int b = 255;

                     switch (pixelFormat)
                     {
                     // GDI+ stores 32-bit ARGB pixels in memory as blue, green, red, alpha, and
                     // the alpha byte is skipped.
                     case 139273: //Format32BppArgb:
                        //ARGB
                        b = argbPixels[ridx++];
                        g = argbPixels[ridx++];
                        r = argbPixels[ridx++];
                        ridx++;
                        break;

                     case 137224: //Format24BppRgb:
                        //ARGB
                        b = argbPixels[ridx++];
                        g = argbPixels[ridx++];
                        r = argbPixels[ridx++];
                        break;

                     // In both 16-bit cases red and blue come out as 5-bit values from 0 to 31 and
                     // green stays at 7 or below, so these pixels always take the luma branch
                     // below.
                     case 135174: //Format16BppRgb565:
                        //Little Endian - BGR(16)
                        byte h16 = argbPixels[ridx++];
                        byte l16 = argbPixels[ridx++];
                        b = h16 & 0x1f;
                        g = ((h16 >> 5) & 0x7) | (l16 & 0x7);
                        r = (l16 >> 3) & 0x1f;
                        break;

                     case 135173: //Format16bppRgb555:
                        //Little Endian = BGR (15)
                        byte h15 = argbPixels[ridx++];
                        byte l15 = argbPixels[ridx++];
                        b = h15 & 0x1f;
                        g = ((h15 >> 5) & 0x7) | (l15 & 0x3);
                        r = (l15 >> 2) & 0x1f;
                        break;
                     }//end switch

                     // Only pure white, 255 for all three channels, skips the math and is written
                     // as the 565 word 0xFFFF.
                     if (r < 255 || g < 255 || b < 255)
                     {
                        int luma = 0;
                        switch (m_grayscaleLevel)
                        {
                        default:
                        case 3:
                           // Compute luma
                           luma = (r * 70) + (g * 237) + (b * 23) + 174000;
                           break;
                        case 2:
                           // Compute luma
                           luma = (r * 105) + (g * 355) + (b * 35) + 130000;
                           break;
                        case 1:
                           // Compute luma
                           luma = (r * 210) + (g * 710) + (b * 70);
                           break;
                        }//end switch
                         // Normalize luma
                        luma = (luma >> 10);
                        // Limit the luma to 240 (for visual effect)
                        if (luma >= 240)
                        {
                           // Every result at or above 240 collapses to 240, so no converted pixel
                           // reaches the white that is written for pure-white source pixels.
                           luma = 240;
                        }
                        //RGB(16)
                        //BgrPixel565(byte lsb, byte msb)
                        byte h = (byte)(((luma >> 3) & 31) | ((luma << 3) & 224));
                        byte l = (byte)(((luma >> 5) & 7) | (luma & 248));
                        // The low byte is written first, matching the little-endian word layout of
                        // the destination format.
                        rgbPixels[widx++] = h;
                        rgbPixels[widx++] = l;
                     }
                     else
                     {
                        //RGB(16) White - don't bother doing calculation
                        rgbPixels[widx++] = 255;
                        rgbPixels[widx++] = 255;
                     }//end else
                  }//end for

                  // Locked with the source rectangle, since both bitmaps have the same size.
                  bmpData = dstBmp.LockBits(rect,
                                   ImageLockMode.WriteOnly,
                                   PixelFormat.Format16bppRgb565);
                  scan0 = bmpData.Scan0;
                  // Rows are copied one at a time because the destination Stride is rounded up to
                  // a multiple of four bytes. With a width of 15, a row holds 30 bytes of pixels
                  // but has a 32-byte stride.
                  for (int y = 0; y < src.Height; y++)
                  {
                     Marshal.Copy(rgbPixels, y * src.Width * 2,
                                  new IntPtr(scan0.ToInt64() + (long)y * bmpData.Stride), src.Width * 2);
                  }

                  dstBmp.UnlockBits(bmpData);
                  bmpData = null;
               }//end if pixelFormat != 0 && bmpData != null
               else
               {
                  //This is 'slow' but should never be executed
                  for (int y = 0; y < srcBmp.Height; y++)
                  {
                     for (int x = 0; x < srcBmp.Width; x++)
                     {
                        // GetPixel and SetPixel work with any pixel format but cost one call per
                        // pixel.
                        Color c = srcBmp.GetPixel(x, y);
                        // The weights sum to 1024, so white gives 255, and the extra shift then
                        // divides by four, so this path yields grays from 0 to 63.
                        int luma = ((c.R * 306) + (c.G * 601) + (c.B * 117)) >> 10;
                        luma = (luma >> 2);
                        dstBmp.SetPixel(x, y, Color.FromArgb(luma, luma, luma));
                     }//end for
                  }//end for
               }//end else

               // Reached only for a Bitmap source; any other input returns null.
               grayImage = dstBmp;
            }//end if dstBmp 
         }//end if srcBitmap
         return grayImage;
      }//end MakeGrayscaleImage

      /// <summary>
      /// Any exception, including the one raised when the chosen image is null, is logged and the
      /// drawing is skipped. Because base.OnPaint is never called, Paint event handlers are not
      /// raised.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
         Image img = null;
         try
         {
            if (Enabled)
            {
               img = m_enabledImage;
            }
            else
            {
               if (m_disabledImage != null)
               {
                  img = m_disabledImage;
               }
               else
               {
                  // Builds a new gray copy on every paint of a disabled control without its own
                  // disabled image; the finally block frees it.
                  img = MakeGrayscaleImage(m_enabledImage);
               }//end else
            }//end else

            // The low and high keys are the same color, so only that exact color becomes
            // transparent. For a 64x64 control with a 15-pixel caption and a 32x32 image, the
            // rectangle below starts at (16, 8).
            m_imageAttributes.SetColorKey(m_transparentColor,
                                          m_transparentColor);

            //Center the image horizontally and vertically
            Rectangle rect = new Rectangle((this.Width - img.Width) / 2,
                                           (this.Height - m_text.Height - img.Height) / 2,
                                           img.Width,
                                           img.Height);
            //Draw the image with transparency
            e.Graphics.DrawImage(img,
                                 rect,
                                 0,
                                 0,
                                 img.Width,
                                 img.Height,
                                 GraphicsUnit.Pixel,
                                 m_imageAttributes);
         }
         catch (Exception ex)
         {
            // Logs only the message, and nothing is drawn for this paint.
            Log.Error("Base_UC.OnPaint ecxeption:" + ex.Message); ;
         }
         finally
         {
            // Disposes only the temporary grayscale copy; the two stored images live until the
            // control is disposed.
            if (img != null && img != m_enabledImage && img != m_disabledImage)
            {
               img.Dispose();
            }
         }
      }//end OnPaint

      //Adjust the location of the IconName label when widget has been resized
      private void Base_UC_Resize(object sender, System.EventArgs e)
      {
         // On every size change the caption is stretched across the full width and pinned to the
         // bottom edge.
         m_text.Left = 0;
         m_text.Width = this.Width;
         m_text.Top = this.Height - m_text.Height;
      }//end Base_UC_Resize

      //Make widget repaint itself when it's Enabled property has changed state
      private void Base_UC_EnabledChanged(object sender, EventArgs e)
      {
         // Invalidate only queues a repaint; OnPaint then picks the image for the new Enabled
         // state.
         this.Invalidate(); //cause OnPaint to be called
      }//end Base_UC_EnabledChanged
   }//end class Base_UC
}//end namespace CallaLio
