/*
 * Shows a camera's state as a 48x48 icon drawn over a solid background, with a small status mark
 * in its bottom-right corner. Callers set CameraStatus, or pass a device state to SetCameraStatus,
 * which maps to CameraStatus. The setter picks an entry in the shared image table through
 * SetImageIndex, which also starts or stops the scanning animation. OnIconBlink is called
 * repeatedly and either steps through the scanning frames or toggles the blink phase. OnPaint then
 * composes the chosen frame, the background and the status mark in an off-screen bitmap before
 * copying it to the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
   /// <summary>
   /// Camera status icon to show camera states
   /// </summary>
   public class CameraStatusIcon48x48_UC : MiniStatus_UC
   {

      /// <summary>
      /// Nothing in InitializeComponent assigns this container, so it stays null unless other code
      /// sets it; Dispose checks for null before using it.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Constructor
      /// </summary>
      public CameraStatusIcon48x48_UC()
      {
         // Runs first so that BackColor already holds the Ivory set there when it is captured
         // below.
         InitializeComponent();

         // pickup form background color
         m_BGcolor = this.BackColor;

         // create image array once
         if (s_images == null)
         {
            // The table is static, so the first instance fills it and later instances reuse it;
            // the slot order has to match the Images enum, because that enum's values are used as
            // indices.
            s_images = new Image[(int)Images.Count];
            s_images[0] = CallaLio.Properties.Resources.Camera_Gray_48X48;
            s_images[1] = CallaLio.Properties.Resources.Camera_48X48;
            // Slots 2 to 5 are the four scanning frames; frames 2 and 4 share one picture, so the
            // cycle goes plain, right, plain, left.
            s_images[2] = CallaLio.Properties.Resources.Camera_48X48;
            s_images[3] = CallaLio.Properties.Resources.Camera_R_48X48;
            s_images[4] = CallaLio.Properties.Resources.Camera_48X48;
            s_images[5] = CallaLio.Properties.Resources.Camera_L_48X48;
            s_images[6] = CallaLio.Properties.Resources.Camera_Calibrate_48X48;
            s_images[7] = CallaLio.Properties.Resources.Camera_DustyLens_48X48;
            s_images[8] = CallaLio.Properties.Resources.Camera_Fault_48X48;
            s_images[9] = CallaLio.Properties.Resources.Camera_DirtyLens_48X48;
            s_images[10] = CallaLio.Properties.Resources.Camera_CalibrateFailed_48X48;
            s_images[11] = CallaLio.Properties.Resources.Camera_CalibrateWarning_48X48;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         // components may still be null here, so it is only disposed when it was actually created
         // and managed cleanup was requested.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Indices into the image table; Count is not an image and only sizes the array and
      /// bounds-checks SetImageIndex.
      /// </summary>
      public enum Images
      {
         CameraGrayedOut,          // 0
         CameraOK,                 // 1
         /// <summary>
         /// CameraScanning through CameraScanningLast must stay contiguous, because the animation
         /// increments the index and uses these two values as its range.
         /// </summary>
         CameraScanning,           // 2
         CameraScanning2,          // 3
         CameraScanning3,          // 4
         CameraScanningLast,       // 5
         CameraCalibrating,        // 6
         CameraDusty,              // 7
         CameraFault,              // 8
         CameraDirty,              // 9
         CameraOffsetCalFailed,    // 10
         CameraOffsetCalWarning,   // 11

         Count
      }

      public enum CameraStatus_t
      {
         CameraUnknown,
         CameraOK,
         CameraScanning,
         CameraCalibrating,
         CameraDusty,
         CameraDirty,
         CameraFault,
         CameraOffsetCalFail,
         CameraOffsetCalWarn
      }

      /// <summary>
      /// Starts as CameraUnknown, the enum's default, which is also the value the setter treats as
      /// a change from.
      /// </summary>
      private CameraStatus_t m_cameraStatus;

      /// <summary>
      /// Sets Camera status
      /// </summary>
      public CameraStatus_t CameraStatus
      {
         get { return m_cameraStatus; }
         set
         {
            // Assigning the current value does nothing, so an animation that is running is not
            // restarted.
            if( m_cameraStatus != value )
            {
               m_cameraStatus = value;
               // Blinking and the warning background are cleared on every change; SetImageIndex
               // turns blinking back on only for the scanning frames.
               m_iconBlinkEnable = false;
               m_warningActive = false;

               switch( value )
               {
                  case CameraStatus_t.CameraUnknown: SetImageIndex( (int)Images.CameraGrayedOut );   break;
                  case CameraStatus_t.CameraOK: SetImageIndex( (int)Images.CameraOK );   break;
                  case CameraStatus_t.CameraScanning: SetImageIndex( (int)Images.CameraScanning );  break;
                  case CameraStatus_t.CameraCalibrating: SetImageIndex( (int)Images.CameraCalibrating );   break;
                  case CameraStatus_t.CameraDusty: SetImageIndex( (int)Images.CameraDusty );   break;
                  case CameraStatus_t.CameraDirty: SetImageIndex( (int)Images.CameraDirty );   break;
                  case CameraStatus_t.CameraFault: SetImageIndex( (int)Images.CameraFault );   break;
                  case CameraStatus_t.CameraOffsetCalFail: SetImageIndex( (int)Images.CameraOffsetCalFailed );   break;
                  case CameraStatus_t.CameraOffsetCalWarn: SetImageIndex( (int)Images.CameraOffsetCalWarning );   break;
                  // Covers any integer cast to the enum that matches none of the named values.
                  default: SetImageIndex( (int)Images.CameraGrayedOut );   break;
               }

               // Invalidate the drawing region since we have updated the icon selected
               Invalidate();
            }
         }
      }

      /// <summary>
      /// Sets camera state
      /// </summary>
      public void SetCameraStatus( CameraDevice.CameraDeviceState_t cameraState )
      {
         // Several device states collapse into one icon: all four fault states show CameraFault,
         // and an offset calibration fault is shown as a warning rather than a failure.
         switch( cameraState )
         {
            case CameraDevice.CameraDeviceState_t.CameraDeviceUnknown: CameraStatus = CameraStatus_t.CameraUnknown;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceOK: CameraStatus = CameraStatus_t.CameraOK;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceScanning: CameraStatus = CameraStatus_t.CameraScanning;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceCalibrating: CameraStatus = CameraStatus_t.CameraCalibrating;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty: CameraStatus = CameraStatus_t.CameraDusty;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty: CameraStatus = CameraStatus_t.CameraDirty;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceFault: CameraStatus = CameraStatus_t.CameraFault;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceImageFault: CameraStatus = CameraStatus_t.CameraFault;  break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault: CameraStatus = CameraStatus_t.CameraFault; break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault: CameraStatus = CameraStatus_t.CameraFault; break;
            case CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault: CameraStatus = CameraStatus_t.CameraOffsetCalWarn;  break;
            default: CameraStatus = CameraStatus_t.CameraUnknown;  break;
         }
      }
      /// <summary>
      /// Index into s_images of the frame that OnPaint draws; OnIconBlink also advances it while
      /// scanning.
      /// </summary>
      private int m_imageIndex;
      /// <summary>
      /// Counts OnIconBlink calls and sets the pace of both the frame steps and the blink phases.
      /// </summary>
      private int m_blinkCounter;
      /// <summary>
      /// True during the off half of a blink, when OnPaint leaves out the icon and the warning
      /// color.
      /// </summary>
      private bool m_blinkCycleOff;
      /// <summary>
      /// Frame the animation returns to after CameraScanningLast.
      /// </summary>
      private int m_motionBaseIconIndex;
      private static Image[] s_images;

      /// <summary>
      /// Ignores indices that are out of range or already selected, so a repeated request neither
      /// restarts the animation nor forces a repaint.
      /// </summary>
      private void SetImageIndex( int index )
      {
         if(m_imageIndex != index && index >= 0 && index < (int)Images.Count)
         {
            // change image index
            m_imageIndex = index;

            // Only the first scanning frame starts the animation, and it records that frame as the
            // point the cycle returns to.
            if( !m_motionActive && index == (int)Images.CameraScanning )
            {
               // start motion cycling
               m_motionActive = true;
               m_motionBaseIconIndex = index;
               m_iconBlinkEnable = true;
            }
            else if( m_motionActive )
            {
               // Any index outside frames 2 to 5 ends the animation. For example, going from
               // scanning to CameraFault (8) clears m_motionActive, and the setter has already
               // turned blinking off.
               if( index < (int)Images.CameraScanning || index > (int)Images.CameraScanningLast )
               {
                  // stop motion cycling
                  m_motionActive = false;
                  m_motionBaseIconIndex = 0;
               }
               else
               {
                  // A scanning frame chosen while the animation is running becomes the new return
                  // point.
                  m_iconBlinkEnable = true;
                  if( m_motionBaseIconIndex != index )
                  {
                     m_motionBaseIconIndex = index;
                  }
               }
            }
            else
            {
               m_motionActive = false;
            }

            // Invalidate the drawing region since we have updated the icon selected
            Invalidate();
         }
      }

      /// <summary>
      /// Convert to a string
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
         // Reports the last status that was set, not the frame on screen, so it stays "Scanning"
         // throughout the animation.
         switch( m_cameraStatus )
         {
            case CameraStatus_t.CameraUnknown: return "Unknown";
            case CameraStatus_t.CameraOK: return "OK";
            case CameraStatus_t.CameraScanning: return "Scanning";
            case CameraStatus_t.CameraCalibrating: return "Calibrating";
            case CameraStatus_t.CameraDusty: return "Dusty";
            case CameraStatus_t.CameraDirty: return "Dirty";
            case CameraStatus_t.CameraFault: return "Fault";
            case CameraStatus_t.CameraOffsetCalFail: return "Cal Fault";
            case CameraStatus_t.CameraOffsetCalWarn: return "Cal Warning";
            default: return "oops";
         }
      }

      /// <summary>
      /// replaced to stop it from painting on the background
      /// </summary>
      /// <param name="pevent"></param>
      protected override void OnPaintBackground( PaintEventArgs pevent )
      {
         // do nothing, because we do the painting in OnPaint
      }

      /// <summary>
      /// replaced to stop it from painting on the background
      /// </summary>
      /// <param name="e"></param>
      protected override void OnPaint( PaintEventArgs e )
      {
         // pick up image to draw
         Image image = s_images[m_imageIndex];
         // Without an image, nothing at all is drawn, not even the background, because
         // OnPaintBackground is empty.
         if( image != null )
         {
            // create a memory buffer to draw the image in
            if( m_memoryBitmap == null )
            {
               // create memory bitmap and graphics
               m_memoryBitmap = new Bitmap( image );
               // The off-screen bitmap and its Graphics are created once, sized from the first
               // image drawn, and reused on every later paint.
               m_memoryGraphics = Graphics.FromImage( m_memoryBitmap );
            }

            // get destination rectangle to draw icon in
            Rectangle destRect = new Rectangle( 0, 0, image.Width, image.Height );
            // Centers the icon horizontally in the control. With a width of 60 and a 48-pixel
            // image, it is drawn at x = 6.
            Rectangle dispRect = new Rectangle( ((Width - image.Width) / 2), 0, image.Width, image.Height );

            // draw a solid background
            Color bgColor = m_warningActive && !m_blinkCycleOff ? m_warningColor : m_BGcolor;
            // One brush is kept and only its color changes, so painting does not create a new
            // brush each time.
            if( m_brush == null ) m_brush = new SolidBrush( bgColor );
            m_brush.Color = bgColor;
            m_memoryGraphics.FillRectangle( m_brush, destRect );

            // make the icon images transparent, so that the background is seen behind it
            m_imageAttributes.SetColorKey( m_transparentColor, m_transparentColor );

            // Draws the icon unless blinking is on and the off phase is active; when it is not
            // drawn, only the background fill is shown.
            if( !m_iconBlinkEnable || !m_blinkCycleOff )
            {
               // draw the mode icon unless it is the blink time
               m_memoryGraphics.DrawImage(
                  image,
                  destRect,
                  0,
                  0,
                  image.Width,
                  image.Height,
                  GraphicsUnit.Pixel,
                  m_imageAttributes );

               // overlay any mini icon on top of the status icon
               MiniStatusImages miniImageIndex = MiniStatusImages.None;
               // An explicit mini status wins; only Automatic takes the mark from the camera
               // status.
               switch( m_miniStatus )
               {
                  case MiniStatus_t.StatusUnknown:   miniImageIndex = MiniStatusImages.QuestionMark;    break;
                  case MiniStatus_t.StatusNone:      miniImageIndex = MiniStatusImages.None;            break;
                  case MiniStatus_t.StatusOK:        miniImageIndex = MiniStatusImages.GreenChk;        break;
                  case MiniStatus_t.StatusCaution:   miniImageIndex = MiniStatusImages.YellowChk;       break;
                  case MiniStatus_t.StatusFault:     miniImageIndex = MiniStatusImages.RedX;            break;
                  case MiniStatus_t.Automatic:
                  {
                     switch( m_cameraStatus )
                     {
                        case CameraStatus_t.CameraUnknown:  miniImageIndex = MiniStatusImages.QuestionMark;       break;
                        case CameraStatus_t.CameraOK:       miniImageIndex = MiniStatusImages.GreenChk;           break;     
                        case CameraStatus_t.CameraScanning: miniImageIndex = MiniStatusImages.GreenChk;           break;    
                        case CameraStatus_t.CameraCalibrating: miniImageIndex = MiniStatusImages.QuestionMark;    break;    
                        case CameraStatus_t.CameraDusty:    miniImageIndex = MiniStatusImages.YellowChk;          break;   
                        case CameraStatus_t.CameraDirty:    miniImageIndex = MiniStatusImages.RedX;               break; 
                        case CameraStatus_t.CameraFault:    miniImageIndex = MiniStatusImages.RedX;               break; 
                        case CameraStatus_t.CameraOffsetCalFail: miniImageIndex = MiniStatusImages.RedX;          break; 
                        case CameraStatus_t.CameraOffsetCalWarn: miniImageIndex = MiniStatusImages.YellowChk;         break;                
                        default: miniImageIndex = MiniStatusImages.QuestionMark;  break;
                     }
                     break;
                  }
               }

               // overlay any mini icon on top of the mode icon
               if( (int)miniImageIndex > -1 )
               {
                  // The mark's bottom-right corner lines up with the icon's. A 16x16 mark on a
                  // 48x48 icon goes at (32, 32).
                  Image miniImage = GetMiniStatusImage( miniImageIndex );
                  if( miniImage != null )
                  {
                     Rectangle miniRect = new Rectangle( (image.Width - miniImage.Width), (image.Height - miniImage.Height), miniImage.Width, miniImage.Height );
                     m_memoryGraphics.DrawImage(
                        miniImage,
                        miniRect,
                        0,
                        0,
                        miniImage.Width,
                        miniImage.Height,
                        GraphicsUnit.Pixel,
                        m_imageAttributes );
                  }
               }
            }

            // draw the memory bitmap onto the screen
            e.Graphics.DrawImage(
               m_memoryBitmap,
               dispRect,
               0,
               0,
               image.Width,
               image.Height,
               GraphicsUnit.Pixel,
               m_imageAttributes );
         }
      }

      /// <summary>
      /// Handles icon blink event
      /// </summary>
      protected override void OnIconBlink(EventArgs e)
      {
         // Calls that arrive after disposal turn blinking off and return before the counter or
         // Invalidate are touched.
         if( IsDisposed )
         {
            m_iconBlinkEnable = false;
            return;
         }

         m_blinkCounter ++;
         if( m_motionActive )
         {
            // While scanning, the icon is never blanked and only the frame changes.
            m_blinkCycleOff = false;
            // Reaching 6 advances the frame, so each frame lasts six calls: 2, 3, 4, 5, then back
            // to the base frame.
            if( m_blinkCounter > 5 )
            {
               m_blinkCounter = 0;
               m_imageIndex = ( m_imageIndex != (int)Images.CameraScanningLast ) ? ++m_imageIndex : m_motionBaseIconIndex;
               Invalidate();
            }
         }
         else
         {
            // Otherwise the counter turns the off phase on at call 5 and off again at call 11,
            // where it restarts; the off phase covers calls 5 to 10.
            if( m_blinkCounter > 10 )
            {
               m_blinkCounter = 0;
               m_blinkCycleOff = false;
               Invalidate();
            }
            else if( m_blinkCounter == 5 )
            {
               m_blinkCycleOff = true;
               Invalidate();
            }
         }

         // Handles pending window messages so the invalidated icon repaints before this handler
         // returns.
         Application.DoEvents();
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();


         m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
         m_text.Location = new System.Drawing.Point(0, Height - m_text.Height);   
         m_text.Size = new System.Drawing.Size(Width, 15);
         m_text.Visible = false;

         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.Color.Ivory;
         this.Name = "CameraStatusIcon48x48_UC";
         this.Size = new System.Drawing.Size(48, 48);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
