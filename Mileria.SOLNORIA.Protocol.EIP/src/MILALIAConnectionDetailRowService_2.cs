/*
 * A combo-box row of the connection-detail grid that lets the service be picked from two fixed
 * choices, read and write. The constructor gives the base class a getter and a setter for
 * usService, fills the choice list with exactly those two items and puts the first choice in the
 * cell. Attach checks that the stored value is one of the choices and turns the enable-parameter
 * default into its display text for GetDescription. It then binds the data and refreshes the row.
 * Every failure and exception comes back as SYSTEM_ERROR.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using ConnectionEntry = Mileria.SOLNORIA.Parser.CIP.ConnectionEntry;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続仕様タブの入力欄。
    /// </summary>
    internal class MILALIAConnectionDetailRowService_2 : MILALIAConnectionDetailRowComboBox<ushort>
    {
        /// <summary>接続仕様項目名称を取得する。</summary>
        protected override string strItemName
        {
            get { return Resources.CONNECTION_DETAIL_NAME_SERVICE; }
        }
        /// <summary>接続仕様項目単位（表示用）を取得する。</summary>
        protected override string strItemUnit
        {
            get { return Resources.CONNECTION_DETAIL_UNIT_NONE; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="cTarget">表示対象コントロール。</param>
        public MILALIAConnectionDetailRowService_2(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget,
                // GetConnectionData()メソッドと同じ動作を行うラムダ式。
                (MILALIAConnectionData cData) =>
                {
                    // 取得したい値を返します。
                    return cData.usService;
                },
                // SetConnectionData()メソッドと同じ動作を行うラムダ式。
                (MILALIAConnectionData cData, ushort usValue) =>
                {
                    // The setter writes the chosen value straight into usService with no check of
                    // its own.
                    cData.usService = usValue;
                }
        )
        {
            // EDSファイルにより、仕様差異がないので、毎回、表示を作る。

            MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem[] cComboboxItemListForWork = new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem[]{
                new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem(ParamDefine.MILALIAService.READ, Resources.CONNECTION_DETAIL_VALUE_SERVICE_READ),
                new MILALIAConnectionDetailRowComboBox<ushort>.MILALIAComboBoxItem(ParamDefine.MILALIAService.WRITE, Resources.CONNECTION_DETAIL_VALUE_SERVICE_WRITE)
            };
            // Clearing first leaves exactly two items, with read at index 0, which is the item
            // Attach falls back on.
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(cComboboxItemListForWork);

            // Starts the cell on the first choice so it holds a valid value before the first
            // Attach.
            cValueCell.Value = cComboboxItemListForWork[0].connectionValue;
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
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                bool bResult = false;

                // NONE is only a placeholder; both branches below replace it before the cell is
                // set.
                ushort usValueCellData = ParamDefine.MILALIAService.NONE;
                string strValueCellData = string.Empty;
                MILALIAConnectionEnableParamSettings.MILALIASettingBase cValueCellDataForEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;

                // With no data or a hidden row, the cell shows the read choice and the default
                // text is empty, but the row is still bound to cData and editable.
                if ((null == cData) || !cDataGridViewRow.Visible)
                {
                    // 無い場合に備えて配列には１要素以上は絶対追加したので[0]を取る。
                    usValueCellData = cComboboxItemList[0].connectionValue;
                    strValueCellData = string.Empty;
                    cValueCellDataForEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                }
                else
                {
                    // セルに設定する値を、接続仕様情報より取得する。
                    usValueCellData = getConnectionDataFunc(cData);

                    // 取得した値のチェック。
                    uiRet = CheckValue(usValueCellData, out bResult);
                    // A stored service value that is neither read nor write fails the whole
                    // Attach.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // ユーザー設定用
                    MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting = cData.cEnableParamSetting;

                    // 仕様差異が存在する場合の表示用。
                    MILALIAComboBoxItem cDisplayItem = null;
                    bResult = false;
                    // The default follows the enable-parameter setting and must map to one of the
                    // two choices, otherwise Attach fails.
                    ushort usDefaultValue = MILALIAConnectionDefaultValueManager.GetServiceDefault(cEnableParamSetting);
                    // The lookup maps the default number to its item, so a default equal to WRITE
                    // yields the write item. Every check runs before the row changes, so a failure
                    // here leaves the previous binding in place.
                    uiRet = ConvertDataToDisplay(usDefaultValue, out cDisplayItem, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // strDefaultValue holds the display text of the matched item, not the number,
                    // so the description names the choice.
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
                // An exception in the update steps after binding leaves the steps before it
                // applied.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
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
                // No range is added here because the choices are fixed; only the default's display
                // text fills the resource format.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_SERVICE_2, this.strDefaultValue);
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
