/*
 * Combines a 48x48 tank status icon and a name label into one control. The level, material and
 * mini-status properties forward to the inner icon. When a value actually changes, they also copy
 * this control's BackColor into the icon through DeviceSetBGcolor. A click on the icon is raised
 * again as a click on this control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallaLio
{
	public class TankDevice_UC : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private TankStatusIcon48x48_UC Tank_TankStatus48x48_UC;
        private System.Windows.Forms.Label TankName_label;
        private Color transparentColor = System.Drawing.Color.White;

		public TankDevice_UC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

        /// <summary>
        /// The name lives only in the label's text; there is no separate field.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return this.TankName_label.Text;
            }

            set
            {
                this.TankName_label.Text = value;
            }
        }

        public bool DeviceNameVisible
        {
            get
            {
                return this.TankName_label.Visible;
            }

            set
            {
                this.TankName_label.Visible = value;
            }
        }

        public TankDevices.MaterialLevel_t TankLevel
        {
            get
            {
                return this.Tank_TankStatus48x48_UC.GetTankLevel();
            }

            set
            {
                // Compared with the icon's current level first, so setting the same value changes
                // nothing and leaves the background untouched.
                if (this.Tank_TankStatus48x48_UC.GetTankLevel() != value)
                {
                    this.Tank_TankStatus48x48_UC.SetTankLevel(value);
                    DeviceSetBGcolor();
                }
            }
        }

        public MaterialKind_t MaterialKind
        {
            get
            {
                return this.Tank_TankStatus48x48_UC.GetMaterialKind();
            }

            set
            {
                if (this.Tank_TankStatus48x48_UC.GetMaterialKind() != value)
                {
                    this.Tank_TankStatus48x48_UC.SetTankMaterial(value);
                    DeviceSetBGcolor();
                }
            }
        }

        public MiniStatus_UC.MiniStatus_t StatusIcon
        {
            get
            {
                return this.Tank_TankStatus48x48_UC.MiniStatus;
            }

            set
            {
                if (this.Tank_TankStatus48x48_UC.MiniStatus != value)
                {
                    this.Tank_TankStatus48x48_UC.MiniStatus = value;
                    DeviceSetBGcolor();
                }
            }
        }

        /// <summary>
        /// Pushes this control's BackColor to the icon only when they differ. Within this class it
        /// runs after a status setter changes a value, so a BackColor change alone is not forwarded
        /// until then.
        /// </summary>
        public void DeviceSetBGcolor()
        {
            if (Tank_TankStatus48x48_UC.SetBackColor != this.BackColor)
            {
                Tank_TankStatus48x48_UC.SetBackColor = this.BackColor;
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TankName_label = new System.Windows.Forms.Label();
            this.Tank_TankStatus48x48_UC = new CallaLio.TankStatusIcon48x48_UC();
            this.SuspendLayout();
            // 
            // TankName_label
            // 
            this.TankName_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TankName_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TankName_label.Location = new System.Drawing.Point(1, 64);
            this.TankName_label.Name = "TankName_label";
            this.TankName_label.Size = new System.Drawing.Size(71, 15);
            this.TankName_label.Text = "Tank-Name";
            this.TankName_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Tank_TankStatus48x48_UC
            // 
            this.Tank_TankStatus48x48_UC.BackColor = System.Drawing.Color.Ivory;
            this.Tank_TankStatus48x48_UC.BlinkActive = false;
            this.Tank_TankStatus48x48_UC.DisabledImage = null;
            this.Tank_TankStatus48x48_UC.EnabledImage = null;
            this.Tank_TankStatus48x48_UC.IconBlinkEnable = false;
            this.Tank_TankStatus48x48_UC.IconName = "Text";
            this.Tank_TankStatus48x48_UC.IconNameVisible = false;
            this.Tank_TankStatus48x48_UC.Location = new System.Drawing.Point(12, 8);
            this.Tank_TankStatus48x48_UC.MiniStatus = CallaLio.MiniStatus_UC.MiniStatus_t.Automatic;
            this.Tank_TankStatus48x48_UC.MotionActive = false;
            this.Tank_TankStatus48x48_UC.Name = "Tank_TankStatus48x48_UC";
            this.Tank_TankStatus48x48_UC.SetBackColor = System.Drawing.SystemColors.Control;
            this.Tank_TankStatus48x48_UC.ShowAddMaterial = false;
            this.Tank_TankStatus48x48_UC.Size = new System.Drawing.Size(48, 48);
            this.Tank_TankStatus48x48_UC.TabIndex = 0;
            this.Tank_TankStatus48x48_UC.TankLevel = CallaLio.TankStatusIcon48x48_UC.TankLevel_t.LevelOK;
            this.Tank_TankStatus48x48_UC.TankMaterial = CallaLio.MaterialKind_t.UnspecifiedMaterial;
            this.Tank_TankStatus48x48_UC.TransparentColor = System.Drawing.Color.White;
            this.Tank_TankStatus48x48_UC.WarningActive = false;
            this.Tank_TankStatus48x48_UC.Click += new System.EventHandler(this.Tank_TankStatus48x48_UC_Click);
            // 
            // TankDevice_UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TankName_label);
            this.Controls.Add(this.Tank_TankStatus48x48_UC);
            this.Name = "TankDevice_UC";
            this.Size = new System.Drawing.Size(73, 86);
            this.ResumeLayout(false);

		}
		#endregion

        private void Tank_TankStatus48x48_UC_Click(object sender, EventArgs e)
        {
            // Raises this control's own Click, so handlers attached to the tank control also see
            // clicks made on the inner icon.
            base.OnClick(e);
        }
    }
}
