/*
 * Holds a six-digit number built from keypad presses. Each digit button shifts the value one
 * decimal place left and appends its digit, while the back button drops the last digit.
 * UpdateDisplay then keeps the last six digits, shows them zero-padded, and reports the new value
 * to the optional callback.
 */
using System;
using System.Windows.Forms;

namespace CallaLio
{
    public partial class NumericKeyPad_UC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Starts at 0 and stays within 0..999999 once UpdateDisplay has run.
        /// </summary>
        int m_userValue;
        public NumericKeyPad_UC(ValueChangedCallback valueChangedCallback)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // May be null; UpdateDisplay then only refreshes the text box.
            m_ValueChangedCallback = valueChangedCallback;
        }
        public int GetUserEneteredValue()
        {
            return m_userValue;
        }

        #region Event Handling
        public delegate void ValueChangedCallback(int userValue);
        ValueChangedCallback m_ValueChangedCallback;
        #endregion

        #region Controls

        #region Numeric Value Buttons

        private void button0_Click(object sender, System.EventArgs e)
        {
            AddDigit(0);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            AddDigit(1);
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            AddDigit(2);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            AddDigit(3);
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            AddDigit(4);
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            AddDigit(5);
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            AddDigit(6);
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            AddDigit(7);
        }

        private void button8_Click(object sender, System.EventArgs e)
        {
            AddDigit(8);
        }

        private void button9_Click(object sender, System.EventArgs e)
        {
            AddDigit(9);
        }

        // Delete a digit (subtract)
        private void Back_button_Click(object sender, System.EventArgs e)
        {
            SubtractDigit();
        }

        private void Forward_button_Click(object sender, System.EventArgs e)
        {
            // Appends a 0, exactly as button0 does.
            AddDigit(0);
        }
        #endregion

        private void AddDigit(int digit)
        {
            // Example: 1234 with digit 5 gives 12345. At most 999999 × 10 + 9 is reached before
            // trimming, so the int cannot overflow.
            m_userValue = m_userValue * 10 + digit;
            UpdateDisplay();
        }
        private void SubtractDigit()
        {
            // Integer division drops the last digit: 12345 becomes 1234, and 0 stays 0.
            m_userValue = m_userValue / 10;
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            // Keeps only the last six digits: 123456 followed by 7 gives 1234567, which becomes
            // 234567 and displays as "234567"; 123 displays as "000123".
            m_userValue %= 1000000;
            this.UserValue_textBox.Text = m_userValue.ToString("000000");
            if (m_ValueChangedCallback != null)
            {
                m_ValueChangedCallback(m_userValue);
            }
        }

        #endregion

    }
}
