/*
 * A WinForms text box built on OnlyNumbersTextBox that accepts digits after an optional single
 * leading wrap symbol 'K' or minus sign. Typed keys and pasted text are checked the same way. The
 * edit is simulated by replacing the current selection with the new text, and the whole result
 * must match ^[K\-]?[0-9]*$. A keypress that fails is swallowed, and a paste that fails is
 * dropped. CheckPastability applies a stricter per-character rule of its own: K only at index 0,
 * digits everywhere else, and no minus sign.
 */
using System.Diagnostics.CodeAnalysis;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    using System;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// 数字と折り返しの記号のみを入力可能なテキストボックス
    /// </summary>
    public class OnlyNumbersPlusKTextBox : OnlyNumbersTextBox
    {
        #region 折り返しの記号で定義した文字

        /// <summary>
        /// 折り返しの記号
        /// </summary>
        private const char m_wrapSymbol = 'K';
        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlyNumbersPlusKTextBox()
        {
        }
        #endregion

        #region メソッド
        #region イベントハンドラ

        /// <summary>
        /// 文字キーが押された時のイベントハンドラ
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        protected override void OnChar(KeyPressEventArgs e)
        {
            // 制御文字は検査をスキップ
            if (Char.IsControl(e.KeyChar))
            {
                // Control characters such as Backspace pass untested so that editing keys keep
                // working.
                return;
            }
            // 入力が許可されていれば何もしない
            if (isPermitInputString(e.KeyChar.ToString()))
            {
                // The tested text is the current text with the selection replaced by the key. With
                // Text "12" and the caret at 0, typing 'K' gives "K12", which passes. With the
                // caret at 1 it gives "1K2", which fails and is swallowed below.
                return;
            }

            // 上記以外はイベントを拾わない
            e.Handled = true;
        }

        #endregion

        #region 入力可否の処理
        /// <summary>
        /// 入力可否
        /// </summary>
        /// <param name="inputString">Textに入力する文字列</param>
        /// <returns>入力可能ならtrue</returns>
        private bool isPermitInputString(string inputString)
        {
            // 文字（符合）キーが押された時に評価する
            // 入力できる文字は0-9と符合である英数字と符合を指定するため特殊文字は入力できない
            // argument : Textの文字+入力しようとしている文字 sourceにSelectionしている値を置換,RegexOptions.IgnoreCaseアルファベットの大文字小文字を 区別しない
            return Regex.IsMatch(
                this.Text.Substring(0, SelectionStart) + inputString +
                this.Text.Substring(SelectionStart + SelectionLength),
                "^["+ m_wrapSymbol + "\\-]?[0-9]*$", GXW3RegexOptions.IgnoreCase);
        }
        #endregion

        #region ペースト時の処理

        /// <summary>
        /// Paste実行時のイベントッハンドラ
        /// </summary>
        /// <param name="e">EventHandler</param>
        protected override void OnPaste(EventArgs e)
        {
            // Stays null if the clipboard can't be read, which leads to an empty paste candidate.
            IDataObject dataObj = null;

            // Clipboard access can throw; any exception is swallowed and treated like an empty
            // clipboard.
            try
            {
                dataObj = Clipboard.GetDataObject();
            }
            catch
            {
            }

            // A missing or non-text clipboard leaves this empty, so the check below tests the
            // current text with the selection removed.
            var targetData = string.Empty;
            if (dataObj != null)
            {
                var data = dataObj.GetData(DataFormats.UnicodeText);
                if (data != null)
                {
                    targetData = data.ToString();
                }
            }

            // 入力可能なら貼り付け
            if (isPermitInputString(targetData))
            {
                // Assigning SelectedText overwrites the selection or inserts at the caret,
                // matching what the check simulated. The base paste handler is never called, so
                // text that fails is simply not pasted.
                SelectedText = targetData;
            }
            // 上記以外は何もしない
        }
        #endregion

        /// <summary>
        /// 入力可能な文字か調べます
        /// </summary>
        /// <param name="charArray">入力文字列</param>
        /// <returns>true:入力可能 / false:入力不可</returns>
        protected override bool CheckPastability(char[] charArray)
        {
            // Each character is judged alone. ['K','1','2'] passes, ['1','K'] fails at index 1,
            // and an empty array passes.
            for (int i = 0; i < charArray.Length; i++)
            {
                // 入力文字列が折り返し指定文字列の場合
                if (IsPermittedWrapSymbol(charArray[i]))
                {
                    // 2文字目以降は入力不可(指定文字列は1文字のみ)
                    if (0 != i)
                    {
                        return false;
                    }
                }
                else
                {

                    int dummy;
                    // Only characters that parse as an int on their own are accepted, so a lone
                    // '-' or a letter returns false.
                    if (!int.TryParse(charArray[i].ToString(), out dummy))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 入力文字が許可リストに載っているか否かを調べる
        /// </summary>
        /// <returns>true:許可リストに載っている/false許可リストに載っていない</returns>
        private bool IsPermittedWrapSymbol(char targetChar)
        {
            // Upper-casing with the current culture lets a lowercase 'k' match the symbol as well.
            bool checkResult = false;
            // 確認文字列が一致するか否かを判定する
            if (m_wrapSymbol == char.ToUpper(targetChar, GXW3CultureInfo.CurrentCulture))
            {
                checkResult = true;
            }
            return checkResult;
        }
        #endregion

        #region デザインサポートするコード

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the finalizer path goes
            // straight to the base.
            if (disposing)
            {
                // The null check covers a container that was never created.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
