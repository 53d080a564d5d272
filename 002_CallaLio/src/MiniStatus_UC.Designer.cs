using System.Windows.Forms;
using System.Drawing;

namespace CallaLio
{
   partial class MiniStatus_UC
   {

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
         //Delete any existing 'double buffering' objects.
         if (m_memoryGraphics != null)
         {
            m_memoryGraphics.Dispose();
         }
         if (m_memoryBitmap != null)
         {
            m_memoryBitmap.Dispose();
         }
         if (m_brush != null)
         {
            m_brush.Dispose();
         }
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }//end Dispose

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // Text
         // 
         this.m_text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))));
         this.m_text.BackColor = Color.FromArgb(192, 192, 192);
         this.m_text.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.m_text.Location = new System.Drawing.Point(0, 35);
         this.m_text.Size = new System.Drawing.Size(48, 13); 
         this.m_text.Text = "";
         // 
         // MiniStatus_UC
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.IconName = "";
         this.Name = "MiniStatus_UC";
         this.Size = new System.Drawing.Size(48, 48);
         this.ResumeLayout(false);
      }//end InitializeComponent
      #endregion

   }//end partial class MiniStatus_UC
}//end namespace CallaLio
