/*
 * Provides a bounded integer entry control. Up and down arrow buttons change a value held between
 * a minimum and a maximum, a read-only text box shows it, and an Apply icon passes it to a
 * registered callback. A press on an arrow applies one step at once. After that, a 200 ms timer
 * started in the constructor keeps calling the same stepping routine while the button stays down,
 * with bigger steps the longer it is held. The mouse handlers and the timer share the direction
 * flags and a press counter, and releasing a button clears them.
 */
using System;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class UserEntry_UC : UserControl
    {

        /// <summary>
        /// Receives the raw stored integer, so with ImpliedDecimalPt set a shown 12.3 arrives as
        /// 123.
        /// </summary>
        public delegate void UserValueCallback(int userValue);

        // Private attributes
        private bool m_timerTickActive = false;

        /// <summary>
        /// Set by MouseDown and cleared by MouseUp on the matching arrow; the stepping routine
        /// checks increment before decrement.
        /// </summary>
        private bool m_incrementValue = false;
        private bool m_decrementValue = false;

        /// <summary>
        /// When true, the stored integer is shown in tenths.
        /// </summary>
        private bool m_impliedDecimalPt = false;

        private int m_userValue = 0;
        private String m_unitsStr = "";
        private int m_valueMinimum = 0;
        private int m_valueMaximum = 100;
        /// <summary>
        /// Size of the single step applied on the first tick of a press; nothing shown here changes
        /// it from 1.
        /// </summary>
        private int m_valueResolution = 1;

        /// <summary>
        /// Per-tick step sizes for a held button, derived from the range and never below 1.
        /// </summary>
        private int m_slowCount = 0;
        private int m_fastCount = 0;

        private int m_fullScaleRange = 0;

        /// <summary>
        /// Counts ticks of the current press: 1 applies one resolution step, 2 to 5 change nothing,
        /// 6 to 20 apply the slow step and above 20 the fast step; zero means no press is in
        /// progress.
        /// </summary>
        private int m_iconPressCounter = 0;


        private UserValueCallback m_UserValueCallback;

        public UserEntry_UC()
        {
            base.SuspendLayout();

            this.InitializeComponent();

            // Step sizes come from the range, here 0..100, so slow is 100/50 = 2 and fast is
            // 100/20 = 5. The Minimum and Maximum setters recompute them.
            UpdateStepCounts();

            base.ResumeLayout();

            this.KeyPressHandler_timer.Enabled = true;

        }

        /// <summary>
        /// A null callback disables the Apply icon; any non-null one enables it.
        /// </summary>
        public void SetUserEnteredValueCallback(UserValueCallback userValueCallback)
        {
            this.m_UserValueCallback = userValueCallback;

            if (this.m_UserValueCallback == null)
            {
                this.UserEnterApply_iconClickable_UC.Enabled = false;
            }
            else
            {
                this.UserEnterApply_iconClickable_UC.Enabled = true;
            }

        }


        public int Minimum
        {
            get { return m_valueMinimum; }

            // A minimum above the current maximum is lowered to it, so set Maximum first when
            // raising both bounds; for example, with 0..100, setting Minimum to 200 leaves
            // 100..100. The value is clamped into the new range, but the text box is not redrawn
            // here.
            set
            {
                m_valueMinimum = value;

                if (m_valueMinimum > m_valueMaximum)
                    m_valueMinimum = m_valueMaximum;

                UpdateStepCounts();
                RangeCheckUserValue();
            }
        }

        public int Maximum
        {
            get { return m_valueMaximum; }

            // A maximum below the current minimum is raised to it, so set Minimum first when
            // lowering both bounds.
            set
            {
                m_valueMaximum = value;

                if (m_valueMaximum < m_valueMinimum)
                    m_valueMaximum = m_valueMinimum;

                UpdateStepCounts();
                RangeCheckUserValue();

            }
        }

        public int InitValue
        {
            get { return m_userValue; }

            set
            {
                // An unchanged value is only redrawn.
                if (m_userValue != value)
                {
                    m_userValue = value;
                    RangeCheckUserValue();
                    ShowUserValue();
                }
                else
                {
                    ShowUserValue();
                }
            }
        }

        public String Units
        {
            get { return m_unitsStr; }

            set
            {
                m_unitsStr = value;
                ShowUserValue();
            }
        }

        /// <summary>
        /// Only stores the flag; the display follows it on the next redraw, such as from InitValue
        /// or Units.
        /// </summary>
        public bool ImpliedDecimalPt
        {

            get { return m_impliedDecimalPt; }

            set { m_impliedDecimalPt = value; }

        }

        /// <summary>
        /// Integer division drops fractions: a range of 0..1000 gives slow 20 and fast 50, while
        /// 0..30 gives 0 and 1, and the zero is raised to 1 so a held button always moves.
        /// </summary>
        private void UpdateStepCounts()
        {
            m_fullScaleRange = m_valueMaximum - m_valueMinimum;
            m_slowCount = m_fullScaleRange / 50;
            m_fastCount = m_fullScaleRange / 20;
            if (m_slowCount < 1)
                m_slowCount = 1;
            if (m_fastCount < 1)
                m_fastCount = 1;
        }

        /// <summary>
        /// Clamps the value into the range; the bound setters keep the minimum from exceeding the
        /// maximum.
        /// </summary>
        private void RangeCheckUserValue()
        {
            if (m_userValue < m_valueMinimum)
            {
                m_userValue = m_valueMinimum;
            }
            else if (m_userValue > m_valueMaximum)
            {
                m_userValue = m_valueMaximum;
            }
        }

        private void ShowUserValue()
        {
            // Shows tenths with one decimal; for example, 123 with units "V" becomes "12.3 V". A
            // null or empty units string drops the space and suffix.
            if (m_impliedDecimalPt)
            {
                float localUserValue = (float)m_userValue / 10.0f;

                if (m_unitsStr == null || m_unitsStr.Length == 0)
                    UserEnteredValue_textBox.Text = String.Format("{0:0.0}", localUserValue);
                else
                    UserEnteredValue_textBox.Text = String.Format("{0:0.0} {1}", localUserValue, m_unitsStr);

            }
            else
            {

                if (m_unitsStr == null || m_unitsStr.Length == 0)
                    UserEnteredValue_textBox.Text = String.Format("{0}", m_userValue);
                else
                    UserEnteredValue_textBox.Text = String.Format("{0} {1}", m_userValue, m_unitsStr);
            }

        }

        /// <summary>
        /// Called once from MouseDown and then on each timer tick. For a held up arrow in 0..100
        /// starting at 50: tick 1 gives 51, ticks 2 to 5 hold at 51 as a pause, ticks 6 to 20 add 2
        /// each to reach 81, and later ticks add 5 until the value is clamped at 100.
        /// </summary>
        private void HandleUpDownKeyPress()
        {

            if (m_incrementValue)
            {
                m_iconPressCounter++;

                if (m_iconPressCounter > 20)
                {
                    m_userValue += m_fastCount;
                }
                else if (m_iconPressCounter > 5)
                {
                    m_userValue += m_slowCount;
                }
                else if (m_iconPressCounter == 1)
                {
                    m_userValue += m_valueResolution;
                }

                RangeCheckUserValue();
                ShowUserValue();
                return;
            }
            else if (m_decrementValue)
            {
                m_iconPressCounter++;

                if (m_iconPressCounter > 20)
                {
                    m_userValue -= m_fastCount;
                }
                else if (m_iconPressCounter > 5)
                {
                    m_userValue -= m_slowCount;
                }
                else if (m_iconPressCounter == 1)
                {
                    m_userValue -= m_valueResolution;
                }

                RangeCheckUserValue();
                ShowUserValue();
                return;
            }

            // Reached only when no arrow is held, so the next press starts again at count 1.
            m_iconPressCounter = 0;

        }

        private void KeyPressHandler_timer_Tick(object sender, EventArgs e)
        {
            // Stops the timer once the control is disposed, so later ticks do nothing.
            if (this.IsDisposed)
            {
                this.KeyPressHandler_timer.Enabled = false;
                return;
            }

            if (!m_timerTickActive)
            {
                m_timerTickActive = true;

                HandleUpDownKeyPress();

                m_timerTickActive = false;
            }
        }

        private void IncrementValue_MouseDown(object sender, MouseEventArgs e)
        {
            // The check stops a repeated MouseDown without a MouseUp from applying another
            // immediate step; the immediate call gives the first step without waiting up to 200 ms
            // for a tick.
            if (m_incrementValue != true)
            {
                m_incrementValue = true;
                HandleUpDownKeyPress();
            }

            m_incrementValue = true;

        }

        private void IncrementValue_MouseUp(object sender, MouseEventArgs e)
        {
            // Resetting the counter makes the next press start again with a single step and the
            // pause.
            m_incrementValue = false;
            m_iconPressCounter = 0;
        }

        private void DecrementValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_decrementValue != true)
            {
                m_decrementValue = true;
                HandleUpDownKeyPress();
            }

            m_decrementValue = true;
        }

        private void DecrementValue_MouseUp(object sender, MouseEventArgs e)
        {
            m_decrementValue = false;
            m_iconPressCounter = 0;
        }

        /// <summary>
        /// Passes the current clamped value, unscaled, to the callback, and does nothing when no
        /// callback is registered.
        /// </summary>
        private void UserEnterApply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            if (this.m_UserValueCallback != null)
                this.m_UserValueCallback(m_userValue);
        }
    }
}
