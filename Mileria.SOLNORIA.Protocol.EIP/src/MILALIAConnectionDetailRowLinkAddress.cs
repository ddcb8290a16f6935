/*
 * Shows the Link Address as a decimal text box whose value and editability depend on the Port row.
 * With port Unuse the default address is shown read-only; with port Backplane the stored
 * byteLinkAddress is shown and editable; any other port value is treated as an error. Attach sets
 * the initial state from the data, and the two Port handlers reapply this rule when the port
 * changes. OnCellValueChanged writes an edited address back into the attached data. Validation,
 * normalization and pasting all use the same three-character limit, and the LINK_ADDRESS_RANGE
 * bounds also appear in the description.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// ConnectionDetail の行を表現する、Link AddressのためのRowクラス。
    /// </summary>
    internal class MILALIAConnectionDetailRowLinkAddress
                                : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// 表示（文字列化）フォーマット
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";

        /// <summary>
        ///  設定可能なLink Addressの範囲
        /// </summary>
        private static readonly MILALIARange LINK_ADDRESS_RANGE
                        = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.LINK_ADDRESS.MIN,
                                          (uint)MILALIAConnectionDetailRangeDefine.LINK_ADDRESS.MAX,
                                          MILALIAConnectionDetailRowLinkAddress.DISPLAY_FORMAT);

        /// <summary>
        /// Link Addressが入力可能な最大文字数
        /// </summary>
        private static readonly int LINK_ADDRESS_MAX_INPUT_LENGTH = 3;

        /// <summary>
        ///  名称
        /// </summary>
        override protected string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_LINK_ADDRESS;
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
        /// 対象のPortの行
        /// </summary>
        MILALIAConnectionDetailRowPort m_cPortRow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行要素を構築する対象のDataGridView要素</param>
        /// <param name="cPortRow">対象のPortの行</param>
        public MILALIAConnectionDetailRowLinkAddress(MILALIAConnectionDetailDataGridView cTarget,
                                                    MILALIAConnectionDetailRowPort cPortRow)
            : base(cTarget, MILALIAConnectionDetailRowLinkAddress.LINK_ADDRESS_MAX_INPUT_LENGTH)
        {
            // The Port row is held only to subscribe to its selection and cell-change events; the
            // port is taken from the event argument or from cCurrentConnectionData, never read
            // from that row directly.
            m_cPortRow = cPortRow;
            m_cPortRow.SelectedIndexChanged += OnPortSelectedIndexChanged;
            m_cPortRow.CellValueChanged += OnPortCellValueChanged;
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

                string strData = string.Empty;
                bool bIsCheck = false;

                // デフォルト値
                byte ucDefaultValue = MILALIAConnectionDefaultValueManager.GetLinkAddressDefault();

                // 対象有効判定
                bool bIsEditable = false;
                string strTargetDefaultValue = string.Empty;

                // 出力対象のデータがあれば、表示用に文字列化する
                if ((null == cData) ||
                    (false == cDataGridViewRow.Visible))
                {
                    // 存在しないときは空を設定する
                    strData = string.Empty;
                    strTargetDefaultValue = string.Empty;
                }
                else
                {
                    // The default is only a starting value; it is replaced only in the Backplane
                    // branch.
                    byte ucData = ucDefaultValue;

                    // LinkAddressはPortによって値が変わる。
                    if (ParamDefine.MILALIAPort.UNUSE == cData.bytePort)
                    {
                        // Portが「Unuse.」の場合、デフォルト値を参照
                        ucData = ucDefaultValue;
                        // With port Unuse the default address is displayed even if the data holds
                        // a different value; byteLinkAddress itself is not changed here.
                        bIsEditable = false;
                    }
                    else if (ParamDefine.MILALIAPort.BACKPLANE == cData.bytePort)
                    {
                        // Portが「Backplane」の場合、設定値を参照
                        ucData = cData.byteLinkAddress;
                        // A stored address of 5, for example, is shown as "5" and can be edited.
                        bIsEditable = true;
                    }
                    else
                    {
                        // A port that is neither Unuse nor Backplane makes Attach fail before any
                        // row state changes.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Converts the byte to decimal text with "{0:D}".
                    ulReturn = ConvertDataToDisplay(ucData, DISPLAY_FORMAT,
                                                    out strDispText, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Runs the value through the same check an edit gets, with a null message
                    // viewer. A value the check rejects fails Attach instead of being displayed,
                    // and the normalized text, not strDispText, is what goes into the cell.
                    ulReturn = CheckAndNormalizationCell(strDispText, null,
                                                         out bIsCheck, out strData);

                    if (SOLNORIAReturnCode.SUCCESS != ulReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bIsCheck)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The default is formatted separately so GetDescription can show it; this
                    // happens for both Unuse and Backplane ports.
                    bIsSuccess = false;
                    ulReturn = ConvertDataToDisplay(ucDefaultValue, DISPLAY_FORMAT,
                                                    out strTargetDefaultValue, out bIsSuccess);

                    if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                }

                // Reached only after every check passes; OnCellValueChanged and
                // OnPortCellValueChanged later read and write through this reference.
                cCurrentConnectionData = cData;

                UpdateItemName();
                bEditable = bIsEditable;// 編集可否フラグ
                // With missing data or a hidden row, both the cell text and the default stay empty
                // and the cell is read-only.
                cValueCell.Value = strData;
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
        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // Fills the resource template with the default address from the last Attach and
                // the text form of LINK_ADDRESS_RANGE, so the range shown to the user is the same
                // one used for validation.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture,
                                Resources.CONNECTION_DETAIL_DESCRIPTION_LINK_ADDRESS_1,
                                strDefaultValue, LINK_ADDRESS_RANGE.ToString());
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// セルの値が変更したときの処理。
        /// </summary>
        /// <param name="bChanged">変更したかを示すフラグ</param>
        /// <returns>実行結果</returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;

            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                byte ucConvertToData = 0;
                bool bIsSuccess = false;

                // 入力された表示上のLink Addressを取得し、そこから設定用数値を取り出す。
                ulReturn = ConvertDisplayToData(cValueCell.Value.ToString(), out ucConvertToData, out bIsSuccess);

                // Text that cannot be parsed into a byte yields SYSTEM_ERROR with bChanged false;
                // a null cell value makes the ToString call above throw, which the catch also
                // turns into SYSTEM_ERROR.
                if ((SOLNORIAReturnCode.SUCCESS != ulReturn) || (false == bIsSuccess))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 変更確認
                if (cCurrentConnectionData.byteLinkAddress != ucConvertToData)
                {
                    // The address is written into the attached data only when it differs, so
                    // re-entering the same number reports no change to the caller.
                    cCurrentConnectionData.byteLinkAddress = ucConvertToData;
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
        /// Port行の選択が変更されたときの処理
        /// </summary>
        /// <param name="cSender">値を送出したセル</param>
        /// <param name="changedValue">変更後の値</param>
        private void OnPortSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<byte> cSender, byte changedValue)
        {
            // The result code is dropped because the handler is void; on an unknown port the cell
            // and its editability stay as they were.
            this.OnPortChanged(changedValue);
        }

        /// <summary>
        /// Port行のセル値が変更されたときの処理
        /// </summary>
        /// <returns>実行結果</returns>
        private uint OnPortCellValueChanged()
        {
            uint ulReturn = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // Cell-change events carry no value, so the port is reread from the attached data;
                // with no attached data the dereference throws and is returned as SYSTEM_ERROR.
                ulReturn = this.OnPortChanged(cCurrentConnectionData.bytePort);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return ulReturn;
        }

        /// <summary>
        /// Port変更時の挙動処理処理プログラム
        /// </summary>
        /// <param name="changedValue">変更後のPort</param>
        /// <returns>実行結果</returns>
        private uint OnPortChanged(byte changedValue)
        {
            try
            {
                if (ParamDefine.MILALIAPort.UNUSE == changedValue)
                {
                    // Switching to Unuse resets the text to the default address stored by Attach
                    // and locks the cell; byteLinkAddress in the data is not changed here.
                    cValueCell.Value = strDefaultValue;
                    bEditable = false;
                }
                else if (ParamDefine.MILALIAPort.BACKPLANE == changedValue)
                {
                    // Switching to Backplane only unlocks the cell; the current text, possibly the
                    // default shown under Unuse, stays until the user edits it.
                    bEditable = true;
                }
                else
                {
                    // Any other port leaves the row untouched and reports an error.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Link Addressのチェック方式は、以下の通り：
        /// 入力可能な文字数が可変長3文字まで。
        /// 入力可能文字：
        /// a)  '0' ～ '9'
        /// Linkのための条件：
        /// a) 設定可能な値の範囲内であること
        /// </summary>
        /// <param name="strCheckTarget">テキストセル内テキスト</param>
        /// <param name="cMessageViewer">メッセージ出力先</param>
        /// <param name="bResult">テキスト修正成功の有無</param>
        /// <param name="strNormalizedValue">テキスト修正後</param>
        /// <returns>実行結果</returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget,
                                                        IMNCMessageViewer cMessageViewer,
                                                        out bool bResult,
                                                        out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;

            try
            {
                uint ulReturn = SOLNORIAReturnCode.SUCCESS;

                // Delegates to the base overload with this row's limits: up to three characters,
                // the bounds in LINK_ADDRESS_RANGE and decimal formatting; bResult and
                // strNormalizedValue come straight from it.
                return CheckAndNormalizationCell(strCheckTarget,
                                MILALIAConnectionDetailRowLinkAddress.LINK_ADDRESS_MAX_INPUT_LENGTH,
                                 MILALIAConnectionDetailRowLinkAddress.LINK_ADDRESS_RANGE,
                                 MILALIAConnectionDetailRowLinkAddress.DISPLAY_FORMAT,
                                 cMessageViewer,
                                 out bResult,
                                 out strNormalizedValue);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// 貼り付け処理。ペーストしたテキスト内容をセルに貼り付けること。
        /// </summary>
        /// <param name="strPasteText">貼り付けるテキスト</param>
        /// <param name="cMessageViewer">貼り付けに失敗した時のメッセージ出力先</param>
        /// <param name="bBreak">貼り付け処理を止めるべき状態になった時、Trueがセットされること。</param>
        /// <returns>SOLNORIAReturnCode</returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;

            try
            {
                // Pastes through the base overload with the same three-character limit; bBreak is
                // passed through unchanged, and any non-success code is reported as SYSTEM_ERROR.
                uint ulReturn = PasteToValue(strPasteText, LINK_ADDRESS_MAX_INPUT_LENGTH,
                                             cMessageViewer, out bBreak);
                if (SOLNORIAReturnCode.SUCCESS != ulReturn)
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
    }
}
