namespace CallaLio
{
    partial class NumericKeyPad_UC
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

	#region Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.KeyPadEntry_panel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Back_button = new System.Windows.Forms.Button();
            this.Forward_button = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.UserValue_textBox = new System.Windows.Forms.TextBox();
            this.KeyPadEntry_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // KeyPadEntry_panel
            // 
            this.KeyPadEntry_panel.Controls.Add(this.UserValue_textBox);
            this.KeyPadEntry_panel.Controls.Add(this.button1);
            this.KeyPadEntry_panel.Controls.Add(this.button2);
            this.KeyPadEntry_panel.Controls.Add(this.Back_button);
            this.KeyPadEntry_panel.Controls.Add(this.Forward_button);
            this.KeyPadEntry_panel.Controls.Add(this.button3);
            this.KeyPadEntry_panel.Controls.Add(this.button4);
            this.KeyPadEntry_panel.Controls.Add(this.button0);
            this.KeyPadEntry_panel.Controls.Add(this.button5);
            this.KeyPadEntry_panel.Controls.Add(this.button9);
            this.KeyPadEntry_panel.Controls.Add(this.button6);
            this.KeyPadEntry_panel.Controls.Add(this.button8);
            this.KeyPadEntry_panel.Controls.Add(this.button7);
            this.KeyPadEntry_panel.Location = new System.Drawing.Point(1, 1);
            this.KeyPadEntry_panel.Name = "KeyPadEntry_panel";
            this.KeyPadEntry_panel.Size = new System.Drawing.Size(160, 250);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(48, 48);
            this.button1.TabIndex = 40;
            this.button1.Text = "1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(56, 54);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(48, 48);
            this.button2.TabIndex = 42;
            this.button2.Text = "2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Back_button
            // 
            this.Back_button.Location = new System.Drawing.Point(8, 198);
            this.Back_button.Name = "Back_button";
            this.Back_button.Size = new System.Drawing.Size(48, 48);
            this.Back_button.TabIndex = 51;
            this.Back_button.Text = "<";
            this.Back_button.Click += new System.EventHandler(this.Back_button_Click);
            // 
            // Forward_button
            // 
            this.Forward_button.Location = new System.Drawing.Point(104, 198);
            this.Forward_button.Name = "Forward_button";
            this.Forward_button.Size = new System.Drawing.Size(48, 48);
            this.Forward_button.TabIndex = 52;
            this.Forward_button.Text = ">";
            this.Forward_button.Click += new System.EventHandler(this.Forward_button_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(104, 54);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(48, 48);
            this.button3.TabIndex = 43;
            this.button3.Text = "3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(8, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(48, 48);
            this.button4.TabIndex = 44;
            this.button4.Text = "4";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button0
            // 
            this.button0.Location = new System.Drawing.Point(56, 198);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(48, 48);
            this.button0.TabIndex = 50;
            this.button0.Text = "0";
            this.button0.Click += new System.EventHandler(this.button0_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(56, 102);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(48, 48);
            this.button5.TabIndex = 45;
            this.button5.Text = "5";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(104, 150);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(48, 48);
            this.button9.TabIndex = 49;
            this.button9.Text = "9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(104, 102);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(48, 48);
            this.button6.TabIndex = 46;
            this.button6.Text = "6";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(56, 150);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(48, 48);
            this.button8.TabIndex = 48;
            this.button8.Text = "8";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(8, 150);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(48, 48);
            this.button7.TabIndex = 47;
            this.button7.Text = "7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // UserValue_textBox
            // 
            this.UserValue_textBox.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.UserValue_textBox.Location = new System.Drawing.Point(10, 11);
            this.UserValue_textBox.Name = "UserValue_textBox";
            this.UserValue_textBox.Size = new System.Drawing.Size(140, 35);
            this.UserValue_textBox.TabIndex = 55;
            this.UserValue_textBox.Text = "888888";
            // 
            // NumericKeyPad_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.KeyPadEntry_panel);
            this.Name = "NumericKeyPad_UC";
            this.Size = new System.Drawing.Size(162, 252);
            this.KeyPadEntry_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	#endregion

        private System.Windows.Forms.Panel KeyPadEntry_panel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button Back_button;
        private System.Windows.Forms.Button Forward_button;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox UserValue_textBox;
    }
}
