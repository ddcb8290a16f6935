/*
 * Provides a four-box IPv4 entry control and static helpers for parsing and checking addresses and
 * subnet masks. The designer part wires each CustomTextBox to its own TextChanging,
 * TextValidating, PreviewKeyDown and Validated handlers here, and all four to TextBoxTextChanged.
 * Per-box handlers accept only digits, keep each box in 0–255, move focus between boxes for
 * arrows, period, Home, End and Backspace, and strip leading zeros once a box validates. At
 * control level, OnEnter snapshots the dotted text and OnValidating raises IPTextValidating with
 * the old and new text, restoring the snapshot and keeping focus when a handler cancels.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Common
{
    public partial class IPAddressControl : UserControl
    {
        /// <summary>
        /// Upper bound for one octet; CheckText rejects anything above it, and the TextChanging
        /// handlers put this value in a box when a keystroke would exceed it.
        /// </summary>
        private const int MAX_VALUE = 255;

        /// <summary>
        /// Static, so it is shared by every instance; this class only ever sets it to true, in
        /// OnValidating when a handler cancels.
        /// </summary>
        public static bool ValidatingCanceled { get; set; }

        /// <summary>
        /// Dotted text captured on entering the control; OnValidating compares the current IPText
        /// against it and restores it on cancel.
        /// </summary>
        private string m_lastIPText;
        /// <summary>
        /// Re-entrancy guard so the compare-raise-restore block in OnValidating runs at most once
        /// at a time.
        /// </summary>
        private bool m_changing;

        public IPAddressControl()
        {
            // Must run first, because Initialize touches the boxes that InitializeComponent
            // creates.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            m_text1.Text = string.Empty;
            m_text2.Text = string.Empty;
            m_text3.Text = string.Empty;
            m_text4.Text = string.Empty;

            // Holds an empty string here, while IPText for four empty boxes reads "..."; OnEnter
            // replaces it with the real text.
            m_lastIPText = string.Empty;

            m_changing = false;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // The snapshot is taken after base.OnEnter, so it reflects the boxes' text at the
            // moment focus enters the control.
            m_lastIPText = IPText;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // A null argument returns before base.OnValidating, so the base class's Validating
            // event is not raised in that case.
            if (null == e)
            {
                return;
            }

            if (false == m_changing)
            {
                m_changing = true;

                // The event is raised only when the text changed since OnEnter; leaving without
                // edits is accepted silently.
                if (m_lastIPText != IPText)
                {
                    IPAddressControlIPTextValidatingEventArgs te = new IPAddressControlIPTextValidatingEventArgs();
                    te.PrevIPText = m_lastIPText;
                    te.NextIPText = IPText;

                    this.OnIPTextValidating(te);

                    if (te.Cancel)
                    {
                        // Reads PrevIPText back from the args, so a handler may substitute the
                        // text to restore instead of the snapshot.
                        m_lastIPText = te.PrevIPText;
                        IPText = m_lastIPText;

                        // Cancelling the base Validating keeps focus inside this control.
                        e.Cancel = true;

                        // "..." is what IPText yields when all four boxes are empty; focus is then
                        // posted to the first box so the user starts at the beginning.
                        if (IPText.Equals("...", StringComparison.Ordinal))
                        {
                            this.BeginInvoke(new SetFocusDelegate(SetControlFocus), m_text1);
                        }

                        ValidatingCanceled = true;
                    }
                    else
                    {
                        // Accepted text becomes the new baseline, so a later validation without
                        // further edits raises nothing.
                        m_lastIPText = IPText;
                    }
                }

                m_changing = false;
            }

            base.OnValidating(e);
        }
		
        /// <summary>
        /// Keyboard navigation for the first box. Right or Down with exactly Control held jumps to
        /// box 2; without it, the jump happens only when the caret is already at the end of the
        /// text.
        /// </summary>
        private void PreviewKeyDownText1(object sender, PreviewKeyDownEventArgs e)
        {
            if (Keys.Right == e.KeyCode || Keys.Down == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text2.Focus();
                    return;
                }

                // Equivalent to SelectionStart >= TextLength, e.g. text "19" with caret at 2 gives
                // 3 > 2, so focus moves to the start of box 2.
                if (1 + m_text1.SelectionStart > m_text1.TextLength)
                {
                    m_text2.Focus();
                    m_text2.Select(0, 0);
                    return;
                }
            }
            else if (IsKeyPeriod(e.KeyCode, e.Modifiers) || (Keys.Space == e.KeyCode))
            {
                // Period or space advances only after at least one character is before the caret
                // and nothing is selected, so typing "." into an empty box does not skip it.
                if (0 < m_text1.SelectionStart && 0 >= m_text1.SelectionLength)
                {
                    m_text2.Focus();
                    return;
                }
            }
            else if (Keys.End == e.KeyCode)
            {
                m_text4.Focus();
                m_text4.SelectionStart = m_text4.Text.Length;
                return;
            }
        }

        /// <summary>
        /// Same navigation as box 1 in both directions, plus Home, End and Backspace across the box
        /// boundary.
        /// </summary>
        private void PreviewKeyDownText2(object sender, PreviewKeyDownEventArgs e)
        {
            if (Keys.Left == e.KeyCode || Keys.Up == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text1.Focus();
                    return;
                }

                // Left or Up at position 0 with no selection moves to box 1; 3 is the designer
                // MaxLength, aiming the caret past box 1's last digit.
                if (0 == m_text2.SelectionStart && 0 >= m_text2.SelectionLength)
                {
                    m_text1.Focus();
                    m_text1.Select(3, 0);
                    return;
                }
            }
            else if (Keys.Right == e.KeyCode || Keys.Down == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text3.Focus();
                    return;
                }

                if (1 + m_text2.SelectionStart > m_text2.TextLength)
                {
                    m_text3.Focus();
                    m_text3.Select(0, 0);
                    return;
                }
            }
            else if (IsKeyPeriod(e.KeyCode, e.Modifiers) || (Keys.Space == e.KeyCode))
            {
                if (0 < m_text2.SelectionStart && 0 >= m_text2.SelectionLength)
                {
                    m_text3.Focus();
                    return;
                }
            }
            else if (Keys.Home == e.KeyCode)
            {
                m_text1.Focus();
                // Only clears the selection in box 1; it does not move the caret within that box.
                m_text1.SelectionLength = 0;
                return;
            }
            else if (Keys.End == e.KeyCode)
            {
                m_text4.Focus();
                m_text4.SelectionStart = m_text4.Text.Length;
                return;
            }
            else if (Keys.Back == e.KeyCode && 0 >= m_text2.SelectionLength && 0 == m_text2.SelectionStart)
            {
                m_text1.Focus();
                if (3 == m_text1.TextLength)
                {
                    m_text1.Select(2, 1);
                    m_text1.SelectedText = "";
                }
                else if (2 == m_text1.TextLength)
                {
                    m_text1.Select(1, 1);
                    m_text1.SelectedText = "";
                }
                else if (1 == m_text1.TextLength)
                {
                    m_text1.Select(0, 1);
                    m_text1.SelectedText = "";
                }
            }
        }

        /// <summary>
        /// Mirrors PreviewKeyDownText2, one box further right: it moves to box 2 or box 4 and
        /// deletes from box 2 on Backspace.
        /// </summary>
        private void PreviewKeyDownText3(object sender, PreviewKeyDownEventArgs e)
        {
            if (Keys.Left == e.KeyCode || Keys.Up == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text2.Focus();
                    return;
                }

                if (0 == m_text3.SelectionStart && 0 >= m_text3.SelectionLength)
                {
                    m_text2.Focus();
                    m_text2.Select(3, 0);
                    return;
                }
            }
            else if (Keys.Right == e.KeyCode || Keys.Down == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text4.Focus();
                    return;
                }

                if (1 + m_text3.SelectionStart > m_text3.TextLength)
                {
                    m_text4.Focus();
                    m_text4.Select(0, 0);
                    return;
                }
            }
            else if (IsKeyPeriod(e.KeyCode, e.Modifiers) || (Keys.Space == e.KeyCode))
            {
                if (0 < m_text3.SelectionStart && 0 >= m_text3.SelectionLength)
                {
                    m_text4.Focus();
                    return;
                }
            }
            else if (Keys.Home == e.KeyCode)
            {
                m_text1.Focus();
                m_text1.SelectionLength = 0;
                return;
            }
            else if (Keys.End == e.KeyCode)
            {
                m_text4.Focus();
                m_text4.SelectionStart = m_text4.Text.Length;
                return;
            }
            else if (Keys.Back == e.KeyCode && 0 >= m_text3.SelectionLength && 0 == m_text3.SelectionStart)
            {
                m_text2.Focus();
                if (3 == m_text2.TextLength)
                {
                    m_text2.Select(2, 1);
                    m_text2.SelectedText = "";
                }
                else if (2 == m_text2.TextLength)
                {
                    m_text2.Select(1, 1);
                    m_text2.SelectedText = "";
                }
                else if (1 == m_text2.TextLength)
                {
                    m_text2.Select(0, 1);
                    m_text2.SelectedText = "";
                }
            }
        }

        /// <summary>
        /// Last box: there is no Right, Down, period or End handling because nothing lies after it;
        /// Left, Up, Home and Backspace behave as in the middle boxes.
        /// </summary>
        private void PreviewKeyDownText4(object sender, PreviewKeyDownEventArgs e)
        {
            if (Keys.Left == e.KeyCode || Keys.Up == e.KeyCode)
            {
                if (Keys.Control == e.Modifiers)
                {
                    m_text3.Focus();
                    return;
                }

                if (0 == m_text4.SelectionStart && 0 >= m_text4.SelectionLength)
                {
                    m_text3.Focus();
                    m_text3.Select(3, 0);
                    return;
                }
            }
            else if (Keys.Home == e.KeyCode)
            {
                m_text1.Focus();
                m_text1.SelectionLength = 0;
                return;
            }
            else if (Keys.Back == e.KeyCode && 0 >= m_text4.SelectionLength && 0 == m_text4.SelectionStart)
            {
                m_text3.Focus();
                if (3 == m_text3.TextLength)
                {
                    m_text3.Select(2, 1);
                    m_text3.SelectedText = "";
                }
                else if (2 == m_text3.TextLength)
                {
                    m_text3.Select(1, 1);
                    m_text3.SelectedText = "";
                }
                else if (1 == m_text3.TextLength)
                {
                    m_text3.Select(0, 1);
                    m_text3.SelectedText = "";
                }
            }
        }

        /// <summary>
        /// True for the main-keyboard period or the numeric-pad decimal key, but only with no
        /// modifiers, so Shift or Ctrl combinations are not treated as a separator.
        /// </summary>
        private static bool IsKeyPeriod(Keys keyCode, Keys modifiers)
        {
            bool b = false;

            if (Keys.OemPeriod == keyCode && 0 == (int)modifiers)
            {
                b = true;
            }
            else if (Keys.Decimal == keyCode && 0 == (int)modifiers)
            {
                b = true;
            }

            return b;
        }

        /// <summary>
        /// True when the selection reaches the end of the text and the caret sits at or beyond the
        /// last allowed slot. With MaxLength 3 and text "19", caret at 2: 2+0 &gt;= 2 and 2+1 &gt;=
        /// 3, so it returns true.
        /// </summary>
        private bool IsLastPosition(TextBox textBox)
        {
            bool b = false;

            if (textBox.SelectionStart + textBox.SelectionLength >= textBox.Text.Length
                && textBox.SelectionStart + 1 >= textBox.MaxLength)
            {
                b = true;
            }

            return b;
        }

        /// <summary>
        /// Digit-only filter for box 1; any other key character is cancelled. A digit is rejected
        /// when the resulting text fails CheckText or would be longer than 3 characters.
        /// </summary>
        private void TextChangingText1(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            if (('0' <= e.KeyChar && '9' >= e.KeyChar))
            {
                bool b = CheckText(e.NextText);
                e.Cancel = !b || 3 < e.NextText.Length;

                // When the box was not already full, an out-of-range result such as "30" plus "0"
                // giving "300" replaces the box content with "255" and puts the caret at the
                // start.
                if (false == b && 3 != e.PrevText.Length)
                {
                    m_text1.Text = MAX_VALUE.ToString(CultureInfo.InvariantCulture);
                    m_text1.SelectionStart = 0;
                    m_text1.SelectionLength = 0;
                    return;
                }

                if (IsLastPosition(m_text1))
                {
                    // BeginInvoke defers the focus move to box 2 until after this handler returns,
                    // instead of changing focus in the middle of the text change.
                    this.BeginInvoke(new SetFocusDelegate(SetControlFocus), m_text2);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rules as TextChangingText1, advancing to box 3 when full.
        /// </summary>
        private void TextChangingText2(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            if (('0' <= e.KeyChar && '9' >= e.KeyChar))
            {
                bool b = CheckText(e.NextText);
                e.Cancel = !b || 3 < e.NextText.Length;

                if (false == b && 3 != e.PrevText.Length)
                {
                    m_text2.Text = MAX_VALUE.ToString(CultureInfo.InvariantCulture);
                    m_text2.SelectionStart = 0;
                    m_text2.SelectionLength = 0;
                    return;
                }

                if (IsLastPosition(m_text2))
                {
                    this.BeginInvoke(new SetFocusDelegate(SetControlFocus), m_text3);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rules as TextChangingText1, advancing to box 4 when full.
        /// </summary>
        private void TextChangingText3(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            if (('0' <= e.KeyChar && '9' >= e.KeyChar))
            {
                bool b = CheckText(e.NextText);
                e.Cancel = !b || 3 < e.NextText.Length;

                if (false == b && 3 != e.PrevText.Length)
                {
                    m_text3.Text = MAX_VALUE.ToString(CultureInfo.InvariantCulture);
                    m_text3.SelectionStart = 0;
                    m_text3.SelectionLength = 0;
                    return;
                }

                if (IsLastPosition(m_text3))
                {
                    this.BeginInvoke(new SetFocusDelegate(SetControlFocus), m_text4);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same digit and range rules, with two differences: there is no auto-advance, and an
        /// out-of-range result becomes "255" whatever the previous length.
        /// </summary>
        private void TextChangingText4(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            if (('0' <= e.KeyChar && '9' >= e.KeyChar))
            {
                bool b = CheckText(e.NextText);
                e.Cancel = !b || 3 < e.NextText.Length;

                if (false == b)
                {
                    m_text4.Text = MAX_VALUE.ToString(CultureInfo.InvariantCulture);
                    m_text4.SelectionStart = 0;
                    m_text4.SelectionLength = 0;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each box's TextValidating is cancelled when its pending text is not empty and is not an
        /// integer in 0–255; the four handlers differ only in which box they serve.
        /// </summary>
        private void TextValidatingText1(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!CheckText(e.NextText))
            {
                e.Cancel = true;
            }
        }

        private void TextValidatingText2(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!CheckText(e.NextText))
            {
                e.Cancel = true;
            }
        }

        private void TextValidatingText3(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!CheckText(e.NextText))
            {
                e.Cancel = true;
            }
        }

        private void TextValidatingText4(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            if (!CheckText(e.NextText))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Normalises the text once the box has validated, e.g. "007" becomes "7" and "000" becomes
        /// "0"; an empty box is left empty. If parsing fails, n stays 0, so the box shows "0".
        /// </summary>
        private void ValidatedText1(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_text1.Text))
            {
                int n;
                int.TryParse(m_text1.Text, out n);
                m_text1.Text = n.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ValidatedText2(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_text2.Text))
            {
                int n;
                int.TryParse(m_text2.Text, out n);
                m_text2.Text = n.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ValidatedText3(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_text3.Text))
            {
                int n;
                int.TryParse(m_text3.Text, out n);
                m_text3.Text = n.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ValidatedText4(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_text4.Text))
            {
                int n;
                int.TryParse(m_text4.Text, out n);
                m_text4.Text = n.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Empty or null text counts as valid so a box may be left blank. Otherwise the text must
        /// parse as an int within 0 to MAX_VALUE, so "256" or "1a" fail.
        /// </summary>
        private bool CheckText(string text)
        {
            bool b = true;

            if (!string.IsNullOrEmpty(text))
            {
                int n;
                if (!int.TryParse(text, out n))
                {
                    b = false;
                }
                else if (0 > n || MAX_VALUE < n)
                {
                    b = false;
                }
            }

            return b;
        }

        /// <summary>
        /// Represents the method that handles the IPTextValidating event.
        /// </summary>
        public delegate void IPTextValidatingEventHandler(object sender, IPAddressControlIPTextValidatingEventArgs e);

        /// <summary>
        /// Occurs when the text of the control is validating.
        /// </summary>
        public event IPTextValidatingEventHandler IPTextValidating;

        /// <summary>
        /// Raises IPTextValidating only when someone has subscribed; OnValidating then reads Cancel
        /// and PrevIPText back from the same args object.
        /// </summary>
        private void OnIPTextValidating(IPAddressControlIPTextValidatingEventArgs e)
        {
            if (null != IPTextValidating)
            {
                IPTextValidating(this, e);
            }
        }

        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        public string IPText
        {
            get
            {
                string txt;
                // Always contains three dots, so four empty boxes give "..." and a partly filled
                // control gives text such as "10..1.".
                txt = m_text1.Text + "." + m_text2.Text + "." + m_text3.Text + "." + m_text4.Text;

                return txt;
            }
            set
            {
                // A null value leaves the boxes unchanged; an empty string clears all four.
                if (null == value)
                {
                    return;
                }

                // Missing parts become empty boxes and parts beyond the fourth are dropped, e.g.
                // "10.0.1" leaves box 4 empty and "1.2.3.4.5" loses "5". The parts are assigned
                // without range checks.
                string[] items = value.Split('.');
                int length = items.GetLength(0);
                m_text1.Text = 1 <= length ? items[0] : string.Empty;
                m_text2.Text = 2 <= length ? items[1] : string.Empty;
                m_text3.Text = 3 <= length ? items[2] : string.Empty;
                m_text4.Text = 4 <= length ? items[3] : string.Empty;
            }
        }

        /// <summary>
        /// Determines whether the IP Address is blank.
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <returns>A bool value is return, true is blank,otherwise is false.</returns>
        public static bool IsBlank(string ipAddress)
        {
            bool blank = false;
            string pattern = @"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            if (!regex.Match(ipAddress).Success)
            {
                blank = true;
            }
            return blank;
        }

        /// <summary>
        /// check IP address is valid
        /// </summary>
        public static bool CheckIPAddress(string str)
        {
            int[] values;
            // The parse result is ignored. Unparsed slots stay 0, so null or "" gives a first
            // octet of 0 and a false result.
            IPAddressControl.ParseIPAddress(str, out values);
            return CheckIPAddress(values);
        }

        /// <summary>
        /// check IP address is valid
        /// </summary>
        public static bool CheckIPAddress(int[] values)
        {
            // Only the first octet decides: 1–126, 128–191 or 192–223 pass, which are the classful
            // A, B and C ranges without 0 and 127. 224 and above fail, as does 127. The remaining
            // octets are not examined.
            if (values == null)
                return false;
            bool ret = false;
            if (values[0] >= 0 && values[0] <= 126)
            {
                if (values[0] != 0)
                {
                    ret = true;
                }
            }
            else if (values[0] >= 128 && values[0] <= 191)
            {
                ret = true;
            }
            else if (values[0] >= 192 && values[0] <= 223)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// check Subnet Mask valid
        /// </summary>
        public static bool CheckSubnetMask(string str)
        {
            int[] values;
            IPAddressControl.ParseIPAddress(str, out values);
            return CheckSubnetMask(values);
        }

        /// <summary>
        /// check Subnet Mask valid
        /// </summary>
        public static bool CheckSubnetMask(int[] values)
        {
            // Valid masks are a run of one bits from the top followed by a run of zero bits, with
            // at least one of each.
            if (values == null)
                return false;
            bool bRet = true;
            // Packs the octets into one int with values[0] in the top byte; a first octet of 128
            // or more sets the sign bit, which the bitwise tests below handle unchanged.
            int baseIpAddress = values[3];
            baseIpAddress |= values[2] << 8;
            baseIpAddress |= values[1] << 16;
            baseIpAddress |= values[0] << 24;
            int checkVal = 0;
            for (int i = 0; i <= 31; i++)
            {
                int bit = 0x01 << i;
                int andRet = baseIpAddress & bit;
                if (andRet != 0)
                {
                    break;
                }
                ++checkVal;
            }
            int checkVal2 = 0;
            for (int i = 31; i >= 0; i--)
            {
                int bit = 0x01 << i;
                int andRet = baseIpAddress & bit;
                if (andRet == 0)
                {
                    break;
                }
                ++checkVal2;
            }
            if ((32 == checkVal + checkVal2) && checkVal > 0 && checkVal2 > 0)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Parse IP string to array
        /// </summary>
        public static bool ParseIPAddress(string text, out int[] values)
        {
            // The array is always allocated, so callers get four ints even when the method returns
            // false.
            values = new int[4];

            bool validate = !string.IsNullOrEmpty(text);

            if (false == validate)
                return validate;

            string[] nums = text.Split('.');

            // Exactly four parts are required; "1.2.3" or "1.2.3.4.5" return false and leave every
            // slot 0.
            validate = (4 == nums.Length);

            if (validate)
            {
                validate = int.TryParse(nums[0], out values[0]);
                validate &= int.TryParse(nums[1], out values[1]);
                validate &= int.TryParse(nums[2], out values[2]);
                validate &= int.TryParse(nums[3], out values[3]);
            }

            return validate;
        }

        /// <summary>
        /// Delegate type for BeginInvoke, letting focus changes be queued to run after the current
        /// event handler returns.
        /// </summary>
        private delegate void SetFocusDelegate(Control control);

        private void SetControlFocus(Control control)
        {
            control.Focus();
        }

        /// <summary>
        /// Occurs when the Text property value changes.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Re-raises each box's TextChanged as this control's TextChanged, passing this control
        /// rather than the box as sender.
        /// </summary>
        public void TextBoxTextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(this, e);
        }
    }
}
