/*
 * Shows a small window describing the table device: a status picture, a 48x48 status icon and a
 * short explanation line. On Load it takes the table device and screen geometry from the EZPstatus
 * object, centres itself, fills everything once through UpdateAllData and starts a one-second
 * timer. Each tick asks the table device whether its data changed and only then recomputes the
 * shared m_imageIndex, mini-status and text, which OnPaint then draws. The Done icon does not
 * close the form but hibernates it, hiding it and stopping the timer until SetHibernate(false)
 * shows it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CallaLio
{
	public class TableInfo_Form : System.Windows.Forms.Form
	{
        #region Constants of class
        /// <summary>
        /// Indexes into m_images. c_NoImage means nothing is chosen yet, so the first UpdateAllData
        /// always differs from m_imageIndexLast and requests a repaint.
        /// </summary>
        private const int c_NoImage = -1;   // Image dependent constants
        private const int c_TableStatusUnknown = 0;
        private const int c_AllIsWell = 1;
        private const int c_UserOrderNewPlate = 2;
        private const int c_TableFaulted = 3;
        /// <summary>
        /// Length of m_images; OnPaint only accepts indexes from c_TableStatusUnknown up to, but
        /// not including, this count.
        /// </summary>
        private const int c_imageCount = 4;
        #endregion

        #region Display generation private class variables
        /// <summary>
        /// Pixels of exactly this colour are made transparent by the colour key set in the
        /// constructor, so the ivory form background shows through them.
        /// </summary>
        private System.Drawing.Color c_transparentColor = System.Drawing.Color.White;
        private ImageAttributes m_imAttrib = new ImageAttributes();
        /// <summary>
        /// m_imageIndex is what OnPaint draws. m_imageIndexLast is the index last invalidated for,
        /// so the form repaints only when the choice changes.
        /// </summary>
        private int m_imageIndex = c_NoImage;
        private int m_imageIndexLast = c_NoImage;
        #endregion

        #region Private Class Variables
        private System.ComponentModel.IContainer components = null;
        private readonly EZPstatus m_EZPstatus = null;
        private TableDevice m_tableDevice = null;
        /// <summary>
        /// Re-entrancy guard for the timer tick. Ticks that arrive while it is set are counted in
        /// m_updateTimerMultipleHitCount instead of being processed.
        /// </summary>
        private bool m_timerTickActive = false;
        private UInt32 m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Change counter passed by reference to GetDirtyData on each tick; SetHibernate clears it
        /// to 0 when the form wakes.
        /// </summary>
        private UInt32 m_tableDirtyDataCount = 0;
        /// <summary>
        /// Centred position computed once at Load and reused when the form comes back from
        /// hibernation.
        /// </summary>
        private Point m_screenLocation;
        private Image[] m_images;

        private string m_explanationText;
        private System.Windows.Forms.Panel imageFootprint_panel;
        private System.Windows.Forms.Label TableExplanation_label;
        private IconClickable_UC Done_iconClickable_UC;
        private TableStatusIcon48x48_UC Table_tableStatusIcon48x48_UC;
        private System.Windows.Forms.Timer TableInfoUpdate_timer;
        private string m_exceptionMessage;
        #endregion

        #region Constructor and Destructor
		public TableInfo_Form(EZPstatus EZPstatus)
		{
            m_EZPstatus = EZPstatus;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            m_imAttrib = new ImageAttributes();
            // Using the same low and high colour makes only pure white transparent when images are
            // drawn with m_imAttrib.
            m_imAttrib.SetColorKey(c_transparentColor, c_transparentColor);
            if (m_images == null)
            {
                // One slot per image constant; the constants double as array indexes.
                m_images = new System.Drawing.Image[c_imageCount];
                m_images[c_TableStatusUnknown] = CallaLio.Properties.Resources.Table_StatusUnknown_158x96;
                m_images[c_AllIsWell] = CallaLio.Properties.Resources.Table_StatusOK_158x96;   // TableAtTOF, TableAtpos, TableAtTOM, TableMovingUp  or TableMovingDown
                m_images[c_UserOrderNewPlate] = CallaLio.Properties.Resources.FoamPlate_ThinOrderNew_158X96;
                m_images[c_TableFaulted] = CallaLio.Properties.Resources.Table_StatusFail_158x96;
            }

            // Clears the designer placeholder. m_explanationText is still null, so the first
            // UpdateAllData sees "" as different and writes the label.
            TableExplanation_label.Text = "";
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableInfo_Form));
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.TableExplanation_label = new System.Windows.Forms.Label();
            this.TableInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.Table_tableStatusIcon48x48_UC = new CallaLio.TableStatusIcon48x48_UC();
            this.Done_iconClickable_UC = new CallaLio.IconClickable_UC();
            this.SuspendLayout();
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(96, 21);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // TableExplanation_label
            // 
            this.TableExplanation_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TableExplanation_label.BackColor = System.Drawing.Color.Ivory;
            this.TableExplanation_label.Location = new System.Drawing.Point(22, 127);
            this.TableExplanation_label.Name = "TableExplanation_label";
            this.TableExplanation_label.Size = new System.Drawing.Size(323, 47);
            this.TableExplanation_label.Text = "explanation text";
            this.TableExplanation_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TableInfoUpdate_timer
            // 
            this.TableInfoUpdate_timer.Interval = 1000;
            this.TableInfoUpdate_timer.Tick += new System.EventHandler(this.TableInfoUpdate_timer_Tick);
            // 
            // Table_tableStatusIcon48x48_UC
            // 
            this.Table_tableStatusIcon48x48_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Table_tableStatusIcon48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.BlinkActive = false;
            this.Table_tableStatusIcon48x48_UC.DisabledImage = null;
            this.Table_tableStatusIcon48x48_UC.EnabledImage = null;
            this.Table_tableStatusIcon48x48_UC.IconBlinkEnable = false;
            this.Table_tableStatusIcon48x48_UC.IconName = "Text";
            this.Table_tableStatusIcon48x48_UC.IconNameVisible = false;
            this.Table_tableStatusIcon48x48_UC.Location = new System.Drawing.Point(290, 10);
            this.Table_tableStatusIcon48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Table_tableStatusIcon48x48_UC.MotionActive = false;
            this.Table_tableStatusIcon48x48_UC.Name = "Table_tableStatusIcon48x48_UC";
            this.Table_tableStatusIcon48x48_UC.SetBackColor = System.Drawing.Color.Ivory;
            this.Table_tableStatusIcon48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Table_tableStatusIcon48x48_UC.TabIndex = 11;
            this.Table_tableStatusIcon48x48_UC.TableStatus = CallaLio.TableStatusIcon48x48_UC.TableStatus_t.TableUnknown;
            this.Table_tableStatusIcon48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Table_tableStatusIcon48x48_UC.WarningActive = false;
            this.Table_tableStatusIcon48x48_UC.Click += new System.EventHandler(this.Table_tableStatusIcon48x48_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TableInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(348, 175);
            this.ControlBox = false;
            this.Controls.Add(this.Table_tableStatusIcon48x48_UC);
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.TableExplanation_label);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableInfo_Form";
            this.Text = "Table Information";
            this.Load += new System.EventHandler(this.TableInfo_Form_Load);
            this.ResumeLayout(false);
        }

        private void TableInfo_Form_Load(object sender, EventArgs e)
        {
            // Done at Load rather than in the constructor. UpdateAllData and the timer depend on
            // m_tableDevice being set here.
            m_tableDevice = m_EZPstatus.GetTableDevice();
            Point psLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size psSize = m_EZPstatus.GetPrimaryScreenSize();
            // Centres the form on the primary screen. For example, a screen at (0,0) of 800x600
            // and a form of 360x200 gives (0+(800-360)/2, 0+(600-200)/2) = (220, 200).
            m_screenLocation = new Point(psLocation.X + (psSize.Width - this.Width) / 2, psLocation.Y + (psSize.Height - this.Height) / 2);
            this.Location = m_screenLocation;
            // The data is filled before the timer starts, so later ticks only need to react to
            // changes.
            UpdateAllData();
            TableInfoUpdate_timer.Enabled = true;
        }
		
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // release display drawing resources
            if (m_imAttrib != null)
            {
                m_imAttrib.Dispose();
            }

            if (m_images != null)
            {
                // Each non-null image is disposed; empty slots are skipped.
                foreach (Image im in m_images)
                {
                    if (im != null)
                    {
                        im.Dispose();
                    } 
                }
            }

            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        public bool OwnedBySystemStateForm
        {
            set { m_ownedBySystemStateForm = value; }
            get { return m_ownedBySystemStateForm; }
        }

        private bool m_ownedBySystemStateForm = false;
        private bool m_hibernating = false;
        public bool GetHibernate()
        { return m_hibernating; }

        /// <summary>
        /// Hibernation hides the form instead of closing it, so the object and its device reference
        /// stay alive. On waking it restores the centred location, brings itself forward and resets
        /// the change counter before the next tick.
        /// </summary>
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;
            this.Visible = !m_hibernating;
            TableInfoUpdate_timer.Enabled = !m_hibernating;
            if (!m_hibernating)
            {
                this.Location = m_screenLocation;
                this.BringToFront();
                m_tableDirtyDataCount = 0;
            }
        }

        /// <summary>
        /// Hibernates rather than calling Close; the form can be shown again with
        /// SetHibernate(false).
        /// </summary>
        public void CloseOutForm()
        {
            SetHibernate(true);
        }
        
        /// <summary>
        /// Maps the table state, and for some states the low-foam flag, to an image index, icon
        /// mini-status and explanation. For example, TableAtTOF with foam low gives
        /// c_UserOrderNewPlate and StatusCaution; without low foam it gives c_AllIsWell, Automatic
        /// and empty text.
        /// </summary>
        public void UpdateAllData()
        {
            this.SuspendLayout();
            string explanation = "";
            TableDevice.TableState_t tableState = m_tableDevice.GetTableState();
            MiniStatus_UC.MiniStatus_t tableStatus = MiniStatus_UC.MiniStatus_t.StatusNone;
            switch (tableState)
            {
                case TableDevice.TableState_t.TableUnknown:
                // Any state not listed below also lands here and is shown as unknown.
                default:    // = unknown
                    m_imageIndex = c_TableStatusUnknown;
                    tableStatus = MiniStatus_UC.MiniStatus_t.StatusUnknown;
                    explanation = "Sorry, 3ZBase-plate status unknown.";
                    break;
                case TableDevice.TableState_t.TableAtTOF:   // top of foam = home
                    if(m_EZPstatus.GetSystemFoamIsLow())
                    {
                        m_imageIndex = c_UserOrderNewPlate;
                        tableStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
                        explanation = "New 3ZBase-plate needed soon.";
                    }
                    else
                    {
                        tableStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                        m_imageIndex = c_AllIsWell;
                    }
                    break;
                case TableDevice.TableState_t.TableAtPos:   // position ready for print = HomeAtPos
                case TableDevice.TableState_t.TableAtHome:   // at Services = Top of foam
                    if (m_EZPstatus.GetSystemFoamIsLow())
                    {
                        m_imageIndex = c_UserOrderNewPlate;
                        tableStatus = MiniStatus_UC.MiniStatus_t.StatusCaution;
                        explanation = "New 3ZBase-plate needed soon.";
                    }
                    else
                    {
                        tableStatus = MiniStatus_UC.MiniStatus_t.Automatic;
                        m_imageIndex = c_AllIsWell;
                    }
                    break;
                // These states ignore the foam flag and report StatusOK with no explanation.
                case TableDevice.TableState_t.TableAtTOM:   // top of Models = topside. Always ready (Services are ignored)
                case TableDevice.TableState_t.TableMovingUp:
                case TableDevice.TableState_t.TableMovingDown:
                    m_imageIndex = c_AllIsWell;
                    tableStatus = MiniStatus_UC.MiniStatus_t.StatusOK;
                    break;

                case TableDevice.TableState_t.TableFaulted:
                    m_imageIndex = c_TableFaulted;
                    tableStatus = MiniStatus_UC.MiniStatus_t.StatusFault;
                    explanation = "Table not working correctly.";
                    break;
            }
            this.Table_tableStatusIcon48x48_UC.SetTableStatus(tableState);
            Table_tableStatusIcon48x48_UC.MiniStatus = tableStatus;
            // Invalidates only when the image choice changed, so unchanged updates cause no
            // repaint.
            if(m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                this.Invalidate();
            }
            // The label is rewritten only when the text differs.
            if (m_explanationText != explanation)
            {
                TableExplanation_label.Text = m_explanationText = explanation;
            }
            this.ResumeLayout(); 
        }

        /// <summary>
        /// Draws the chosen image centred on imageFootprint_panel's rectangle; the hidden panel
        /// only marks the placement. A 100x50 image in the 158x96 panel at (96,21) lands at (96+29,
        /// 21+23) = (125, 44).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if ((m_images != null) && (m_imageIndex >= c_TableStatusUnknown) && (m_imageIndex < c_imageCount))
            {   // draw image specified and check for out-of-range
                try
                {
                    if (m_images[m_imageIndex] != null)
                    {   // object exists, draw it in the middle of the footprint panel
                        Rectangle imageRectangle = new Rectangle(
                        imageFootprint_panel.Left + (imageFootprint_panel.Width - m_images[m_imageIndex].Width) / 2,
                        imageFootprint_panel.Top + (imageFootprint_panel.Height - m_images[m_imageIndex].Height) / 2,
                        m_images[m_imageIndex].Width, m_images[m_imageIndex].Height);
                        // Background color is used where this image is transparent

                        e.Graphics.DrawImage(m_images[m_imageIndex], imageRectangle, 0, 0,
                            m_images[m_imageIndex].Width, m_images[m_imageIndex].Height,
                            GraphicsUnit.Pixel, m_imAttrib);
                    }
                }
                catch (Exception exception)
                {
                    // A drawing failure is kept in m_exceptionMessage and the paint ends without
                    // drawing.
                    m_exceptionMessage = exception.ToString();
                    return;
                }
            }
        }

        private void TableInfoUpdate_timer_Tick(object sender, System.EventArgs e)
        {
            if (this.IsDisposed)
            {   //Be kind. Don't crash if this timer is still active when this form is DISPOSED
                TableInfoUpdate_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive) // If previous timer tick hasn't returned yet, just skip this one.
            {
                m_timerTickActive = true;
                // The form redraws only when the device reports changed data since the count held
                // in m_tableDirtyDataCount.
                if (m_tableDevice.GetDirtyData(ref m_tableDirtyDataCount))
                {
                    UpdateAllData();
                }
                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Table_tableStatusIcon48x48_UC_Click(object sender, System.EventArgs e)
        {
        }

        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            // Done hides the form through hibernation instead of closing it.
            CloseOutForm();
        }
	}
}
