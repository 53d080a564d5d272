/*
 * Combines a 48x48 tank status icon and a name label into one control. The level, material and
 * status-icon setters pass a value to the inner icon only when it differs, then copy this
 * control's back color onto the icon. A click on the icon is raised again as this control's own
 * Click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CallaLio {
    public partial class TankDevice_UC : UserControl
    {
        private Color transparentColor = Color.White;


        public TankDevice_UC() {
            InitializeComponent();
        }

        // Public Interface
        public string DeviceName { set { TankName_label.Text = value; }  get { return TankName_label.Text; } }
        public bool DeviceNameVisible { set { TankName_label.Visible = value; } get { return TankName_label.Visible; } }
        /// <summary>
        /// The compare-first setters skip both the icon update and the recolor when the value is
        /// unchanged.
        /// </summary>
        public TankDevices.MaterialLevel_t TankLevel { set { if (Tank_TankStatus48x48_UC.GetTankLevel() != value ) { Tank_TankStatus48x48_UC.SetTankLevel(value); DeviceSetBGcolor(); } } get { return Tank_TankStatus48x48_UC.GetTankLevel(); } }
        public MaterialKind_t MaterialKind { set { if (Tank_TankStatus48x48_UC.GetMaterialKind() != value ) { Tank_TankStatus48x48_UC.SetTankMaterial(value); DeviceSetBGcolor(); } } get { return Tank_TankStatus48x48_UC.GetMaterialKind(); } }
        public MiniStatus_UC.MiniStatus_t StatusIcon { set { if ( Tank_TankStatus48x48_UC.MiniStatus != value ) { Tank_TankStatus48x48_UC.MiniStatus = value; DeviceSetBGcolor(); } } get { return Tank_TankStatus48x48_UC.MiniStatus; } }


        /// <summary>
        /// The icon's back color is written only when it differs from this control's.
        /// </summary>
        public void DeviceSetBGcolor() {
            if (Tank_TankStatus48x48_UC.SetBackColor != this.BackColor ) {
                Tank_TankStatus48x48_UC.SetBackColor = this.BackColor;
            }
        }

        /// <summary>
        /// base.OnClick raises this control's Click, so handlers attached to TankDevice_UC also see
        /// clicks on the inner icon.
        /// </summary>
        private void Tank_TankStatus48x48_UC_Click(Object sender, EventArgs e) {
            base.OnClick(e);
        }
    }
 }
