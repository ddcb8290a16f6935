/*
 * Drives the grid row for the O->T RPI of a connection, stored in uiOT_RPI and shown in
 * microseconds. Attach reads the entry's OTRPI to decide editability and the allowed range in
 * m_cRange, then revalidates the stored value with CheckAndNormalizationCell. The check tests
 * length, parse, range and interval multiple, and may offer a rounded-up value through a dialog
 * when a viewer is supplied. PasteToValue routes pasted text through the same check, and
 * OnCellValueChanged copies the accepted cell value into uiOT_RPI. GetDescription and the check
 * both rely on m_cRange as left by the most recent Attach.
 */
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続詳細リスト行「RPI 3」クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowRPI_3 : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// 共通部制御機能インスタンス
        /// </summary>
        private SOLNORIACoreCtrl m_cCoreCtrl;
        /// <summary>
        /// EDS再生範囲表示形式
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// 範囲情報
        /// </summary>
        private static readonly MILALIARange RPI_RANGE = new MILALIARange(MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MIN,
                                                                        MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MAX,
                                                                        DISPLAY_FORMAT);
        /// <summary>
        /// 入力可能な最長文字数
        /// </summary>
        private static readonly int RPI_MAX_INPUT_LENGTH = 8;
        /// <summary>
        /// 入力間隔
        /// </summary>
        private static readonly uint RPI_INPUT_INTERVAL = MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;
        /// <summary>
        /// メッセージ表示オーナーへの参照
        /// </summary>
        private IWin32Window m_cMessageOwner;

        /// <summary>
        /// Range in force for this row: null after a hidden/no-data Attach, otherwise RPI_RANGE, a
        /// single fixed value, or its intersection with the parameter range.
        /// </summary>
        private SOLNORIARange m_cRange;

        /// <summary>
        /// Shown in the interval dialog and in the out-of-range message.
        /// </summary>
        protected override string strItemName
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_NAME_RPI;
            }
        }
        /// <summary>
        /// Unit passed to the interval confirmation dialog.
        /// </summary>
        protected override string strItemUnit
        {
            get
            {
                return Properties.Resources.CONNECTION_DETAIL_UNIT_MICRO_SECOND;
            }
        }

        /// <summary>
        /// のコンストラクタ
        /// </summary>
        /// <param name="cTarget">所属先の接続詳細データグリッドビュー</param>
        /// <param name="cCoreCtrl">共通部制御機能インスタンス</param>
        /// <param name="cMessageOwner">メッセージ表示オーナーへの参照</param>
        public MILALIAConnectionDetailRowRPI_3(
            MILALIAConnectionDetailDataGridView cTarget,
            SOLNORIACoreCtrl cCoreCtrl,
            IWin32Window cMessageOwner)
            : base(cTarget, RPI_MAX_INPUT_LENGTH)
        {
            // Kept solely for the interval confirmation dialog raised by the check.
            m_cCoreCtrl = cCoreCtrl;
            m_cMessageOwner = cMessageOwner;
        }

        /// <summary>
        /// データを接続情報内に反映
        /// </summary>
        /// <param name="cData">反映先の接続情報</param>
        /// <param name="cConnectionEntry">接続エントリ</param>
        /// <param name="cParser">パーサ</param>
        /// <returns>処理結果</returns>
        public override uint Attach(
            MILALIAConnectionData cData,
            ConnectionEntry cConnectionEntry,
            EDSFileParser cParser)
        {
            // Any exception becomes SYSTEM_ERROR. Because m_cRange is replaced before the later
            // checks, an error after that point changes the range but not the cell, default text
            // or editable flag.
            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                string strDisplayData = string.Empty;
                bool bDisplayValidity = false;

                string strDisplayValue = string.Empty;

                bool bDisplayDefaultDataValidity = false;
                string strDisplayDefaultData = string.Empty;

                bool bEditable = false;

                // Without data, or on a hidden row, the range is dropped and empty texts are
                // committed as read-only. The entry is not checked on this path.
                if ((null == cData) || (false == cDataGridViewRow.Visible))
                {
                    strDisplayData = string.Empty;
                    strDisplayDefaultData = string.Empty;
                    m_cRange = null;
                }
                else
                {
                    if (null == cConnectionEntry)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    uint uiOT_RPIDefault;

                    // No OTRPI field: the row is editable across the default RPI range of this
                    // row.
                    if (null == cConnectionEntry.OTRPI)
                    {
                        bEditable = true;
                        m_cRange = RPI_RANGE;
                    }
                    else if (RPIField.ValueType.NumberValue == cConnectionEntry.OTRPI.eValueType)
                    {
                        // A numeric OTRPI pins the value. The range holds only that number, and
                        // editing is off.
                        bEditable = false;
                        m_cRange = new MILALIARange(
                            cConnectionEntry.OTRPI.NumberValue,
                            cConnectionEntry.OTRPI.NumberValue,
                            DISPLAY_FORMAT);
                    }
                    else if (RPIField.ValueType.ParamValue == cConnectionEntry.OTRPI.eValueType)
                    {
                        // A parameter-backed OTRPI allows editing within the intersection of
                        // RPI_RANGE and the parameter's range.
                        bEditable = true;
                        SOLNORIARange[] cTargetRange = new SOLNORIARange[2];
                        cTargetRange[0] = RPI_RANGE;
                        cTargetRange[1] = new MILALIARange(
                            cConnectionEntry.OTRPI.ParamValue,
                            DISPLAY_FORMAT);
                        uiResultCode = SOLNORIARange.And(cTargetRange, out m_cRange, DISPLAY_FORMAT);
                        if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    else
                    {
                        // Unknown value types fail here, after no row state except m_cRange was
                        // touched.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Formats the stored O->T RPI and checks it without a viewer. No dialog can
                    // round it, so the stored value must already be inside m_cRange and a multiple
                    // of RPI_INPUT_INTERVAL, or Attach fails.
                    uiResultCode = ConvertDataToDisplay<uint>(cData.uiOT_RPI, DISPLAY_FORMAT, out strDisplayData, out bDisplayValidity);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDisplayValidity))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The normalized text returned here is what the cell ends up showing.
                    uiResultCode = CheckAndNormalizationCell(strDisplayData, null, out bDisplayDefaultDataValidity, out strDisplayValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bDisplayDefaultDataValidity)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    bDisplayValidity = false;
                    // The O->T default is used only as text for GetDescription.
                    uiOT_RPIDefault = MILALIAConnectionDefaultValueManager.GetOTRPIDefault(cConnectionEntry);
                    uiResultCode = ConvertDataToDisplay<uint>(uiOT_RPIDefault, DISPLAY_FORMAT, out strDisplayDefaultData, out bDisplayValidity);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDisplayValidity))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // This commit happens only after every step succeeded, or with empty values on the
                // hidden/no-data path.
                cCurrentConnectionData = cData;
                UpdateItemName();
                this.bEditable = bEditable;
                cValueCell.Value = strDisplayValue;
                strDefaultValue = strDisplayDefaultData;
                UpdateItemUnit();
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 説明取得
        /// </summary>
        /// <param name="strDescription">説明情報</param>
        /// <returns>処理結果</returns>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // Editable rows describe the default, the range and the interval. Fixed or cleared
                // rows use a text without values.
                if (true == bEditable)
                {
                    strDescription
                        = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_RPI_3_2,
                                        strDefaultValue, m_cRange.ToString(), RPI_INPUT_INTERVAL);
                }
                else
                {
                    strDescription
                        = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_RPI_3_1);
                }
            }
            catch
            {
                // Errors always return an empty description.
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 値が変更された際にデータを接続情報に反映
        /// </summary>
        /// <param name="bChanged">変更の有無</param>
        /// <returns>処理結果</returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // The cell text is converted back to a number. A null cell value throws and becomes
            // SYSTEM_ERROR.
            bChanged = false;
            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                uint uiData = 0;

                bool bDataValidity = false;
                uiResultCode = ConvertDisplayToData(cValueCell.Value.ToString(), out uiData, out bDataValidity);
                if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDataValidity))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Only a real difference updates uiOT_RPI and reports bChanged, so an unchanged
                // value leaves the data untouched.
                if (cCurrentConnectionData.uiOT_RPI != uiData)
                {
                    cCurrentConnectionData.uiOT_RPI = uiData;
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
        /// 入力値チェック・正規化
        /// </summary>
        /// <param name="strCheckTarget">チェック対象文字列</param>
        /// <param name="cMessageViewer">メッセージビューア</param>
        /// <param name="bResult">判定結果</param>
        /// <param name="strNormalizedValue">正規化文字列</param>
        /// <returns>処理結果</returns>
        protected override uint CheckAndNormalizationCell(
            string strCheckTarget,
            IMNCMessageViewer cMessageViewer,
            out bool bResult,
            out string strNormalizedValue)
        {
            // Each stage below runs only while bResult is still true.
            bResult = true;
            strNormalizedValue = string.Empty;

            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                uint uiData = 0;
                bool bDataConvertValidity = false;

                //最大文字数チェック
                if (true == bResult)
                {
                    // Anything over RPI_MAX_INPUT_LENGTH characters fails before parsing is tried.
                    if (RPI_MAX_INPUT_LENGTH < strCheckTarget.Length)
                    {
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }

                //データ値への変換
                if (true == bResult)
                {
                    // A failing conversion call aborts with SYSTEM_ERROR. Unparseable text just
                    // clears bResult, which leads to the range message.
                    uiResultCode = ConvertDisplayToData(strCheckTarget, out uiData, out bDataConvertValidity);
                    if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                    {
                        bResult = false;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    bResult = bDataConvertValidity;
                }

                bool bConfirm = false;

                //許容範囲チェック
                if (true == bResult)
                {
                    // True when the value is an exact multiple of the input interval, so no
                    // confirmation is needed.
                    bConfirm = 0 == (uiData % RPI_INPUT_INTERVAL);
                    // Out-of-range values bypass the interval dialog and fall to the error
                    // message.
                    if (m_cRange.IsInRange(uiData))
                    {
                        //入力値が入力間隔で割り切れない、かつ、メッセージビューアが指定されている場合
                        if ((false == bConfirm)
                            && (null != cMessageViewer))
                        {
                            //確認メッセージ表示
                            uint uiAlternativeData = uiData - (uiData % RPI_INPUT_INTERVAL) + RPI_INPUT_INTERVAL;

                            // Offers the next higher multiple. With an interval of 100, the input
                            // 250 gives 250 - 50 + 100 = 300. Yes continues with 300, any other
                            // answer rejects.
                            DialogResult eResponse = MILALIAMessageViewer.Show(m_cCoreCtrl,
                                                                         m_cMessageOwner,
                                                                         SOLNORIAMessageID.MSGID_00010007,
                                                                         strItemName,
                                                                         RPI_INPUT_INTERVAL,
                                                                         strItemUnit,
                                                                         uiAlternativeData);
                            if (DialogResult.Yes == eResponse)
                            {
                                //代替値にて検証継続
                                bConfirm = true;
                                uiData = uiAlternativeData;
                            }
                            else
                            {
                                //検証中止
                                bConfirm = false;
                            }
                        }

                        // A rejected or unconfirmable non-multiple returns SUCCESS with bResult
                        // false, and the range message is skipped.
                        if (false == bConfirm)
                        {
                            bResult = false;
                            return SOLNORIAReturnCode.SUCCESS;
                        }

                        //正規化された文字列を取得
                        bool bConversionValidity = false;
                        // The normalized text is the formatted, possibly rounded, number.
                        uiResultCode = ConvertDataToDisplay<uint>(uiData, DISPLAY_FORMAT, out strNormalizedValue, out bConversionValidity);
                        if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bConversionValidity))
                        {
                            bResult = false;
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // Rounding up can push the value past the maximum, so the range is tested
                        // again on the final number.
                        bResult = m_cRange.IsInRange(uiData);
                    }
                    else
                    {
                        // Out of range, so the value is rejected and the message below follows
                        // when a viewer exists.
                        bResult = false;
                    }
                }

                //エラーメッセージ表示
                if ((false == bResult)
                    && (null != cMessageViewer))
                {
                    // Posts the item name and allowed range for length, parse and range failures,
                    // but not after the interval dialog was declined.
                    cMessageViewer.SetMessage(MILALIAMessageID.MSGID_00060001,
                                              strItemName,
                                              m_cRange.ToString());
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        //<summary>
        //指定された文字列を値に貼り付けます
        //</summary>
        //<param name="strPasteText">貼り付け文字列</param>
        //<param name="cMessageViewer">メッセージビューア</param>
        //<param name="bBreak">ループ繰り返し判定</param>
        //<returns>処理結果</returns>
        protected override uint PasteToValue(
            string strPasteText,
            IMNCMessageViewer cMessageViewer,
            out bool bBreak)
        {
            // bBreak asks the caller to stop the paste loop. It is set on rejection and when the
            // value had to be adjusted.
            bBreak = false;

            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                //値の検証
                bool bResult = false;
                string strNormalizedValue = string.Empty;

                // The paste path insists on a viewer, since messages and the dialog are its only
                // feedback.
                if (null == cMessageViewer)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                //最大文字数および文字列種別チェック
                if ((RPI_MAX_INPUT_LENGTH < strPasteText.Length)
                    || (false == IsValidCharsString(strPasteText))
                    )
                {
                    // Too-long text or invalid characters get a generic message and end the paste
                    // before range checking.
                    cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010003);
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                //値の検証
                uiResultCode = CheckAndNormalizationCell(strPasteText, cMessageViewer, out bResult, out strNormalizedValue);
                // The check ran with the viewer, so any dialog or range message has already been
                // shown.
                if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Validation failed or the rounding was declined, so the paste stops with SUCCESS.
                if (false == bResult)
                {
                    //検証失敗
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                //変更チェック
                uint uiTargetData = 0;
                uint uiNormalizedData = 0;
                bool bDataConvertValidity = false;

                // Both texts are parsed so that only a numeric difference counts as an adjustment.
                uiResultCode = ConvertDisplayToData(strPasteText, out uiTargetData, out bDataConvertValidity);
                if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDataConvertValidity))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                uiResultCode = ConvertDisplayToData(strNormalizedValue, out uiNormalizedData, out bDataConvertValidity);
                if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDataConvertValidity))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // A difference means the check substituted a value, e.g. a pasted 250 accepted as
                // 300. The paste stops, but the cell still receives the normalized text.
                if (uiTargetData != uiNormalizedData)
                {
                    bBreak = true;
                }

                //額面上の値更新
                cValueCell.Value = strNormalizedValue;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

    }
}
