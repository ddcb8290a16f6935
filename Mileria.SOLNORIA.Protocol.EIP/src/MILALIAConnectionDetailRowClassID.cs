/*
 * Binds one row of the connection detail grid to the class ID of a connection. Attach formats
 * cData.usClassID as decimal text, validates it against the row's length limit and CLASS_ID_RANGE,
 * and shows the normalized text. It also keeps the formatted manager default for the description.
 * Edits flow back through OnCellValueChanged, which parses the cell to a ushort and updates the
 * attached data only when the value differs. Attach must come first, since the edit handler writes
 * through cCurrentConnectionData.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;
    using Mileria.SOLNORIA.Utility;
    
    internal class MILALIAConnectionDetailRowClassID : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// Decimal format with no separators, so 42 renders as "42". It is used for the cell text,
        /// the default text, normalization and the range text alike.
        /// </summary>
        static private readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// Allowed class ID range from the range definition's MIN and MAX, cast to uint.
        /// GetDescription prints it via ToString, and the input check enforces it.
        /// </summary>
        static private readonly MILALIARange CLASS_ID_RANGE
            = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CLASS_ID.MIN,
                              (uint)MILALIAConnectionDetailRangeDefine.CLASS_ID.MAX,
                              DISPLAY_FORMAT);
        /// <summary>
        /// Five characters covers every ushort up to 65535; the same limit goes to the base text
        /// box, the check and the paste helper.
        /// </summary>
        static private readonly int CLASS_ID_MAX_INPUT_LENGTH = 5;

        protected override string strItemName
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_NAME_CLASS_ID;
            }
        }
        protected override string strItemUnit
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>
        /// The base row receives the length limit here, so typing is capped before any range check
        /// runs.
        /// </summary>
        public MILALIAConnectionDetailRowClassID(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, CLASS_ID_MAX_INPUT_LENGTH)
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
            // Exceptions from conversion or from cell access all come back as SYSTEM_ERROR.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                string strValue = string.Empty;
                bool bCheckResult = false;
                string strNormalizedValue = string.Empty;
                bool bConversionResult = false;
                string strDefaultDisplayValue = string.Empty;

                // A detached or hidden row converts nothing. The cell shows the still-empty
                // strNormalizedValue and the default text is empty.
                if ((cData == null) || (!cDataGridViewRow.Visible))
                {
                    strValue = string.Empty;
                    strDefaultDisplayValue = string.Empty;
                }
                else
                {
                    // Stored ushort to display text; a failed conversion ends the attach with
                    // SYSTEM_ERROR.
                    uiResult = ConvertDataToDisplay(cData.usClassID, DISPLAY_FORMAT, out strValue, out bConversionResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The stored value has to pass the same check as typed input. A value outside
                    // CLASS_ID_RANGE gives bCheckResult false and the attach fails.
                    uiResult = CheckAndNormalizationCell(strValue, null, out bCheckResult, out strNormalizedValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (!bCheckResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    bConversionResult = false;
                    ushort usClassId = 0;
                    // The manager default is formatted the same way as the cell, so the
                    // description and the cell agree on its wording.
                    usClassId = MILALIAConnectionDefaultValueManager.GetClassIDDefault(); 
                    uiResult = ConvertDataToDisplay(usClassId, DISPLAY_FORMAT, out strDefaultDisplayValue, out bConversionResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // OnCellValueChanged writes edits into this object, so it is stored even when it
                // is null.
                cCurrentConnectionData = cData;

                UpdateItemName();     // 項目名の更新

                // セルの値の変更内容はset処理では反映させない
                bEditable = true;
                // The normalized text, not the raw conversion, is what the user sees.
                cValueCell.Value = strNormalizedValue;

                // Read later by GetDescription as its first format argument.
                strDefaultValue = strDefaultDisplayValue;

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
                // Template arguments: 0 is the default display text and 1 is the range text.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                               Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CLASS_ID_1,
                                               this.strDefaultValue,
                                               CLASS_ID_RANGE.ToString());
            }
            catch
            {
                // Any failure yields an empty description together with SYSTEM_ERROR.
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
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                ushort usValue = 0;
                bool bConversionResult = false;

                // データ型へ型変換
                uiResult = ConvertDisplayToData(cValueCell.Value.ToString(), out usValue, out bConversionResult);
                // Unparsable cell text stops the update before the data is modified. A null cell
                // value throws on ToString and is caught as SYSTEM_ERROR.
                if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Writes only on a real change. Data 10 with cell "10" reports no change; cell
                // "11" stores 11 and sets bChanged.
                if (cCurrentConnectionData.usClassID != usValue)
                {
                    cCurrentConnectionData.usClassID = usValue;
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
            bResult = false;
            strNormalizedValue = string.Empty;

            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // Delegates to the base overload with this row's limit, range and format, and
                // passes its return code straight back.
                uiResult = this.CheckAndNormalizationCell(strCheckTarget,
                                                     CLASS_ID_MAX_INPUT_LENGTH,
                                                     CLASS_ID_RANGE,
                                                     DISPLAY_FORMAT,
                                                     cMessageViewer,
                                                     out bResult,
                                                     out strNormalizedValue);

                return uiResult;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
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

                // The base helper applies the length limit to pasted text and decides bBreak. Any
                // non-success code is reported as SYSTEM_ERROR.
                uiResult = this.PasteToValue(strPasteText, CLASS_ID_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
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
    }
}
