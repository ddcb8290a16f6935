/*
 * Shows the Large Forward Open setting as an editable combo box with two choices, Auto Use and
 * Always Use, backed by the data's usLargeForwardOpen. The getter and setter lambdas handed to the
 * base class let the shared combo-box logic read and write that field. Attach validates the stored
 * value and looks up the label of the default choice. It keeps that label in strDefaultValue,
 * which GetDescription inserts into the description text.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ConnectionDetail の行を表現する、Large Forward Openのクラス。
    /// </summary>
    internal class MILALIAConnectionDetailRowLargeForwardOpen
                                    : MILALIAConnectionDetailRowComboBox<ushort>
    {
        /// <summary>
        ///  名称
        /// </summary>
        override protected string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_LARGE_FORWARD_OPEN;
            }
        }
        /// <summary>
        ///  単位
        /// </summary>
        override protected string strItemUnit
        {
            get
            {
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行要素を構築する対象のDataGridView要素</param>
        public MILALIAConnectionDetailRowLargeForwardOpen(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, (cData) => { return cData.usLargeForwardOpen; },
                   (cData, usValue) => { cData.usLargeForwardOpen = usValue; })
        {
            // Item order matters: the first entry is shown initially and whenever Attach has no
            // data to show.
            MILALIAComboBoxItem[] cItems
                = new MILALIAComboBoxItem[] {
                            new MILALIAComboBoxItem(MILALIALargeForwardOpen.AUTO_USE, Resources.CONNECTION_DETAIL_VALUE_AUTO_USE),
                            new MILALIAComboBoxItem(MILALIALargeForwardOpen.ALWAYS_USE, Resources.CONNECTION_DETAIL_VALUE_ALWAYS_USE),
                        };

            // Replaces whatever list the base class holds, so only these two choices are offered.
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(cItems);

            // The cell is set to the first item's ushort value, not to its display text.
            cValueCell.Value = cItems[0].connectionValue;
        }

        /// <summary>
        /// 使用するデータを受け取り、行に紐付ける。
        /// </summary>
        /// <param name="cData">行に使用するデータ</param>
        /// <param name="cConnectionEntry">行に使用する入力データ</param>
        /// <param name="cParser">行に使用するデータ</param>
        /// <returns>実行結果</returns>
        override public uint Attach(MILALIAConnectionData cData,
                                    ConnectionEntry cConnectionEntry,
                                    EDSFileParser cParser)
        {
            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                bool bIsSuccess = false;

                ushort usConnectData = MILALIAService.NONE;
                string strTargetDefaultValue = string.Empty;

                // 出力対象のデータがあれば、その値を設定する
                if ((null == cData) ||
                    (false == cDataGridViewRow.Visible))
                {
                    // 存在しない場合は、先頭の選択肢を表示させる
                    usConnectData = cComboboxItemList[0].connectionValue;
                    strTargetDefaultValue = string.Empty;
                }
                else
                {
                    // 設定対象の値を取得
                    usConnectData = this.getConnectionDataFunc(cData);

                    // CheckValue must report success for the stored value; otherwise Attach
                    // returns before changing the row, which keeps its previous state.
                    ulReturn = this.CheckValue(usConnectData, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAComboBoxItem cComboboxItem = null;

                    bIsSuccess = false;
                    // The default comes from the default-value manager, not from the data, and is
                    // converted to its combo item only to obtain its label for the description.
                    ushort usDefaultData = MILALIAConnectionDefaultValueManager.GetLargeForwardOpenDefault();
                    ulReturn = this.ConvertDataToDisplay(usDefaultData, out cComboboxItem, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Only set when data is attached; with no data the default stays empty, and
                    // GetDescription formats an empty string into its text.
                    strTargetDefaultValue = cComboboxItem.strDisplayString;
                }

                cCurrentConnectionData = cData;

                UpdateItemName();
                // The choice stays editable even when no data is attached.
                bEditable = true;
                cValueCell.Value = usConnectData;
                strDefaultValue = strTargetDefaultValue;

                UpdateItemUnit();
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 行にあたる要素の説明を取り出す。
        /// </summary>
        /// <param name="strDescription">説明格納先文字列</param>
        /// <returns>実行結果</returns>
        override public uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // Formats the default label from the last Attach into the resource template using
                // the application's culture setting.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                Resources.CONNECTION_DETAIL_DESCRIPTION_LARGE_FORWARD_OPEN_1,
                                strDefaultValue);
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
