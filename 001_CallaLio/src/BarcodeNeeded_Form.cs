/*
 * Shows a prompt that material was added without a barcode, with one button each for support and
 * build material. The constructor keeps the status object and caches its tank devices. Load
 * centers the form and starts a 250 ms timer whose ticks re-enable each button from the tank's nag
 * flag, a maintenance setting and the cover state. A button click opens the shared barcode entry
 * form for that material and sends an add request. Done stops the timer, clears the status's
 * reference and nag count, then closes and disposes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio {
  /// <summary> Provides "materials added without barcodes" feedback to user. </summary>
  public class BarcodeNeeded_Form : Form {
    #region Designer
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label ZalbefenAddress_label;
    private IconClickable_UC Done_iconClickable48x48_UC;
    private System.Windows.Forms.Label label1;
    private IconClickable_UC BarcodeNeededSupport_iconClickable_UC;
    private IconClickable_UC BarcodeNeededBuild_iconClickable_UC;
    private System.Windows.Forms.Timer BarcodeUpdate_timer;

    protected override void Dispose( bool disposing ) {
      if (disposing && ( components != null )) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BarcodeNeeded_Form ) );
      this.ZalbefenAddress_label = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.Done_iconClickable48x48_UC = new IconClickable_UC();
      this.BarcodeNeededSupport_iconClickable_UC = new IconClickable_UC();
      this.BarcodeNeededBuild_iconClickable_UC = new IconClickable_UC();
      this.BarcodeUpdate_timer = new System.Windows.Forms.Timer();
      this.SuspendLayout();
      // 
      // ZalbefenAddress_label
      // 
      this.ZalbefenAddress_label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.ZalbefenAddress_label.Location = new System.Drawing.Point( 274, -293 );
      this.ZalbefenAddress_label.Name = "ZalbefenAddress_label";
      this.ZalbefenAddress_label.Size = new System.Drawing.Size( 198, 45 );
      this.ZalbefenAddress_label.Text = "Zalbefen, Inc.\r\n100 Example Road\r\nSpringfield, ST 00000, USA";
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
      this.label1.Location = new System.Drawing.Point( 113, 16 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 212, 78 );
      this.label1.Text = "Material added without barcode identifier.  \r\nPlease provide a barcode number.";
      // 
      // Done_iconClickable48x48_UC
      // 
      this.Done_iconClickable48x48_UC.BackColor = System.Drawing.Color.Ivory;
      this.Done_iconClickable48x48_UC.DisabledImage = null;
      this.Done_iconClickable48x48_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "Done_iconClickable48x48_UC.EnabledImage" ) ) );
      this.Done_iconClickable48x48_UC.GrayscaleLevel = 3;
      this.Done_iconClickable48x48_UC.IconName = "Done";
      this.Done_iconClickable48x48_UC.IconNameVisible = true;
      this.Done_iconClickable48x48_UC.Location = new System.Drawing.Point( 5, 10 );
      this.Done_iconClickable48x48_UC.Name = "Done_iconClickable48x48_UC";
      this.Done_iconClickable48x48_UC.Size = new System.Drawing.Size( 64, 64 );
      this.Done_iconClickable48x48_UC.TabIndex = 5;
      this.Done_iconClickable48x48_UC.TransparentColor = System.Drawing.Color.White;
      this.Done_iconClickable48x48_UC.Click += new System.EventHandler( this.Done_iconClickable_UC_Click );
      // 
      // BarcodeNeededSupport_iconClickable_UC
      // 
      this.BarcodeNeededSupport_iconClickable_UC.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
      this.BarcodeNeededSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BarcodeNeededSupport_iconClickable_UC.DisabledImage = null;
      this.BarcodeNeededSupport_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "BarcodeNeededSupport_iconClickable_UC.EnabledImage" ) ) );
      this.BarcodeNeededSupport_iconClickable_UC.GrayscaleLevel = 3;
      this.BarcodeNeededSupport_iconClickable_UC.IconName = "Support";
      this.BarcodeNeededSupport_iconClickable_UC.IconNameVisible = true;
      this.BarcodeNeededSupport_iconClickable_UC.Location = new System.Drawing.Point( 82, 106 );
      this.BarcodeNeededSupport_iconClickable_UC.Name = "BarcodeNeededSupport_iconClickable_UC";
      this.BarcodeNeededSupport_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
      this.BarcodeNeededSupport_iconClickable_UC.TabIndex = 7;
      this.BarcodeNeededSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BarcodeNeededSupport_iconClickable_UC.Click += new System.EventHandler( this.BarcodeNeededSupport_iconClickable_UC_Click );
      // 
      // BarcodeNeededBuild_iconClickable_UC
      // 
      this.BarcodeNeededBuild_iconClickable_UC.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.BarcodeNeededBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
      this.BarcodeNeededBuild_iconClickable_UC.DisabledImage = null;
      this.BarcodeNeededBuild_iconClickable_UC.EnabledImage = ( (System.Drawing.Image)( resources.GetObject( "BarcodeNeededBuild_iconClickable_UC.EnabledImage" ) ) );
      this.BarcodeNeededBuild_iconClickable_UC.GrayscaleLevel = 3;
      this.BarcodeNeededBuild_iconClickable_UC.IconName = "Build";
      this.BarcodeNeededBuild_iconClickable_UC.IconNameVisible = true;
      this.BarcodeNeededBuild_iconClickable_UC.Location = new System.Drawing.Point( 201, 106 );
      this.BarcodeNeededBuild_iconClickable_UC.Name = "BarcodeNeededBuild_iconClickable_UC";
      this.BarcodeNeededBuild_iconClickable_UC.Size = new System.Drawing.Size( 64, 64 );
      this.BarcodeNeededBuild_iconClickable_UC.TabIndex = 8;
      this.BarcodeNeededBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
      this.BarcodeNeededBuild_iconClickable_UC.Click += new System.EventHandler( this.BarcodeNeededBuild_iconClickable_UC_Click );
      // 
      // BarcodeUpdate_timer
      // 
      this.BarcodeUpdate_timer.Interval = 250;
      this.BarcodeUpdate_timer.Tick += new System.EventHandler( this.BarcodeUpdate_timer_Tick );
      // 
      // BarcodeNeeded_Form
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Ivory;
      this.ClientSize = new System.Drawing.Size( 348, 193 );
      this.ControlBox = false;
      this.Controls.Add( this.BarcodeNeededBuild_iconClickable_UC );
      this.Controls.Add( this.BarcodeNeededSupport_iconClickable_UC );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.Done_iconClickable48x48_UC );
      this.Controls.Add( this.ZalbefenAddress_label );
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BarcodeNeeded_Form";
      this.Text = "Barcodes Missing";
      this.Load += new System.EventHandler( this.NeedBarcode_Form_Load );
      this.Closed += new System.EventHandler( this.NeedBarcode_Form_Closed );
      this.ResumeLayout( false );
    }
    #endregion
    /// <summary>
    /// Shared status object: it holds the single barcode entry form, this prompt's own slot and the
    /// nag counter.
    /// </summary>
    private EZPstatus m_EZPstatus;
    #region Form creation & loading
    public BarcodeNeeded_Form( EZPstatus EZPstatus )
      : base() {
      InitializeComponent();
      m_EZPstatus = EZPstatus;
      // Tanks are fetched once here; each tick rereads their nag flags through this reference.
      m_materialTanks = m_EZPstatus.GetTankDevices();
    }
    private void NeedBarcode_Form_Load( object sender, EventArgs e ) {
      this.SuspendLayout();
      Point parentLocation = m_EZPstatus.GetPrimaryScreenLocation();
      Size parentSize = m_EZPstatus.GetPrimaryScreenSize();

      // Place the form in the middle of the screen:
      this.Location = new Point( parentLocation.X + (( parentSize.Width - this.Width ) / 2),
                                 parentLocation.Y +  (( parentSize.Height - this.Height ) / 2) );
      Done_iconClickable48x48_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();
      // Until the first tick, both material buttons keep their default enabled state.
      this.BarcodeUpdate_timer.Enabled = true;
      this.ResumeLayout();
    } // End NeedBarcode_Form_Load()
    public void CloseOutForm() {
      // The timer is stopped first so no tick runs while the form is torn down; the status then no
      // longer points at this prompt and its nag count restarts at zero.
      this.BarcodeUpdate_timer.Enabled = false;
      this.m_EZPstatus.m_NeedBarcode_Form = null;
      m_EZPstatus.m_NeedBarcodeCount = 0;
      this.Close();
      this.Dispose();
      return;
    } // End CloseOutForm()
    /// <summary>
    /// Only stored and returned here; nothing in this form reads it.
    /// </summary>
    private bool m_ownedBySystemStateForm = false;
    public bool OwnedBySystemStateForm	{
      get	{
        return m_ownedBySystemStateForm;
      }
      set	{
        m_ownedBySystemStateForm =	value;
      }
    } // End OwnedBySystemStateForm	property
    #endregion
    #region Form end
    private void Done_iconClickable_UC_Click( object sender, EventArgs e ) {
      CloseOutForm();
      return;
    } // End Done_iconClickable_UC_Click()
    private void NeedBarcode_Form_Closed( object sender, EventArgs e ) {
    } // End NeedBarcode_Form_Closed()
    #endregion
    private TankDevices m_materialTanks = null;
    /// <summary>
    /// Guards the tick handler against running inside itself.
    /// </summary>
    private bool m_timerTickActive = false;
    private void BarcodeNeededSupport_iconClickable_UC_Click( object sender, EventArgs e ) {
      // Disabled at once so repeat clicks do nothing; a later tick re-enables it if the support
      // tank still nags and the cover checks pass.
      this.BarcodeNeededSupport_iconClickable_UC.Enabled = false;
      // The status holds one shared entry form, and a live one is closed so one typed for this
      // material replaces it. The add request below is sent on every click.
      if (( m_EZPstatus.m_BarcodeEntry_Form != null ) && ( !m_EZPstatus.m_BarcodeEntry_Form.IsDisposed )) {
        m_EZPstatus.m_BarcodeEntry_Form.CloseOutForm();
      }
      if (( m_EZPstatus.m_BarcodeEntry_Form == null ) || ( m_EZPstatus.m_BarcodeEntry_Form.IsDisposed )) {
        m_EZPstatus.m_BarcodeEntry_Form = new BarcodeEntry_Form( m_EZPstatus, EZPDatastore.BarcodeType.BT_MaterialSupport, BarcodeEntry_Form.BarcodeEntryReason.BER_NagUser );
        m_EZPstatus.m_BarcodeEntry_Form.OwnedBySystemStateForm = false;
        m_EZPstatus.m_BarcodeEntry_Form.Owner = this;
        m_EZPstatus.m_BarcodeEntry_Form.Show();
      }
      m_EZPstatus.CmdMaterialAddRequested( MaterialKind_t.SupportMaterial );
    } // End BarcodeNeededSupport_iconClickable_UC_Click()
    /// <summary>
    /// Same steps as the support handler, but with the build barcode type and build material kind.
    /// </summary>
    private void BarcodeNeededBuild_iconClickable_UC_Click( object sender, EventArgs e ) {
      this.BarcodeNeededBuild_iconClickable_UC.Enabled = false;
      if (( m_EZPstatus.m_BarcodeEntry_Form != null ) && ( !m_EZPstatus.m_BarcodeEntry_Form.IsDisposed )) {
        m_EZPstatus.m_BarcodeEntry_Form.CloseOutForm();
      }
      if (( m_EZPstatus.m_BarcodeEntry_Form == null ) || ( m_EZPstatus.m_BarcodeEntry_Form.IsDisposed )) {
        m_EZPstatus.m_BarcodeEntry_Form = new BarcodeEntry_Form( m_EZPstatus, EZPDatastore.BarcodeType.BT_MaterialBuild, BarcodeEntry_Form.BarcodeEntryReason.BER_NagUser );
        m_EZPstatus.m_BarcodeEntry_Form.OwnedBySystemStateForm = false;
        m_EZPstatus.m_BarcodeEntry_Form.Owner = this;
        m_EZPstatus.m_BarcodeEntry_Form.Show();
      }
      m_EZPstatus.CmdMaterialAddRequested( MaterialKind_t.BuildMaterial );
    } // End BarcodeNeededBuild_iconClickable_UC_Click()
    private void BarcodeUpdate_timer_Tick( object sender, EventArgs e ) {
      // Ticks can still arrive after disposal, so the timer stops itself here.
      if (this.IsDisposed) {
        this.BarcodeUpdate_timer.Enabled = false;
        return;
      }
      if (!m_timerTickActive) {
        m_timerTickActive = true;
        // True only when the cover is closed and did not fail to open.
        bool buttonsEnabled =
         m_EZPstatus.GetPrinterStatus().GetCoverClosed() &&
         !m_EZPstatus.GetPrinterStatus().GetCoverFailedToOpen();
        // If the tank no longer nags, or jet maintenance is not allowed, the button is off;
        // otherwise it follows the cover state. Example: nag true, allowed true, cover open gives
        // disabled.
        this.BarcodeNeededSupport_iconClickable_UC.Enabled = !m_materialTanks.SupportTank.m_materialAdded.NagForMaterialBarcode ?
        false : m_EZPstatus.GetSystemJetMaintSptAllowed() ? buttonsEnabled : false;
        this.BarcodeNeededBuild_iconClickable_UC.Enabled = !m_materialTanks.BuildTank.m_materialAdded.NagForMaterialBarcode ?
        false : m_EZPstatus.GetSystemJetMaintBldAllowed() ? buttonsEnabled : false;

        // Cleared at the end so the next tick can run.
        m_timerTickActive = false;
      }
    } // End BarcodeUpdate_timer_Tick()
  } // End class BarcodeNeeded_Form
} // End namespace CallaLio
