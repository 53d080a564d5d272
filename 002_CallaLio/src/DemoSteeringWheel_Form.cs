/*
 * Lets a demo user simulate physical actions and faults on a simulated printer, such as opening
 * the cover, swapping plates, adding material, pulling cables or breaking the camera. The
 * constructor caches the device objects handed out by the shared EZPstatus object. Load compacts
 * the layout on small screens and starts the timer. Each tick reads printer, cover, paper, job and
 * device state, enables or disables the buttons to match, blinks the cover button and ends camera
 * scans that time out. Click handlers write simulated states into the cached devices through their
 * _sim setters. A few counters carry state between clicks so that repeated presses step through a
 * sequence of faults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CallaLio
{
    /// <summary>
    /// An alternative GUI to simulate user-interactions with the printer.
    /// </summary>
    public class DemoSteeringWheel_Form : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CloseCover_button;
        private System.Windows.Forms.Button InsertUsedPlate_button;
        private System.Windows.Forms.Button InsertUSBdrive_button;
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.Button InsertNewPlate_button;
        private System.Windows.Forms.Label PlateInsert_label;
        private System.Windows.Forms.Button InsertCrossPlate_button;
        private System.Windows.Forms.Button RemovePlate_button;
        private System.Windows.Forms.Button Quit_button;
        private System.Windows.Forms.Button InduceThermalError_button;
        private System.Windows.Forms.Label InduceProblems_label;
        private System.Windows.Forms.Label PlateInsertAction_label;
        private System.Windows.Forms.Button InduceThermalErrorClear_button;
        private System.Windows.Forms.Button InduceDisconnectErrorClear_button;
        private System.Windows.Forms.Button InduceDisconnectError_button;
        private System.Windows.Forms.Button InduceJetFault_button;
        private System.Windows.Forms.Button MaterialLower_button;
        private System.Windows.Forms.Button MaterialAddBlock_button;
        private System.Windows.Forms.Label InducedProblem_label;
        private System.Windows.Forms.CheckBox Build_checkBox;
        private System.Windows.Forms.CheckBox Support_checkBox;
        private System.Windows.Forms.Label PrinterStatusText_label;
        private System.Windows.Forms.Timer SteeringWheel_timer;
        private System.Windows.Forms.Button PaperRollLess_button;
        private System.Windows.Forms.Button PaperRollNew_button;
        private System.Windows.Forms.Button InducePaperJamClear_button;
        private System.Windows.Forms.Button InducePaperJam_button;
        private System.Windows.Forms.Panel CoverGroup_panel;
        private System.Windows.Forms.Panel PlateGroup_panel;
        private System.Windows.Forms.Panel FaultGroup_panel;
        private System.Windows.Forms.Panel ConsumablesGroup_panel;
        private System.Windows.Forms.Button InduceJetTestFailure_button;
        private System.Windows.Forms.Button InduceJetTestFailureClear_button;
        private System.Windows.Forms.Label CoverMustBeOpen_label;
        private System.Windows.Forms.Button InsertLessFoamPlate_button;
        private System.Windows.Forms.Label paper_label;
        private System.Windows.Forms.Button induceCameraFaultClr_button;
        private System.Windows.Forms.Button induceCameraFault_button;
        private System.Windows.Forms.Label material_label;
        private System.Windows.Forms.Label camera_label;
        private System.Windows.Forms.Button cameraScan_button;
        private System.Windows.Forms.Button VacuumError_button;
        private System.Windows.Forms.Label vacuum_label;
        private System.Windows.Forms.Button CutterError_button;
        private System.Windows.Forms.Label cutter_label;

        /// <summary>
        /// Shared simulator status passed to the constructor. The device fields below are fetched
        /// from it once, in the constructor, and the timer and click handlers then use those cached
        /// objects.
        /// </summary>
        private EZPstatus m_EZPstatus = null;
        private PrinterStatus m_printerStatus = null;
        private CableCollection m_cableCollection = null;
        private CameraDevice m_cameraDevice = null;
        private JetDevices m_jetDevices = null;
        private PaperDevice m_paperDevice = null;
        private PlateDevice m_plateDevice = null;
        private TankDevices m_tankDevices = null;
        private ThermalDevices m_thermalDevices = null;
        private CutterVacuumDevices m_cutterVacuumDevices = null;

        /// <summary>
        /// Adds up timer intervals and wraps to 0 at 1000, giving a one-second cycle. The cover
        /// button uses it to blink, showing Ivory for the first half of each cycle.
        /// </summary>
        private int m_timerCounter_mSec = 0;
        /// <summary>
        /// Countdown for a simulated camera scan. It is set to 4000 when a scan starts, reduced by
        /// the timer interval on each tick, and ends the scan when it reaches 0 or below.
        /// </summary>
        private int m_cameraCount_mSec = 0;
        /// <summary>
        /// Fault level passed to SimulateJetFault_sim. It rises by one per click and goes back to 0
        /// when the device rejects the level or when jet problems are cleared.
        /// </summary>
        private int m_jetFaultLevel = 0;
        /// <summary>
        /// Last value seen from the steering-wheel request counter. A tick that reads any different
        /// value brings the form to the front, so a first nonzero request also triggers it.
        /// </summary>
        private UInt32 m_requestSteringWheelLast = 0;
        /// <summary>
        /// Picks which of the five thermal problems the next click induces. It counts 1 to 5, and
        /// the default case wraps it back to 1.
        /// </summary>
        private int m_thermalErrorCounter = 0;

        /// <summary>
        /// Standard Forms dispose pattern: designer components are disposed only on an explicit
        /// dispose and only when the container exists.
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
        /// Builds the controls and groups them into four panels (cover, plate, fault, consumables),
        /// so Load can move each group as a unit. It also wires every Click handler, the timer Tick
        /// and the Load event, so a renamed handler must be renamed here too. The material and
        /// paper buttons start disabled until the first tick sets them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoSteeringWheel_Form));
            this.CloseCover_button = new System.Windows.Forms.Button();
            this.InsertUsedPlate_button = new System.Windows.Forms.Button();
            this.InsertUSBdrive_button = new System.Windows.Forms.Button();
            this.Title_label = new System.Windows.Forms.Label();
            this.InsertNewPlate_button = new System.Windows.Forms.Button();
            this.PlateInsert_label = new System.Windows.Forms.Label();
            this.InsertCrossPlate_button = new System.Windows.Forms.Button();
            this.RemovePlate_button = new System.Windows.Forms.Button();
            this.InduceThermalError_button = new System.Windows.Forms.Button();
            this.InduceProblems_label = new System.Windows.Forms.Label();
            this.PlateInsertAction_label = new System.Windows.Forms.Label();
            this.InduceThermalErrorClear_button = new System.Windows.Forms.Button();
            this.InduceDisconnectErrorClear_button = new System.Windows.Forms.Button();
            this.InduceDisconnectError_button = new System.Windows.Forms.Button();
            this.InduceJetFault_button = new System.Windows.Forms.Button();
            this.MaterialLower_button = new System.Windows.Forms.Button();
            this.MaterialAddBlock_button = new System.Windows.Forms.Button();
            this.InducedProblem_label = new System.Windows.Forms.Label();
            this.Build_checkBox = new System.Windows.Forms.CheckBox();
            this.Support_checkBox = new System.Windows.Forms.CheckBox();
            this.Quit_button = new System.Windows.Forms.Button();
            this.PrinterStatusText_label = new System.Windows.Forms.Label();
            this.SteeringWheel_timer = new System.Windows.Forms.Timer();
            this.PaperRollLess_button = new System.Windows.Forms.Button();
            this.PaperRollNew_button = new System.Windows.Forms.Button();
            this.InducePaperJamClear_button = new System.Windows.Forms.Button();
            this.InducePaperJam_button = new System.Windows.Forms.Button();
            this.CoverGroup_panel = new System.Windows.Forms.Panel();
            this.PlateGroup_panel = new System.Windows.Forms.Panel();
            this.InsertLessFoamPlate_button = new System.Windows.Forms.Button();
            this.FaultGroup_panel = new System.Windows.Forms.Panel();
            this.induceCameraFaultClr_button = new System.Windows.Forms.Button();
            this.induceCameraFault_button = new System.Windows.Forms.Button();
            this.InduceJetTestFailureClear_button = new System.Windows.Forms.Button();
            this.InduceJetTestFailure_button = new System.Windows.Forms.Button();
            this.ConsumablesGroup_panel = new System.Windows.Forms.Panel();
            this.CutterError_button = new System.Windows.Forms.Button();
            this.cutter_label = new System.Windows.Forms.Label();
            this.VacuumError_button = new System.Windows.Forms.Button();
            this.vacuum_label = new System.Windows.Forms.Label();
            this.cameraScan_button = new System.Windows.Forms.Button();
            this.camera_label = new System.Windows.Forms.Label();
            this.material_label = new System.Windows.Forms.Label();
            this.paper_label = new System.Windows.Forms.Label();
            this.CoverMustBeOpen_label = new System.Windows.Forms.Label();
            this.CoverGroup_panel.SuspendLayout();
            this.PlateGroup_panel.SuspendLayout();
            this.FaultGroup_panel.SuspendLayout();
            this.ConsumablesGroup_panel.SuspendLayout();
            this.SuspendLayout();
            //
            // CloseCover_button
            //
            this.CloseCover_button.Location = new System.Drawing.Point(41, 4);
            this.CloseCover_button.Name = "CloseCover_button";
            this.CloseCover_button.Size = new System.Drawing.Size(98, 23);
            this.CloseCover_button.TabIndex = 0;
            this.CloseCover_button.Text = "Close Cover";
            this.CloseCover_button.Click += new System.EventHandler(this.CloseCover_button_Click);
            //
            // InsertUsedPlate_button
            //
            this.InsertUsedPlate_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertUsedPlate_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InsertUsedPlate_button.Location = new System.Drawing.Point(35, 36);
            this.InsertUsedPlate_button.Name = "InsertUsedPlate_button";
            this.InsertUsedPlate_button.Size = new System.Drawing.Size(76, 23);
            this.InsertUsedPlate_button.TabIndex = 1;
            this.InsertUsedPlate_button.Text = "Used Plate*";
            this.InsertUsedPlate_button.Click += new System.EventHandler(this.InsertUsedPlate_button_Click);
            //
            // InsertUSBdrive_button
            //
            this.InsertUSBdrive_button.Location = new System.Drawing.Point(165, 4);
            this.InsertUSBdrive_button.Name = "InsertUSBdrive_button";
            this.InsertUSBdrive_button.Size = new System.Drawing.Size(107, 23);
            this.InsertUSBdrive_button.TabIndex = 2;
            this.InsertUSBdrive_button.Text = "Insert USB drive";
            this.InsertUSBdrive_button.Click += new System.EventHandler(this.InsertUSBdrive_button_Click);
            //
            // Title_label
            //
            this.Title_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Title_label.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Title_label.Location = new System.Drawing.Point(10, 5);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(304, 19);
            this.Title_label.Text = "EZPrinter Demo User\'s Steering Wheel";
            this.Title_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // InsertNewPlate_button
            //
            this.InsertNewPlate_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertNewPlate_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InsertNewPlate_button.Location = new System.Drawing.Point(120, 36);
            this.InsertNewPlate_button.Name = "InsertNewPlate_button";
            this.InsertNewPlate_button.Size = new System.Drawing.Size(76, 23);
            this.InsertNewPlate_button.TabIndex = 4;
            this.InsertNewPlate_button.Text = "New Plate*";
            this.InsertNewPlate_button.Click += new System.EventHandler(this.InsertNewPlate_button_Click);
            //
            // PlateInsert_label
            //
            this.PlateInsert_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.PlateInsert_label.Location = new System.Drawing.Point(10, 80);
            this.PlateInsert_label.Name = "PlateInsert_label";
            this.PlateInsert_label.Size = new System.Drawing.Size(170, 15);
            this.PlateInsert_label.Text = "Insert/Remove plate user actions:";
            //
            // InsertCrossPlate_button
            //
            this.InsertCrossPlate_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertCrossPlate_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InsertCrossPlate_button.Location = new System.Drawing.Point(205, 36);
            this.InsertCrossPlate_button.Name = "InsertCrossPlate_button";
            this.InsertCrossPlate_button.Size = new System.Drawing.Size(76, 23);
            this.InsertCrossPlate_button.TabIndex = 6;
            this.InsertCrossPlate_button.Text = "X-Use Plate*";
            this.InsertCrossPlate_button.Click += new System.EventHandler(this.InsertCrossPlate_button_Click);
            //
            // RemovePlate_button
            //
            this.RemovePlate_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.RemovePlate_button.Location = new System.Drawing.Point(21, 4);
            this.RemovePlate_button.Name = "RemovePlate_button";
            this.RemovePlate_button.Size = new System.Drawing.Size(91, 23);
            this.RemovePlate_button.TabIndex = 7;
            this.RemovePlate_button.Text = "Remove Plate*";
            this.RemovePlate_button.Click += new System.EventHandler(this.RemovePlate_button_Click);
            //
            // InduceThermalError_button
            //
            this.InduceThermalError_button.Location = new System.Drawing.Point(4, 4);
            this.InduceThermalError_button.Name = "InduceThermalError_button";
            this.InduceThermalError_button.Size = new System.Drawing.Size(109, 22);
            this.InduceThermalError_button.TabIndex = 9;
            this.InduceThermalError_button.Text = "Thermal Fault";
            this.InduceThermalError_button.Click += new System.EventHandler(this.InduceThermalError_button_Click);
            //
            // InduceProblems_label
            //
            this.InduceProblems_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InduceProblems_label.Location = new System.Drawing.Point(6, 176);
            this.InduceProblems_label.Name = "InduceProblems_label";
            this.InduceProblems_label.Size = new System.Drawing.Size(93, 21);
            this.InduceProblems_label.Text = "Simulated action:";
            this.InduceProblems_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // PlateInsertAction_label
            //
            this.PlateInsertAction_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PlateInsertAction_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.PlateInsertAction_label.Location = new System.Drawing.Point(182, 80);
            this.PlateInsertAction_label.Name = "PlateInsertAction_label";
            this.PlateInsertAction_label.Size = new System.Drawing.Size(129, 36);
            this.PlateInsertAction_label.Text = "user action";
            //
            // InduceThermalErrorClear_button
            //
            this.InduceThermalErrorClear_button.Location = new System.Drawing.Point(121, 4);
            this.InduceThermalErrorClear_button.Name = "InduceThermalErrorClear_button";
            this.InduceThermalErrorClear_button.Size = new System.Drawing.Size(40, 22);
            this.InduceThermalErrorClear_button.TabIndex = 12;
            this.InduceThermalErrorClear_button.Text = "Clr";
            this.InduceThermalErrorClear_button.Click += new System.EventHandler(this.InduceThermalErrorClear_button_Click);
            //
            // InduceDisconnectErrorClear_button
            //
            this.InduceDisconnectErrorClear_button.Location = new System.Drawing.Point(121, 31);
            this.InduceDisconnectErrorClear_button.Name = "InduceDisconnectErrorClear_button";
            this.InduceDisconnectErrorClear_button.Size = new System.Drawing.Size(40, 22);
            this.InduceDisconnectErrorClear_button.TabIndex = 14;
            this.InduceDisconnectErrorClear_button.Text = "Clr";
            this.InduceDisconnectErrorClear_button.Click += new System.EventHandler(this.InduceDisconnectErrorClear_button_Click);
            //
            // InduceDisconnectError_button
            //
            this.InduceDisconnectError_button.Location = new System.Drawing.Point(4, 31);
            this.InduceDisconnectError_button.Name = "InduceDisconnectError_button";
            this.InduceDisconnectError_button.Size = new System.Drawing.Size(109, 22);
            this.InduceDisconnectError_button.TabIndex = 13;
            this.InduceDisconnectError_button.Text = "Cable Disconnct";
            this.InduceDisconnectError_button.Click += new System.EventHandler(this.InduceDisconnectError_button_Click);
            //
            // InduceJetFault_button
            //
            this.InduceJetFault_button.Location = new System.Drawing.Point(4, 110);
            this.InduceJetFault_button.Name = "InduceJetFault_button";
            this.InduceJetFault_button.Size = new System.Drawing.Size(109, 22);
            this.InduceJetFault_button.TabIndex = 16;
            this.InduceJetFault_button.Text = "Jet Fault";
            this.InduceJetFault_button.Click += new System.EventHandler(this.InduceJetFault_button_Click);
            //
            // MaterialLower_button
            //
            this.MaterialLower_button.Enabled = false;
            this.MaterialLower_button.Location = new System.Drawing.Point(97, 33);
            this.MaterialLower_button.Name = "MaterialLower_button";
            this.MaterialLower_button.Size = new System.Drawing.Size(40, 22);
            this.MaterialLower_button.TabIndex = 18;
            this.MaterialLower_button.Text = "Less";
            this.MaterialLower_button.Click += new System.EventHandler(this.LessMaterial_button_Click);
            //
            // MaterialAddBlock_button
            //
            this.MaterialAddBlock_button.Enabled = false;
            this.MaterialAddBlock_button.Location = new System.Drawing.Point(49, 33);
            this.MaterialAddBlock_button.Name = "MaterialAddBlock_button";
            this.MaterialAddBlock_button.Size = new System.Drawing.Size(40, 22);
            this.MaterialAddBlock_button.TabIndex = 19;
            this.MaterialAddBlock_button.Text = "Add*";
            this.MaterialAddBlock_button.Click += new System.EventHandler(this.MaterialAddBlock_button_Click);
            //
            // InducedProblem_label
            //
            this.InducedProblem_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InducedProblem_label.ForeColor = System.Drawing.SystemColors.Highlight;
            this.InducedProblem_label.Location = new System.Drawing.Point(99, 176);
            this.InducedProblem_label.Name = "InducedProblem_label";
            this.InducedProblem_label.Size = new System.Drawing.Size(215, 39);
            //
            // Build_checkBox
            //
            this.Build_checkBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Build_checkBox.ForeColor = System.Drawing.Color.Blue;
            this.Build_checkBox.Location = new System.Drawing.Point(69, 16);
            this.Build_checkBox.Name = "Build_checkBox";
            this.Build_checkBox.Size = new System.Drawing.Size(55, 17);
            this.Build_checkBox.TabIndex = 22;
            this.Build_checkBox.Text = "Build";
            //
            // Support_checkBox
            //
            this.Support_checkBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Support_checkBox.ForeColor = System.Drawing.Color.Red;
            this.Support_checkBox.Location = new System.Drawing.Point(4, 16);
            this.Support_checkBox.Name = "Support_checkBox";
            this.Support_checkBox.Size = new System.Drawing.Size(65, 17);
            this.Support_checkBox.TabIndex = 23;
            this.Support_checkBox.Text = "Support";
            //
            // Quit_button
            //
            this.Quit_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Quit_button.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Quit_button.Location = new System.Drawing.Point(230, 470);
            this.Quit_button.Name = "Quit_button";
            this.Quit_button.Size = new System.Drawing.Size(76, 76);
            this.Quit_button.TabIndex = 8;
            this.Quit_button.Text = "Quit";
            this.Quit_button.Click += new System.EventHandler(this.Quit_button_Click);
            //
            // PrinterStatusText_label
            //
            this.PrinterStatusText_label.Location = new System.Drawing.Point(3, 457);
            this.PrinterStatusText_label.Name = "PrinterStatusText_label";
            this.PrinterStatusText_label.Size = new System.Drawing.Size(197, 89);
            this.PrinterStatusText_label.Text = "printer status text";
            //
            // SteeringWheel_timer
            //
            this.SteeringWheel_timer.Tick += new System.EventHandler(this.SteeringWheel_timer_Tick);
            //
            // PaperRollLess_button
            //
            this.PaperRollLess_button.Enabled = false;
            this.PaperRollLess_button.Location = new System.Drawing.Point(97, 136);
            this.PaperRollLess_button.Name = "PaperRollLess_button";
            this.PaperRollLess_button.Size = new System.Drawing.Size(40, 22);
            this.PaperRollLess_button.TabIndex = 28;
            this.PaperRollLess_button.Text = "Less";
            this.PaperRollLess_button.Click += new System.EventHandler(this.PaperRollLess_button_Click);
            //
            // PaperRollNew_button
            //
            this.PaperRollNew_button.Enabled = false;
            this.PaperRollNew_button.Location = new System.Drawing.Point(49, 136);
            this.PaperRollNew_button.Name = "PaperRollNew_button";
            this.PaperRollNew_button.Size = new System.Drawing.Size(40, 22);
            this.PaperRollNew_button.TabIndex = 29;
            this.PaperRollNew_button.Text = "New*";
            this.PaperRollNew_button.Click += new System.EventHandler(this.PaperRollNew_button_Click);
            //
            // InducePaperJamClear_button
            //
            this.InducePaperJamClear_button.Location = new System.Drawing.Point(121, 136);
            this.InducePaperJamClear_button.Name = "InducePaperJamClear_button";
            this.InducePaperJamClear_button.Size = new System.Drawing.Size(40, 22);
            this.InducePaperJamClear_button.TabIndex = 37;
            this.InducePaperJamClear_button.Text = "Clr*";
            this.InducePaperJamClear_button.Click += new System.EventHandler(this.InducePaperJamClear_button_Click);
            //
            // InducePaperJam_button
            //
            this.InducePaperJam_button.Location = new System.Drawing.Point(4, 136);
            this.InducePaperJam_button.Name = "InducePaperJam_button";
            this.InducePaperJam_button.Size = new System.Drawing.Size(109, 22);
            this.InducePaperJam_button.TabIndex = 36;
            this.InducePaperJam_button.Text = "Paper Jam";
            this.InducePaperJam_button.Click += new System.EventHandler(this.InducePaperJam_button_Click);
            //
            // CoverGroup_panel
            //
            this.CoverGroup_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CoverGroup_panel.Controls.Add(this.InsertUSBdrive_button);
            this.CoverGroup_panel.Controls.Add(this.CloseCover_button);
            this.CoverGroup_panel.Location = new System.Drawing.Point(10, 29);
            this.CoverGroup_panel.Name = "CoverGroup_panel";
            this.CoverGroup_panel.Size = new System.Drawing.Size(304, 33);
            //
            // PlateGroup_panel
            //
            this.PlateGroup_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PlateGroup_panel.Controls.Add(this.InsertLessFoamPlate_button);
            this.PlateGroup_panel.Controls.Add(this.RemovePlate_button);
            this.PlateGroup_panel.Controls.Add(this.InsertCrossPlate_button);
            this.PlateGroup_panel.Controls.Add(this.InsertNewPlate_button);
            this.PlateGroup_panel.Controls.Add(this.InsertUsedPlate_button);
            this.PlateGroup_panel.Location = new System.Drawing.Point(10, 94);
            this.PlateGroup_panel.Name = "PlateGroup_panel";
            this.PlateGroup_panel.Size = new System.Drawing.Size(304, 64);
            //
            // InsertLessFoamPlate_button
            //
            this.InsertLessFoamPlate_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertLessFoamPlate_button.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.InsertLessFoamPlate_button.Location = new System.Drawing.Point(120, 4);
            this.InsertLessFoamPlate_button.Name = "InsertLessFoamPlate_button";
            this.InsertLessFoamPlate_button.Size = new System.Drawing.Size(76, 23);
            this.InsertLessFoamPlate_button.TabIndex = 13;
            this.InsertLessFoamPlate_button.Text = "Less Foam*";
            this.InsertLessFoamPlate_button.Click += new System.EventHandler(this.InsertLessFoamPlate_button_Click);
            //
            // FaultGroup_panel
            //
            this.FaultGroup_panel.Controls.Add(this.induceCameraFaultClr_button);
            this.FaultGroup_panel.Controls.Add(this.induceCameraFault_button);
            this.FaultGroup_panel.Controls.Add(this.InduceJetTestFailureClear_button);
            this.FaultGroup_panel.Controls.Add(this.InduceJetFault_button);
            this.FaultGroup_panel.Controls.Add(this.InduceJetTestFailure_button);
            this.FaultGroup_panel.Controls.Add(this.InducePaperJamClear_button);
            this.FaultGroup_panel.Controls.Add(this.InducePaperJam_button);
            this.FaultGroup_panel.Controls.Add(this.InduceDisconnectErrorClear_button);
            this.FaultGroup_panel.Controls.Add(this.InduceDisconnectError_button);
            this.FaultGroup_panel.Controls.Add(this.InduceThermalErrorClear_button);
            this.FaultGroup_panel.Controls.Add(this.InduceThermalError_button);
            this.FaultGroup_panel.Location = new System.Drawing.Point(4, 217);
            this.FaultGroup_panel.Name = "FaultGroup_panel";
            this.FaultGroup_panel.Size = new System.Drawing.Size(168, 162);
            //
            // induceCameraFaultClr_button
            //
            this.induceCameraFaultClr_button.Location = new System.Drawing.Point(121, 58);
            this.induceCameraFaultClr_button.Name = "induceCameraFaultClr_button";
            this.induceCameraFaultClr_button.Size = new System.Drawing.Size(40, 22);
            this.induceCameraFaultClr_button.TabIndex = 40;
            this.induceCameraFaultClr_button.Text = "Clr";
            this.induceCameraFaultClr_button.Click += new System.EventHandler(this.induceCameraFaultClr_button_Click);
            //
            // induceCameraFault_button
            //
            this.induceCameraFault_button.Location = new System.Drawing.Point(4, 58);
            this.induceCameraFault_button.Name = "induceCameraFault_button";
            this.induceCameraFault_button.Size = new System.Drawing.Size(109, 22);
            this.induceCameraFault_button.TabIndex = 39;
            this.induceCameraFault_button.Text = "Camera Fault";
            this.induceCameraFault_button.Click += new System.EventHandler(this.induceCameraFault_button_Click);
            //
            // InduceJetTestFailureClear_button
            //
            this.InduceJetTestFailureClear_button.Location = new System.Drawing.Point(121, 84);
            this.InduceJetTestFailureClear_button.Name = "InduceJetTestFailureClear_button";
            this.InduceJetTestFailureClear_button.Size = new System.Drawing.Size(40, 48);
            this.InduceJetTestFailureClear_button.TabIndex = 38;
            this.InduceJetTestFailureClear_button.Text = "Clr";
            this.InduceJetTestFailureClear_button.Click += new System.EventHandler(this.InduceJetFailureClear_button_Click);
            //
            // InduceJetTestFailure_button
            //
            this.InduceJetTestFailure_button.Location = new System.Drawing.Point(4, 84);
            this.InduceJetTestFailure_button.Name = "InduceJetTestFailure_button";
            this.InduceJetTestFailure_button.Size = new System.Drawing.Size(109, 22);
            this.InduceJetTestFailure_button.TabIndex = 17;
            this.InduceJetTestFailure_button.Text = "Jet-Chk Failure";
            this.InduceJetTestFailure_button.Click += new System.EventHandler(this.InduceJetTestFailure_button_Click);
            //
            // ConsumablesGroup_panel
            //
            this.ConsumablesGroup_panel.Controls.Add(this.CutterError_button);
            this.ConsumablesGroup_panel.Controls.Add(this.cutter_label);
            this.ConsumablesGroup_panel.Controls.Add(this.VacuumError_button);
            this.ConsumablesGroup_panel.Controls.Add(this.vacuum_label);
            this.ConsumablesGroup_panel.Controls.Add(this.cameraScan_button);
            this.ConsumablesGroup_panel.Controls.Add(this.camera_label);
            this.ConsumablesGroup_panel.Controls.Add(this.MaterialAddBlock_button);
            this.ConsumablesGroup_panel.Controls.Add(this.MaterialLower_button);
            this.ConsumablesGroup_panel.Controls.Add(this.PaperRollNew_button);
            this.ConsumablesGroup_panel.Controls.Add(this.PaperRollLess_button);
            this.ConsumablesGroup_panel.Controls.Add(this.Support_checkBox);
            this.ConsumablesGroup_panel.Controls.Add(this.Build_checkBox);
            this.ConsumablesGroup_panel.Controls.Add(this.material_label);
            this.ConsumablesGroup_panel.Controls.Add(this.paper_label);
            this.ConsumablesGroup_panel.Location = new System.Drawing.Point(173, 217);
            this.ConsumablesGroup_panel.Name = "ConsumablesGroup_panel";
            this.ConsumablesGroup_panel.Size = new System.Drawing.Size(145, 162);
            //
            // CutterError_button
            //
            this.CutterError_button.Location = new System.Drawing.Point(73, 86);
            this.CutterError_button.Name = "CutterError_button";
            this.CutterError_button.Size = new System.Drawing.Size(40, 22);
            this.CutterError_button.TabIndex = 46;
            this.CutterError_button.Text = "Error";
            this.CutterError_button.Click += new System.EventHandler(this.CutterError_button_Click);
            //
            // cutter_label
            //
            this.cutter_label.Location = new System.Drawing.Point(2, 88);
            this.cutter_label.Name = "cutter_label";
            this.cutter_label.Size = new System.Drawing.Size(67, 18);
            this.cutter_label.Text = "Cutter:";
            //
            // VacuumError_button
            //
            this.VacuumError_button.Location = new System.Drawing.Point(73, 112);
            this.VacuumError_button.Name = "VacuumError_button";
            this.VacuumError_button.Size = new System.Drawing.Size(40, 22);
            this.VacuumError_button.TabIndex = 40;
            this.VacuumError_button.Text = "Error";
            this.VacuumError_button.Click += new System.EventHandler(this.VacuumError_button_Click);
            //
            // vacuum_label
            //
            this.vacuum_label.Location = new System.Drawing.Point(2, 114);
            this.vacuum_label.Name = "vacuum_label";
            this.vacuum_label.Size = new System.Drawing.Size(67, 18);
            this.vacuum_label.Text = "Vacuum:";
            //
            // cameraScan_button
            //
            this.cameraScan_button.Location = new System.Drawing.Point(73, 58);
            this.cameraScan_button.Name = "cameraScan_button";
            this.cameraScan_button.Size = new System.Drawing.Size(40, 22);
            this.cameraScan_button.TabIndex = 34;
            this.cameraScan_button.Text = "Scan";
            this.cameraScan_button.Click += new System.EventHandler(this.cameraScan_button_Click);
            //
            // camera_label
            //
            this.camera_label.Location = new System.Drawing.Point(1, 60);
            this.camera_label.Name = "camera_label";
            this.camera_label.Size = new System.Drawing.Size(60, 18);
            this.camera_label.Text = "Camera:";
            //
            // material_label
            //
            this.material_label.Location = new System.Drawing.Point(1, 1);
            this.material_label.Name = "material_label";
            this.material_label.Size = new System.Drawing.Size(70, 18);
            this.material_label.Text = "Material:";
            //
            // paper_label
            //
            this.paper_label.Location = new System.Drawing.Point(1, 138);
            this.paper_label.Name = "paper_label";
            this.paper_label.Size = new System.Drawing.Size(48, 18);
            this.paper_label.Text = "Paper:";
            //
            // CoverMustBeOpen_label
            //
            this.CoverMustBeOpen_label.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.CoverMustBeOpen_label.Location = new System.Drawing.Point(63, 389);
            this.CoverMustBeOpen_label.Name = "CoverMustBeOpen_label";
            this.CoverMustBeOpen_label.Size = new System.Drawing.Size(219, 20);
            this.CoverMustBeOpen_label.Text = "* cover must be open to perform action";
            //
            // DemoSteeringWheel_Form
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(322, 562);
            this.Controls.Add(this.CoverMustBeOpen_label);
            this.Controls.Add(this.ConsumablesGroup_panel);
            this.Controls.Add(this.FaultGroup_panel);
            this.Controls.Add(this.PlateGroup_panel);
            this.Controls.Add(this.CoverGroup_panel);
            this.Controls.Add(this.PrinterStatusText_label);
            this.Controls.Add(this.InducedProblem_label);
            this.Controls.Add(this.Quit_button);
            this.Controls.Add(this.Title_label);
            this.Controls.Add(this.PlateInsert_label);
            this.Controls.Add(this.PlateInsertAction_label);
            this.Controls.Add(this.InduceProblems_label);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DemoSteeringWheel_Form";
            this.Text = "User Steering Wheel";
            this.Load += new System.EventHandler(this.DemoSteeringWheel_Form_Load);
            this.CoverGroup_panel.ResumeLayout(false);
            this.PlateGroup_panel.ResumeLayout(false);
            this.FaultGroup_panel.ResumeLayout(false);
            this.ConsumablesGroup_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// True while the system state is Unknown_st or Init_st and recomputed on every tick. While
        /// it holds, plate and paper actions are allowed without an open cover and the
        /// cover-must-be-open hint is hidden.
        /// </summary>
        private bool m_notYetStarted = true;


        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="EZPrinterStatus">a reference to the status of the
        /// EZPrinter.</param>
        public DemoSteeringWheel_Form(EZPstatus EZPrinterStatus)
        {
            // Must run first, because the labels cleared at the end of the constructor are created
            // here.
            InitializeComponent();
            //
            m_EZPstatus = EZPrinterStatus;
            // The cached device objects are used later without null checks, so EZPrinterStatus and
            // each of its getters must supply real objects.
            m_cableCollection = m_EZPstatus.GetCableCollection();
            m_cameraDevice = m_EZPstatus.GetCameraDevice();
            m_jetDevices = m_EZPstatus.GetJetDevices();
            m_paperDevice = m_EZPstatus.GetPaperDevice();
            m_plateDevice = m_EZPstatus.GetPlateDevice();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            m_tankDevices = m_EZPstatus.GetTankDevices();
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_cutterVacuumDevices = m_EZPstatus.GetCutterVacuumDevices();
            //
            PlateInsertAction_label.Text = "";
            // Both action labels start empty; the designer gave PlateInsertAction_label
            // placeholder text.
            InducedProblem_label.Text = "";
        }


        /// <summary>
        /// This function resizes and repositions some panels for low-resolution
        /// screens.
        /// </summary>
        private void DemoSteeringWheel_Form_Load(object sender, System.EventArgs e)
        {
            // Layout is suspended so that all the moves below take effect in one pass. It is
            // resumed only after the timer has been enabled.
            this.SuspendLayout();
            //
            int screenWidth, screenHeight;
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            screenWidth = screen.Width;
            screenHeight = Screen.PrimaryScreen.Bounds.Height;
            // Compacts the form only when the width is below 500 and the height is below 300. For
            // a 320x240 screen, the form becomes 320x240 and the cover panel moves to the title's
            // spot (10,5) with width 320-10=310. The plate panel gets size 310x33 at y=5+33+5=43,
            // the fault panel goes to y=43+33+5=81, and the consumables panel goes to
            // x=4+168+25=197 at the same y. A 640x480 screen keeps the designer layout.
            if ((screenWidth < 500) && (screenHeight < 300))
            {   // looks to be VGA or smaller
                Size = new Size(screenWidth, screenHeight);
                CoverGroup_panel.Location = Title_label.Location;
                CoverGroup_panel.Width = Size.Width - CoverGroup_panel.Location.X;
                Title_label.Visible = false;

                // The plate panel takes the cover panel's whole size, so its height shrinks from
                // the designed 64 to the cover panel's 33.
                PlateGroup_panel.Size = CoverGroup_panel.Size;
                PlateGroup_panel.Location =
                    new Point(
                        PlateGroup_panel.Location.X,
                        CoverGroup_panel.Location.Y + CoverGroup_panel.Size.Height + 5);
                PlateInsert_label.Visible = false;
                PlateInsertAction_label.Visible = false;

                FaultGroup_panel.Location =
                    new Point(
                        FaultGroup_panel.Location.X,
                        PlateGroup_panel.Location.Y + PlateGroup_panel.Size.Height + 5);
                InduceProblems_label.Visible = false;

                // Places the consumables panel beside the fault panel, 25 pixels to its right and
                // aligned with its top.
                ConsumablesGroup_panel.Location =
                    new Point(
                        FaultGroup_panel.Location.X + FaultGroup_panel.Size.Width + 25,
                        FaultGroup_panel.Location.Y);
            }
            //
            SteeringWheel_timer.Enabled = true;
            this.ResumeLayout();
        }


        /// <summary>
        /// This function stops the timer and closes the form.
        /// </summary>
        public void CloseOutForm()
        {
            // The timer is stopped before closing, so that no further Tick handler runs against
            // the form's controls.
            SteeringWheel_timer.Enabled = false;
            Close();
            base.Dispose();
        }


        /// <summary>
        /// This function is called periodically to handle user-interface tasks,
        /// such as touch commands.
        /// </summary>
        private void SteeringWheel_timer_Tick(object sender, System.EventArgs e)
        {
            // Bring the form to the front when requested.
            UInt32 request = m_printerStatus.GetRequestSteeringWheel_sim();
            // The request is compared for change, not for a particular value, so each new request
            // brings the form forward only once.
            if (request != m_requestSteringWheelLast)
            {
                m_requestSteringWheelLast = request;
                BringToFront();
            }

            // Get current state
            PrinterStatus.PrinterState_t systemState =
                m_EZPstatus.GetPrinterStatus().GetSystemState();

            // allow touch panel things to blink
            m_timerCounter_mSec += SteeringWheel_timer.Interval;
            // Wrap at one second. For example, with a 100 ms interval the counter runs 100, 200 up
            // to 1000, then resets to 0.
            if (m_timerCounter_mSec >= 1000)
            {
                m_timerCounter_mSec = 0;
            }
            //
            m_notYetStarted =
                (systemState == PrinterStatus.PrinterState_t.Unknown_st)
                || (systemState == PrinterStatus.PrinterState_t.Init_st);

            // Refresh printer status text
            PrinterStatusText_label.Text = m_EZPstatus.GetPrinterStatusText_sim();

            // Check cover lid
            bool coverOpen = m_printerStatus.GetCoverOpen();
            // A disabled close button means the cover was closed on the last tick. If the cover is
            // open now, it has just been opened, so the previous plate message is cleared for the
            // new session.
            if (CloseCover_button.Enabled == false)
            {
                if (coverOpen == true)
                {
                    PlateInsertAction_label.Text = "";
                }
            }
            // The check above depends on reading Enabled before this line overwrites it with the
            // current cover state.
            CloseCover_button.Enabled = coverOpen;
            // Blinks only while the cover is open. A counter of 300 gives Ivory and 700 gives the
            // normal control color.
            CloseCover_button.BackColor =
                (coverOpen == true && m_timerCounter_mSec <= 500) ?
                Color.Ivory : SystemColors.Control;
            CoverMustBeOpen_label.Visible = !m_notYetStarted;

            // enable/disable plate buttons
            InsertUsedPlate_button.Enabled = coverOpen || m_notYetStarted;
            InsertNewPlate_button.Enabled = coverOpen || m_notYetStarted;
            InsertCrossPlate_button.Enabled = coverOpen || m_notYetStarted;
            // Unlike the other plate buttons, the less-foam button also stays enabled while plate
            // preparation is active.
            InsertLessFoamPlate_button.Enabled = (coverOpen || m_notYetStarted
                || m_plateDevice.GetPlatePrepActive());
            RemovePlate_button.Enabled = coverOpen || m_notYetStarted;

            // enable/disable build/support material buttons
            MaterialAddBlock_button.Enabled =
                coverOpen
                && (Build_checkBox.Checked || Support_checkBox.Checked);
            // Less material does not need the cover open, while adding material does. Both need at
            // least one of the Build or Support boxes checked.
            MaterialLower_button.Enabled =
                (Build_checkBox.Checked || Support_checkBox.Checked);

            // enable/disable paper buttons
            PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
            PaperRollNew_button.Enabled = coverOpen || m_notYetStarted;
            // Enabled only for paper states strictly between PaperDeviceEmpty and PaperInUse in
            // enum order. The Less handler checks the same range before it decrements.
            PaperRollLess_button.Enabled =
                (paperState > PaperDevice.PaperState_t.PaperDeviceEmpty)
                && (paperState < PaperDevice.PaperState_t.PaperInUse);
            // A jam can be cleared only while the paper state is jammed and the cover is open, or
            // before the printer has started.
            InducePaperJamClear_button.Enabled =
                ((paperState == PaperDevice.PaperState_t.PaperDeviceJammed)
                && (coverOpen || m_notYetStarted));

            // USB drive insert availability
            JobModel.JobModelState_t jobState =
                m_EZPstatus.GetJobModel().GetJobState();
            // A USB drive can be inserted only when the printer is idle or in standby, no drive is
            // already active, and there is no job or the job state is unknown.
            InsertUSBdrive_button.Enabled =
                ((systemState == PrinterStatus.PrinterState_t.Idle_st
                || systemState == PrinterStatus.PrinterState_t.Standby_st)
                && m_EZPstatus.GetUSBdriveActive_sim() == false
                && (jobState == JobModel.JobModelState_t.JobNone
                || jobState == JobModel.JobModelState_t.JobUnknown));

            //
            InduceThermalErrorClear_button.Enabled =
                m_thermalDevices.GetAnyThermalFaultActive();
            InduceDisconnectErrorClear_button.Enabled =
                m_cableCollection.GetAnyCableDisconnectActive();
            // The jet clear button is enabled when the combined build/support jet kind reports
            // either a failed jet check or a jet fault.
            InduceJetTestFailureClear_button.Enabled =
                m_jetDevices.GetJetTestFailed(JetKind_t.JetBldSpt)
                || m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt);

            // handle timeout of camera scanning process
            if (m_cameraCount_mSec > 0)
            {
                // When the countdown runs out while the camera is still scanning, the scan handler
                // is called with null arguments to toggle the scan off. If the state changed in
                // the meantime, the countdown simply stops, because the outer check requires a
                // positive count. For example, 4000 ms at a 100 ms interval lasts 40 ticks.
                m_cameraCount_mSec -= SteeringWheel_timer.Interval;
                if (m_cameraCount_mSec <= 0
                    && m_cameraDevice.GetCameraState()
                    == CameraDevice.CameraDeviceState_t.CameraDeviceScanning)
                {
                    cameraScan_button_Click(null, null);
                }
            }
            //
            induceCameraFaultClr_button.Enabled =
                m_cameraDevice.GetCameraCautionActive()
                || m_cameraDevice.GetCameraFaultActive();
        }


        #region Change/Defaults
        private void InsertUSBdrive_button_Click(object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "USB thumb drive just inserted.";
            m_EZPstatus.SetUSBdriveInserted_sim(true);
            CloseCover_button.Focus();
        }
        #endregion


        #region Cover
        private void CloseCover_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Cover just closed.";
            // The cover is closed through the status object; the next tick then sees the cover
            // closed and disables the buttons that need it open.
            m_EZPstatus.RequestCoverClose_sim();
        }
        #endregion


        #region Plates
        private void InsertUsedPlate_button_Click(System.Object sender, System.EventArgs e)
        {
            PlateInsertAction_label.Text = "Inserted used plate.";
            // Plate buttons don't set the plate state directly. They set the simulated user-insert
            // value on the plate device.
            m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateDirty);
        }


        private void InsertNewPlate_button_Click(System.Object sender, System.EventArgs e)
        {
            PlateInsertAction_label.Text = "Inserted new plate.";
            m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateNew);
        }


        private void InsertCrossPlate_button_Click(System.Object sender, System.EventArgs e)
        {
            PlateInsertAction_label.Text = "Inserted crossed-used plate.";
            m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateUnrecognized);
        }


        private void RemovePlate_button_Click(System.Object sender, System.EventArgs e)
        {
            PlateInsertAction_label.Text = "Removed plate.";
            m_plateDevice.SetPlateUserInsert_sim(PlateDevice.PlateState_t.PlateMissing);
        }


        private void InsertLessFoamPlate_button_Click(object sender, EventArgs e)
        {
            // From any other state, the first click inserts a low-foam plate. Once the current
            // plate or the pending insert is low-foam, the next click inserts an out-of-foam plate
            // instead.
            if (m_plateDevice.GetPlateState() ==
                    PlateDevice.PlateState_t.PlateLowFoam ||
                m_plateDevice.GetPlateUserInsert_sim() ==
                    PlateDevice.PlateState_t.PlateLowFoam)
            {
                PlateInsertAction_label.Text = "Inserted out-of-foam plate.";
                m_plateDevice.SetPlateUserInsert_sim(
                    PlateDevice.PlateState_t.PlateOutOfFoam);
            }
            else
            {
                PlateInsertAction_label.Text = "Inserted low-foam plate.";
                m_plateDevice.SetPlateUserInsert_sim(
                    PlateDevice.PlateState_t.PlateLowFoam);
            }
        }


        private void Quit_button_Click(System.Object sender, System.EventArgs e)
        {
            // Disables itself so the quit request is raised only once. The handler only sets the
            // flag on the status object and does not close the form itself.
            Quit_button.Enabled = false;
            m_EZPstatus.SetQuitGUI(true);
        }
        #endregion


        #region Induce Problems
        private void InduceThermalError_button_Click(System.Object sender, System.EventArgs e)
        {
            // The counter picks the next problem. After the fifth problem, the sixth click reaches
            // default, resets the counter to 1 and repeats the build-jet rise, so the seventh
            // click gives the support-line drop.
            m_thermalErrorCounter++;
            switch (m_thermalErrorCounter)
            {
                case 1:
                    // build jet temperature too high
                    InducedProblem_label.Text =
                        "Induced Build-Jet thermal rise (6 degC).";
                    // The offset is applied to the current reading, so readings shift
                    // cumulatively. Two build-jet rises without a clear add 12 degC.
                    m_thermalDevices.SetReading_degC(m_thermalDevices.BuildJet,
                        m_thermalDevices.BuildJet.GetReading_degC() + 6);
                    break;
                case 2:
                    // support line temperature too low
                    InducedProblem_label.Text =
                        "Induced Suppport-Line thermal drop (4 degC).";
                    m_thermalDevices.SetReading_degC(m_thermalDevices.SupportLine,
                        m_thermalDevices.SupportLine.GetReading_degC() - 4);
                    break;
                case 3:
                    // low-material-level thermal drop noticed by material tanks.
                    InducedProblem_label.Text =
                        "Induced Material-Tanks thermal drop (4 degC).";
                    m_thermalDevices.SetReading_degC(m_thermalDevices.MaterialTanks,
                        m_thermalDevices.MaterialTanks.GetReading_degC() - 4);
                    break;
                case 4:
                    // communications fault
                    InducedProblem_label.Text =
                        "Induced Build-Jet loss of communication.";
                    // Marks the build-jet channel as having a communication fault; the clear
                    // handler sets it back to false.
                    m_thermalDevices.SetCommFault_sim(
                        m_thermalDevices.BuildJet,
                        true);
                    break;
                case 5:
                    // interlock shut-off valves if hardware was present.
                    InducedProblem_label.Text =
                        "Induced Support-Jet unknown and Support-Line disabled states .";
                    // Set points of -1 and 0 are written for the support jet and support line; the
                    // label reports these as unknown and disabled states.
                    m_thermalDevices.SetSetPoint_degC_sim(
                        m_thermalDevices.SupportJet,
                        -1);
                    m_thermalDevices.SetSetPoint_degC_sim(
                        m_thermalDevices.SupportLine,
                        0);
                    break;
                default:
                    m_thermalErrorCounter = 1;
                    InducedProblem_label.Text =
                        "Induced Build-Jet thermal rise (6 degC).";
                    m_thermalDevices.SetReading_degC(m_thermalDevices.BuildJet,
                        m_thermalDevices.BuildJet.GetReading_degC() + 6);
                    break;
            }
        }


        private void InduceThermalErrorClear_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Clearing thermal problems.";

            // Restores the set points through the object fetched from the status here, then clears
            // communication faults through the cached thermal devices.
            ThermalDevices thermalDevices = m_EZPstatus.GetThermalDevices();
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.BuildJet);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.BuildLine);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.SupportJet);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.SupportLine);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.MaterialTanks);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.BuildJet);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.BuildLine);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.SupportJet);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.SupportLine);
            thermalDevices.ResetSetPoint_degC_sim(m_thermalDevices.MaterialTanks);
            //
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildJet, false);
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildLine, false);
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportJet, false);
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportLine, false);
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.MaterialTanks, false);
            m_thermalDevices.SetCommFault_sim(m_thermalDevices.MaterialTanks, false);
        }


        private void InduceDisconnectError_button_Click(System.Object sender, System.EventArgs e)
        {
            // Each click disconnects the first still-connected cable, in a fixed order: interlock,
            // fan, solenoids, valves, table-home, illuminator. Once all six are disconnected,
            // further clicks change nothing, including the label.
            if (m_cableCollection.InterlockCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Interlock cable disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.InterlockCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
            else if (m_cableCollection.FanCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Cooling-fan cable disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.FanCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
            else if (m_cableCollection.SolenoidsCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Wipe/Cover solenoids cable disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.SolenoidsCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
            else if (m_cableCollection.ValvesCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Tank-valves cable disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.ValvesCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
            else if (m_cableCollection.TableHomeCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Table-home cable sense disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.TableHomeCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
            else if (m_cableCollection.IlluminatorCable.GetCableDisconnect() == false)
            {
                InducedProblem_label.Text = "Chamber illumination cable disconnected.";
                m_cableCollection.SetCableState_sim(
                    m_cableCollection.IlluminatorCable,
                    CableCollection.CableState_t.CableDisconnected);
            }
        }


        private void InduceDisconnectErrorClear_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Cables reconnected.";
            // One call reconnects every simulated cable fault, whatever order the cables were
            // disconnected in.
            m_cableCollection.SetAllCableFaultsClear_sim();
        }


        private void InduceJetTestFailure_button_Click(System.Object sender, System.EventArgs e)
        {
            // The first click fails the build jet check. After that, every click fails the support
            // jet check instead.
            if (m_jetDevices.GetJetTestFailed(JetKind_t.JetBld) == false)
            {
                InducedProblem_label.Text = "Build Jet-Check failure induced.";
                m_jetDevices.SimulateJetFailure_sim(JetKind_t.JetBld);
            }
            else
            {
                InducedProblem_label.Text = "Support Jet-Check failure induced.";
                m_jetDevices.SimulateJetFailure_sim(JetKind_t.JetSpt);
            }
        }


        private void InduceJetFault_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Jet-Fault induced.";
            // The level rises before the call, and the device decides whether it is valid. A false
            // result resets the counter to 0, so the next click starts again at level 1.
            m_jetFaultLevel++;
            if (m_jetDevices.SimulateJetFault_sim(m_jetFaultLevel) == false)
            {
                m_jetFaultLevel = 0;
                InducedProblem_label.Text = "Bad fault level, faults cleared.";
            }
        }


        private void InduceJetFailureClear_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Jet-Check/Jet-Fire failures cleared.";
            // Resetting the level here makes the next jet-fault click start from level 1 again.
            m_jetFaultLevel = 0;
            m_jetDevices.SimulateClrJetProblems_sim();
        }


        private void induceCameraFault_button_Click(object sender, System.EventArgs e)
        {
            CameraDevice.CameraDeviceState_t
                camState = m_cameraDevice.GetCameraState();

            // Each click advances the camera one step: OK, LensDusty, LensDirty, FocusFault,
            // ImageFault, ImageFocusFault, OffsetCalFault. Any other state, including
            // OffsetCalFault, Scanning or Fault itself, goes to CameraDeviceFault, so further
            // clicks stay there until cleared.
            switch (camState)
            {
                case CameraDevice.CameraDeviceState_t.CameraDeviceOK:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty);
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty);
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault);
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceImageFault);
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFault:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault);
                    break;
                case CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault);
                    break;
                default:
                    m_cameraDevice.SetCameraState_sim(
                        CameraDevice.CameraDeviceState_t.CameraDeviceFault);
                    break;
            }
            // The label shows the device's own text for the state just set.
            InducedProblem_label.Text = "Camera problem induced: "
                + m_cameraDevice.GetCameraText(false);
        }


        private void induceCameraFaultClr_button_Click(object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Repairing camera.";
            // Returning to CameraDeviceOK turns the caution/fault clear button off again on the
            // next tick.
            m_cameraDevice.SetCameraState_sim(
                CameraDevice.CameraDeviceState_t.CameraDeviceOK);
        }


        /// <summary>
        /// The timer also calls this handler with null sender and args when a scan times out, so
        /// its body must not use them.
        /// </summary>
        private void cameraScan_button_Click(object sender, System.EventArgs e)
        {
            // toggle action for demo purposes
            if (m_cameraDevice.GetCameraState() ==
                CameraDevice.CameraDeviceState_t.CameraDeviceScanning)
            {
                InducedProblem_label.Text = "";
                m_cameraCount_mSec = 0;
                m_cameraDevice.SetCameraState_sim(
                    CameraDevice.CameraDeviceState_t.CameraDeviceOK);
            }
            else
            {
                InducedProblem_label.Text = "camera scanning...";
                // Starting a scan arms the 4000 ms countdown that the timer uses to end it.
                m_cameraCount_mSec = 4000;
                m_cameraDevice.SetCameraState_sim(
                    CameraDevice.CameraDeviceState_t.CameraDeviceScanning);
            }
        }
        #endregion


        #region Consumables
        private void MaterialAddBlock_button_Click(System.Object sender, System.EventArgs e)
        {
            ThermalDevices thermalDevice = m_EZPstatus.GetThermalDevices();

            // Each checked material is increased on its own. The tank reading drops by 5 degC only
            // when the increment returns true. If both boxes are checked and both increments
            // succeed, the reading drops 10 in total and the label keeps the support message.
            if (Build_checkBox.Checked &&
                m_tankDevices.MaterialLevelInc_sim(MaterialKind_t.BuildMaterial))
            {
                InducedProblem_label.Text =
                    "Build material added, thermal drop by 5 (degC)";
                thermalDevice.SetReading_degC(
                    thermalDevice.MaterialTanks,
                    thermalDevice.MaterialTanks.GetReading_degC() - 5);
            }
            if (Support_checkBox.Checked &&
                m_tankDevices.MaterialLevelInc_sim(MaterialKind_t.SupportMaterial))
            {
                InducedProblem_label.Text =
                    "Support material added, thermal drop by 6 (degC)";
                thermalDevice.SetReading_degC(
                    thermalDevice.MaterialTanks,
                    thermalDevice.MaterialTanks.GetReading_degC() - 5);
            }
        }


        private void LessMaterial_button_Click(System.Object sender, System.EventArgs e)
        {
            // Both materials can be lowered in one click. There is no thermal effect, and the
            // support message wins when both boxes are checked.
            if (Build_checkBox.Checked == true)
            {
                InducedProblem_label.Text = "Build material used";
                m_tankDevices.MaterialLevelDec_sim(MaterialKind_t.BuildMaterial);
            }
            if (Support_checkBox.Checked == true)
            {
                InducedProblem_label.Text = "Support material used";
                m_tankDevices.MaterialLevelDec_sim(MaterialKind_t.SupportMaterial);
            }
        }


        private void PaperRollNew_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "New paper-roll added.";
            // A new roll sets the state to full from any state, including jammed.
            m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceFull);
        }


        private void PaperRollLess_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Paper level just lowered.";
            PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
            // The decrement moves to the enum's next lower underlying value, and the range check
            // keeps it above PaperDeviceEmpty. The label is updated even when the state is out of
            // range and nothing changes.
            if (paperState > PaperDevice.PaperState_t.PaperDeviceEmpty
                && paperState < PaperDevice.PaperState_t.PaperInUse)
            {
                paperState--;
                m_paperDevice.SetPaperState(paperState);
            }
        }


        private void InducePaperJam_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Paper jam induced.";
            // After a jam, the timer enables the clear button only while the cover is open or the
            // printer has not started yet.
            m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceJammed);
        }


        private void InducePaperJamClear_button_Click(System.Object sender, System.EventArgs e)
        {
            InducedProblem_label.Text = "Repairing paper fault.";
            // Clearing a jam sets the paper state to OK, not back to the fill level it had before
            // the jam.
            m_paperDevice.SetPaperState(PaperDevice.PaperState_t.PaperDeviceOK);
        }
        #endregion

        private void VacuumError_button_Click(object sender, EventArgs e)
        {
            InducedProblem_label.Text = "Vacuum error induced.";
            // A one-shot fault: the form has no clear button for vacuum errors.
            m_cutterVacuumDevices.SimulateVacuumError_sim();
        }

        private void CutterError_button_Click(object sender, EventArgs e)
        {
            InducedProblem_label.Text = "Cutter error induced.";
            // Like the vacuum error, a cutter error is only induced here, with no clear button on
            // the form.
            m_cutterVacuumDevices.SimulateCutterError_sim();
        }
    }
}
