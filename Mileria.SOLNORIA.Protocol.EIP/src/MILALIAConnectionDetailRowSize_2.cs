/*
 * Keeps the size cell of a scanner-to-adapter connection detail grid in step with the service,
 * data type and tag rows. Attach works out the allowed size range from the connection data and
 * stores it in m_cRange, which the normalization and description code later read. It then formats
 * and normalizes the stored size into the cell and formats the default size. The constructor
 * subscribes to the other three rows; their handlers recompute the range through GetRange and, in
 * the cases each one checks, replace an out-of-range size with the range maximum. For write
 * services GetRange shortens the maximum by the number of data elements the tag text fills, and
 * OnCellValueChanged writes an edited cell value back into the connection data.
 */
using System;
using System.Linq;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    // <summary>
    // 接続詳細：「サイズ」行(スキャナ→アダプタ用)
    // </summary>
    internal class MILALIAConnectionDetailRowSize_2 : MILALIAConnectionDetailRowNumberTextBox
    {
        // セル値の表示形式指定文字列
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        // セル値入力の最大文字列長
        private static readonly int SIZE_MAX_INPUT_LENGTH = 3;

        // 設定範囲オブジェクト
        private MILALIARange m_cRange;
        // データタイプ行オブジェクト
        private MILALIAConnectionDetailRowDatatype m_cDatatypeRow;
        // サービス行オブジェクト
        private MILALIAConnectionDetailRowService_2 m_cServiceRow;
        // タグ行オブジェクト
        private MILALIAConnectionDetailRowTag m_cTagRow;

        // <summary>項目名文字列を返すプロパティ</summary>
        protected override string strItemName
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_NAME_SIZE;
            }
        }

        // <summary>単位を表示するセルに表示する文字列を返すプロパティ</summary>
        protected override string strItemUnit
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /* FUNCTION----------------------------------------------------------------------*
         * コンストラクタ
         * ---------------
         * [引数]     cTarget : 対象のMNCEIPConnectionDetailDataGridViewオブジェクト
         *            cDatatypeRow : データタイプ行オブジェクト
         *            cServiceRow : サービス行オブジェクト
         *            cTagRow : タグ行オブジェクト
         * [戻り値]   なし。
         *-------------------------------------------------------------------------------*/
        public MILALIAConnectionDetailRowSize_2(MILALIAConnectionDetailDataGridView cTarget, MILALIAConnectionDetailRowDatatype cDatatypeRow, MILALIAConnectionDetailRowService_2 cServiceRow, MILALIAConnectionDetailRowTag cTagRow)
            : base(cTarget, SIZE_MAX_INPUT_LENGTH)
        {
            // The three rows are kept only so their events can be wired here; the handlers read
            // service, data type and tag from cCurrentConnectionData, not from these row objects.
            this.m_cDatatypeRow = cDatatypeRow;
            this.m_cServiceRow = cServiceRow;
            this.m_cTagRow = cTagRow;
            // The data type and service rows each get two handlers: a selection handler that
            // ranges with the newly selected value, and OnOtherCellValueChanged, which ranges with
            // the values already held in the connection data.
            this.m_cDatatypeRow.SelectedIndexChanged += OnDatatypeSelectedIndexChanged;
            this.m_cDatatypeRow.CellValueChanged += OnOtherCellValueChanged;
            this.m_cServiceRow.SelectedIndexChanged += OnServiceSelectedIndexChanged;
            this.m_cServiceRow.CellValueChanged += OnOtherCellValueChanged;
            // The tag row affects the range only for write services, where the tag length shortens
            // the maximum in GetRange.
            this.m_cTagRow.CellValueChanged += OnOtherCellValueChanged;
        }

        /* FUNCTION----------------------------------------------------------------------*
         * 指定した接続情報にこの行オブジェクトを関連付ける。
         * ---------------
         * [引数]     cData : 関連付ける接続情報を格納したMNCEIPConnectionDataオブジェクト
         * [引数]     cConnectionEntry : 接続エントリ情報
         * [引数]     cParser : Parserオブジェクト
         * [戻り値]   処理結果。
         *            処理が成功した場合はSUCCESSを返す。
         *            引数が不正な形式の場合等はSYSTEM_ERRORを返す。
         *-------------------------------------------------------------------------------*/
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // These stay empty when there is no data or the row is hidden, so the cell value
                // and default value are cleared at the end.
                string strModifiedValue = string.Empty;
                bool bModifiedResult = false;
                string strConvertedValue = string.Empty;
                bool bConvertedInValidButIgnor = false;
                string strConvertedDefaultValue = string.Empty;
                
                // 引数check
                if ((null == cData)
                     || (!cDataGridViewRow.Visible))
                {
                    strModifiedValue = string.Empty;
                    strConvertedDefaultValue = string.Empty;
                    ushort usRangeMin = 0;
                    ushort usRangeMax = 0;
                    // With no data to go by, the range falls back to read service, INT type and an
                    // empty tag, so m_cRange is still set on this path for later normalization and
                    // description.
                    uiResult = GetRange(ParamDefine.MILALIAService.READ, ParamDefine.MILALIADatatype.INT_TYPE, string.Empty, out usRangeMin, out usRangeMax);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    this.m_cRange = new MILALIARange(usRangeMin, usRangeMax, DISPLAY_FORMAT);
                }
                else
                {
                    ushort usRangeMin = 0;
                    ushort usRangeMax = 0;
                    // The range has to be set before the normalization below, because
                    // CheckAndNormalizationCell checks against m_cRange.
                    uiResult = GetRange(cData.usService, cData.usDatatype, cData.strTag, out usRangeMin, out usRangeMax);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    this.m_cRange = new MILALIARange(usRangeMin, usRangeMax, DISPLAY_FORMAT);

                    // The stored size is formatted with {0:D}, e.g. 12 becomes "12"; a false
                    // result flag is treated as a failure just like a failing return code.
                    uiResult = ConvertDataToDisplay(cData.usSize, DISPLAY_FORMAT, out strModifiedValue, out bModifiedResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                        || (!bModifiedResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // A null message viewer runs the formatted size through the same length and
                    // range check as typed input without a viewer; a false flag ends Attach with
                    // SYSTEM_ERROR.
                    uiResult = CheckAndNormalizationCell(strModifiedValue, null, out bModifiedResult, out strConvertedValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (!bModifiedResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    bConvertedInValidButIgnor = false;
                    // The default size comes from the shared default manager and is formatted the
                    // same way, for use in the description text.
                    ushort usConvertedValue = MILALIAConnectionDefaultValueManager.GetSizeDefault();
                    uiResult = ConvertDataToDisplay(usConvertedValue, DISPLAY_FORMAT, out strConvertedDefaultValue, out bConvertedInValidButIgnor);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                        || (!bConvertedInValidButIgnor))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                // On the no-data path this stores null.
                cCurrentConnectionData = cData;

                // The row is made editable on both paths; on the no-data path it gets an empty
                // value and an empty default.
                UpdateItemName();
                bEditable = true;
                this.cValueCell.Value = strConvertedValue;
                strDefaultValue = strConvertedDefaultValue;
                UpdateItemUnit();
            }
            catch
            {
                // Any exception maps to SYSTEM_ERROR, but fields set before the failure, such as
                // m_cRange, keep their new values.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /* FUNCTION----------------------------------------------------------------------*
         * この行のダイアログ用説明文を取得する。
         * ---------------
         * [引数]     strDescription : 説明文
         * [戻り値]   処理結果。
         *            処理が成功した場合はSUCCESSを返す。
         *            予期せぬエラーが発生した場合はSYSTEM_ERRORを返す。
         *-------------------------------------------------------------------------------*/
        public override uint GetDescription(out string strDescription)
        {
            // Cleared first so that a failure leaves an empty description.
            strDescription = string.Empty;
            try
            {
                // Arguments in order are the default size text, the current range text, then min
                // and max for INT read, INT write, DINT read and DINT write; the resource
                // placeholders must follow this order. The write maxima shown are the fixed table
                // values, before GetRange subtracts the tag length.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_SIZE_2
                                   , strDefaultValue
                                   , m_cRange.ToString()
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_READ.MIN
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_READ.MAX
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_WRITE.MIN
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_WRITE.MAX
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_READ.MIN
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_READ.MAX
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_WRITE.MIN
                                   , MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_WRITE.MAX
                                   );
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /* FUNCTION----------------------------------------------------------------------*
         * セル選択肢編集後イベント(セル値を接続情報へ反映する処理)
         * ---------------
         * [引数]     bChanged : 接続情報が変更された場合はtrue、変更がない場合はfalseを返す格納先
         * [戻り値]   処理結果。
         *            処理が成功した場合はSUCCESSを返す。
         *            予期せぬエラーが発生した場合はSYSTEM_ERRORを返す。
         *-------------------------------------------------------------------------------*/
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                ushort usConvertedValue = 0;
                bool bConvertedResult = false;
                // The cell text is parsed back into an unsigned 16-bit size; a failed parse
                // returns SYSTEM_ERROR with bChanged still false.
                uiResult = ConvertDisplayToData(cValueCell.Value.ToString(), out usConvertedValue, out bConvertedResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                    || (!bConvertedResult))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // The value is written only when it differs, so bChanged is true only when the
                // connection data really changed.
                if (cCurrentConnectionData.usSize != usConvertedValue)
                {
                    cCurrentConnectionData.usSize = usConvertedValue;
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

        // <summary>
        // データタイプ行でコンボボックスのインデックスが変更された時の処理を記述したイベントハンドラ
        // </summary>
        private void OnDatatypeSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<ushort> cSender, ushort changedValue)
        {
            // Failures end silently because an event handler returns nothing; the range or cell is
            // then left as far as it got.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                
                ushort usRangeMin = 0;
                ushort usRangeMax = 0;
                // The range uses the newly selected data type from the event argument plus the
                // service and tag already in the connection data.
                uiResult = GetRange(cCurrentConnectionData.usService, changedValue, cCurrentConnectionData.strTag, out usRangeMin, out usRangeMax);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return;
                }
                // The range is replaced even when no clamp follows, so later normalization and the
                // description use the new limits.
                this.m_cRange = new MILALIARange(usRangeMin, usRangeMax, DISPLAY_FORMAT);

                // The first two tests together hold only for DINT, so this handler clamps only on
                // a switch to DINT; other cases are left to OnOtherCellValueChanged, which is also
                // subscribed to this row.
                if ((ParamDefine.MILALIADatatype.INT_TYPE != changedValue)
                    && (ParamDefine.MILALIADatatype.DINT_TYPE == changedValue)
                    && (!m_cRange.IsInRange(this.cCurrentConnectionData.usSize))
                    )
                {
                    bool bConvertedResult = false;
                    string strConvertedValue = string.Empty;
                    // An out-of-range size is replaced by the range maximum, not the minimum; only
                    // the cell is written here, not cCurrentConnectionData.usSize.
                    uiResult = ConvertDataToDisplay(usRangeMax, DISPLAY_FORMAT, out strConvertedValue, out bConvertedResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                        || (!bConvertedResult))
                    {
                        return;
                    }
                    cValueCell.Value = strConvertedValue;
                }
            }
            catch
            {
            }
        }

        // <summary>
        // サービス行でコンボボックスのインデックスが変更された時の処理を記述したイベントハンドラ
        // </summary>
        private void OnServiceSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<ushort> cSender, ushort changedValue)
        {
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                
                ushort usRangeMin = 0;
                ushort usRangeMax = 0;
                // The range uses the newly selected service from the event argument plus the data
                // type and tag already in the connection data.
                uiResult = GetRange(changedValue, cCurrentConnectionData.usDatatype, cCurrentConnectionData.strTag, out usRangeMin, out usRangeMax);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return;
                }
                this.m_cRange = new MILALIARange(usRangeMin, usRangeMax, DISPLAY_FORMAT);

                // The first two tests together hold only for WRITE, whose maximum GetRange
                // shortens by the tag length, so a switch to write can push the stored size out of
                // range.
                if ((ParamDefine.MILALIAService.READ != changedValue)
                    && (ParamDefine.MILALIAService.WRITE == changedValue)
                    && (!m_cRange.IsInRange(this.cCurrentConnectionData.usSize))
                    )
                {
                    bool bConvertedResult = false;
                    string strConvertedValue = string.Empty;
                    // As with the data type handler, the cell receives the formatted maximum and
                    // the connection data is not written directly.
                    uiResult = ConvertDataToDisplay(usRangeMax, DISPLAY_FORMAT, out strConvertedValue, out bConvertedResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                        || (!bConvertedResult))
                    {
                        return;
                    }
                    cValueCell.Value = strConvertedValue;
                }
            }
            catch
            {
            }
        }

        // <summary>
        // データタイプ行・サービス行・タグ行でセルの値変更をしたときの処理を記述したイベントハンドラ
        // </summary>
        private uint OnOtherCellValueChanged()
        {
            // The result code goes back to the row that raised the event; on any failure the cell
            // keeps its value.
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;
                ushort usRangeMin = 0;
                ushort usRangeMax = 0;
                // All three inputs are read from the connection data, not from the row that raised
                // the event.
                uiResult = GetRange(cCurrentConnectionData.usService, cCurrentConnectionData.usDatatype, cCurrentConnectionData.strTag, out usRangeMin, out usRangeMax);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                this.m_cRange = new MILALIARange(usRangeMin, usRangeMax, DISPLAY_FORMAT);
                
                //if is not in range(min ~ max), change to max value
                if (!m_cRange.IsInRange(this.cCurrentConnectionData.usSize))
                {
                    bool bConvertedResult = false;
                    string strConvertedValue = string.Empty;
                    // The formatted maximum replaces the cell text, e.g. a maximum of 40 becomes
                    // "40".
                    uiResult = ConvertDataToDisplay(usRangeMax, DISPLAY_FORMAT, out strConvertedValue, out bConvertedResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResult)
                        || (!bConvertedResult))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    cValueCell.Value = strConvertedValue;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /* FUNCTION----------------------------------------------------------------------*
         * セル値がVALID判定され修正候補となった場合の書式確認処理。
         * ---------------
         * [引数]     strCheckTarget: 修正候補の文字列。
         *            cMessageViewer: エラーメッセージ表示用 SOLNORIAErrorHandlerオブジェクト(修正候補として使用している場合は null)。
         *            bResult: TRUE：書式正  FALSE：異常
         *            strNormalizedValue : 正規化した結果を格納する変数
         * [戻り値]   処理結果。
         *            処理が成功した場合はSUCCESSを返す。
         *            予期せぬエラーが発生した場合はSYSTEM_ERRORを返す。
         *-------------------------------------------------------------------------------*/
        protected override uint CheckAndNormalizationCell(string strCheckTarget, Mileria.SOLNORIA.Common.IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;
            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                // Delegates to the base overload with this row's limits: at most three characters,
                // the current m_cRange and the {0:D} format, so the check follows whichever range
                // the last GetRange call produced.
                uiResult = CheckAndNormalizationCell(strCheckTarget, SIZE_MAX_INPUT_LENGTH, m_cRange, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
                return uiResult;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /* FUNCTION----------------------------------------------------------------------*
         * 貼り付け操作対象となったセルで、貼り付け可否判定および貼り付け可能であった場合の動作処理。
         * ---------------
         * [引数]     strPasteText : クリップボードから取得した貼り付け内容文字列
         *            cMessageViewer : エラーメッセージ表示用のIMNCMessageViewerオブジェクト
         *            bBreak : この要素の貼り付けのみを抑止して処理を継続する場合はfalse、
         *                     処理を中断する場合はtrueを返す格納先
         * [戻り値]   処理結果。
         *            処理が成功した場合はSUCCESSを返す。
         *            予期せぬエラーが発生した場合はSYSTEM_ERRORを返す。
         *-------------------------------------------------------------------------------*/
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                // Pasted text is checked by the base overload with the three-character limit; any
                // non-success code becomes SYSTEM_ERROR, while bBreak keeps what the base set.
                uint uiResult = PasteToValue(strPasteText, SIZE_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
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

        // <summary>
        // 指定したサービス,データタイプ,タグに対応した入力範囲を取得する
        // </summary>
        private uint GetRange(ushort usService, ushort usDatatype, string strTag, out ushort usSizeMin, out ushort usSizeMax)
        {
            // Outputs are zeroed first, so a failure leaves a 0 to 0 range in the out values.
            usSizeMin = 0;
            usSizeMax = 0;
            try
            {
                ushort usRangeMin = 0;
                ushort usRangeMax = 0;

                // Read ranges come straight from the fixed table for each data type; the tag plays
                // no part.
                if (ParamDefine.MILALIAService.READ == usService)
                {
                    if (ParamDefine.MILALIADatatype.INT_TYPE == usDatatype)
                    {
                        usRangeMin = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_READ.MIN;
                        usRangeMax = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_READ.MAX;
                    }
                    else if (ParamDefine.MILALIADatatype.DINT_TYPE == usDatatype)
                    {
                        usRangeMin = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_READ.MIN;
                        usRangeMax = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_READ.MAX;
                    }
                    else
                    {
                        // 上記以外はありえない(事前のcheckで排除済み)、かつ来てはいけないname space
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else if (ParamDefine.MILALIAService.WRITE == usService)
                {
                    // Element size in bytes, 2 for INT and 4 for DINT, which divides the tag
                    // length below.
                    ushort usDatatypeSize = 0;

                    if (ParamDefine.MILALIADatatype.INT_TYPE == usDatatype)
                    {
                        usRangeMin = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_WRITE.MIN;
                        usRangeMax = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_INT_WRITE.MAX;
                        usDatatypeSize = 2;
                    }
                    else if (ParamDefine.MILALIADatatype.DINT_TYPE == usDatatype)
                    {
                        usRangeMin = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_WRITE.MIN;
                        usRangeMax = MILALIAConnectionDetailRangeDefine.SIZE_SCANNER_DINT_WRITE.MAX;
                        usDatatypeSize = 4;
                    }
                    else
                    {
                        // 上記以外はありえない(事前のcheckで排除済み)、かつ来てはいけないname space
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    
                    // Count() counts the UTF-16 characters of the tag; a null tag throws and ends
                    // in SYSTEM_ERROR through the catch.
                    ushort usTagCharNum = (ushort)strTag.Count();
                    // This is a rounded-up division giving the number of elements the tag text
                    // fills. A 5-character tag with DINT gives 5/4 = 1 remainder 1, so 2; with INT
                    // it gives 5/2 = 2 remainder 1, so 3. An empty tag gives 0 and leaves the
                    // maximum unchanged.
                    ushort usSizeNum = (ushort)(usTagCharNum / usDatatypeSize);
                    if ((usTagCharNum % usDatatypeSize) != 0)
                    {
                        usSizeNum++;
                    }
                    // The write maximum is cut by those elements, e.g. a table maximum of 40 with
                    // a 5-character DINT tag becomes 38; the minimum is not adjusted.
                    usRangeMax = (ushort)(usRangeMax - usSizeNum);

                }
                // For a service that is neither read nor write, neither branch runs, so both
                // outputs stay 0 and the call still returns SUCCESS.
                usSizeMin = usRangeMin;
                usSizeMax = usRangeMax;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
