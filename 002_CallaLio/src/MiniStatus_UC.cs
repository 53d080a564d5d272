using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
   [Serializable()]
   public partial class MiniStatus_UC : Base_UC
   {

      public enum MiniStatus_t
      {
         StatusUnknown,
         StatusNone,
         StatusOK,
         StatusCaution,
         StatusFault,
         Automatic
      }//end MiniStatus_t

 #region private and protected state
      //Declare member state data
      protected MiniStatus_t m_miniStatus = MiniStatus_t.Automatic;
      /// <summary>
      /// Loaded once by the first instance and shared by all instances; indexed by
      /// MiniStatusImages.
      /// </summary>
      protected static System.Drawing.Image[] s_miniStatusImages;
      protected Color m_warningColor = Color.Yellow;
      /// <summary>
      /// One timer serves every instance, and each constructor adds its own Tick handler to it.
      /// </summary>
      private static Timer s_iconBlink;
      private Timer m_iconBlink;
      protected bool m_iconBlinkEnable;
      protected Color m_BGcolor;
      protected bool m_motionActive;
      protected Graphics m_memoryGraphics;
      protected Bitmap m_memoryBitmap;
      protected SolidBrush m_brush;
      protected bool m_warningActive;

      #endregion

      //As this is a GUI form, create a constructor so that the GUI can be built when it is used
      public MiniStatus_UC()
      {
         InitializeComponent();
         //
         // MiniStatus_UC
         //
         m_text.Location = new System.Drawing.Point(0, (this.Height - m_text.Height));
         //Load images which will be shared between all instances of this GUI widget.
         if (s_miniStatusImages == null)
         {
            // Count sizes the array to the four images. None (-1) is never a valid index for
            // GetMiniStatusImage.
            s_miniStatusImages = new Image[(int)MiniStatusImages.Count];

            s_miniStatusImages[(int)MiniStatusImages.GreenChk] =
               CallaLio.Properties.Resources.MiniStatus_GreenChk_16x16;
            s_miniStatusImages[(int)MiniStatusImages.QuestionMark] =
               CallaLio.Properties.Resources.MiniStatus_QuestionMark_16X16;
            s_miniStatusImages[(int)MiniStatusImages.RedX] =
               CallaLio.Properties.Resources.MiniStatus_RedX_16x16;
            s_miniStatusImages[(int)MiniStatusImages.YellowChk] =
               CallaLio.Properties.Resources.MiniStatus_YellowChk_16x16;
         }//end if

         //Create a static Icon icon blink timer that will be shared for all instances of this GUI widget.
         //We do this in order to get better GUI performance when many MiniStatus_UC are in use.
         if (s_iconBlink == null)
         {
            // Enabled on creation, so it ticks at the Windows Forms default 100 ms interval from
            // the first instance on.
            s_iconBlink = new Timer();
            s_iconBlink.Enabled = true;
         }//end if
         m_iconBlink = s_iconBlink;//Use the shared icon blink timer
         m_iconBlink.Tick += new EventHandler(IconBlink_Tick);
         this.Disposed += delegate { m_iconBlink.Tick -= new EventHandler(IconBlink_Tick); };
      }//end MiniStatus_UC

      #region Methods
      //Return requested image.  ENUM acts as an index into the images array.
      protected Image GetMiniStatusImage(MiniStatusImages image)
      {
         return s_miniStatusImages[(int)image];
      }//end GetMiniStatusImage

      private void IconBlink_Tick(object sender, EventArgs e)
      {
         // Every instance receives every tick. Only those with blinking enabled call OnIconBlink,
         // which is empty in this class.
         if (m_iconBlinkEnable)
         {
            OnIconBlink(e);
         }
      }//end IconBlink_Tick

      protected virtual void OnIconBlink(EventArgs e)
      {

      }//end OnIconBlink

      #endregion

      #region Public Properties
      [DefaultValue(false)]
      public bool IconBlinkEnable
      {
         // Sets the flag directly, skipping the MotionActive check and the repaint that
         // BlinkActive performs.
         get { return m_iconBlinkEnable; }
         set { m_iconBlinkEnable = value; }
      }//end IconBlinkEnable


      //Create property to set the background color of this widget
      public Color SetBackColor
      {
         get { return m_BGcolor; }
         set { m_BGcolor = value; }
      }//end SetBackColor

      [DefaultValue(false)]
      public bool BlinkActive
      {
         get { return m_iconBlinkEnable; }
         set
         {
            // Ignored while MotionActive is true. Turning blinking off repaints, so the icon does
            // not stay in its last blink state.
            if (m_iconBlinkEnable != value && !m_motionActive)
            {
               m_iconBlinkEnable = value;

               if (!m_iconBlinkEnable)
               {
                  this.Invalidate();
               }
            }
         }
      }//end BlinkActive

      //Create property to enable the warning color
      [DefaultValue(false)]
      public bool WarningActive
      {
         get { return m_warningActive; }
         set
         {
            if (m_warningActive != value)
            {
               m_warningActive = value;
               // Warning and blinking are tied: turning the warning on starts blinking, and
               // turning it off stops it. The restored colour comes from SetBackColor, which is
               // Color.Empty until set, so BackColor then falls back to the parent's.
               m_iconBlinkEnable = m_warningActive;
               this.BackColor = (m_warningActive) ? m_warningColor : m_BGcolor;
               this.Invalidate();
            } 
         }
      }//end WarningActive

      [DefaultValue(MiniStatus_t.Automatic)]
      public MiniStatus_t MiniStatus
      {
         get { return m_miniStatus; }
         set
         {
            if (m_miniStatus != value)
            {
               m_miniStatus = value;
               this.Invalidate();
            }//end if
         }//end set
      }//end MiniStatus

      [DefaultValue(false)]
      public bool MotionActive
      {
         get { return m_motionActive; }
         set { m_motionActive = value; }
      }//end MotionActive

      #endregion
      public enum MiniStatusImages
      {
         /// <summary>
         /// -1 lets None mean "no image" while the other members start at 0 and index
         /// s_miniStatusImages.
         /// </summary>
         None = -1,
         QuestionMark,
         GreenChk,
         YellowChk,
         RedX,
         Count
      }//end MiniStatusImages
   }//end class MiniStatus_UC
}//end namespace CallaLio
