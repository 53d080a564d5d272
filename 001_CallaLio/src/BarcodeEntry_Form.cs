/*
 * Shows a dialog that resolves a barcode for build material, support material or a plate, either
 * by letting the operator type a six-digit number after a failed read or by prompting them to
 * place a label. The constructor fixes the barcode type and the reason. Load then centres the
 * form, fetches the printer status, picks the images and controls for that reason, and starts a
 * 250 ms timer. Keypad clicks change m_barcode through AddDigit and SubtractDigit, and both pass
 * through UpdateDisplayForKeyPress for wrapping and display. Each timer tick polls the cover state
 * to enable or disable the action icons once a countdown runs out, and Apply, Cancel, Rescan and
 * Ready each send a command and then call CloseOutForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
    public class BarcodeEntry_Form : Form
    {
        /// <summary>
        /// Chooses the layout and the timer rules. BER_CantRead shows the keypad and Rescan and
        /// lets a typed number be applied. BER_NagUser shows the Ready icon and a label image, and
        /// enables Ready only after the cover has opened.
        /// </summary>
        public enum BarcodeEntryReason
        {
            BER_CantRead,
            BER_NagUser,
        }

        private EZPstatus m_EZPstatus;
        /// <summary>
        /// Fetched once in Load before the timer is enabled; every tick reads the cover state from
        /// it, so no tick may run before Load.
        /// </summary>
        private PrinterStatus m_printerStatus;
        private EZPDatastore.BarcodeType m_barcodeType;
        /// <summary>
        /// Typed number, starting at 0. UpdateDisplayForKeyPress keeps it below 1,000,000, so
        /// AddDigit's times-ten step stays far inside the uint range.
        /// </summary>
        private uint m_barcode;
        private BarcodeEntryReason m_reason;
        /// <summary>
        /// Counts 250 ms ticks. The 50 set for BER_NagUser is about 12.5 s, and the 20 set after
        /// Open Cover is 5 s. It stops falling at -1, and any value at or below 0 lets the enable
        /// logic run.
        /// </summary>
        private int m_iconReenableTimer;                   // after when cover operation, we forbid components from being enabled while the cover moves
        /// <summary>
        /// Latches true on the first tick that sees the cover open and is never cleared afterwards.
        /// </summary>
        private bool m_coverHasBeenOpened = false;         // used to determine if we should advance in barcode entry

        /// <summary>
        /// The form only stores this flag; callers read and write it through
        /// OwnedBySystemStateForm.
        /// </summary>
        private bool m_ownedBySystemStateForm = false;     // if the system state form is owning this screen, tell it to go away when we do.
        /// <summary>
        /// Stays set while a tick body runs, so a tick that arrives during that time is dropped
        /// rather than nested.
        /// </summary>
        private bool m_timerTickActive = false;

        /// <summary>
        /// Both instruction boxes start hidden so that Load can show only the one that matches the
        /// reason.
        /// </summary>
        public BarcodeEntry_Form(EZPstatus EZPstatus, EZPDatastore.BarcodeType barcodeType, BarcodeEntryReason reason)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            m_barcodeType = barcodeType;
            m_reason = reason;

            this.UserInstruction_CantRead_TextBox.Visible = false;
            this.UserInstruction_NotEntered_TextBox.Visible = false;
        }

        private void BarcodeEntry_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // determine a center point taking into account two monitors
            Point primaryScreenLoc = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres on the primary screen, not the whole desktop. For example, a screen at (0,0)
            // sized 800x480 and a form 460 wide give X = (800 - 460) / 2 = 170.
            Location = new Point(primaryScreenLoc.X + ((primaryScreenSize.Width - Width) / 2),
                                 primaryScreenLoc.Y + ((primaryScreenSize.Height - Height) / 2));

            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            this.BarcodeValue_label.Text = "000000";
            this.CoverBroken_iconClickable_UC.Visible = false;
            // Puts the cover-broken icon exactly over the Ready icon and sends Ready to the back,
            // so a visible broken icon hides Ready.
            this.CoverBroken_iconClickable_UC.Location = this.ReadyToReadBarcode_iconClickable_UC.Location;
            this.ReadyToReadBarcode_iconClickable_UC.SendToBack();

            // These start disabled; only the timer tick enables them, after the countdown and the
            // cover checks pass.
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.Rescan_iconClickable_UC.Enabled = false;
            this.ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            switch (m_reason)
            {
                case BarcodeEntryReason.BER_CantRead:
                    this.UserInstruction_CantRead_TextBox.Visible = true;
                    this.ReadyToReadBarcode_iconClickable_UC.Visible = false;
                    this.Rescan_iconClickable_UC.Visible = true;
                    this.NumericKeyPad_panel.Visible = true;

                    // A barcode type outside these three cases leaves the picture box without an
                    // image.
                    switch (m_barcodeType)
                    {
                        case EZPDatastore.BarcodeType.BT_MaterialBuild:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.BarcodeReadFailureBuild_158x96;
                            break;
                        case EZPDatastore.BarcodeType.BT_MaterialSupport:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.BarcodeReadFailureSupport_158x96;
                            break;
                        case EZPDatastore.BarcodeType.BT_Plate:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.BarcodeReadFailurePlate_158X96;
                            break;
                    }
                    break;

                case BarcodeEntryReason.BER_NagUser:
                    // 50 ticks at 250 ms keep Ready and Open Cover disabled for about 12.5 s.
                    // BER_CantRead leaves the counter at 0, so its first tick already runs the
                    // enable logic.
                    m_iconReenableTimer = 50;
                    this.UserInstruction_NotEntered_TextBox.Visible = true;
                    this.ReadyToReadBarcode_iconClickable_UC.Visible = true;
                    switch (m_barcodeType)
                    {
                        case EZPDatastore.BarcodeType.BT_MaterialBuild:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.Tanks_PlaceBarcode_158X96;
                            this.MaterialLabel_pictureBox.Visible = true;
                            this.MaterialLabel_pictureBox.Image = global::CallaLio.Properties.Resources.Tanks_PeelBarcodeBlu_158X96;
                            break;
                        case EZPDatastore.BarcodeType.BT_MaterialSupport:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.Tanks_PlaceBarcode_158X96;
                            this.MaterialLabel_pictureBox.Visible = true;
                            this.MaterialLabel_pictureBox.Image = global::CallaLio.Properties.Resources.Tanks_PeelBarcodeRed_158X96;
                            break;
                        case EZPDatastore.BarcodeType.BT_Plate:
                            this.BarcodeReadFailure_pictureBox.Image = global::CallaLio.Properties.Resources.BarcodeReadFailurePlate_158X96;
                            break;
                    }
                    break;
            }

            // Runs with m_barcode at 0, so for BER_CantRead it hides Apply and shows Rescan.
            UpdateDisplayForKeyPress();
            BarcodeUpdate_timer.Enabled = true;

            ResumeLayout();
        }

        /// <summary>
        /// Closes and disposes the form in one call; the timer is stopped first so that no tick
        /// reaches a disposed form.
        /// </summary>
        public void CloseOutForm()
        {
            BarcodeUpdate_timer.Enabled = false;   // if we close with a visible parent, close wont send the timer deadly ticks over and cause NPE
            this.Close();
            this.Dispose();

            return;
        }

        public bool OwnedBySystemStateForm
        {
            set
            {
                m_ownedBySystemStateForm = value;
            }
            get
            {
                return m_ownedBySystemStateForm;
            }
        }

        /// <summary>
        /// Shifts in a digit on the right. For example, 123456 followed by 7 gives 1234567, which
        /// UpdateDisplayForKeyPress wraps to 234567, dropping the oldest digit.
        /// </summary>
        private void AddDigit(uint digit)
        {
            m_barcode = m_barcode * 10 + digit;
            UpdateDisplayForKeyPress();
        }

        /// <summary>
        /// Drops the rightmost digit: 1234 becomes 123, and 0 stays 0.
        /// </summary>
        private void SubtractDigit()
        {
            m_barcode = m_barcode / 10;
            UpdateDisplayForKeyPress();
        }

        private void UpdateDisplayForKeyPress()
        {
            // The modulo keeps at most six digits, and the format pads short values, so 42 shows
            // as 000042.
            m_barcode %= 1000000;
            this.BarcodeValue_label.Text = m_barcode.ToString("000000");

            switch (m_reason)
            {
                case BarcodeEntryReason.BER_CantRead:
                    // A zero value hides Apply and brings Rescan back, so Apply is visible only
                    // while there is a non-zero number to send.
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

                // BER_NagUser ignores the number; its layout never shows the keypad or Apply.
                case BarcodeEntryReason.BER_NagUser:
                    break;
            }
        }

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

        /// <summary>
        /// The "&gt;" key removes the last digit.
        /// </summary>
        private void Forward_button_Click(object sender, EventArgs e)
        {
            SubtractDigit();
        }

        /// <summary>
        /// The "&lt;" key appends a 0, shifting the number one place left.
        /// </summary>
        private void Back_button_Click(object sender, EventArgs e)
        {
            AddDigit(0);
        }

        private void Cancel_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Cancel goes straight to the remote IO and always reports the value 0, whatever was
            // typed.
            m_EZPstatus.GetRemoteIO().Send(new CmdManualBarcode(m_barcodeType,EZPDatastore.BarcodeStatusType.BST_Cancel, 0));
            CloseOutForm();
        }

        private void Apply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Apply can only be clicked with a non-zero value, because UpdateDisplayForKeyPress
            // hides it at zero.
            m_EZPstatus.CmdBarcodeManual(m_barcodeType, EZPDatastore.BarcodeStatusType.BST_OK, m_barcode);
            CloseOutForm();
        }

        private void Rescan_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Disables itself before sending, so a second click while the form closes cannot send
            // the command again.
            this.Rescan_iconClickable_UC.Enabled = false;

            switch (m_barcodeType)
            {
                case EZPDatastore.BarcodeType.BT_MaterialBuild:
                    m_EZPstatus.CmdMaterialBarcodePlaced(MaterialKind_t.BuildMaterial);
                    break;

                case EZPDatastore.BarcodeType.BT_MaterialSupport:
                    m_EZPstatus.CmdMaterialBarcodePlaced(MaterialKind_t.SupportMaterial);
                    break;

                case EZPDatastore.BarcodeType.BT_Plate:
                    m_EZPstatus.CmdPlateBarcodeRescan();
                    break;
            }
            
            CloseOutForm();
        }

        private void ReadyToReadBarcode_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // For a plate type neither case matches, so nothing is sent, but the form still
            // closes.
            this.ReadyToReadBarcode_iconClickable_UC.Enabled = false;

            switch (m_barcodeType)
            {
                case EZPDatastore.BarcodeType.BT_MaterialBuild:
                    m_EZPstatus.CmdMaterialBarcodePlaced(MaterialKind_t.BuildMaterial);
                    break;

                case EZPDatastore.BarcodeType.BT_MaterialSupport:
                    m_EZPstatus.CmdMaterialBarcodePlaced(MaterialKind_t.SupportMaterial);
                    break;
            }
            
            CloseOutForm();
        }

        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Moves focus to Cancel so that neither disabled icon keeps it. The 20-tick countdown
            // then holds both icons off for 5 s while the timer skips its enable logic.
            this.OpenCover_iconClickable_UC.Enabled = false;
            this.Rescan_iconClickable_UC.Enabled = false;
            this.Cancel_iconClickable_UC.Focus();
            m_iconReenableTimer = 20;
            m_EZPstatus.CmdCoverOpen();
        }

        private void CoverBroken_iconClickable_UC_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // Shows the notice without blocking, so this form stays open and its timer keeps
            // polling.
            UserNotice_Form userNoticeForm = new UserNotice_Form(m_EZPstatus, UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 5);
            userNoticeForm.DoneIconVisible = true;
            userNoticeForm.Show();

            ResumeLayout();
        }

        private void BarcodeUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick queued before disposal can still arrive; this stops the timer and does no
            // further work.
            if (this.IsDisposed)
            {
                BarcodeUpdate_timer.Enabled = false;
                return;
            }

            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                if (m_coverHasBeenOpened == false)
                {    // once a cover has been opened, cannot advance 'ready to read barcode' screen until we do so.
                    // Polls only until the first open is seen; after that the latched value is
                    // kept.
                    m_coverHasBeenOpened = m_printerStatus.GetCoverOpen();
                }

                // Counts down to -1 and then holds, so one countdown can be restarted by setting a
                // new positive value.
                if (m_iconReenableTimer >= 0)
                {
                    m_iconReenableTimer--;
                }

                if (m_iconReenableTimer <= 0)
                {
                    bool coverOpenAllowed = m_EZPstatus.GetSystemCoverOpenAllowed();

                    switch (m_reason)
                    {
                        case BarcodeEntryReason.BER_CantRead:
                            // Rescan is usable only while the cover is closed. Open Cover here
                            // ignores the system permission and is allowed only for plates with
                            // the cover closed.
                            this.Rescan_iconClickable_UC.Enabled = m_printerStatus.GetCoverClosed();
                            coverOpenAllowed = m_barcodeType == EZPDatastore.BarcodeType.BT_Plate && m_printerStatus.GetCoverClosed();
                            break;

                        case BarcodeEntryReason.BER_NagUser:
                            // Ready needs both an earlier cover opening and the current system
                            // permission.
                            this.ReadyToReadBarcode_iconClickable_UC.Enabled = m_coverHasBeenOpened && m_EZPstatus.GetSystemCoverOpenAllowed();
                            break;
                    }

                    // The icon is written only when its state changes, so an unchanged state
                    // causes no property set on each tick.
                    if (this.OpenCover_iconClickable_UC.Enabled != coverOpenAllowed)
                    {
                        this.OpenCover_iconClickable_UC.Enabled = coverOpenAllowed;
                    }
                }

                bool coverOpenFail = false;
                switch (m_reason)
                {
                    case BarcodeEntryReason.BER_NagUser:
                        // Runs on every tick, even during the countdown, and for BER_NagUser only.
                        // The broken icon appears or disappears as soon as the cover state reports
                        // or clears CoverFailedToOpen.
                        coverOpenFail = m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen;
                        if (this.CoverBroken_iconClickable_UC.Visible != coverOpenFail)
                        {
                            this.CoverBroken_iconClickable_UC.Visible = coverOpenFail;
                        }
                        break;

                    case BarcodeEntryReason.BER_CantRead:
                        break;
                }

                m_timerTickActive = false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the container's components when one is set, then the base form; CloseOutForm
        /// reaches this through its Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. The keypad panel holds twelve 40x40 buttons in three columns
        /// spaced 45 px apart, and the value label starts at 888888 until Load replaces it. The
        /// timer's 250 ms interval sets the length of every tick count used above.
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
            this.CoverBroken_iconClickable_UC = new IconClickable_UC();
            this.ReadyToReadBarcode_iconClickable_UC = new IconClickable_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Cancel_iconClickable_UC = new IconClickable_UC();
            this.ApplyValue_iconClickable_UC = new IconClickable_UC();
            this.Rescan_iconClickable_UC = new IconClickable_UC();
            this.NumericKeyPad_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZalbefenAddress_label
            // 
            this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ZalbefenAddress_label.Location = new System.Drawing.Point(327, -248);
            this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
            this.ZalbefenAddress_label.Size = new System.Drawing.Size(198, 45);
            this.ZalbefenAddress_label.Text = "Zalbefen, Inc.\r\n100 Example Road\r\nSpringfield, ST 00000-0000, USA";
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
            this.ReadyToReadBarcode_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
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
            this.ApplyValue_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.Rescan_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
        private System.Windows.Forms.Timer BarcodeUpdate_timer;
        private IconClickable_UC ReadyToReadBarcode_iconClickable_UC;
        private System.Windows.Forms.PictureBox MaterialLabel_pictureBox;
        private IconClickable_UC CoverBroken_iconClickable_UC;
    }
}
