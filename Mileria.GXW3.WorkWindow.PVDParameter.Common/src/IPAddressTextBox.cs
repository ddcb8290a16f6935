/*
 * Filters keystrokes for one octet of an address entry and signals when input should move to the
 * next octet. OnKeyPress accepts or swallows keys according to Base. A full box and a separator
 * key both end in GotoNextOctet, which hands this box to the m_FuncCursorMove delegate so that the
 * owner moves the focus.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 数値入力に特化させたTextBox
    /// </summary>
    public class IPAddressTextBox : TextBox
    {
        private BaseNumber m_BaseNumber = BaseNumber.Decimal;
        /// <summary>
        /// Called with this box whenever focus should go to the next octet. While it is null, no
        /// move happens.
        /// </summary>
        public IPEventFuncObject m_FuncCursorMove = null;

        /// <summary>
        /// プロパティ
        /// </summary>
        #region

        public BaseNumber Base
        {
            get { return m_BaseNumber;  }
            set { m_BaseNumber = value; }
        }

        #endregion


        /// <summary>
        /// KeyPress次の入力を制御し、TextBoxに変更をしない。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool isMoveToNextTextBox = false;
            bool isMoveToNextOctet = false;

            // Backspace and digits always pass, and letters a–f pass only when Base is not
            // Decimal. Space and "." are swallowed and ask for the next octet, and every other key
            // is blocked.
            switch (e.KeyChar)
            {
                case '\b':
                    //[BackSpace] 正常入力
                    e.Handled = false;
                    break;

                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    //数値入力 正常入力
                    e.Handled = false;

                    isMoveToNextTextBox = true;
                    break;

                case 'a':
                case 'b':
                case 'c':
                case 'd':
                case 'e':
                case 'f':
                case 'A':
                case 'B':
                case 'C':
                case 'D':
                case 'E':
                case 'F':
                    if (Base == BaseNumber.Decimal)
                    {
                        //アルファベット入力 数値入力制限
                        e.Handled = true;
                    }
                    else
                    {
                        //アルファベット入力 16進入力可能
                        e.Handled = false;

                        isMoveToNextTextBox = true;
                    }
                    break;

                case ' ':
                    //次オクテットに移動
                    e.Handled = true;
                    
                    isMoveToNextOctet = true;        
                    break;
                case '.':
                    //次オクテットに移動
                    e.Handled = true;

                    isMoveToNextOctet = true;
                    break;

                default:
                    //それ以外 数値入力制限
                    e.Handled = true;
                    break;
            }

            // base.OnKeyPress raises the KeyPress event, so subscribers only see keys this filter
            // accepted.
            if (!e.Handled)
            {
                base.OnKeyPress(e);
            }

            // This runs during the key press, before the accepted character is inserted, so it
            // fires when the caret already stands at MaxLength. A box that has just filled up is
            // handled by OnTextChanged.
            if (isMoveToNextTextBox)
            {
                //入力上限を超えたら、次のTEXTBOXに移動する。
                if (MaxLength == this.SelectionStart)
                {
                    GotoNextOctet();
                }
            }
            if (isMoveToNextOctet)
            {
                // A separator moves on only when the box holds text and the caret is past its
                // start, so pressing "." in an empty octet keeps the focus there.
                if (0 < TextLength && 0 < this.SelectionStart)
                {
                    GotoNextOctet();
                }
            }
        }

        /// <summary>
        /// Enter フォーカスがEnter時に呼出す。
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // Selecting everything on entry lets the first typed character replace the whole
            // octet.
            this.SelectAll();       //ボックス内容を全選択する。
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Moves on only when the text has reached MaxLength and the caret is at its end. With
            // MaxLength 3, typing the third digit of "192" moves on, while editing inside a full
            // box does not.
            if (MaxLength > TextLength)
            {
                return;
            }

            if (TextLength > SelectionStart)
            {
                return;
            }
            
            GotoNextOctet();
            
        }
        
        /// <summary>
        /// 次のオクテットにカーソル移動する
        /// </summary>
        private void GotoNextOctet()
        {
            if (m_FuncCursorMove != null)
            {
                m_FuncCursorMove(this);
            }
        }
    }
}
