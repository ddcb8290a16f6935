/*
 * Drives one row of the connection detail grid that shows the O->T data size of a connection and
 * decides whether it may be edited. The constructor hands the base class a getter and a setter for
 * usOT_DataSize, so the base reads and writes that field. Attach works out the allowed range from
 * the connection entry: pinned to the default for heartbeat, pinned to the computed byte size when
 * no parameter backs it, otherwise intersected with the parameter's range. It then commits the
 * cell text, default text, editable flag and current data. GetDescription reads the state the last
 * Attach left behind, so its text reflects only the latest successful Attach.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続詳細リスト行「Data Size 3」クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDataSize_3 : MILALIAConnectionDetailRowDataSizeWithEDS
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">所属先の接続詳細データグリッドビュー</param>
        public MILALIAConnectionDetailRowDataSize_3(MILALIAConnectionDetailDataGridView cTarget)
            : base(
            cTarget,
            delegate(MILALIAConnectionData cData)
            {
                // Getter the base class uses whenever it needs the stored value of this row.
                return cData.usOT_DataSize;
            },
            delegate(MILALIAConnectionData cData, ushort usValue)
            {
                // Setter the base class uses to write an accepted cell value back into the
                // connection data.
                cData.usOT_DataSize = usValue;
            })
        {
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
            // Any exception becomes SYSTEM_ERROR. cRange is assigned partway through, so a failure
            // after that point leaves the new range in place while the cell text, default text and
            // editable flag keep their previous values.
            try
            {
                uint uiResultCode = SOLNORIAReturnCode.SUCCESS;

                string strDisplayData = string.Empty;
                bool bDisplayValidity = false;

                string strDisplayValue = string.Empty;

                bool bEditable = false;

                bool bDisplayDefaultDataValidity = false;
                string strDisplayDefaultData = string.Empty;

                // With no data or a hidden row, the range is cleared and empty texts are committed
                // with editing off. cConnectionEntry is not examined on this path, so a null entry
                // is accepted here.
                if ((null == cData) || (false == cDataGridViewRow.Visible))
                {
                    strDisplayData = string.Empty;
                    strDisplayDefaultData = string.Empty;
                    cRange = null;
                }
                else
                {
                    // A missing entry is only an error when there is data to show.
                    if (null == cConnectionEntry)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    bDisplayValidity = false;
                    // The default is fetched first because the heartbeat branch uses it as the
                    // only allowed value and the end of the method formats it as the default text.
                    ushort usOT_DataSizeDefault = MILALIAConnectionDefaultValueManager.GetOTDataSizeDefault(cConnectionEntry);

                    // In heartbeat O->T format the size cannot be edited. The range collapses to
                    // the single default value, e.g. a default of 0 gives the range 0..0.
                    if (ConnectionParametersField.RealtimeFormat.HEARTBEAT == cConnectionEntry.ConnectionParameters.OTRealtimeFormat)
                    {
                        bEditable = false;
                        cRange = new MILALIARange(
                            usOT_DataSizeDefault,
                            usOT_DataSizeDefault,
                            DISPLAY_FORMAT);
                    }
                    else
                    {
                        uint uiBytes = 0;
                        ParamEntryBase cParamEntry = null;
                        // Resolves the entry's OTsize and OTformat into a byte count, plus a
                        // parameter entry when the size is parameter-driven. Any failure is
                        // reported as SYSTEM_ERROR rather than the callee's own code.
                        uiResultCode = MILALIAConnectionListDataCtrl.GetConnectionSize(cConnectionEntry.OTsize, cConnectionEntry.OTformat, out uiBytes, out cParamEntry);
                        if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The uint byte count is narrowed to ushort; in C#'s default unchecked
                        // context only the low 16 bits are kept.
                        ushort usFixedDataSize = (ushort)uiBytes;
                        // No parameter entry means the size is fixed. The range is the single
                        // value uiBytes, and the row stays read-only.
                        if (null == cParamEntry)
                        {
                            bEditable = false;
                            cRange = new MILALIARange(usFixedDataSize, usFixedDataSize, DISPLAY_FORMAT);
                        }
                        else
                        {
                            // A parameter-backed size is editable within the overlap of the row's
                            // default data size range and the parameter's own range.
                            bEditable = true;
                            SOLNORIARange cAnd;
                            SOLNORIARange[] cTargetRange = new SOLNORIARange[2];
                            cTargetRange[0] = DATA_SIZE_DEFAULT_RANGE;
                            cTargetRange[1] = new MILALIARange(cParamEntry, DISPLAY_FORMAT);
                            // And combines both ranges into one, formatted with DISPLAY_FORMAT. A
                            // failure here aborts Attach before any row state other than cRange
                            // changes.
                            uiResultCode = SOLNORIARange.And(cTargetRange, out cAnd, DISPLAY_FORMAT);
                            if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                            cRange = cAnd;
                        }
                    }

                    // The stored size is formatted and then passed through the check without a
                    // message viewer, so no message is shown. If the check rejects the stored
                    // value, Attach fails instead of displaying it.
                    uiResultCode = ConvertDataToDisplay<ushort>(cData.usOT_DataSize, DISPLAY_FORMAT, out strDisplayData, out bDisplayValidity);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDisplayValidity))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    uiResultCode = CheckAndNormalizationCell(strDisplayData, null, out bDisplayDefaultDataValidity, out strDisplayValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiResultCode)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bDisplayDefaultDataValidity)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The default is formatted separately. It is what GetDescription shows for
                    // editable rows.
                    uiResultCode = ConvertDataToDisplay<ushort>(usOT_DataSizeDefault, DISPLAY_FORMAT, out strDisplayDefaultData, out bDisplayValidity);
                    if ((SOLNORIAReturnCode.SUCCESS != uiResultCode) || (false == bDisplayValidity))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // Reached only when every step succeeded, or on the hidden/no-data path. From here
                // the row's state is replaced in one go.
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
                // The heartbeat test reads the realtime format stored in the current connection
                // data, not the entry used by Attach. If Attach committed null data, this
                // dereference throws and the method returns SYSTEM_ERROR.
                if (MILALIARealtimeFormat.HEARTBEAT == cCurrentConnectionData.byteOT_RealtimeFormat)
                {
                    strDescription
                        = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                        Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_1);
                }
                else
                {
                    if (false == bEditable)
                    {
                        // Read-only rows that are not heartbeat, i.e. fixed sizes, get a text
                        // without numbers.
                        strDescription
                            = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                            Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_2);
                    }
                    else
                    {
                        // Editable rows show the default text and the range computed by Attach.
                        strDescription
                            = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                            Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_3_3,
                                            strDefaultValue, cRange.ToString());
                    }
                }
            }
            catch
            {
                // On failure the caller always receives an empty description.
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
