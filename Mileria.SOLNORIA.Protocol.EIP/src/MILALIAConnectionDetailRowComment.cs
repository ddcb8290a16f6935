/*
 * Binds one row of the connection detail grid to the free-text comment of a connection. Attach
 * validates the stored comment against a length limit and a control-character rule, then shows it
 * unchanged; the row has no default. Keystrokes are filtered by IsValidChar, and whole strings by
 * IsValidCharsString. OnCellValueChanged copies the cell text into the attached data whenever it
 * differs by ordinal comparison. Attach must come first, because the edit handler writes through
 * cCurrentConnectionData.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System;
    using System.Windows.Forms;
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;
    using Mileria.SOLNORIA.Utility;
    
    internal class MILALIAConnectionDetailRowComment : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        /// Maximum comment length from the range definition. It is used both as the text box limit
        /// and in the length check.
        /// </summary>
        static private readonly ushort COMMENT_MAX_INPUT_LENGTH = MILALIAConnectionDetailRangeDefine.COMMENT_MAX_LENGTH;

        #region プロパティ定義

        protected override string strItemName
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_NAME_COMMENT;
            }
        }
        protected override string strItemUnit
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        #endregion プロパティ定義

        public MILALIAConnectionDetailRowComment(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, COMMENT_MAX_INPUT_LENGTH)
        {
        }

        /// <summary>
        /// 接続詳細行をアタッチする
        /// </summary>
        /// <param name="cData">アタッチする接続情報データ</param>
        /// <param name="cConnectionEntry">アタッチする ConnectionEntry</param>
        /// <param name="cParser">EdsParser</param>
        /// <returns>処理結果コード</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            // Any exception during the check or cell update is returned as SYSTEM_ERROR.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                string strValue = string.Empty;
                bool bCheckResult = false;
                string strNormalizedValue = string.Empty;

                if ((cData == null) || (!cDataGridViewRow.Visible))
                {
                    // A detached or hidden row shows an empty comment.
                    strNormalizedValue = string.Empty;
                }
                else
                {
                    // A null comment makes the length check throw. That check returns
                    // SYSTEM_ERROR, and so does the attach.
                    strValue = cData.strComment;

                    // Stored comments are held to the input rules. Too long a comment, or one
                    // containing a control character, fails the attach.
                    uiResult = CheckAndNormalizationCell(strValue, null, out bCheckResult, out strNormalizedValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (!bCheckResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                cCurrentConnectionData = cData;

                UpdateItemName();     // 項目名の更新

                // セルの値の変更内容はset処理では反映させない
                bEditable = true;
                cValueCell.Value = strNormalizedValue;

                // Comments have no default value, so the stored default is always empty.
                strDefaultValue = string.Empty;

                UpdateItemUnit();     // 単位文字列の更新
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 説明文を取得する
        /// </summary>
        /// <param name="strDescription">説明文</param>
        /// <returns>処理結果コード</returns>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // A fixed resource text; unlike the numeric rows, nothing is formatted into it.
                strDescription = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_COMMENT_1;
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 接続詳細行のテキストが変更されたときの処理
        /// </summary>
        /// <param name="bChanged">接続情報データが変更されたかどうかの出力パラメータ</param>
        /// <returns>処理結果コード</returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;

            try
            {
                // An empty or cleared cell is treated as an empty string, so it can still be
                // compared and saved.
                string strValue = cValueCell.Value == null ? string.Empty : cValueCell.Value.ToString();

                // The comparison is ordinal, so a change of case alone counts as a change: "abc"
                // against "ABC" sets bChanged.
                if (String.Compare(cCurrentConnectionData.strComment, strValue, StringComparison.Ordinal) != 0)
                {
                    cCurrentConnectionData.strComment = strValue;
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 値のチェックを行う
        /// </summary>
        /// <param name="strCheckTarget">チェック対象の値</param>
        /// <param name="cMessageViewer">MessageViewer</param>
        /// <param name="bResult">チェック結果</param>
        /// <param name="strNormalizedValue">Normalized value</param>
        /// <returns>処理結果コード</returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer,
            out bool bResult, out string strNormalizedValue)
        {
            // Starting from true lets the length test and the character test chain, each running
            // only if the previous one passed.
            bResult = true;
            strNormalizedValue = string.Empty;

            try
            {
                // 入力値が最大文字数を超えていないか
                if (bResult)
                {
                    // A string exactly at the limit passes; one character more fails.
                    if (COMMENT_MAX_INPUT_LENGTH < strCheckTarget.Length)
                    {
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }

                if (bResult)
                {
                    // 使用禁止文字のチェック
                    bResult = IsValidCharsString(strCheckTarget);
                }

                if (!bResult)
                {
                    if (null != cMessageViewer)
                    {
                        // The error message is shown only when a viewer is given. Attach passes
                        // null, so a bad stored comment is reported only through the return code.
                        cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010003);
                    }
                }
                else
                {
                    // The normalized value is the input as-is, with no trimming or reformatting.
                    strNormalizedValue = strCheckTarget;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ペーストされた内容を，セルに代入可能な値に変換する
        /// </summary>
        /// <param name="strPasteText">ペーストされた内容</param>
        /// <param name="cMessageViewer">MessgeViewer</param>
        /// <param name="bBreak">中断判定結果</param>
        /// <returns>処理結果コード</returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;

            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // Pasted text is handled by the base helper with the comment length limit; its
                // bBreak result is passed through.
                uiResult = this.PasteToValue(strPasteText, COMMENT_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 利用可能文字かをチェックする
        /// </summary>
        /// <param name="chTarget"></param>
        /// <param name="cModifierKeys"></param>
        /// <returns>意図した値の場合は true / 異なる場合は false</returns>
        protected override bool IsValidChar(char chTarget, Keys cModifierKeys)
        {
            bool bIsValid = false;

            // Control キーとの同時押しをチェック
            if ((cModifierKeys & Keys.Control) != 0)
            {
                // Any key pressed with Ctrl held is accepted before the character itself is
                // examined.
                bIsValid = true;
            }
            else if (CHAR_ASCII_BS == chTarget)
            {
                // Backspace is let through before the control-character range test below, which
                // would otherwise reject it.
                bIsValid = true;
            }
            else
            {
                // Characters from CHAR_ASCII_NULL through CHAR_ASCII_US, and CHAR_ASCII_DEL,
                // cannot be typed; everything else is allowed.
                if ((CHAR_ASCII_NULL <= chTarget) && (chTarget <= CHAR_ASCII_US))
                {
                    bIsValid = false;
                }
                else if (chTarget == CHAR_ASCII_DEL)
                {
                    bIsValid = false;
                }
                else
                {
                    bIsValid = true;
                }
            }

            return bIsValid;
        }

        /// <summary>
        /// 利用可能文字から成る文字列かをチェックする
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns>意図した値の場合は true / 異なる場合は false</returns>
        protected override bool IsValidCharsString(string strTarget)
        {
            bool bIsValid = true;

            // Null or empty text is valid, so an empty comment always passes this check.
            if (string.IsNullOrEmpty(strTarget))
            {
                bIsValid = true;
            }
            else
            {
                // Stops at the first character in the CHAR_ASCII_NULL to CHAR_ASCII_US range or
                // equal to CHAR_ASCII_DEL. Unlike IsValidChar, this check makes no exception for
                // backspace or Ctrl.
                foreach (char chTarget in strTarget)
                {
                    if ((CHAR_ASCII_NULL <= chTarget) && (chTarget <= CHAR_ASCII_US))
                    {
                        bIsValid = false;
                        break;
                    }
                    else if (chTarget == CHAR_ASCII_DEL)
                    {
                        bIsValid = false;
                        break;
                    }
                }
            }

            return bIsValid;
        }
    }
}
