/*
 * Base for rows whose value cell is a text box. While the value cell is being edited, the row
 * hooks KeyPress and TextChanged on the grid's editing control. Typed characters are filtered
 * through IsValidChar, and text changes that fail IsValidCharsString are rolled back.
 * OnCellEndEdit removes the hooks. Pasted values pass through CheckAndNormalizationCell, in
 * OnCellParsing or in PasteToValue, and a rejected value leaves the cell unchanged.
 */
using System;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using CIP = Mileria.SOLNORIA.Parser.CIP;

namespace Mileria.SOLNORIA.Protocol.EIP {
    // テキストボックスをセルとして持つ行を表す抽象クラス.
    internal abstract class MILALIAConnectionDetailRowTextBox : MILALIAConnectionDetailRow {
        
        // 値のセル.
        protected DataGridViewTextBoxCell cValueCell {
            // プロパティ.
            get {
                // The cast assumes the value column holds a DataGridViewTextBoxCell; any other
                // cell type throws here.
                return (DataGridViewTextBoxCell)this.cDataGridViewRow.Cells[VALUE_INDEX];
            }
        }

        // 1行コピー値文字チェック
        protected static char               CHAR_ASCII_NULL = '\0';
        protected static char               CHAR_ASCII_BS   = '\b';
        protected static char               CHAR_ASCII_US   = (char)31;
        protected static char               CHAR_ASCII_SP   = ' ';
        protected static char               CHAR_ASCII_TILDE= '~';
        protected static char               CHAR_ASCII_DEL  = (char)0x7F;
        // 値編集入力文字チェック
        private TextBox                     m_cTextBox      = null;
        /// <summary>
        /// Caret position to restore after a rollback, and otherwise the last known caret position.
        /// </summary>
        private int                         m_iCursolPosition   = 0;
        /// <summary>
        /// Set just before a rollback rewrites the text, so the TextChanged pass that follows
        /// restores the caret instead of recording it.
        /// </summary>
        private bool                        m_bReChange         = false;
        /// <summary>
        /// The last accepted text, which a rollback returns to and which is compared character by
        /// character to find the changed position.
        /// </summary>
        private string                      m_strPrevText       = string.Empty;


        // コンストラクタ.
        public MILALIAConnectionDetailRowTextBox(MILALIAConnectionDetailDataGridView cTarget, int iMaxInputLength = short.MaxValue)
            : base(cTarget) {
                // 最大値を設定.
                this.cValueCell.MaxInputLength = iMaxInputLength;
            }

        // 編集モードへの変更直後に発行されるイベントを処理する.
        // cSender : イベントの送信元.
        // e : イベントのデータ.
        // 返り値 : 処理結果.
        public override uint OnEditingControlShowing(MILALIAConnectionDetailDataGridView cSender,
                                                    DataGridViewEditingControlShowingEventArgs e) {
            // Base handling runs first. INVALID_ARGS from the base becomes SYSTEM_ERROR because
            // this method has already checked its own arguments.
            try {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                if ((null == cSender) ||
                    (null == e)) {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                
                uiRet = base.OnEditingControlShowing(cSender, e);
                if (SOLNORIAReturnCode.SUCCESS != uiRet) {
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet) {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }

                if ((null != cSender.CurrentCell) &&
                    (VALUE_INDEX == cSender.CurrentCell.ColumnIndex)) {
                    // Any editing control other than a text box in the value column is reported as
                    // SYSTEM_ERROR without hooking anything.
                    if (e.Control is DataGridViewTextBoxEditingControl) {
                        // 値セルが対象のセルなら、イベントを追加する.
                        m_cTextBox = (TextBox)e.Control;
                        // The grid can hand back the same editing control for later edits, so
                        // these handlers must be removed in OnCellEndEdit or they would be added
                        // again on every edit.
                        m_cTextBox.KeyPress   += OnValueTextBoxKeyPress;
                        m_cTextBox.TextChanged += OnValueTextBoxTextChanged;
                        // The current caret and text are taken as the baseline, so the first
                        // rollback has a known previous state.
                        m_iCursolPosition = m_cTextBox.SelectionStart;
                        m_strPrevText = m_cTextBox.Text;
                    } else {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }                    
                }

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        // セルの編集が終わった直後に発生する.
        // cSender : イベントの送信元.
        // e : イベントのデータ.
        // 返り値 : 処理結果.
        public override uint OnCellEndEdit(MILALIAConnectionDetailDataGridView cSender,
                                               DataGridViewCellEventArgs e) {
            try {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                if (null == cSender) {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((null != cSender) &&
                    (null != cSender.CurrentCell) &&
                    (VALUE_INDEX == cSender.CurrentCell.ColumnIndex)) {
                    // 値セルで編集モードを終了する場合.
                    // 追加したイベントを削除する.
                    if (null != m_cTextBox) {
                        // Unhooks exactly the handlers added in OnEditingControlShowing and
                        // forgets the control, so later events on a reused control do not reach
                        // this row.
                        m_cTextBox.TextChanged -= OnValueTextBoxTextChanged;
                        m_cTextBox.KeyPress -= OnValueTextBoxKeyPress;
                        m_cTextBox = null;
                    }
                }
                
                // The base runs after the unhooking, and its INVALID_ARGS is again reported as
                // SYSTEM_ERROR.
                uiRet = base.OnCellEndEdit(cSender, e);
                if (SOLNORIAReturnCode.SUCCESS != uiRet) {
                    if (SOLNORIAReturnCode.INVALID_ARGS == uiRet) {
                        uiRet = SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRet;
                }

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        // 貼りつけ時に貼りつける値を解析する場合に発生する.
        // cSender : イベントの送信元.
        // e : イベントのデータ.
        // 返り値 : 処理結果.
        public override uint OnCellParsing(MILALIAConnectionDetailDataGridView cSender,
                                    DataGridViewCellParsingEventArgs e,
                                    IMNCMessageViewer cMessageViewer) {
            try {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                if ((null == cSender) ||
                    (null == e) ||
                    (null == cMessageViewer)) {
                    if (null != e) {
                        // 引数が、無効値の場合は値の更新はしない.
                        e.Value = this.cValueCell.Value;
                        e.ParsingApplied = true;                        
                    }
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Only the value column is parsed here; other columns return SUCCESS and leave e
                // untouched.
                if (VALUE_INDEX == cSender.CurrentCell.ColumnIndex) {
                    // 値列に貼りつける場合.
                    // 値列のチェックを呼び出す.
                    bool bConvert = false;
                    string strResult = string.Empty;
                    uiRet = CheckAndNormalizationCell(e.Value.ToString(), cMessageViewer, out bConvert, out strResult);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet) {
                        e.Value = this.cValueCell.Value;
                        e.ParsingApplied = true;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The normalized text is used only when the check accepts the value. Otherwise
                    // the old value is kept, so a rejected paste changes nothing.
                    if (bConvert) {
                        e.Value = strResult;
                        e.ParsingApplied = true;
                    } else {
                        e.Value = this.cValueCell.Value;
                        e.ParsingApplied = true;
                    }
                    return SOLNORIAReturnCode.SUCCESS;
                }

            } catch {
                if (null != e) {
                    e.Value = this.cValueCell.Value;
                    e.ParsingApplied = true;
                }
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        // テキストボックスでキーが押された場合に発生する.
        // sender : イベントの送信元.
        // e : イベントのデータ.
        private void OnValueTextBoxKeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Setting Handled to true drops the character, and an exception drops it as well.
                bool bValid = IsValidChar(e.KeyChar, Control.ModifierKeys);
                e.Handled = !bValid;
            } catch {
                if (null != e) {
                    e.Handled = true;
                }
            }
        }

        // テキストボックスの値を変更する場合に発生する.
        // sender : イベントの送信元.
        // e : イベントのデータ.
        private void OnValueTextBoxTextChanged(object sender, EventArgs e) {
            try {
                // A text that fails the check is replaced with m_strPrevText, and the caret goes
                // to the first position where the two texts differ.
                if (!(IsValidCharsString(m_cTextBox.Text))) {
                    int iCheckPos = 0;
                    // Only the overlapping prefix is compared. With "AB" before and "AxB" after,
                    // iCheckPos is 2, index 0 matches, and index 1 differs ('x' against 'B'), so
                    // the caret goes to 1.
                    if (m_cTextBox.Text.Length > m_strPrevText.Length) {
                        // ペースト等切取り等で、新規文字列が現文字列より長い場合、変更前の文字列表示
                        iCheckPos = m_strPrevText.Length;
                    } else {
                        iCheckPos = m_cTextBox.Text.Length;
                    }

                    bool ret = false;
                    for(int i = 0; i < iCheckPos; i++) {
                        if (m_cTextBox.Text.Substring(i, 1) != m_strPrevText.Substring(i, 1)) {
                            m_iCursolPosition = i;
                            ret = true;
                            break;
                        }
                    }
                    if (!ret) {
                        m_iCursolPosition = iCheckPos + 1;
                    }
                    // Writing Text raises TextChanged again. The flag makes whichever pass sees it
                    // next put the caret back instead of recording the caret of the replaced text.
                    m_bReChange = true;
                    m_cTextBox.Text = m_strPrevText;
                }
                
                // Without a rollback, the current caret is recorded as the position to restore
                // next time.
                if (m_bReChange) {
                    m_cTextBox.SelectionStart = m_iCursolPosition;
                    m_bReChange = false;
                } else {
                    m_iCursolPosition = m_cTextBox.SelectionStart;
                }
                // The text is recorded on every pass, so the next comparison is against the latest
                // accepted text.
                m_strPrevText = m_cTextBox.Text;
            } catch {
                // エラー発生時は、動作に影響ない為、catchで処理を抜けるのみ
            }
        }

        // 入力可能文字かチェックする
        // chTarget : 入力文字
        // cCtrlKeys : 入力時の補助キー
        // 返り値 : 処理結果
        protected virtual bool IsValidChar(char chTarget, Keys cModifierKeys) {
            // Default accepts every character; subclasses narrow it.
            return true;
        }

        // 可能文字のみの文字列かチェックする
        // strTarget : 対象文字列
        // 返り値 : 処理結果
        protected virtual bool IsValidCharsString(string strTarget) {
            // Default accepts every string, so no rollback or length-independent paste rejection
            // happens unless a subclass overrides it.
            return true;
        }

        // 処理中で非占有となると貼りつけ処理に変更するチェック含む
        // strPasteText : 貼りつける値
        // iMaxInputLength : 表示可能桁数
        // cMessageViewer : メッセージ表示オブジェクト
        // bBreak : 貼りつけ中断メッセージ表示フラグ[True:貼りつけ処理を打ち切る、False : ]
        // 返り値 : 処理結果.
        protected uint PasteToValue(string strPasteText, int iMaxInputLength, IMNCMessageViewer cMessageViewer, out bool bBreak) {
                        // Same as the four-argument form with a minimum length of 0.
                        return PasteToValue(strPasteText, 0, iMaxInputLength, cMessageViewer, out bBreak);
        }

        protected uint PasteToValue(string strPasteText, int iMinInputLength, int iMaxInputLength, IMNCMessageViewer cMessageViewer, out bool bBreak) {

            bBreak = false;
            try {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                bool bConvert = false;
                string strResult = string.Empty;
                if (null == cMessageViewer) {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // Length must lie between the minimum and maximum inclusive. With 0 and 4, "12345"
                // (length 5) is rejected. The rejection shows MSGID_00010003 and returns SUCCESS
                // with bBreak set, so callers can tell an aborted paste from a system error.
                if ((strPasteText.Length < iMinInputLength) || (iMaxInputLength < strPasteText.Length) ||
                    (!(IsValidCharsString(strPasteText)))) {
                    // コピー文字列が入力可能文字数以上の場合、
                    // コピー文字列に表示不可能文字が含まれている場合、貼りつけ処理不可と判断

                    cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010003);
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                // 値列に貼りつける場合.
                // 値列のチェックを呼び出す.
                uiRet = CheckAndNormalizationCell(strPasteText, cMessageViewer, out bConvert, out strResult);
                if (SOLNORIAReturnCode.SUCCESS != uiRet) {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // If the value check rejects the text, bBreak tells the caller to stop the paste
                // without this method showing a message of its own.
                if (!(bConvert)) {
                    // 入力チェックで、貼りつけ行に異常が発生貼りつけ行にある場合、貼りつけ処理は中止する。
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // Only a checked and normalized result is written into the cell; a null paste text
                // throws earlier and returns SYSTEM_ERROR.
                this.cValueCell.Value = strResult;

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

    }
}
