/*
 * Shows a small, always-on-top yes/no confirmation window for one of four query kinds and reports
 * the answer through a callback the caller supplies. The constructor builds the controls and
 * stores the status source, the query kind and the callback. On Load the window is centered on the
 * primary screen that the status source reports, and its icon, caption and question text are
 * chosen for the query kind. Clicking Yes or No passes true or false to the callback and then
 * disposes the window; the question-mark and status icons open a plate information window, but
 * only for cross plate usage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CallaLio;

namespace CallaLio
{
   public class UserConfirm_Form : Form
   {
      private System.ComponentModel.IContainer components;
      private IconClickable_UC Yes_iconClickable_UC;
      private IconClickable_UC No_iconClickable_UC;
      private IconClickable_UC QuestionMark_iconClickable_UC;
      private ReadyStatus_48x48_UC QuestionIcon_readyStatus_48x48_UC;
      private System.Windows.Forms.Label QueryDescription_label;
      /// <summary>
      /// Supplies the primary screen geometry used for centering and is passed on to the plate
      /// information window.
      /// </summary>
      private EZPstatus m_EZPstatus;
      private QueryKind_t m_whichQuery;
      /// <summary>
      /// May be null, in which case Yes and No only close the window.
      /// </summary>
      private ConfirmedCallback m_UserResponseCallback;
      /// <summary>
      /// Kept so that repeated question-mark clicks reuse one open plate information window.
      /// </summary>
      private PlateInfo_Form m_plateInfo_Form; 
      protected override void Dispose(bool disposing)
      {

         if (disposing && (components != null))
         {
            components.Dispose();
         }
      
         base.Dispose(disposing);
          
      
      }//end Dispose
      //this is from the Design editor, to not to get rid of it due to recompile
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserConfirm_Form));
          this.QueryDescription_label = new System.Windows.Forms.Label();
          this.QuestionIcon_readyStatus_48x48_UC = new CallaLio.ReadyStatus_48x48_UC();
          this.QuestionMark_iconClickable_UC = new CallaLio.IconClickable_UC();
          this.No_iconClickable_UC = new CallaLio.IconClickable_UC();
          this.Yes_iconClickable_UC = new CallaLio.IconClickable_UC();
          this.SuspendLayout();
          // 
          // QueryDescription_label
          // 
          this.QueryDescription_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.QueryDescription_label.Location = new System.Drawing.Point(19, 87);
          this.QueryDescription_label.Name = "QueryDescription_label";
          this.QueryDescription_label.Size = new System.Drawing.Size(276, 20);
          this.QueryDescription_label.Text = "query description";
          this.QueryDescription_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
          this.QueryDescription_label.Visible = false;
          // 
          // QuestionIcon_readyStatus_48x48_UC
          // 
          this.QuestionIcon_readyStatus_48x48_UC.BackColor = System.Drawing.Color.Ivory;
          this.QuestionIcon_readyStatus_48x48_UC.BlinkActive = false;
          this.QuestionIcon_readyStatus_48x48_UC.DisabledImage = null;
          this.QuestionIcon_readyStatus_48x48_UC.EnabledImage = null;
          this.QuestionIcon_readyStatus_48x48_UC.IconBlinkEnable = false;
          this.QuestionIcon_readyStatus_48x48_UC.Location = new System.Drawing.Point(73, 16);
          this.QuestionIcon_readyStatus_48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
          this.QuestionIcon_readyStatus_48x48_UC.MotionActive = false;
          this.QuestionIcon_readyStatus_48x48_UC.Name = "QuestionIcon_readyStatus_48x48_UC";
          this.QuestionIcon_readyStatus_48x48_UC.ReadyStatus = CallaLio.ReadyStatus_48x48_UC.ReadyStatus_t.NoIcon;
          this.QuestionIcon_readyStatus_48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
          this.QuestionIcon_readyStatus_48x48_UC.Size = new System.Drawing.Size(161, 64);
          this.QuestionIcon_readyStatus_48x48_UC.StatusText = null;
          this.QuestionIcon_readyStatus_48x48_UC.StatusTextAuto = true;
          this.QuestionIcon_readyStatus_48x48_UC.TabIndex = 3;
          this.QuestionIcon_readyStatus_48x48_UC.TransparentColor = System.Drawing.Color.White;
          this.QuestionIcon_readyStatus_48x48_UC.WarningActive = false;
          this.QuestionIcon_readyStatus_48x48_UC.Click += new System.EventHandler(this.QuestionIcon_readyStatus_48x48_UC_Click);
          // 
          // QuestionMark_iconClickable_UC
          // 
          this.QuestionMark_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
          this.QuestionMark_iconClickable_UC.DisabledImage = null;
          this.QuestionMark_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("QuestionMark_iconClickable_UC.EnabledImage")));
          this.QuestionMark_iconClickable_UC.IconName = "";
          this.QuestionMark_iconClickable_UC.IconNameVisible = true;
          this.QuestionMark_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
          this.QuestionMark_iconClickable_UC.Name = "QuestionMark_iconClickable_UC";
          this.QuestionMark_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
          this.QuestionMark_iconClickable_UC.TabIndex = 2;
          this.QuestionMark_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
          this.QuestionMark_iconClickable_UC.Click += new System.EventHandler(this.QuestionMark_iconClickable_UC_Click);
          // 
          // No_iconClickable_UC
          // 
          this.No_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.No_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
          this.No_iconClickable_UC.DisabledImage = null;
          this.No_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("No_iconClickable_UC.EnabledImage")));
          this.No_iconClickable_UC.IconName = "No";
          this.No_iconClickable_UC.IconNameVisible = true;
          this.No_iconClickable_UC.Location = new System.Drawing.Point(170, 106);
          this.No_iconClickable_UC.Name = "No_iconClickable_UC";
          this.No_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
          this.No_iconClickable_UC.TabIndex = 1;
          this.No_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
          this.No_iconClickable_UC.Click += new System.EventHandler(this.No_iconClickable_UC_Click);
          // 
          // Yes_iconClickable_UC
          // 
          this.Yes_iconClickable_UC.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
          this.Yes_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
          this.Yes_iconClickable_UC.DisabledImage = null;
          this.Yes_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Yes_iconClickable_UC.EnabledImage")));
          this.Yes_iconClickable_UC.IconName = "Yes";
          this.Yes_iconClickable_UC.IconNameVisible = true;
          this.Yes_iconClickable_UC.Location = new System.Drawing.Point(73, 106);
          this.Yes_iconClickable_UC.Name = "Yes_iconClickable_UC";
          this.Yes_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
          this.Yes_iconClickable_UC.TabIndex = 0;
          this.Yes_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
          this.Yes_iconClickable_UC.Click += new System.EventHandler(this.Yes_iconClickable_UC_Click);
          // 
          // UserConfirm_Form
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.BackColor = System.Drawing.Color.Ivory;
          this.ClientSize = new System.Drawing.Size(298, 175);
          this.ControlBox = false;
          this.Controls.Add(this.QueryDescription_label);
          this.Controls.Add(this.QuestionIcon_readyStatus_48x48_UC);
          this.Controls.Add(this.QuestionMark_iconClickable_UC);
          this.Controls.Add(this.No_iconClickable_UC);
          this.Controls.Add(this.Yes_iconClickable_UC);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "UserConfirm_Form";
          this.Text = "User Confirmation";
          this.TopMost = true;
          this.Load += new System.EventHandler(this.UserConfirm_Form_Load);
          this.Closed += new System.EventHandler(this.UserConfirm_Form_Closed);
          this.ResumeLayout(false);
      
      
      }//end InitializeComponent

      //Our 'custom' constructor - push the params into member state variables and initialize the GUI
      public UserConfirm_Form(EZPstatus EZPstatus, QueryKind_t whichQuery, ConfirmedCallback UserResponseCallback)
      {
          InitializeComponent();
          m_EZPstatus = EZPstatus;
          m_whichQuery = whichQuery;
          m_UserResponseCallback = UserResponseCallback;
          QueryDescription_label.Text = "";
          // The designer hides the label, so the constructor shows it with empty text and Load
          // fills in the question.
          QueryDescription_label.Visible = true;
      }

      private void UserConfirm_Form_Load(object sender, EventArgs e)
      {
         Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
         Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
         // Centering example: a 300x200 window on a primary screen at (100, 0) sized 800x600 lands
         // at (100 + 250, 0 + 200) = (350, 200).
         this.Location = new Point(primaryScreenLocation.X +
            ((primaryScreenSize.Width - this.Width) / 2),
            primaryScreenLocation.Y +
            ((primaryScreenSize.Height - this.Height) / 2));
         // MDSAbort reuses the job-termination icon, and a kind that matches no case keeps the
         // designed icon and an empty question.
         switch (m_whichQuery)
         {
         case QueryKind_t.PlateCrossUsage: //user is being warned that she is about to use a plate 'the other way around'
               QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.PlateCrossUseIcon;
               QuestionIcon_readyStatus_48x48_UC.StatusText = "Cross Plate Usage";
               QueryDescription_label.Text = "Proceed with cross plate usage?";
               break;
         case QueryKind_t.PlateTrimCut: //User is being asked if a Plate faceplate refresh is desired and that it will cost another plate
               QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.PlateTrimCutIcon;
               QuestionIcon_readyStatus_48x48_UC.StatusText = "Plate Foam Trim";
               QueryDescription_label.Text = "Perform a 10-mil trim of the 3ZBase?";
                  break;
         case QueryKind_t.JobTermination: //User is being asked if she wants to terminate the current job, or start a new one
               QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.JobTerminateIcon;
               QuestionIcon_readyStatus_48x48_UC.StatusText = "Job Termination";
               QueryDescription_label.Text = "Terminate the job?";
               break;
         case QueryKind_t.MDSAbort:
               QuestionIcon_readyStatus_48x48_UC.ReadyStatus = ReadyStatus_48x48_UC.ReadyStatus_t.JobTerminateIcon;
               QuestionIcon_readyStatus_48x48_UC.StatusText = "MDS Termination";
               QueryDescription_label.Text = "Abort MDS process?";
               break;
         }//end switch
      }//end UserConfirm_Form_Load

      //mostly for 'sanity check' to user's selection.
      private void QuestionMark_iconClickable_UC_Click(object sender, EventArgs e)
      {
         bool trueBare = true;
         switch (m_whichQuery)
         {
         case QueryKind_t.PlateCrossUsage:
            {
               // A new window is created only when none exists or the previous one has been
               // disposed; otherwise the open one is kept.
               if (m_plateInfo_Form == null || m_plateInfo_Form.IsDisposed)
               {
                  this.SuspendLayout();
                  m_plateInfo_Form = new PlateInfo_Form(m_EZPstatus);
                  m_plateInfo_Form.TopMost = trueBare;
                  m_plateInfo_Form.Show();
                  this.ResumeLayout();
               }
               // Runs in both cases, so a second click brings the already open window into focus.
               m_plateInfo_Form.Focus();

            }
            break;

         // These kinds do nothing on click, and so does MDSAbort, which has no case here.
         case QueryKind_t.PlateTrimCut:
         case QueryKind_t.JobTermination:
            break;

         }//end switch
      }//end QuestionMark_iconClickable_UC_Click


      private void QuestionIcon_readyStatus_48x48_UC_Click(object sender, EventArgs e)
      {
         // The status icon behaves exactly like the question-mark icon.
         this.QuestionMark_iconClickable_UC_Click(sender, e);
      }//end QuestionIcon_readyStatus_48x48_UC_Click

      private void Yes_iconClickable_UC_Click(object sender, EventArgs e)
      {
         if (m_UserResponseCallback != null)
         {
            // The callback runs before Dispose, so the form still exists while it runs.
            m_UserResponseCallback(true);
         }
         // The form is disposed even when no callback is set, so each form answers at most one
         // query; if the callback throws, this line is not reached and the window stays open.
         this.Dispose();
      }//end Yes_iconClickable_UC_Click

      private void No_iconClickable_UC_Click(object sender, EventArgs e)
      {
         if (m_UserResponseCallback != null)
         {
            // Same order as Yes: the callback receives false, then the form is disposed.
            m_UserResponseCallback(false);
         }
         this.Dispose();
      }//end No_iconClickable_UC_Click

      private void UserConfirm_Form_Closed(object sender, EventArgs e)
      {

      }//end UserConfirm_Form_Closed

      //Application Programming Interface type definitions
      public delegate void ConfirmedCallback(Boolean confirmed);
      /// <summary>
      /// Selects the icon and text in Load, and decides whether the question-mark click does
      /// anything.
      /// </summary>
      public enum QueryKind_t
      {
         PlateCrossUsage, //user is being warned that she is about to use a plate 'the other way around'
         PlateTrimCut, //User is being asked if a Plate faceplate refresh is desired and that it will cost another plate
         JobTermination, //User is being asked if she wants to terminate the current job, or start a new one
         MDSAbort,
      }//end QueryKind_t
   }//end class UserConfirm_Form
}//end namespace CallaLio
