/*
 * Binds one row of the connection detail grid to the attribute ID of a connection. Attach formats
 * cData.usAttributeID as decimal text and runs it through the same length and range check used for
 * typed input. It then shows the result in the value cell and keeps the formatted manager default
 * for the description text. When the user edits the cell, OnCellValueChanged parses the text back
 * to a ushort and writes it into the attached data only if it differs. Attach has to run first,
 * because the edit handler writes through cCurrentConnectionData.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Parser.CIP;
    using Mileria.SOLNORIA.Utility;
    internal class MILALIAConnectionDetailRowAttributeID : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// Composite format that writes the value as plain decimal digits, so 100 shows as "100".
        /// Cell conversion, default conversion, normalization and the range text all use it, so
        /// they produce matching strings.
        /// </summary>
        static private readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// Allowed attribute ID range, built from the range definition's MIN and MAX cast to uint.
        /// It is passed to the input check and rendered with ToString inside the description.
        /// </summary>
        static private readonly MILALIARange ATTRIBUTE_ID_RANGE
            = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.ATTRIBUTE_ID.MIN,
                              (uint)MILALIAConnectionDetailRangeDefine.ATTRIBUTE_ID.MAX,
                              DISPLAY_FORMAT);
        /// <summary>
        /// Input length cap handed to the base text box and to the check and paste helpers. Five
        /// characters is enough for the largest ushort, 65535.
        /// </summary>
        static private readonly int ATTRIBUTE_ID_MAX_INPUT_LENGTH = 5;

        protected override string strItemName
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_NAME_ATTRIBUTE_ID;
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
        /// The base text box receives the five-character input limit here, so typing is capped
        /// before any range check runs.
        /// </summary>
        public MILALIAConnectionDetailRowAttributeID(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, ATTRIBUTE_ID_MAX_INPUT_LENGTH)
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
            // Any exception raised while converting or touching the grid cell is turned into
            // SYSTEM_ERROR by the catch below.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                string strValue = string.Empty;
                bool bCheckResult = false;
                string strNormalizedValue = string.Empty;
                bool bConversionResult = false;
                string strDefaultDisplayValue = string.Empty;

                // With no data, or with the row hidden, nothing is converted. The cell and the
                // default text both end up empty, because strNormalizedValue keeps its initial
                // empty string.
                if ((cData == null) || (!cDataGridViewRow.Visible))
                {
                    strValue = string.Empty;
                    strDefaultDisplayValue = string.Empty;
                }
                else
                {
                    // Turns the stored ushort into display text; a failed conversion aborts the
                    // whole attach.
                    uiResult = ConvertDataToDisplay(cData.usAttributeID, DISPLAY_FORMAT, out strValue, out bConversionResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The stored value goes through the same rules as user input, with no message
                    // viewer. A stored value of 70000 could not occur as a ushort, but one outside
                    // ATTRIBUTE_ID_RANGE returns bCheckResult false and the attach fails.
                    uiResult = CheckAndNormalizationCell(strValue, null, out bCheckResult, out strNormalizedValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (!bCheckResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The default comes from the default-value manager and uses the same format,
                    // so the description shows it exactly as the cell would.
                    ushort usInputAttributeDefaultValue = MILALIAConnectionDefaultValueManager.GetAttributeIDDefault();
                    bCheckResult = false;
                    uiResult = ConvertDataToDisplay(usInputAttributeDefaultValue, DISPLAY_FORMAT, out strDefaultDisplayValue, out bConversionResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // Stored even when null; OnCellValueChanged later compares against and writes into
                // this object.
                cCurrentConnectionData = cData;

                UpdateItemName();     // 項目名の更新

                // セルの値の変更内容はset処理では反映させない
                bEditable = true;
                // The cell gets the normalized text rather than strValue, so what is shown matches
                // what the input check would produce for that value.
                cValueCell.Value = strNormalizedValue;
                bConversionResult = false;

                // Kept for GetDescription, which inserts it into the help text.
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
                // The resource template receives the default display text as argument 0 and the
                // range text as argument 1.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                               Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_ATTRIBUTE_ID_1,
                                               this.strDefaultValue,
                                               ATTRIBUTE_ID_RANGE.ToString());
            }
            catch
            {
                // On a formatting failure the caller gets an empty description, never a partial
                // one.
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
                // Cell text that does not convert to a ushort stops the update before the data is
                // touched. A null cell value makes ToString throw, which the catch turns into
                // SYSTEM_ERROR.
                if ((SOLNORIAReturnCode.SUCCESS != uiResult) || (!bConversionResult))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Only a real difference is written and reported. Data 3 with cell "3" leaves
                // bChanged false; cell "4" stores 4 and sets bChanged true.
                if (cCurrentConnectionData.usAttributeID != usValue)
                {
                    cCurrentConnectionData.usAttributeID = usValue;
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

                // Delegates to the base overload with this row's length limit, range and format.
                // Its return code is passed back unchanged.
                uiResult = this.CheckAndNormalizationCell(strCheckTarget,
                                                     ATTRIBUTE_ID_MAX_INPUT_LENGTH,
                                                     ATTRIBUTE_ID_RANGE,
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

                // The base paste helper applies the five-character limit and sets bBreak. Any
                // non-success code becomes SYSTEM_ERROR.
                uiResult = this.PasteToValue(strPasteText, ATTRIBUTE_ID_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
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
