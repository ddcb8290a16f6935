/*
 * Shows a read-only Instance ID row that depends on two other rows. Its value is computed from the
 * connection number, but only while the application type is Exclusive Owner; any other type shows
 * the unsupported-item text instead. Attach makes the first decision from the attached data. Three
 * handlers, registered on the Connection No. and Application Type rows, repeat that decision
 * through OnLocalInstanceIDChanged whenever those rows change. The selection handler passes the
 * newly chosen type, while the two cell-change handlers reread the type stored in
 * cCurrentConnectionData.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ConnectionPathのInstanceIDのうち、
    /// 「アプリケーションタイプ」のために利用するものの行を表現するクラス。
    /// </summary>
    internal class MILALIAConnectionDetailRowInstanceID_5
                                : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// FIXED長
        /// </summary>
        private static readonly int INSTANCE_ID_MAX_INPUT_LENGTH = 5;

        /// <summary>
        /// 表示（文字列化）フォーマット
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";

        /// <summary>
        ///  名称
        /// </summary>
        override protected string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_INSTANCE_ID;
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
        /// 未サポートインスタンス用の値
        /// </summary>
        private string strUnsupportItem
        {
            get
            {
                // Returns the same resource text as the unit column, so a connection that is not
                // Exclusive Owner shows that text in the value cell instead of a number.
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>
        /// 行の対応するConnectionNo.Row
        /// </summary>
        MILALIAConnectionDetailRowConnectionNo m_cConnectionNoRow;

        /// <summary>
        /// 行の対応するApplicationTypeToTarget.Row
        /// </summary>
        MILALIAConnectionDetailRowApplicationTypeToTarget m_cAppType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行要素を構築する対象のDataGridView要素</param>
        /// <param name="cConnectionNoRow">行の対応するConnectionNo.Row</param>
        /// <param name="cAppType">行の対応するApplicationTypeToTarget.Row</param>
        public MILALIAConnectionDetailRowInstanceID_5(MILALIAConnectionDetailDataGridView cTarget,
                                                     MILALIAConnectionDetailRowConnectionNo cConnectionNoRow,
                                                     MILALIAConnectionDetailRowApplicationTypeToTarget cAppType)
            : base(cTarget, MILALIAConnectionDetailRowInstanceID_5.INSTANCE_ID_MAX_INPUT_LENGTH)
        {
            // Both source rows are held only so their events can be subscribed; none of the three
            // subscriptions is removed here.
            m_cConnectionNoRow = cConnectionNoRow;
            m_cConnectionNoRow.CellValueChanged += OnConnectionNoCellValueChanged;
            m_cAppType = cAppType;
            // The selection event supplies the chosen application type as an argument, so the
            // display can follow the combo box without reading the type from the data object.
            m_cAppType.SelectedIndexChanged += OnAppTypeIndexChanged;
            // The cell-change event carries no value, so its handler rereads the application type
            // from cCurrentConnectionData.
            m_cAppType.CellValueChanged += OnAppTypeCellValueChanged;
        }

        /// <summary>
        /// 使用するデータを受け取り、行に紐付ける。
        /// </summary>
        /// <param name="cData">行に使用するデータ</param>
        /// <param name="cConnectionEntry">行に使用する入力データ</param>
        /// <param name="cParser">行に使用するデータ</param>
        /// <returns>実行結果</returns>
        public override uint Attach(MILALIAConnectionData cData,
                                    ConnectionEntry cConnectionEntry,
                                    EDSFileParser cParser)
        {
            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                string strDispText = string.Empty;
                bool bIsSuccess = false;

                // 出力対象のデータがあれば、表示用に文字列化する
                if ((null == cData) ||
                    (false == cDataGridViewRow.Visible))
                {
                    // 存在しないときは空を設定する
                    strDispText = string.Empty;
                }
                else if (ParamDefine.MILALIAApplicationType.EXCLUSIVE_OWNER != cData.byteApplicationType)
                {
                    // Any application type other than Exclusive Owner gets the unsupported text
                    // without computing an ID; that text is still written to the cell below with
                    // editing disabled.
                    strDispText = strUnsupportItem;
                }
                else
                {
                    // Exclusive Owner path: connection number 2, for example, gives
                    // INSTANCE_ID_5_OFFSET plus 1.
                    ushort usValue = GetInstanceID(cData.usConnectionNo);

                    ulReturn = ConvertDataToDisplay(usValue, DISPLAY_FORMAT,
                                                    out strDispText, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        // Returns before cCurrentConnectionData or the cell is changed, so a
                        // failed Attach leaves the row as it was.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                cCurrentConnectionData = cData;

                UpdateItemName();
                // Read-only in every branch, with no default value.
                bEditable = false;
                cValueCell.Value = strDispText;
                strDefaultValue = string.Empty;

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
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                strDescription = Resources.CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_4;
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ConnectionNo行のセル値が変更されたときの処理
        /// </summary>
        /// <returns>実行結果</returns>
        private uint OnConnectionNoCellValueChanged()
        {
            // This handler reads the stored application type, not a new one, and dereferences
            // cCurrentConnectionData, so it does nothing while no data is attached.
            if (null == cCurrentConnectionData)
            {
                return SOLNORIAReturnCode.SUCCESS;
            }
            // Routes through the shared update so the Exclusive Owner rule is applied exactly as
            // in Attach.
            return this.OnLocalInstanceIDChanged(cCurrentConnectionData.byteApplicationType);
        }

        /// <summary>
        /// ApplicationType行の選択が変更されたときの処理
        /// </summary>
        /// <param name="cSender">値を送出したセル</param>
        /// <param name="changedValue">変更後の値</param>
        private void OnAppTypeIndexChanged(MILALIAConnectionDetailRowComboBox<byte> cSender, byte changedValue)
        {
            // The result code is discarded because the handler returns void; on failure
            // OnLocalInstanceIDChanged returns before writing the cell, so the previous text
            // stays.
            this.OnLocalInstanceIDChanged(changedValue);
        }

        /// <summary>
        /// ApplicationType行のセル値が変更されたときの処理
        /// </summary>
        /// <returns>実行結果</returns>
        private uint OnAppTypeCellValueChanged()
        {
            // With no attached data there is nothing to recompute, so the call reports success
            // without touching the cell.
            if (null == cCurrentConnectionData)
            {
                return SOLNORIAReturnCode.SUCCESS;
            }
            return this.OnLocalInstanceIDChanged(cCurrentConnectionData.byteApplicationType);
        }

        /// <summary>
        /// アプリケーションタイプに応じてInstanceIDの表示を更新する
        /// </summary>
        /// <param name="ucAppType">アプリケーションタイプ</param>
        /// <returns>実行結果</returns>
        private uint OnLocalInstanceIDChanged(byte ucAppType)
        {
            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                string strDispText = string.Empty;

                // For Exclusive Owner the connection number is still read from
                // cCurrentConnectionData; when the selection handler runs with no attached data,
                // this dereference throws and becomes SYSTEM_ERROR.
                if (ParamDefine.MILALIAApplicationType.EXCLUSIVE_OWNER == ucAppType)
                {
                    bool bIsSuccess = false;
                    ushort usValue = GetInstanceID(cCurrentConnectionData.usConnectionNo);

                    ulReturn = ConvertDataToDisplay(usValue, DISPLAY_FORMAT,
                                                    out strDispText, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else
                {
                    // This branch touches no data, so it works even when nothing is attached.
                    strDispText = strUnsupportItem;
                }

                // Only the cell text is updated; bEditable and strDefaultValue keep the values set
                // by Attach.
                cValueCell.Value = strDispText;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ConnectionNoからInstanceIDを取得して返却する。
        /// </summary>
        /// <param name="usConnectionNo">Connection No.</param>
        /// <returns>Connection Instance ID</returns>
        private ushort GetInstanceID(ushort usConnectionNo)
        {
            // Same formula as the Instance ID 4 row, but based on INSTANCE_ID_5_OFFSET: number 1
            // maps to that offset itself and number 3 to the offset plus 2.
            return (ushort)(MILALIAConnectionDetailRangeDefine.INSTANCE_ID_5_OFFSET + usConnectionNo - 1);
        }
    }
}
