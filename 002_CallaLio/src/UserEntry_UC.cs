/*
 * Provides a numeric entry control that shows an integer, kept within Minimum and Maximum, in a
 * read-only text box, changes it with up and down arrow controls held under the mouse, and passes
 * it to a registered callback when the Apply icon is clicked. Pressing an arrow sets a direction
 * flag and makes one step at once. The designer's 200 ms timer then keeps calling the same
 * stepping routine while the flag stays set, with larger steps the longer the arrow is held.
 * Releasing the arrow clears the flag and the press counter. Step sizes come from the range and
 * are recomputed whenever either bound changes.
 */
using System;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class UserEntry_UC : UserControl
    {
        #region Public

        /// <summary>
        /// Step sizes are computed from the default 0 to 100 range before the timer starts, so the
        /// first held press already has nonzero steps.
        /// </summary>
        public UserEntry_UC()
        {
            this.SuspendLayout();
            InitializeComponent();

            UpdateStepCounts();

            this.ResumeLayout();

            KeyPressHandler_timer.Enabled = true;
        }

        public delegate void UserValueCallback(int userValue);

        /// <summary>
        /// Passing null disables the Apply icon, so clicks do nothing until a callback is set
        /// again.
        /// </summary>
        public void SetUserEnteredValueCallback(UserValueCallback userValueCallback)
        {
            m_UserValueCallback = userValueCallback;
            if (m_UserValueCallback == null)
            {
                UserEnterApply_iconClickable_UC.Enabled = false;
            }
            else
            {
                UserEnterApply_iconClickable_UC.Enabled = true;
            }
        }

        public int Minimum
        {
            get { return m_valueMinimum; }
            // A minimum above the current maximum is lowered to it, so when raising both bounds
            // above 100, set Maximum first; setting Minimum to 200 first leaves it at 100.
            set
            {
                m_valueMinimum = value;
                if (m_valueMinimum > m_valueMaximum) 
                { 
                    m_valueMinimum = m_valueMaximum;
                }

                UpdateStepCounts();
                RangeCheckUserValue();
            }
        }

        public int Maximum
        {
            get { return m_valueMaximum; }
            set
            {
                m_valueMaximum = value;
                if (m_valueMaximum < m_valueMinimum)
                {
                    m_valueMaximum = m_valueMinimum;
                }

                UpdateStepCounts();
                RangeCheckUserValue();
            }
        }

        public int InitValue
        {
            get { return m_userValue; }
            set
            {
                // An equal value skips the clamp and only redraws, which refreshes the text after
                // Units or ImpliedDecimalPt change.
                if (m_userValue == value)
                {
                    // value is the same - only refresh the display
                    ShowUserValue();
                }
                else
                {
                    m_userValue = value;
                    RangeCheckUserValue();
                    ShowUserValue();
                }
            }
        }

        public string Units
        {
            get { return m_unitsStr; }
            set
            {
                m_unitsStr = value;
                ShowUserValue();
            }
        }

        /// <summary>
        /// Affects only the displayed text, not the stored value or the callback argument, and
        /// takes effect on the next ShowUserValue call.
        /// </summary>
        public bool ImpliedDecimalPt
        {
            get { return m_impliedDecimalPt; }
            set { m_impliedDecimalPt = value; }
        }

        #endregion

        #region  Private

        /// <summary>
        /// Keeps a tick from entering HandleUpDownKeyPress again while a previous call is still
        /// running.
        /// </summary>
        private bool m_timerTickActive = false;
        private bool m_incrementValue = false;
        private bool m_decrementValue = false;
        private bool m_impliedDecimalPt = false;
        private int m_userValue = 0;
        private int m_valueMinimum = 0;
        private int m_valueMaximum = 100;
        private int m_valueResolution = 1;
        private string m_unitsStr = "";
        private int m_slowCount = 0; 
        private int m_fastCount = 0;
        private int m_fullScaleRange = 0;
        /// <summary>
        /// Counts stepping calls since the arrow was pressed; the count selects the step size in
        /// HandleUpDownKeyPress.
        /// </summary>
        private int m_iconPressCounter = 0;

        private UserValueCallback m_UserValueCallback;

        /// <summary>
        /// For the default range of 100, the slow step is 100 / 50 = 2 and the fast step is 100 /
        /// 20 = 5; for a range of 30 both divisions give 0 and are raised to 1.
        /// </summary>
        private void UpdateStepCounts()
        {
            m_fullScaleRange = m_valueMaximum - m_valueMinimum;
            m_slowCount = m_fullScaleRange / 50;
            m_fastCount = m_fullScaleRange / 20;
            if (m_slowCount < 1)
            {
                m_slowCount = 1;
            }
            if (m_fastCount < 1)
            {
                m_fastCount = 1;
            }
        }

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

        /// <summary>
        /// With ImpliedDecimalPt set, a value of 125 and units "V" shows "12.5 V"; null or empty
        /// units drop the trailing space.
        /// </summary>
        private void ShowUserValue()
        {
            if (m_impliedDecimalPt)
            {
                float displayValue = m_userValue / 10F;
                if( (m_unitsStr == null) || (m_unitsStr.Length == 0) )
                {
                    UserEnteredValue_textBox.Text = string.Format("{0:0.0}", displayValue);
                }
                else
                {
                    UserEnteredValue_textBox.Text = string.Format("{0:0.0} {1}", displayValue, m_unitsStr);
                }
            }
            else
            {
                if ((m_unitsStr == null) || (m_unitsStr.Length == 0))
                {
                    UserEnteredValue_textBox.Text = string.Format("{0}", m_userValue);
                }
                else
                {
                    UserEnteredValue_textBox.Text = string.Format("{0} {1}", m_userValue, m_unitsStr);
                }
            }
        }


        /// <summary>
        /// Call 1 steps by the resolution, calls 2 to 5 make no change as a hold delay of about 800
        /// ms at the 200 ms tick, calls 6 to 20 use the slow step and later calls use the fast
        /// step. Each step is clamped and displayed. When no arrow is held, the counter is reset.
        /// </summary>
        private void HandleUpDownKeyPress()
        {
            if (m_incrementValue == true)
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
            }
            else if (m_decrementValue == true)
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
            }
            else
            {
                m_iconPressCounter = 0;
            }
        }

        #region Event Handlers

        private void KeyPressHandler_timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped once the control is disposed so ticks no longer touch its text
            // box.
            if (this.IsDisposed == true)
            {
                KeyPressHandler_timer.Enabled = false;
            }
            else
            {
                if (m_timerTickActive == false)
                {
                    m_timerTickActive = true;
                    HandleUpDownKeyPress();
                    m_timerTickActive = false;
                }
            }

        }

        private void IncrementValue_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the change from not held to held makes the immediate first step, so a repeated
            // MouseDown does not step twice.
            if (m_incrementValue == false)
            {
                m_incrementValue = true;
                HandleUpDownKeyPress();
            }
            m_incrementValue = true;
        }

        private void IncrementValue_MouseUp(object sender, MouseEventArgs e)
        {
            m_incrementValue = false;
            m_iconPressCounter = 0;
        }

        private void DecrementValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_decrementValue == false)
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
        /// The stored integer is passed as is, so with ImpliedDecimalPt a displayed 12.5 reaches
        /// the callback as 125.
        /// </summary>
        private void UserEnterApply_iconClickable_UC_Click(object sender, EventArgs e)
        {
            if (m_UserValueCallback != null)
            {
                m_UserValueCallback(m_userValue);
            }
        }

        #endregion

        #endregion
    }
}
