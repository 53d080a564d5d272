namespace CallaLio
{
   partial class UserEntry_UC
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEntry_UC));
         this.UserEnteredValue_textBox = new System.Windows.Forms.TextBox();
         this.KeyPressHandler_timer = new System.Windows.Forms.Timer();
         this.Decrease_UpDownArrow_UC = new CallaLio.UpDownArrow_UC();
         this.Increase_UpDownArrow_UC = new CallaLio.UpDownArrow_UC();
         this.UserEnterApply_iconClickable_UC = new CallaLio.IconClickable_UC();
         this.SuspendLayout();
         // 
         // UserEnteredValue_textBox
         // 
         this.UserEnteredValue_textBox.BackColor = System.Drawing.Color.Ivory;
         this.UserEnteredValue_textBox.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
         this.UserEnteredValue_textBox.Location = new System.Drawing.Point(3, 22);
         this.UserEnteredValue_textBox.MaxLength = 10;
         this.UserEnteredValue_textBox.Name = "UserEnteredValue_textBox";
         this.UserEnteredValue_textBox.ReadOnly = true;
         this.UserEnteredValue_textBox.Size = new System.Drawing.Size(67, 24);
         this.UserEnteredValue_textBox.TabIndex = 44;
         this.UserEnteredValue_textBox.TabStop = false;
         // 
         // KeyPressHandler_timer
         // 
         this.KeyPressHandler_timer.Interval = 200;
         this.KeyPressHandler_timer.Tick += new System.EventHandler(this.KeyPressHandler_timer_Tick);
         // 
         // Decrease_UpDownArrow_UC
         // 
         this.Decrease_UpDownArrow_UC.ArrowDirection = CallaLio.UpDownArrow_UC.ArrowDirection_t.ArrowDown;
         this.Decrease_UpDownArrow_UC.Location = new System.Drawing.Point(75, 42);
         this.Decrease_UpDownArrow_UC.Name = "Decrease_UpDownArrow_UC";
         this.Decrease_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
         this.Decrease_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
         this.Decrease_UpDownArrow_UC.TabIndex = 2;
         this.Decrease_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
         this.Decrease_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DecrementValue_MouseDown);
         this.Decrease_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DecrementValue_MouseUp);
         // 
         // Increase_UpDownArrow_UC
         // 
         this.Increase_UpDownArrow_UC.ArrowDirection = CallaLio.UpDownArrow_UC.ArrowDirection_t.ArrowUp;
         this.Increase_UpDownArrow_UC.Location = new System.Drawing.Point(75, 3);
         this.Increase_UpDownArrow_UC.Name = "Increase_UpDownArrow_UC";
         this.Increase_UpDownArrow_UC.SetBackColor = System.Drawing.SystemColors.Control;
         this.Increase_UpDownArrow_UC.Size = new System.Drawing.Size(24, 24);
         this.Increase_UpDownArrow_UC.TabIndex = 1;
         this.Increase_UpDownArrow_UC.TransparentColor = System.Drawing.Color.White;
         this.Increase_UpDownArrow_UC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IncrementValue_MouseDown);
         this.Increase_UpDownArrow_UC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.IncrementValue_MouseUp);
         // 
         // UserEnterApply_iconClickable_UC
         // 
         this.UserEnterApply_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
         this.UserEnterApply_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("UserEnterApply_iconClickable_UC.DisabledImage")));
         this.UserEnterApply_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("UserEnterApply_iconClickable_UC.EnabledImage")));
         this.UserEnterApply_iconClickable_UC.IconName = "Apply";
         this.UserEnterApply_iconClickable_UC.IconNameVisible = true;
         this.UserEnterApply_iconClickable_UC.Location = new System.Drawing.Point(119, 5);
         this.UserEnterApply_iconClickable_UC.Name = "UserEnterApply_iconClickable_UC";
         this.UserEnterApply_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
         this.UserEnterApply_iconClickable_UC.TabIndex = 3;
         this.UserEnterApply_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
         this.UserEnterApply_iconClickable_UC.Click += new System.EventHandler(this.UserEnterApply_iconClickable_UC_Click);
         // 
         // UserEntry_UC
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.BackColor = System.Drawing.Color.Ivory;
         this.Controls.Add(this.Decrease_UpDownArrow_UC);
         this.Controls.Add(this.Increase_UpDownArrow_UC);
         this.Controls.Add(this.UserEnteredValue_textBox);
         this.Controls.Add(this.UserEnterApply_iconClickable_UC);
         this.Name = "UserEntry_UC";
         this.Size = new System.Drawing.Size(186, 70);
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.TextBox UserEnteredValue_textBox;
      private UpDownArrow_UC Increase_UpDownArrow_UC;
      private UpDownArrow_UC Decrease_UpDownArrow_UC;
      private IconClickable_UC UserEnterApply_iconClickable_UC;
      private System.Windows.Forms.Timer KeyPressHandler_timer;
   }
}
