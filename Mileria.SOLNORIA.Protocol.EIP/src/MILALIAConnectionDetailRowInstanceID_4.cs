/*
 * Shows a read-only Instance ID row whose value is never stored but derived from the connection
 * number. Attach computes it from the attached data's usConnectionNo. A handler registered on the
 * Connection No. row recomputes it whenever that row's cell changes. Both paths share
 * GetInstanceID and the "{0:D}" decimal format. The handler relies on cCurrentConnectionData
 * having been set by an earlier Attach. Conversion failures and exceptions are both reported as
 * SYSTEM_ERROR return codes.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ConnectionPathのInstanceIDのうち、
    /// 「ConnectionNo」を基づいて利用するものの行を表現するクラス。
    /// </summary>
    internal class MILALIAConnectionDetailRowInstanceID_4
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
        /// 行の対応するConnectionNo.Row
        /// </summary>
        MILALIAConnectionDetailRowConnectionNo m_cConnectionNoRow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行要素を構築する対象のDataGridView要素</param>
        /// <param name="cConnectionNoRow">行の対応するConnectionNo.Row</param>
        public MILALIAConnectionDetailRowInstanceID_4(MILALIAConnectionDetailDataGridView cTarget,
                                                     MILALIAConnectionDetailRowConnectionNo cConnectionNoRow)
            : base(cTarget, MILALIAConnectionDetailRowInstanceID_4.INSTANCE_ID_MAX_INPUT_LENGTH)
        {
            // The Connection No. row is kept only so its cell-change event can be subscribed;
            // nothing here removes that subscription.
            m_cConnectionNoRow = cConnectionNoRow;
            m_cConnectionNoRow.CellValueChanged += OnConnectionNoCellValueChanged;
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
                else
                {
                    // The ID is not read from the data but derived from the connection number
                    // through GetInstanceID, so the same connection number always yields the same
                    // ID.
                    ushort usValue = GetInstanceID(cData.usConnectionNo);

                    // Formats the ID as plain decimal digits; a failed return code or a false
                    // success flag returns before any row state is touched, so the row keeps
                    // whatever it showed before.
                    ulReturn = ConvertDataToDisplay(usValue, DISPLAY_FORMAT,
                                                    out strDispText, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // Stored only after every check has passed, and null when Attach was called
                // without data; OnConnectionNoCellValueChanged later reads usConnectionNo through
                // this reference.
                cCurrentConnectionData = cData;

                UpdateItemName();
                // The ID is derived, so the cell is read-only in every case and there is no
                // default value to describe.
                bEditable = false;
                cValueCell.Value = strDispText;
                strDefaultValue = string.Empty;

                UpdateItemUnit();
            }
            catch
            {
                // Any exception, including one from the row or cell accessors, is turned into
                // SYSTEM_ERROR.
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
                // The description is a fixed resource string and does not depend on the attached
                // data.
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
            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                string strDispText = string.Empty;
                bool bIsSuccess = false;

                // The event carries no value, so the connection number is reread from the data
                // last passed to Attach; if that was null, this dereference throws and the catch
                // returns SYSTEM_ERROR.
                ushort usValue = GetInstanceID(cCurrentConnectionData.usConnectionNo);

                ulReturn = ConvertDataToDisplay(usValue, DISPLAY_FORMAT,
                                                out strDispText, out bIsSuccess);

                if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Only the displayed text changes; editability and the empty default stay as
                // Attach set them.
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
            // Connection numbers count from 1 here: number 1 maps to INSTANCE_ID_4_OFFSET itself,
            // and number 4 maps to the offset plus 3.
            return (ushort)(MILALIAConnectionDetailRangeDefine.INSTANCE_ID_4_OFFSET + usConnectionNo - 1);
        }

    }
}
