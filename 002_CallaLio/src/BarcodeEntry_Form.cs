/*
 * Runs a dialog that either takes a barcode number typed on a keypad when the printer could not
 * read one, or asks the user to place a missing barcode label; which one depends on the reason
 * given to the constructor. The constructor stores the status object, barcode type and reason.
 * Load centers the form, fetches the printer status, picks images and visible controls for that
 * reason, then starts a 250 ms timer. Keypad buttons change a six-digit value through AddDigit and
 * SubtractDigit, and each change passes through UpdateDisplayForKeyPress. Timer ticks enable or
 * disable icons from cover and system state, and the icon handlers that end the dialog all go
 * through CloseOutForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using CallaLio.Properties;

namespace CallaLio
{
    public partial class BarcodeEntry_Form : Form
    {
        /// <summary>
        /// Selects the layout. BER_CantRead shows the keypad and Rescan for manual entry, while
        /// BER_NagUser shows the place-label instruction and the Ready icon with no keypad.
        /// </summary>
        public enum BarcodeEntryReason {BER_CantRead, BER_NagUser};

        private EZPstatus m_EZPstatus;
        private PrinterStatus m_printerStatus;
        private EZPDatastore.BarcodeType m_barcodeType;
        /// <summary>
        /// Value being typed on the keypad. UpdateDisplayForKeyPress keeps it below 1000000, so
        /// AddDigit's multiply by ten cannot overflow a uint: 999999 * 10 + 9 = 9999999.
        /// </summary>
        private uint m_barcode;
        BarcodeEntryReason m_reason;
        /// <summary>
        /// Counts timer ticks, and icon states are not refreshed from printer state until it
        /// reaches zero; for example, 20 ticks at 250 ms is about five seconds.
        /// </summary>
        private int m_iconReenableTimer = 0;          // In this form, it is used to support any disabled-countdown displays.

        // Take careful note of logic that uses these.
        private bool m_coverHasBeenOpened = false;

        // Some question remains in my mind whether or not it is better to 
        // delegate deletion of this object is responsibility of the object 
        // that created it, or to have it clean itself up.
        private bool m_ownedBySystemStateForm;
        /// <summary>
        /// Set while a tick is being handled, so a tick that arrives before the previous one
        /// finishes is skipped instead of running nested.
        /// </summary>
        private bool m_timerTickActive = false;

       
        #region Form blabla

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not from the finalizer
            // path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeEntry_Form));
            this.ZalbefenAddress_label = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.Back_button = new System.Windows.Forms.Button();
            this.Forward_button = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.NumericKeyPad_panel = new System.Windows.Forms.Panel();
            this.BarcodeValue_label = new System.Windows.Forms.Label();
            this.UserInstruction_CantRead_TextBox = new System.Windows.Forms.TextBox();
            this.BarcodeReadFailure_pictureBox = new System.Windows.Forms.PictureBox();
            this.UserInstruction_NotEntered_TextBox = new System.Windows.Forms.TextBox();
            this.BarcodeUpdate_timer = new System.Windows.Forms.Timer();
            this.MaterialLabel_pictureBox = new System.Windows.Forms.PictureBox();
            this.CoverBroken_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ReadyToReadBarcode_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Cancel_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.ApplyValue_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.Rescan_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.NumericKeyPad_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point(327, -248);
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size(198, 45);
            this.ZalbefenAddress_label.Text = "Example Co.\r\n100 Sample Road\r\nAnytown, ST 00000";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LemonChiffon;
            this.button3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button3.Location = new System.Drawing.Point(95, 44);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(40, 40);
            this.button3.TabIndex = 9;
            this.button3.Text = "3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.LemonChiffon;
            this.button4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button4.Location = new System.Drawing.Point(5, 89);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(40, 40);
            this.button4.TabIndex = 0;
            this.button4.Text = "4";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.LemonChiffon;
            this.button5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button5.Location = new System.Drawing.Point(50, 89);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(40, 40);
            this.button5.TabIndex = 45;
            this.button5.Text = "5";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.LemonChiffon;
            this.button6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button6.Location = new System.Drawing.Point(95, 89);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(40, 40);
            this.button6.TabIndex = 46;
            this.button6.Text = "6";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.LemonChiffon;
            this.button7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button7.Location = new System.Drawing.Point(5, 134);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(40, 40);
            this.button7.TabIndex = 47;
            this.button7.Text = "7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.LemonChiffon;
            this.button8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button8.Location = new System.Drawing.Point(50, 134);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(40, 40);
            this.button8.TabIndex = 48;
            this.button8.Text = "8";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.LemonChiffon;
            this.button9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button9.Location = new System.Drawing.Point(95, 134);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(40, 40);
            this.button9.TabIndex = 49;
            this.button9.Text = "9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.Color.LemonChiffon;
            this.button0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button0.Location = new System.Drawing.Point(50, 179);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(40, 40);
            this.button0.TabIndex = 50;
            this.button0.Text = "0";
            this.button0.Click += new System.EventHandler(this.button0_Click);
            // 
            // Back_button
            // 
            this.Back_button.BackColor = System.Drawing.Color.LemonChiffon;
            this.Back_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Back_button.Location = new System.Drawing.Point(5, 179);
            this.Back_button.Name = "Back_button";
            this.Back_button.Size = new System.Drawing.Size(40, 40);
            this.Back_button.TabIndex = 51;
            this.Back_button.Text = "<";
            this.Back_button.Click += new System.EventHandler(this.Back_button_Click);
            // 
            // Forward_button
            // 
            this.Forward_button.BackColor = System.Drawing.Color.LemonChiffon;
            this.Forward_button.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Forward_button.Location = new System.Drawing.Point(95, 179);
            this.Forward_button.Name = "Forward_button";
            this.Forward_button.Size = new System.Drawing.Size(40, 40);
            this.Forward_button.TabIndex = 52;
            this.Forward_button.Text = ">";
            this.Forward_button.Click += new System.EventHandler(this.Forward_button_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LemonChiffon;
            this.button2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button2.Location = new System.Drawing.Point(50, 44);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 40);
            this.button2.TabIndex = 8;
            this.button2.Text = "2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LemonChiffon;
            this.button1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(5, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 40);
            this.button1.TabIndex = 7;
            this.button1.Text = "1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // NumericKeyPad_panel
            // 
            this.NumericKeyPad_panel.BackColor = System.Drawing.Color.LemonChiffon;
            this.NumericKeyPad_panel.Controls.Add(this.button1);
            this.NumericKeyPad_panel.Controls.Add(this.button2);
            this.NumericKeyPad_panel.Controls.Add(this.Back_button);
            this.NumericKeyPad_panel.Controls.Add(this.Forward_button);
            this.NumericKeyPad_panel.Controls.Add(this.button3);
            this.NumericKeyPad_panel.Controls.Add(this.BarcodeValue_label);
            this.NumericKeyPad_panel.Controls.Add(this.button4);
            this.NumericKeyPad_panel.Controls.Add(this.button0);
            this.NumericKeyPad_panel.Controls.Add(this.button5);
            this.NumericKeyPad_panel.Controls.Add(this.button9);
            this.NumericKeyPad_panel.Controls.Add(this.button6);
            this.NumericKeyPad_panel.Controls.Add(this.button8);
            this.NumericKeyPad_panel.Controls.Add(this.button7);
            this.NumericKeyPad_panel.Location = new System.Drawing.Point(305, 7);
            this.NumericKeyPad_panel.Name = "NumericKeyPad_panel";
            this.NumericKeyPad_panel.Size = new System.Drawing.Size(140, 220);
            this.NumericKeyPad_panel.Visible = false;
            // 
            // BarcodeValue_label
            // 
            this.BarcodeValue_label.BackColor = System.Drawing.Color.White;
            this.BarcodeValue_label.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.BarcodeValue_label.Location = new System.Drawing.Point(10, 7);
            this.BarcodeValue_label.Name = "BarcodeValue_label";
            this.BarcodeValue_label.Size = new System.Drawing.Size(120, 30);
            this.BarcodeValue_label.Text = "888888";
            this.BarcodeValue_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UserInstruction_CantRead_TextBox
            // 
            this.UserInstruction_CantRead_TextBox.BackColor = System.Drawing.Color.Ivory;
            this.UserInstruction_CantRead_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UserInstruction_CantRead_TextBox.Location = new System.Drawing.Point(89, 115);
            this.UserInstruction_CantRead_TextBox.Multiline = true;
            this.UserInstruction_CantRead_TextBox.Name = "UserInstruction_CantRead_TextBox";
            this.UserInstruction_CantRead_TextBox.ReadOnly = true;
            this.UserInstruction_CantRead_TextBox.Size = new System.Drawing.Size(116, 120);
            this.UserInstruction_CantRead_TextBox.TabIndex = 56;
            this.UserInstruction_CantRead_TextBox.TabStop = false;
            this.UserInstruction_CantRead_TextBox.Text = "Unable to read the barcode.  Try a rescan or manually enter the barcode number.";
            // 
            // BarcodeReadFailure_pictureBox
            // 
            this.BarcodeReadFailure_pictureBox.Location = new System.Drawing.Point(107, 11);
            this.BarcodeReadFailure_pictureBox.Name = "BarcodeReadFailure_pictureBox";
            this.BarcodeReadFailure_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // UserInstruction_NotEntered_TextBox
            // 
            this.UserInstruction_NotEntered_TextBox.BackColor = System.Drawing.Color.Ivory;
            this.UserInstruction_NotEntered_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UserInstruction_NotEntered_TextBox.Location = new System.Drawing.Point(133, 137);
            this.UserInstruction_NotEntered_TextBox.Multiline = true;
            this.UserInstruction_NotEntered_TextBox.Name = "UserInstruction_NotEntered_TextBox";
            this.UserInstruction_NotEntered_TextBox.ReadOnly = true;
            this.UserInstruction_NotEntered_TextBox.Size = new System.Drawing.Size(190, 79);
            this.UserInstruction_NotEntered_TextBox.TabIndex = 79;
            this.UserInstruction_NotEntered_TextBox.TabStop = false;
            this.UserInstruction_NotEntered_TextBox.Text = "Material added without a barcode.  Please place the material barcode label now.";
            // 
            // BarcodeUpdate_timer
            // 
            this.BarcodeUpdate_timer.Interval = 250;
            this.BarcodeUpdate_timer.Tick += new System.EventHandler(this.BarcodeUpdate_timer_Tick);
            // 
            // MaterialLabel_pictureBox
            // 
            this.MaterialLabel_pictureBox.Location = new System.Drawing.Point(282, 10);
            this.MaterialLabel_pictureBox.Name = "MaterialLabel_pictureBox";
            this.MaterialLabel_pictureBox.Size = new System.Drawing.Size(158, 96);
            this.MaterialLabel_pictureBox.Visible = false;
            // 
            // CoverBroken_iconClickable_UC
            // 
            this.CoverBroken_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoverBroken_iconClickable_UC.DisabledImage = null;
            this.CoverBroken_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CoverBroken_iconClickable_UC.EnabledImage")));
            this.CoverBroken_iconClickable_UC.GrayscaleLevel = 3;
            this.CoverBroken_iconClickable_UC.Location = new System.Drawing.Point(371, 115);
            this.CoverBroken_iconClickable_UC.Name = "CoverBroken_iconClickable_UC";
            this.CoverBroken_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CoverBroken_iconClickable_UC.TabIndex = 6;
            this.CoverBroken_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoverBroken_iconClickable_UC.Visible = false;
            this.CoverBroken_iconClickable_UC.Click += new System.EventHandler(this.CoverBroken_iconClickable_UC_Click);
            // 
            // ReadyToReadBarcode_iconClickable_UC
            // 
            this.ReadyToReadBarcode_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ReadyToReadBarcode_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ReadyToReadBarcode_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ReadyToReadBarcode_iconClickable_UC.DisabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ReadyToReadBarcode_iconClickable_UC.EnabledImage")));
            this.ReadyToReadBarcode_iconClickable_UC.GrayscaleLevel = 3;
            this.ReadyToReadBarcode_iconClickable_UC.IconName = "Ready";
            this.ReadyToReadBarcode_iconClickable_UC.IconNameVisible = true;
            this.ReadyToReadBarcode_iconClickable_UC.Location = new System.Drawing.Point(342, 131);
            this.ReadyToReadBarcode_iconClickable_UC.Name = "ReadyToReadBarcode_iconClickable_UC";
            this.ReadyToReadBarcode_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ReadyToReadBarcode_iconClickable_UC.TabIndex = 5;
            this.ReadyToReadBarcode_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ReadyToReadBarcode_iconClickable_UC.Visible = false;
            this.ReadyToReadBarcode_iconClickable_UC.Click += new System.EventHandler(this.ReadyToReadBarcode_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 166);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 4;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Cancel_iconClickable_UC
            // 
            this.Cancel_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Cancel_iconClickable_UC.DisabledImage = null;
            this.Cancel_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Cancel_iconClickable_UC.EnabledImage")));
            this.Cancel_iconClickable_UC.GrayscaleLevel = 3;
            this.Cancel_iconClickable_UC.IconName = "Cancel";
            this.Cancel_iconClickable_UC.IconNameVisible = true;
            this.Cancel_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Cancel_iconClickable_UC.Name = "Cancel_iconClickable_UC";
            this.Cancel_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Cancel_iconClickable_UC.TabIndex = 3;
            this.Cancel_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Cancel_iconClickable_UC.Click += new System.EventHandler(this.Cancel_iconClickable_UC_Click);
            // 
            // ApplyValue_iconClickable_UC
            // 
            this.ApplyValue_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ApplyValue_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.ApplyValue_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyValue_iconClickable_UC.DisabledImage")));
            this.ApplyValue_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("ApplyValue_iconClickable_UC.EnabledImage")));
            this.ApplyValue_iconClickable_UC.GrayscaleLevel = 3;
            this.ApplyValue_iconClickable_UC.IconName = "Apply";
            this.ApplyValue_iconClickable_UC.IconNameVisible = true;
            this.ApplyValue_iconClickable_UC.Location = new System.Drawing.Point(211, 138);
            this.ApplyValue_iconClickable_UC.Name = "ApplyValue_iconClickable_UC";
            this.ApplyValue_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.ApplyValue_iconClickable_UC.TabIndex = 1;
            this.ApplyValue_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.ApplyValue_iconClickable_UC.Visible = false;
            this.ApplyValue_iconClickable_UC.Click += new System.EventHandler(this.Apply_iconClickable_UC_Click);
            // 
            // Rescan_iconClickable_UC
            // 
            this.Rescan_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Rescan_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Rescan_iconClickable_UC.DisabledImage = null;
            this.Rescan_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Rescan_iconClickable_UC.EnabledImage")));
            this.Rescan_iconClickable_UC.GrayscaleLevel = 3;
            this.Rescan_iconClickable_UC.IconName = "Rescan";
            this.Rescan_iconClickable_UC.IconNameVisible = true;
            this.Rescan_iconClickable_UC.Location = new System.Drawing.Point(211, 123);
            this.Rescan_iconClickable_UC.Name = "Rescan_iconClickable_UC";
            this.Rescan_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Rescan_iconClickable_UC.TabIndex = 2;
            this.Rescan_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Rescan_iconClickable_UC.Visible = false;
            this.Rescan_iconClickable_UC.Click += new System.EventHandler(this.Rescan_iconClickable_UC_Click);
            // 
            // BarcodeEntry_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(454, 238);
            this.ControlBox = false;
            this.Controls.Add(this.CoverBroken_iconClickable_UC);
            this.Controls.Add(this.ReadyToReadBarcode_iconClickable_UC);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Cancel_iconClickable_UC);
            this.Controls.Add(this.BarcodeReadFailure_pictureBox);
            this.Controls.Add(this.ApplyValue_iconClickable_UC);
            this.Controls.Add(this.NumericKeyPad_panel);
            this.Controls.Add(this.ZalbefenAddress_label);
            this.Controls.Add(this.Rescan_iconClickable_UC);
            this.Controls.Add(this.UserInstruction_NotEntered_TextBox);
            this.Controls.Add(this.UserInstruction_CantRead_TextBox);
            this.Controls.Add(this.MaterialLabel_pictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeEntry_Form";
            this.Text = "Barcode Entry";
            this.Load += new System.EventHandler(this.BarcodeEntry_Form_Load);
            this.NumericKeyPad_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #endregion

        public BarcodeEntry_Form(EZPstatus EZPstatus, EZPDatastore.BarcodeType barcodeType, BarcodeEntryReason reason)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_barcodeType = barcodeType;
            m_reason= reason;

            // Both instruction boxes start hidden, and Load shows the one that matches the reason.
            UserInstruction_CantRead_TextBox.Visible = false;
            UserInstruction_NotEntered_TextBox.Visible = false;
        }

        private void BarcodeEntry_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();

            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centers on the primary screen; for example, a screen 800 wide at X 0 and a form 460
            // wide give X = (800 - 460) / 2 = 170.
            this.Location = new Point(primaryScreenLocation.X + (primaryScreenSize.Width - this.Width)/2, 
                primaryScreenLocation.Y + (primaryScreenSize.Height - this.Height)/2);

            // Fetched before the timer is started at the end of Load, because every tick reads it.
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            BarcodeValue_label.Text = "000000";
            CoverBroken_iconClickable_UC.Visible = false;
            // The cover-failure icon takes the Ready icon's place, and sending Ready to the back
            // lets the failure icon draw over it when the timer shows it.
            CoverBroken_iconClickable_UC.Location = ReadyToReadBarcode_iconClickable_UC.Location;
            ReadyToReadBarcode_iconClickable_UC.SendToBack();

            // These start disabled, and only the timer turns them on once the countdown has run
            // out and cover and system state allow it.
            OpenCover_iconClickable_UC.Enabled = false;
            Rescan_iconClickable_UC.Enabled = false;
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            switch (m_reason)
            {
            case BarcodeEntryReason.BER_CantRead:
                {
                    this.UserInstruction_CantRead_TextBox.Visible = true;
                    this.ReadyToReadBarcode_iconClickable_UC.Visible = false;
                    this.Rescan_iconClickable_UC.Visible = true;
                    this.NumericKeyPad_panel.Visible = true;

                    switch (m_barcodeType)
                    {
                    case EZPDatastore.BarcodeType.BT_MaterialBuild:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailureBuild_158x96;
                        break;
                    case EZPDatastore.BarcodeType.BT_MaterialSupport:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailureSupport_158x96;
                        break;
                    case EZPDatastore.BarcodeType.BT_Plate:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailurePlate_158X96;
                        break;
                    }
                    break;
                }

            case BarcodeEntryReason.BER_NagUser:
                {
                    // 50 ticks of 250 ms keeps the Ready and Open Cover icons in their load-time
                    // disabled state for about 12.5 seconds.
                    m_iconReenableTimer = 50;
                    this.UserInstruction_NotEntered_TextBox.Visible = true;
                    this.ReadyToReadBarcode_iconClickable_UC.Visible = true;

                    switch (m_barcodeType)
                    {
                    case EZPDatastore.BarcodeType.BT_MaterialBuild:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.Tanks_PlaceBarcode_158X96;
                        this.MaterialLabel_pictureBox.Visible = true;
                        this.MaterialLabel_pictureBox.Image = Resources.Tanks_PeelBarcodeBlu_158X96;
                        break;
                    case EZPDatastore.BarcodeType.BT_MaterialSupport:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.Tanks_PlaceBarcode_158X96;
                        this.MaterialLabel_pictureBox.Visible = true;
                        this.MaterialLabel_pictureBox.Image = Resources.Tanks_PeelBarcodeRed_158X96;
                        break;
                    case EZPDatastore.BarcodeType.BT_Plate:
                        this.BarcodeReadFailure_pictureBox.Image = Resources.BarcodeReadFailurePlate_158X96;
                        break;
                    }
                    break;
                }
            }

            // Sets the starting keypad state; in BER_CantRead the value is zero here, so Apply is
            // hidden and Rescan shown.
            UpdateDisplayForKeyPress();
            this.BarcodeUpdate_timer.Enabled = true;
            this.ResumeLayout();
        }

        public void CloseOutForm()
        {
            // Stopping the timer first keeps a tick from running against the closed, disposed
            // form.
            this.BarcodeUpdate_timer.Enabled = false;
            this.Close();
            this.Dispose();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }

        private void AddDigit(uint digit)
        {
            // With 12345 showing, pressing 6 gives 123456; pressing 7 next gives 1234567, which
            // UpdateDisplayForKeyPress trims to 234567.
            m_barcode = m_barcode * 10 + digit;
            UpdateDisplayForKeyPress();
        }

        private void SubtractDigit()
        {
            // Integer division drops the last digit, so 123456 becomes 12345 and shows as 012345;
            // at zero it stays zero.
            m_barcode = m_barcode / 10;
            UpdateDisplayForKeyPress();
        }

        private void UpdateDisplayForKeyPress()
        {
            // Keeps only the last six digits, so the value always fits the six-character
            // zero-padded label.
            m_barcode = m_barcode % 1000000;
            BarcodeValue_label.Text = m_barcode.ToString("000000");

            switch (m_reason)
            {
            case BarcodeEntryReason.BER_CantRead:
                // Apply is offered only for a nonzero value; at zero the choices left are Rescan
                // and Cancel.
                if (m_barcode == 0)
                {
                    this.ApplyValue_iconClickable_UC.Visible = false;
                    this.Rescan_iconClickable_UC.Visible = true;
                }
                else
                {
                    this.ApplyValue_iconClickable_UC.Visible = true;
                    this.ApplyValue_iconClickable_UC.Enabled = m_barcode != 0;
                    this.Rescan_iconClickable_UC.Visible = false;
                }

                break;
            case BarcodeEntryReason.BER_NagUser:
                // No keypad is shown in this mode, so a value change alters nothing else.
                break;
            }
        }
        #region Buttons

        private void button0_Click(object sender, EventArgs e)
        {
            AddDigit(0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AddDigit(1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            AddDigit(2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            AddDigit(3);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AddDigit(4);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AddDigit(5);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            AddDigit(6);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            AddDigit(7);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            AddDigit(8);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            AddDigit(9);
        }

        private void Forward_button_Click(object sender, EventArgs e)
        {
            SubtractDigit();
        }
        /// <summary>
        /// Appends a zero digit, the same as button0.
        /// </summary>
        private void Back_button_Click(object sender, EventArgs e)
        {
            AddDigit(0);
        }

        private void Cancel_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Cancel sends a cancel status with a value of zero straight through the remote IO
            // object, while Apply goes through CmdBarcodeManual with the typed value.
            m_EZPstatus.GetRemoteIO().Send( new CmdManualBarcode(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_Cancel, 0) );
            CloseOutForm();
        }

        private void Apply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            m_EZPstatus.CmdBarcodeManual(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_OK, m_barcode);
            CloseOutForm();
        }

        private void Rescan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disabled first so the icon shows as unavailable while the request is sent and the
            // form closes.
            Rescan_iconClickable_UC.Enabled = false;

            // Material barcodes are read again by reporting that the barcode was placed, and a
            // plate gets its own rescan command; a type not listed sends nothing but the form
            // still closes.
            switch ( m_barcodeType )
            {
                case EZPDatastore.BarcodeType.BT_MaterialBuild:
                    m_EZPstatus.CmdMaterialBarcodePlaced( MaterialKind_t.BuildMaterial );
                    break;

                case EZPDatastore.BarcodeType.BT_MaterialSupport:
                    m_EZPstatus.CmdMaterialBarcodePlaced( MaterialKind_t.SupportMaterial );
                    break;

                case EZPDatastore.BarcodeType.BT_Plate:
                    m_EZPstatus.CmdPlateBarcodeRescan();
                    break;
            }

            this.CloseOutForm();
        }

        private void ReadyToReadBarcode_iconClickable_UC_Click(object sender, EventArgs e)
        {
            ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            // Only the two material kinds report a placed barcode, and a plate just closes the
            // form.
            switch ( m_barcodeType )
            {
                case EZPDatastore.BarcodeType.BT_MaterialBuild:
                    m_EZPstatus.CmdMaterialBarcodePlaced( MaterialKind_t.BuildMaterial );
                    break;

                case EZPDatastore.BarcodeType.BT_MaterialSupport:
                    m_EZPstatus.CmdMaterialBarcodePlaced( MaterialKind_t.SupportMaterial );
                    break;

                case EZPDatastore.BarcodeType.BT_Plate:
                    break;
            }

            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            // Both icons are disabled and focus moves to Cancel; the 20-tick countdown then holds
            // the timer off for about five seconds before it can enable them again.
            Rescan_iconClickable_UC.Enabled = false;
            Cancel_iconClickable_UC.Focus();

            m_iconReenableTimer = 20;
            m_EZPstatus.CmdCoverOpen();
        }

        private void CoverBroken_iconClickable_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Opens a separate notice form on top and leaves this form open.
            UserNotice_Form UserNotice_Form = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 5);
            UserNotice_Form.DoneIconVisible = true;
            UserNotice_Form.Show();
            this.ResumeLayout();
        }

        #endregion

        private void BarcodeUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after disposal, and it only turns the timer off.
            if ( this.IsDisposed )
            {
                BarcodeUpdate_timer.Enabled = false;
                return;
            }

            if ( ! m_timerTickActive )
            {
                m_timerTickActive = true;

                // Reads the cover once per tick until it first reports open; after that, in
                // BER_NagUser the Ready icon can be enabled even with the cover closed again.
                if ( ! m_coverHasBeenOpened )
                    m_coverHasBeenOpened = m_printerStatus.GetCoverOpen(); // once set, it won't be cleared until form goes away.

                // Handle any ticking countdowns
                if (m_iconReenableTimer >= 0)
                    m_iconReenableTimer--;

                // Display timer is handled differently depending on the barcode entry mode
                if (m_iconReenableTimer <= 0)
                {
                    // During normal UI tick intervals, defer to the cover-open allowed state of the overall system
                    bool enableOpenCover_Icon = m_EZPstatus.GetSystemCoverOpenAllowed();

                    // With a start of 50, the refresh above first runs on the tick that brings the
                    // countdown to 0; after that it rests at -1 and runs on every tick. In
                    // BER_CantRead it starts at 0, so the first tick takes it to -1 and the
                    // refresh runs at once.
                    switch(m_reason)
                    {
                    case BarcodeEntryReason.BER_CantRead:
                        this.Rescan_iconClickable_UC.Enabled = m_printerStatus.GetCoverClosed();

                        // Replaces the system value, so in BER_CantRead Open Cover is offered only
                        // for a plate barcode and only while the cover is closed.
                        enableOpenCover_Icon = ( m_barcodeType == EZPDatastore.BarcodeType.BT_Plate && m_printerStatus.GetCoverClosed() );
                        break;

                    case BarcodeEntryReason.BER_NagUser:
                        this.ReadyToReadBarcode_iconClickable_UC.Enabled =
                            m_coverHasBeenOpened && m_EZPstatus.GetSystemCoverOpenAllowed();
                        break;
                    }

                    if ( OpenCover_iconClickable_UC.Enabled != enableOpenCover_Icon )
                    {
                        OpenCover_iconClickable_UC.Enabled = enableOpenCover_Icon;
                    }
                }

                // This check runs on every tick, outside the countdown. In BER_NagUser the
                // cover-failure icon shows while the printer reports CoverFailedToOpen and hides
                // again when it no longer does.
                switch(m_reason)
                {
                case BarcodeEntryReason.BER_NagUser:
                    bool coverTripFailed = m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;

                    if ( this.CoverBroken_iconClickable_UC.Visible != coverTripFailed )
                        this.CoverBroken_iconClickable_UC.Visible = coverTripFailed;
                    break;
                }

                // Must be reached for later ticks to do any work.
                m_timerTickActive = false;
            }
        }
    }
}

namespace CallaLio
{
    partial class BarcodeEntry_Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label ZalbefenAddress_label;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Button Back_button;
        private System.Windows.Forms.Button Forward_button;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel NumericKeyPad_panel;
        private System.Windows.Forms.TextBox UserInstruction_CantRead_TextBox;
        private System.Windows.Forms.Label BarcodeValue_label;
        private IconClickable_UC ApplyValue_iconClickable_UC;
        private System.Windows.Forms.PictureBox BarcodeReadFailure_pictureBox;
        private IconClickable_UC Cancel_iconClickable_UC;
        private System.Windows.Forms.TextBox UserInstruction_NotEntered_TextBox;
        private IconClickable_UC Rescan_iconClickable_UC;
        private IconClickable_UC OpenCover_iconClickable_UC;
        /// <summary>
        /// Its Tick handler does all the periodic work; Load enables it and CloseOutForm disables
        /// it.
        /// </summary>
        private System.Windows.Forms.Timer BarcodeUpdate_timer;
        private IconClickable_UC ReadyToReadBarcode_iconClickable_UC;
        private System.Windows.Forms.PictureBox MaterialLabel_pictureBox;
        private IconClickable_UC CoverBroken_iconClickable_UC;

    }
}
