/*
 * A text box that shows a guide message in dark gray while it holds no input, clears it when focus
 * enters, and restores it when focus leaves and the box is blank. Guite_String is the shared
 * state: both focus handlers and IsEmpty compare the current Text against it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// ガイドメッセージを持つテキストボックス
    /// </summary>
    public class GuideMessageTextBox : TextBox
    {
        private String m_Guite_String;
        /// <summary>
        /// ガイドメッセージ
        /// </summary>
        public String Guite_String
        {
            get { return m_Guite_String; }
            set
            {
                m_Guite_String = value;
                // Setting the guide message applies it at once, even while the box has focus, so
                // it shows without waiting for a focus change.
                SubLeave();
            }
        }
        /// <summary>
        /// Enter時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(System.EventArgs e)
        {
            // The guide text is cleared before base.OnEnter raises the Enter event, so Enter
            // handlers already see an empty box.
            SubEnter();
            base.OnEnter(e);
        }

        /// <summary>
        /// Leave時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(System.EventArgs e)
        {
	        SubLeave();
	        base.OnLeave(e);
        }

        /// <summary>
        /// Enter時の処理の本体
        /// </summary>
        private void SubEnter()
        {
            if(Guite_String == this.Text)
            {
                this.Text = "";
                this.ForeColor = Color.Black;
            }
        }

         /// <summary>
        /// Leave時の処理の本体
        /// </summary>
        private void SubLeave()
        {
            // A blank box is refilled with the guide message first, so the colour check below then
            // picks gray.
            if("" == this.Text)
            {
                this.Text = Guite_String;
            }
            
            // For example, with guide "Name": blank text becomes "Name" and turns DarkGray, while
            // "abc" stays Black.
            if(Guite_String == this.Text)
            {
                this.ForeColor = Color.DarkGray;
            }
            else
            {
                this.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 空なら"TRUE"を返す
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // ガイドメッセージならtrue
                if(Guite_String == this.Text)
                {
                    // Text that equals the guide message counts as empty, even if it was typed.
                    return true;
                }
                // テキストが空でもtrue
                if(this.Text.Length == 0)
                {
                    // This catches blank text when it does not match the guide message.
                    return true;
                }
                return false;
            }
        }
    }
}
