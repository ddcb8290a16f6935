/*
 * Shows the O->T real-time format as a read-only text row whose label is chosen from four known
 * format codes. Attach compares the format stored in the connection data with the one the
 * default-value manager derives from the connection entry, and it refuses to display a mismatch.
 * The displayed label also becomes the default value. The description is a fixed resource string.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ConnectionDetail の行を表現する、O->T RealtimeFormat.
    /// </summary>
    internal class MILALIAConnectionDetailRowOTRealtimeFormat
                                    : MILALIAConnectionDetailRowTextBox
    {
        /// <summary>
        ///  名称
        /// </summary>
        override protected string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_REALTIMEFORMAT;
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
        public MILALIAConnectionDetailRowOTRealtimeFormat(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, 32767)
        {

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
                string strDispText = string.Empty;

                // 出力対象のデータがあれば、表示用に文字列化する
                if ((null == cData) ||
                    (false == cDataGridViewRow.Visible))
                {
                    // 存在しないときは空を設定する
                    strDispText = string.Empty;
                }
                else if (null == (object)cConnectionEntry)
                {
                    // Without a connection entry there is no expected format to compare against,
                    // so the row shows empty text; the (object) cast above makes the null test a
                    // plain reference check that bypasses any == operator ConnectionEntry may
                    // define.
                    strDispText = string.Empty;
                }
                else
                {
                    // The expected format depends only on the connection entry; the stored
                    // byteOT_RealtimeFormat must equal it, or Attach fails without changing the
                    // row.
                    byte ucRealtimeFormat = MILALIAConnectionDefaultValueManager.GetOTRealtimeFormat(cConnectionEntry);

                    if (cData.byteOT_RealtimeFormat != ucRealtimeFormat)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Maps each supported format code to its label; the map is rebuilt on every
                    // Attach.
                    Dictionary<byte, string> cRealtimeFormatList = new Dictionary<byte, string>() 
                    {
                        {MILALIARealtimeFormat.MODELESS, Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS},
                        {MILALIARealtimeFormat.ZERO_DATA_FORMAT, Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT},
                        {MILALIARealtimeFormat.HEARTBEAT, Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_HEARTBEAT},
                        {MILALIARealtimeFormat.BIT32_HEADER, Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER}
                    };

                    // A code outside these four entries makes Attach fail, even when it matched
                    // the expected format.
                    if (cRealtimeFormatList.TryGetValue(cData.byteOT_RealtimeFormat, out strDispText) == false)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                cCurrentConnectionData = cData;

                UpdateItemName();
                // The value is fixed by the connection entry, so the cell is never editable, and
                // the default is set to the same label being shown.
                bEditable = false;
                cValueCell.Value = strDispText;
                strDefaultValue = strDispText;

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
                // The description does not depend on the attached data or the default.
                strDescription = Resources.CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_3;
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
