/*
 * Shows the Port setting as an editable combo box with two choices, Unuse and Backplane. The value
 * is read from and written to the data's bytePort through the lambdas passed to the base class.
 * Attach validates the stored port, then looks up the label of the default port and keeps it for
 * GetDescription. The Link Address row subscribes to this row's selection and cell-change events
 * and changes its own value and editability when the port changes. That row treats any port other
 * than these two choices as an error.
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
    /// Connection の行を表現する、Portのクラス。
    /// </summary>
    internal class MILALIAConnectionDetailRowPort
                                : MILALIAConnectionDetailRowComboBox<byte>
    {
        /// <summary>
        ///  名称
        /// </summary>
        override protected string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_PORT;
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
        public MILALIAConnectionDetailRowPort(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, (cData) => { return cData.bytePort; },
                   (cData, byteValue) => { cData.bytePort = byteValue; })
        {
            // The first item, Unuse, is what the cell shows initially and whenever Attach has no
            // data.
            MILALIAComboBoxItem[] cItems
                = new MILALIAComboBoxItem[] {
                            new MILALIAComboBoxItem(MILALIAPort.UNUSE, Resources.CONNECTION_DETAIL_VALUE_PORT_UNUSE),
                            new MILALIAComboBoxItem(MILALIAPort.BACKPLANE, Resources.CONNECTION_DETAIL_VALUE_PORT_BACKPLANE),
                        };

            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(cItems);

            // The cell holds the byte port value, not its label.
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

                byte byteConnectData = MILALIAPort.UNUSE;
                string strTargetDefaultValue = string.Empty;

                // 出力対象のデータがあれば、その値を設定する
                if ((null == cData) ||
                    (false == cDataGridViewRow.Visible))
                {
                    // 存在しない場合は、先頭の選択肢を表示させる
                    byteConnectData = cComboboxItemList[0].connectionValue;
                    strTargetDefaultValue = string.Empty;
                }
                else
                {
                    // 設定対象の値を取得
                    byteConnectData = this.getConnectionDataFunc(cData);

                    // A stored port that CheckValue rejects makes Attach fail before the row is
                    // changed.
                    ulReturn = this.CheckValue(byteConnectData, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAComboBoxItem cComboboxItem = null;

                    bIsSuccess = false;
                    // The default port comes from the default-value manager and is converted to
                    // its combo item only to obtain the label used in the description.
                    byte byteDefaultData = MILALIAConnectionDefaultValueManager.GetPortDefault();
                    ulReturn = this.ConvertDataToDisplay(byteDefaultData, out cComboboxItem, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    strTargetDefaultValue = cComboboxItem.strDisplayString;
                }


                cCurrentConnectionData = cData;

                UpdateItemName();
                // The port stays selectable even when no data is attached.
                bEditable = true;
                cValueCell.Value = byteConnectData;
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
                // Inserts the default port's label from the last Attach into the resource
                // template; after an Attach without data, that label is empty.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                Resources.CONNECTION_DETAIL_DESCRIPTION_PORT_1,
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
