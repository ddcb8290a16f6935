/*
 * Shows and edits a connection's number as an editable cell of at most three characters in the
 * detail grid. The display format comes from resources and the allowed range from fixed range
 * definitions. Attach formats the stored number and runs it through CheckAndNormalizationCell, so
 * a stored number outside the range makes Attach fail. OnCellValueChanged parses edits back into
 * the attached connection data. CheckAndNormalizationCell and PasteToValue pass this row's length
 * limit and range to base overloads, and GetDescription quotes the range.
 */
using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// コネクション番号の行をあらわすクラス
    /// </summary>
    internal class MILALIAConnectionDetailRowConnectionNo : MILALIAConnectionDetailRowNumberTextBox
    {
        #region メンバ

        /// <summary>
        /// 表示書式
        /// </summary>
        private static readonly String DISPLAY_FORMAT = Properties.Resources.CONNECTION_NO_FORMAT;

        /// <summary>
        /// 取りうる値の範囲
        /// </summary>
        private static readonly MILALIARange CONNECTION_NO_RANGE = new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CONNECTION_NO.MIN,
                                                                             (uint)MILALIAConnectionDetailRangeDefine.CONNECTION_NO.MAX,
                                                                             DISPLAY_FORMAT);

        /// <summary>
        /// セルに表示できる最大文字列数
        /// </summary>
        private static readonly int CONNECTION_NO_MAX_INPUT_LENGTH = 3;

        #endregion

        /// <summary>
        /// 項目名を表示する文字列を取得する
        /// </summary>
        protected override string strItemName
        {
            get { return Properties.Resources.CONNECTION_DETAIL_NAME_CONNECTION_NO; }
        }

        /// <summary>
        /// 単位を表示する文字列を取得する
        /// </summary>
        protected override string strItemUnit { get { return Properties.Resources.CONNECTION_DETAIL_UNIT_NONE; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTarget">行を表示するコントロール</param>
        public MILALIAConnectionDetailRowConnectionNo(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, CONNECTION_NO_MAX_INPUT_LENGTH)
        {
        }

        #region IMNCEIPConnectionDetailRow メンバ


        /// <summary>
        /// 現在のコネクション詳細データを反映する
        /// </summary>
        /// <param name="cData"></param>
        /// <returns></returns>
        public override uint Attach(MILALIAConnectionData cData,
                                    Parser.CIP.ConnectionEntry cConnectionEntry,
                                    Parser.CIP.EDSFileParser cParser)
        {
            // Builds the display text first and only then commits the data, name, editability,
            // text and default. A conversion or range failure therefore leaves the row as it was.
            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // 表示する文字列
                String strRet = string.Empty;

                // 表示文字列を取得
                String strValue = string.Empty;
                bool bValid = false;
                // No data or a hidden row gives an empty cell; the row is still marked editable
                // below.
                if (cData == null || cDataGridViewRow.Visible == false)
                {
                    strRet = string.Empty;
                }
                else
                {
                    bool bResult = false;
                    // The text shape depends on the format resource, so changing that resource
                    // changes what is shown and what the range check sees.
                    uiResult = ConvertDataToDisplay(cData.usConnectionNo,
                                                                  DISPLAY_FORMAT,
                                                                  out strValue,
                                                                  out bValid);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bValid)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // The stored number is validated with the same check as typed input, with null
                    // as the message viewer. bValid is reused here for the range result.
                    uiResult = CheckAndNormalizationCell(
                                                                  strValue,
                                                                  null,
                                                                  out bValid,
                                                                  out strRet);
                    if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (bValid == false)
                    {
                        return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // コネクション情報を保持
                this.cCurrentConnectionData = cData;

                this.UpdateItemName();

                // 編集可能
                this.bEditable = true;

                // 表示文字列を設定
                cValueCell.Value = strRet;

                // The default is empty for this row whatever the data.
                this.strDefaultValue = string.Empty;

                // 項目単位を更新
                this.UpdateItemUnit();
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        public override uint GetDescription(out string strDescription)
        {
            strDescription = string.Empty;

            try
            {
                // The range is static, so this description is valid even before any Attach.
                strDescription =
                    String.Format(Utility.SOLNORIACultureInfo.CurrentCulture,
                                  Properties.Resources.CONNECTION_DETAIL_DESCRIPTION_CONNECTION_NO_1,
                                  CONNECTION_NO_RANGE.ToString());
            }
            catch
            {
                strDescription = string.Empty;
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// セルの値が変更された時のイベントハンドラ
        /// </summary>
        /// <param name="bChanged">値が変更されたかどうか</param>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // Parses the edited text to a ushort and writes it into the attached connection only
            // if it differs, setting bChanged. A parse failure returns SYSTEM_ERROR and leaves the
            // data unchanged. If no connection data is attached, the comparison throws and is also
            // returned as SYSTEM_ERROR.
            bChanged = false;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // 変換後の結果
                ushort uiTargetValue = 0;

                bool bValid = false;
                uiResult = ConvertDisplayToData(cValueCell.Value.ToString(),
                                                out uiTargetValue,
                                                out bValid);

                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult || !bValid)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 変更後と変更前を比較し、今回操作したコネクションのデータを変更する
                if (cCurrentConnectionData.usConnectionNo != uiTargetValue)
                {
                    cCurrentConnectionData.usConnectionNo = (ushort)uiTargetValue;

                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }

            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// 指定された文字列が値として適切か判定し、正規化する
        /// </summary>
        /// <param name="strCheckTarget">判定対象文字列</param>
        /// <param name="cMessageViewer">メッセージビューアオブジェクト</param>
        /// <param name="bResult">判定結果。trueが正常。</param>
        /// <param name="strNormalizedValue">正規化後の文字列</param>
        /// <returns>実行結果コード</returns>
        protected override uint CheckAndNormalizationCell(String strCheckTarget,
                                                          Common.IMNCMessageViewer cMessageViewer,
                                                          out bool bResult,
                                                          out String strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = String.Empty;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // Passes the three-character limit, the fixed range and the resource format to the
                // base overload and returns its result directly.
                return CheckAndNormalizationCell(strCheckTarget,
                                                 CONNECTION_NO_MAX_INPUT_LENGTH,
                                                 CONNECTION_NO_RANGE,
                                                 DISPLAY_FORMAT,
                                                 cMessageViewer,
                                                 out bResult,
                                                 out strNormalizedValue);

            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// クリップボードから Paste した内容について単一セルになっている部分のみを反映処理を行う
        /// </summary>
        /// <param name="strPasteText">ペースト文字列</param>
        /// <param name="cMessageViewer">メッセージビューアオブジェクト</param>
        /// <param name="bBreak">処理を中断するかどうかのフラグ(trueが中断)</param>
        /// <returns>実行結果コード</returns>
        protected override uint PasteToValue(String strPasteText,
                                             Common.IMNCMessageViewer cMessageViewer,
                                             out bool bBreak)
        {
            bBreak = false;

            try
            {
                uint uiResult = Common.SOLNORIAReturnCode.SUCCESS;

                // Pasted text gets the same three-character limit as typed input. A non-success
                // result becomes SYSTEM_ERROR.
                uiResult = PasteToValue(strPasteText,
                                        CONNECTION_NO_MAX_INPUT_LENGTH,
                                        cMessageViewer,
                                        out bBreak);

                if (Common.SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return Common.SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return Common.SOLNORIAReturnCode.SUCCESS;
        }

        #endregion
    }
}
