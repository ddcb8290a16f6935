/*
 * Shows a connection's priority as a combo-box row whose choices are the priority levels that an
 * EDS connection entry marks as supported. The abstract row takes four delegates: a getter and a
 * setter for the value in the connection data, which go to the base, one that returns the entry's
 * supported-priority flags, and one that returns the default priority. Attach rebuilds the item
 * list, then reads and checks the stored value and converts the default to display text. Only
 * after all of these succeed does it bind the data and update the cells. The concrete subclass
 * wires the delegates to the T->O priority fields and builds its description from the stored
 * default text.
 */
using System;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using ConnectionEntry = Mileria.SOLNORIA.Parser.CIP.ConnectionEntry;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal abstract class MILALIAConnectionDetailRowPriority : MILALIAConnectionDetailRowComboBox<ushort>
    {
        /// <summary>接続仕様項目名称を取得する。</summary>
        protected override string strItemName => Resources.CONNECTION_DETAIL_NAME_PRIORITY;
        /// <summary>接続仕様項目単位（表示用）を取得する。</summary>
        protected override string strItemUnit => Resources.CONNECTION_DETAIL_UNIT_NONE;

        /// <summary>
        /// Returns the supported-priority flags for a connection entry; CreateItemList uses them to
        /// decide which choices appear.
        /// </summary>
        private GetPriorityValue getPriorityValueFunc { get; set; }
        /// <summary>
        /// Returns the default priority code for an entry; Attach converts it to display text and
        /// keeps that as strDefaultValue, which GetDescription later shows.
        /// </summary>
        private GetDefault getDefaultFunc { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="cTarget">表示対象コントロール。</param>
        /// <param name="in_getConnectionDataFunc">GetConnectionData()メソッドの動作を指定するデリゲート。</param>
        /// <param name="in_setConnectionDataFunc">SetConnectionData()メソッドの動作を指定するデリゲート。</param>
        protected MILALIAConnectionDetailRowPriority(MILALIAConnectionDetailDataGridView cTarget, GetConnectionData in_getConnectionDataFunc, SetConnectionData in_setConnectionDataFunc, GetPriorityValue in_getPriorityValueFunc, GetDefault in_getDefaultFunc)
            : base(cTarget, in_getConnectionDataFunc, in_setConnectionDataFunc)
        {
            this.getPriorityValueFunc = in_getPriorityValueFunc;
            this.getDefaultFunc = in_getDefaultFunc;
        }

        /// <summary>
        /// 接続仕様情報をコントロールに関連付ける。
        /// </summary>
        /// <param name="cData">接続仕様情報。</param>
        /// <param name="cConnectionEntry">対象コネクションのエントリ。</param>
        /// <param name="cParser">EDSファイル。</param>
        /// <returns>メソッドの処理結果。</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            // Any exception here becomes SYSTEM_ERROR, and every early return happens before the
            // row's fields are touched, so a failed Attach leaves the previous binding, cell value
            // and default text in place.
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                bool bResult = false;

                // Keeps this code when the row is detached (null data or a hidden row); it is then
                // written to the value cell alongside an empty default text.
                ushort usValueCellData = ParamDefine.MILALIAService.NONE;
                string strValueCellData = string.Empty;

                if ((null == cData) || !cDataGridViewRow.Visible)
                {
                    strValueCellData = string.Empty;
                }
                else
                {
                    // Checked only once data is present, so a null entry is accepted for a hidden
                    // row or when detaching.
                    if (null == cConnectionEntry)
                    {
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    // リストアイテムを作成する。
                    uiRet = CreateItemList(cConnectionEntry);
                    // An entry that supports no priority level makes CreateItemList fail, and
                    // Attach then reports SYSTEM_ERROR instead of binding a row with no choices.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // セルに設定する値を、接続仕様情報より取得する。
                    usValueCellData = getConnectionDataFunc(cData);

                    // 取得した値のチェック。
                    uiRet = CheckValue(usValueCellData, out bResult);
                    // If CheckValue rejects the stored value, or the check itself fails, the
                    // attach stops with SYSTEM_ERROR; the value is not corrected here.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 仕様差異が存在する場合の表示用。
                    MILALIAComboBoxItem cDisplayItem = null;
                    bResult = false;
                    // The default comes from the entry, not from the stored data, so the
                    // description shows the entry's default even when the user's setting differs.
                    uiRet = ConvertDataToDisplay(getDefaultFunc(cConnectionEntry), out cDisplayItem, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strValueCellData = cDisplayItem.strDisplayString;
                }

                // 接続仕様情報と行の関連付け
                this.cCurrentConnectionData = cData;

                // 項目名を更新する。
                UpdateItemName();

                // 入力可否を設定する。
                this.bEditable = true;

                // セルに値を設定する。
                this.cValueCell.Value = usValueCellData;

                // デフォルト値を取得する。
                this.strDefaultValue = strValueCellData;

                // 単位を更新する。
                UpdateItemUnit();

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// リストアイテムを作成する。
        /// </summary>
        /// <param name="cConnectionEntry">対象コネクションのエントリ情報。</param>
        /// <returns>メソッドの処理結果。</returns>
        private uint CreateItemList(ConnectionEntry cConnectionEntry)
        {
            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // コネクションのTO方向の接続優先度設定情報を取得します。
                ConnectionParametersField.PriorityValue cPriorityValue = getPriorityValueFunc(cConnectionEntry);

                // 設定を確認して、表示対象のコンボボックスを作成します。
                // 低
                System.Collections.Generic.List<MILALIAComboBoxItem> cComboboxItemListForWork = new System.Collections.Generic.List<MILALIAComboBoxItem>();
                // Choices are added in a fixed order (low, high, scheduled, urgent) and only for
                // the levels the entry flags as supported; an entry supporting only high and
                // scheduled yields exactly those two items, in that order.
                if (cPriorityValue.LowIsSupported)
                {
                    cComboboxItemListForWork.Add(new MILALIAComboBoxItem(ParamDefine.MILALIAPriority.LOW, Resources.CONNECTION_DETAIL_VALUE_PRIORITY_LOW));
                }
                // 高
                if (cPriorityValue.HighIsSupported)
                {
                    cComboboxItemListForWork.Add(new MILALIAComboBoxItem(ParamDefine.MILALIAPriority.HIGH, Resources.CONNECTION_DETAIL_VALUE_PRIORITY_HIGH));
                }
                // スケジューリング
                if (cPriorityValue.ScheduledIsSupported)
                {
                    cComboboxItemListForWork.Add(new MILALIAComboBoxItem(ParamDefine.MILALIAPriority.SCHEDULED, Resources.CONNECTION_DETAIL_VALUE_PRIORITY_SCHEDULED));
                }
                // 緊急
                if (cPriorityValue.UrgentIsSupported)
                {
                    cComboboxItemListForWork.Add(new MILALIAComboBoxItem(ParamDefine.MILALIAPriority.URGENT, Resources.CONNECTION_DETAIL_VALUE_PRIORITY_URGENT));
                }

                // The list is built in a working copy first, so an entry with no supported level
                // returns SYSTEM_ERROR while the combo's existing items stay as they were.
                if (0 == cComboboxItemListForWork.Count)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The shared item list is replaced, not merged, so choices from a previously
                // attached entry never carry over.
                cComboboxItemList.Clear();
                cComboboxItemList.AddRange(cComboboxItemListForWork);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// コネクションのデフォルト値を取得するデリゲート。
        /// </summary>
        /// <param name="cConnectionEntry">対象コネクションのエントリ情報。</param>
        public delegate ushort GetDefault(ConnectionEntry cConnectionEntry);

        /// <summary>
        /// コネクションの接続優先度設定情報を取得するデリゲート。
        /// </summary>
        /// <param name="cConnectionEntry">対象コネクションのエントリ情報。</param>
        public delegate ConnectionParametersField.PriorityValue GetPriorityValue(ConnectionEntry cConnectionEntry);
    }

    /// <summary>
    /// 接続仕様タブの優先度リスト（T->O Priority）。
    /// </summary>
    internal class MILALIAConnectionDetailRowPriority_1 : MILALIAConnectionDetailRowPriority
    {
        /// <summary>
        /// Binds the row to the T-&gt;O priority: the value is read from and written to
        /// usTO_Priority, the supported levels come from the entry's TOPriority parameters, and the
        /// default comes from GetTOPriorityDefault.
        /// </summary>
        public MILALIAConnectionDetailRowPriority_1(MILALIAConnectionDetailDataGridView cTarget) :
            base(cTarget,
                // GetConnectionData()メソッドと同じ動作を行うラムダ式。
                (MILALIAConnectionData cData) =>
                {
                    // 取得したい値を返します。
                    return cData.usTO_Priority;
                },
                // SetConnectionData()メソッドと同じ動作を行うラムダ式。
                (MILALIAConnectionData cData, ushort usValue) =>
                {
                    cData.usTO_Priority = usValue;
                },
                // GetPriorityValue()メソッドと同じ動作を行うラムダ式。
                (ConnectionEntry cConnectionEntry) =>
                {
                    // 取得したい値を返します。
                    return cConnectionEntry.ConnectionParameters.TOPriority;
                },
                MILALIAConnectionDefaultValueManager.GetTOPriorityDefault)
        {
        }

        /// <summary>
        /// 接続仕様の説明を取得する。
        /// </summary>
        /// <param name="strDescription">説明。</param>
        /// <returns></returns>
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;
            try
            {
                // strDefaultValue holds the display text set by the last Attach, so it is empty
                // before any attach and after attaching null data or a hidden row.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_PRIORITY_1, this.strDefaultValue);
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
