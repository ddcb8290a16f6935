/*
 * Shows and edits a connection's instance ID as a decimal text cell limited to five characters and
 * to a fixed range. Attach formats the stored usInstanceID, checks it against that range and
 * records the default ID text. OnCellValueChanged parses the edited cell back and writes it to the
 * connection only when it differs. The check and paste overrides pass the fixed range and length
 * limit to the base class, and GetDescription quotes the default and the range.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// インスタンスIDの行。
    /// </summary>
    internal class MILALIAConnectionDetailRowInstanceID_3 : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// D renders the ID as a plain decimal integer, for example 300 as "300", both in the cell
        /// and in the range text.
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";

        /// <summary>
        /// The range depends on no other row, so one static instance serves every connection and
        /// every check.
        /// </summary>
        private static readonly MILALIARange INSTANCE_ID_RANGE = new MILALIARange(
            (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_3.MIN,
            (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_3.MAX,
            DISPLAY_FORMAT);

        /// <summary>
        /// Five characters fit every ushort value, whose largest, 65535, has five digits.
        /// </summary>
        private static readonly int INSTANCE_ID_MAX_INPUT_LENGTH = 5;

        /// <summary>項目名。</summary>
        protected override string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_INSTANCE_ID;
            }
        }

        /// <summary>項目単位。</summary>
        protected override string strItemUnit
        {
            get
            {
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="cTarget">行を設定する先のDataGridView。<see cref="MILALIAConnectionDetailDataGridView"/></param>
        public MILALIAConnectionDetailRowInstanceID_3(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, INSTANCE_ID_MAX_INPUT_LENGTH)
        {
        }

        /// <summary>コネクション情報を適用して表示を更新する。</summary>
        /// <param name="cData">適用するコネクション情報。</param>
        /// <param name="cConnectionEntry">適用するコネクションエントリ。</param>
        /// <param name="cParser">EDSFileParser。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                string strRawValue = string.Empty;                 // 整形前の値
                bool bRawValue = false;                            // 処理結果判定
                string strChangeValue = string.Empty;              // 整形後の値
                // bEditable starts true and no branch changes it, so the cell is marked editable
                // even for a hidden row or an empty connection.
                bool bEditable = true;                             // 編集可能か否か
                string strDefaultValue = string.Empty;             // デフォルト値
                // 表示行が存在しないコネクションの場合
                if ((null == cData) || (false == cDataGridViewRow.Visible))
                {
                    // 値、デフォルト値をクリアする。
                    strChangeValue = string.Empty;
                    // The value and default are cleared, and cCurrentConnectionData is then set to
                    // the given data, which may be null.
                    strDefaultValue = string.Empty;
                }
                else
                {
                    // 表示文字列を作成する。
                    uiRetCode = ConvertDataToDisplay(cData.usInstanceID, DISPLAY_FORMAT, out strRawValue, out bRawValue);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (false == bRawValue))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 表示文字列を整形する。
                    uiRetCode = CheckAndNormalizationCell(strRawValue, null, out bRawValue, out strChangeValue);
                    // The null viewer makes this a silent check. A stored ID outside the range
                    // gives bRawValue false and aborts Attach before the connection is stored or
                    // any cell changes, so the row keeps showing the previous connection.
                    if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (false == bRawValue)
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // デフォルト値を取得する。
                    bRawValue = false;
                    // The default ID comes from the manager, not from the connection entry, so the
                    // default text is the same for every connection.
                    UInt16 usDefault = MILALIAConnectionDefaultValueManager.GetInstanceIDDefault();
                    // デフォルト値を表示文字列に変換する。
                    uiRetCode = ConvertDataToDisplay(usDefault, DISPLAY_FORMAT, out strDefaultValue, out bRawValue);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (false == bRawValue))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // 選択したコネクション情報を保持する。
                cCurrentConnectionData = cData;

                // 項目の情報を更新

                // 項目名
                UpdateItemName();
                // 編集可能
                base.bEditable = bEditable;
                // 値
                cValueCell.Value = strChangeValue;
                // デフォルト値
                base.strDefaultValue = strDefaultValue;
                // 単位
                UpdateItemUnit();

            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>説明文を取得する。</summary>
        /// <param name="strDescription">説明文。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        public override uint GetDescription(out string strDescription)
        {
            // 初期化
            strDescription = string.Empty;

            try
            {
                // Built from the default text kept by the last Attach and the range text rendered
                // with the same decimal format; the default part is empty after an Attach with no
                // data.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_INSTANCE_ID_3,
                    strDefaultValue,
                    INSTANCE_ID_RANGE.ToString());
            }
            catch
            {
                // エラー制御に入る。
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>現在の値の情報を更新する。内容に変更がなければ何もせずに<see cref="SOLNORIAReturnCode.SUCCESS"/>を返す。</summary>
        /// <param name="bChanged">変更されたか。変更されれば<c>true</c>。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            bChanged = false;

            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                UInt16 usDisplayValue = 0;
                // 表示文字列を数値に変換する。
                bool bOK = false;
                // Reads the edited text back into a ushort. A null cell value throws on ToString
                // and a failed conversion returns bOK false; both end in SYSTEM_ERROR with
                // bChanged false.
                uiRetCode = ConvertDisplayToData(cValueCell.Value.ToString(), out usDisplayValue, out bOK);
                if ((SOLNORIAReturnCode.SUCCESS != uiRetCode) || (!bOK))
                {
                    // 制御抜ける
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Writing only on a difference makes re-entering the same ID, for example 5 over
                // 5, report no change, while 5 to 6 updates usInstanceID and sets bChanged.
                if (cCurrentConnectionData.usInstanceID != usDisplayValue)
                {
                    cCurrentConnectionData.usInstanceID = usDisplayValue;
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
                
            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>値が入力値の範囲内かどうかを確認し、正規化された値を返す。</summary>
        /// <param name="strCheckTarget">チェック対象の値。</param>
        /// <param name="cMessageViewer">メッセージを表示するビューワー。<c>null</c>を指定するとチェック対象の値にエラーがあった時、メンバに保存される。入力は受け付けられるけど警告メッセージが表示される際は、入力制御OKでビューワーを指定しないこと。</param>
        /// <param name="bResult">判定OKならtrue。値が不正あるいは、デフォルト値と矛盾した値であればfalse。</param>
        /// <param name="strNormalizedValue">正規化された値。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;

            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                // The fixed static range is passed here, so whether a text passes does not depend
                // on any other row's state or on the attached connection.
                uiRetCode = CheckAndNormalizationCell(strCheckTarget,
                                                      INSTANCE_ID_MAX_INPUT_LENGTH,
                                                      INSTANCE_ID_RANGE,
                                                      DISPLAY_FORMAT,
                                                      cMessageViewer,
                                                      out bResult,
                                                      out strNormalizedValue);
                return uiRetCode;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>設定しようとしている表示用文字列を確認して、値を反映可能であれば反映する。</summary>
        /// <param name="strPasteText">貼り付けようとしている文字列。</param>
        /// <param name="cMessageViewer">メッセージを表示するビューワー。</param>
        /// <param name="bBreak">貼り付けに失敗した際、以降の処理を中断した方が良い場合<c>true</c>になる。</param>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;

            try
            {
                // Pasted text is held to the same five-character limit as typing. Any non-success
                // code from the base becomes SYSTEM_ERROR, and bBreak keeps what the base set.
                uint uiRetCode = PasteToValue(strPasteText,
                                              INSTANCE_ID_MAX_INPUT_LENGTH,
                                              cMessageViewer,
                                              out bBreak);
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    // 貼り付け処理に失敗した。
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
