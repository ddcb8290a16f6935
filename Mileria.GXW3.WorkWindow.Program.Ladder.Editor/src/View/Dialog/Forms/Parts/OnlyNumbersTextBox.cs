/*
 * Restricts a Windows Forms text box to integer input by intercepting window messages before the
 * native edit control sees them. Typed characters go from WndProc to OnChar, which lets control
 * keys and ASCII digits through and admits a single leading '-' only when AllowNegativeNumber is
 * set; any other character is marked handled and dropped. Paste messages never reach the native
 * control: OnPaste reads clipboard text, CheckPastability checks every character against the
 * current text and caret, and only then is the selection replaced. Both paths call
 * AdjustmentMaxLength, so MaxLength follows the digit count of MinValue or MaxValue when
 * EnableAdjustmentMaxLength is on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// 数値入力用テキストボックス
    /// </summary>
    public class OnlyNumbersTextBox : TextBox
    {
        /// <summary>
        /// 負の数の入力可否
        /// </summary>
        private bool m_allowNegativeNumber = false;

        /// <summary>
        /// 指定範囲最小値
        /// </summary>
        [DefaultValue(0)]
        public long MinValue { get; set; }

        /// <summary>
        /// 指定範囲最大値
        /// </summary>
        [DefaultValue(0)]
        public long MaxValue { get; set; }

        /// <summary>
        /// 最大入力値数の自動調整可否
        /// </summary>
        [DefaultValue(false)]
        public bool EnableAdjustmentMaxLength { get; set; }

        /// <summary>
        /// 負の数の入力可否
        /// </summary>
        [DefaultValue(false)]
        public bool AllowNegativeNumber
        {
            get
            {
                return m_allowNegativeNumber;
            }
            set
            {
                m_allowNegativeNumber = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlyNumbersTextBox()
        {
        }

        /// <summary>
        /// Under code access security, callers linking to this override must hold unmanaged code
        /// permission, since it handles raw window messages.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.WM_CHAR:
                    {
                        // WParam of WM_CHAR carries the character code; wrapping it in
                        // KeyPressEventArgs lets OnChar reject it through Handled.
                        KeyPressEventArgs e = new KeyPressEventArgs(((char)(m.WParam.ToInt32())));
                        this.OnChar(e);

                        if (e.Handled)
                        {
                            // Returning before base.WndProc keeps the rejected character out of
                            // the native edit control entirely.
                            return;
                        }
                    }
                    break;

                case NativeMethods.WM_PASTE:
                    {
                        // OnPaste performs any insertion itself, and the message is withheld from
                        // base below, so clipboard text is only inserted after it has been
                        // checked.
                        this.OnPaste(new EventArgs());
                    }
                    break;
            }

            // Windows標準の処理は無効化する。
            if (NativeMethods.WM_PASTE != m.Msg)
            {
                base.WndProc(ref m);
            }
        }

        /// 「-」文字の入力状態に応じて入力可能な最大入力数を調整する。
        /// 
        /// <param name="IsInvertSign">符号の反転可否</param>
        protected virtual void AdjustmentMaxLength(bool IsInvertSign)
        {
            if (EnableAdjustmentMaxLength)
            {
                // A '-' already present, or one about to be typed at the start, means a negative
                // number is being entered.
                if ((-1 != this.Text.IndexOf('-')) || (IsInvertSign && (0 == this.SelectionStart)))
                {
                    // MinValue's string includes its sign, so with MinValue -999 the limit becomes
                    // 4, room for "-999"; with MaxValue 9999 the else branch also gives 4.
                    this.MaxLength = MinValue.ToString().Length;
                }
                else
                {
                    this.MaxLength = MaxValue.ToString().Length;
                }
            }
        }

        /// 入力された文字を制御する。
        /// 
        /// <param name="e">保有しているキー入力情報</param>
        protected virtual void OnChar(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Control characters such as backspace pass unhandled so editing keys keep working.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // Runs before the checks so MaxLength already reflects whether this key starts a
            // negative number.
            AdjustmentMaxLength(e.KeyChar == '-');

            // For text "-12" with the caret at 0, typing '5' is rejected because it would give
            // "5-12", unless the whole text is selected and replaced.
            if (IsPermitted(e.KeyChar))
            {
                if ((0 > this.Text.IndexOf('-')) || (this.SelectionStart != 0))
                {
                    // '-'がない、または'-'の前以外への入力は許可する。
                    return;
                }
                if (this.TextLength == this.SelectionLength)
                {
                    // 全選択されている場合は置き換えを許可する。
                    return;
                }
            }
            else if (AllowNegativeNumber && e.KeyChar == '-')
            {
                // 負の数の入力が許可され、入力文字が'-'かつ入力が許可された。
                if ((0 > this.Text.IndexOf('-')) && (this.SelectionStart == 0))
                {
                    // '-' is accepted only at the start and only when none exists yet, so at most
                    // one sign can appear.
                    return;
                }
                if (this.TextLength == this.SelectionLength)
                {
                    // A full selection lets '-' replace the whole text even if it already holds a
                    // sign.
                    return;
                }
            }
            // Reached for any other character and for a digit or '-' in a rejected position;
            // WndProc then drops the message.
            e.Handled = true;
        }
        /// 貼り付けの内容の数字だけ入力させる TextBox
        /// 
        /// <param name="e">保有しているイベント情報</param>
        protected virtual void OnPaste(System.EventArgs e)
        {
            string input = "";
            try
            {
                // Any exception, such as ToString on a null result when no Unicode text is
                // present, is swallowed, leaving input empty so nothing is pasted.
                input = Clipboard.GetDataObject().GetData(DataFormats.UnicodeText).ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(input))
            {
                if (!CheckPastability(input.ToArray()))
                {
                    return;
                }

                // Replaces the current selection, or inserts at the caret when nothing is
                // selected.
                this.SelectedText = input;
            }
        }

        /// 入力された文字が貼り付け可能な文字列で構成されているか確認する。
        /// 
        /// <param name="charArray">入力文字を分解した文字の配列</param>
        /// <returns>入力文字が貼り付け可能かどうか</returns>
        protected virtual bool CheckPastability(char[] charArray)
		{
            // Every character must pass or the whole paste is refused. With AllowNegativeNumber
            // on, pasting "-123" at caret 0 into an empty box passes, while "12-3" fails at index
            // 2.
            for (int index = 0; index < charArray.Length; index++)
            {
                // Text and caret do not change inside the loop, so each call sets the same
                // MaxLength.
                AdjustmentMaxLength(false);

                // Is there any character that can’t be entered?
                //  Incase some numeric characters exist before '-' character, it should return false. 
                if (IsPermitted(charArray[index]))
                {
                    // 数値文字は入力可能
                    // - マイナスの文字がある場合
                    if ((0 <= this.Text.IndexOf('-')) && (this.SelectionStart == 0))
                    {
                        // 既にマイナスの文字が入力されている場合
                        // 貼りつけられない。
                        return false;
                    }
                }
                else if (0 == index)
                {
                    // 貼り付ける物の先頭が対象

                    // 負の数の入力を許可されている場合は - を入力可能
                    if (!CheckPaste(AllowNegativeNumber, charArray[index], this.Text) || (this.SelectionStart != 0))
                    {
                        // A leading non-digit is refused unless it is an allowed '-' and the paste
                        // starts at position 0.
                        return false;
                    }
                }
                else
                {
                    // Otherwise, it is a character that cannot be pasted. 
                    return false;
                }
            }

            // An empty array also yields true, though OnPaste never passes one.
            return true;
        }

        /// 貼り付け可能な文字と置換文字を確認する。
        /// 
        /// <param name="allowNumber">負の数の許可可否</param>
        /// <param name="input">貼り付ける文字1文字</param>
        /// <param name="text">貼り付ける文字を含むTextBoxの内容</param>
        /// <returns>貼り付けができるかどうか</returns>
        protected bool CheckPaste(bool allowNumber, char input, string text)
		{
            // allowNumber receives AllowNegativeNumber from the caller; the text check keeps a
            // second '-' out.
            if ((allowNumber) && input.Equals('-') && (0 > text.IndexOf('-')))
            {
                // 負の数の許可が"ある"
                // 入力文字が'-'
                // まだ'-'の入力がない
                // '-' の貼り付けを許可する。
                return true;
            }

            // Every other character, such as '+' or '.', cannot be pasted.
            return false;
        }

        /// <summary>
        /// 整数値の入力を許可する入力文字の判定を行う。
        /// 入力可能文字は 0 ～ 9
        /// </summary>
        /// <param name="charTarget">判定対象文字</param>
        /// <returns>許可された文字かどうか</returns>
        private static bool IsPermitted(char charTarget)
		{
            bool isPermitted = false;

            // Only ASCII digits match; full-width and other Unicode digits are rejected, unlike
            // with char.IsDigit.
            if ('0' <= charTarget && '9' >= charTarget)
            {
                isPermitted = true;
            }
 
            return isPermitted;
        }
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run, hence the null check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
