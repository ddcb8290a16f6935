/*
 * A text-box row of the connection-detail grid that edits the numeric service value. Attach
 * formats usService as decimal text and runs it through the same length and range check used while
 * typing, then binds the data and shows the normalized text; the default shown in the description
 * comes from the enable-parameter setting instead. OnCellValueChanged converts the cell text back
 * and writes usService only when it differs, reporting that through bChanged. Editing and paste
 * checks delegate to base overloads with this row's three-character limit and service range. Every
 * method catches all exceptions and reports them as SYSTEM_ERROR.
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
    internal class MILALIAConnectionDetailRowService_1 : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// D prints the ushort as plain decimal, so 14 becomes "14" with no grouping or padding.
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// The ToString text of this range is what GetDescription shows as the allowed values.
        /// </summary>
        private static readonly MILALIARange SERVICE_RANGE = new MILALIARange(MILALIAConnectionDetailRangeDefine.SERVICE_1.MIN, MILALIAConnectionDetailRangeDefine.SERVICE_1.MAX, DISPLAY_FORMAT);
        /// <summary>
        /// Caps typed or pasted text at three characters.
        /// </summary>
        private static readonly int SERVICE_MAX_INPUT_LENGTH = 3;

        /// <summary>
        /// 接続仕様項目名称を取得する。
        /// </summary>
        protected override string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_SERVICE;
            }
        }

        /// <summary>
        /// 接続仕様項目単位（表示用）を取得する。
        /// </summary>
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
        /// <param name="cTarget">表示対象コントロール。</param>
        public MILALIAConnectionDetailRowService_1(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget, SERVICE_MAX_INPUT_LENGTH)
        {
            // 引数のチェックはしない。（基底クラスで行われているので。）
        }

        /// <summary>
        /// 接続仕様情報をコントロールに関連付ける。
        /// </summary>
        /// <param name="cData">接続仕様情報。</param>
        /// <returns>メソッドの処理結果。</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            // Every check runs before the row is touched, so each early return leaves the previous
            // binding, cell text and default unchanged.
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                string strValueCellData = string.Empty;
                MILALIAConnectionEnableParamSettings.MILALIASettingBase cValueCellDataForEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;

                bool bResult = false;
                string strConvertDataToDisplayCellData = string.Empty;
                bool bCheck = false;
                string strCheckAndNormalizationCellData = string.Empty;

                // With no data or a hidden row, both the cell text and the default become empty,
                // yet the row is still bound to cData, possibly null, and marked editable.
                if ((null == cData) || !cDataGridViewRow.Visible)
                {
                    strValueCellData = string.Empty;
                    // Reset here has no effect later; the value is never read afterwards.
                    cValueCellDataForEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                }
                else
                {
                    //
                    // セルに設定する値を、接続仕様情報より取得して制約チェックをします。
                    //

                    // データの表示用文字列を取得する。
                    uiRet = ConvertDataToDisplay(cData.usService, DISPLAY_FORMAT, out strConvertDataToDisplayCellData, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 取得した値のチェック。
                    uiRet = CheckAndNormalizationCell(strConvertDataToDisplayCellData, null, out bCheck, out strCheckAndNormalizationCellData);
                    // The stored value gets the same length and range check as typed input, so a
                    // value out of range or longer than three digits fails Attach instead of being
                    // shown.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if(!bCheck)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // ユーザー設定用
                    MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting = cData.cEnableParamSetting;

                    // 値の表示用文字列を取得する。
                    bResult = false;
                    // The default depends on the user's enable-parameter setting, not on the
                    // device description.
                    ushort usDefaultValue = MILALIAConnectionDefaultValueManager.GetServiceDefault(cEnableParamSetting);
                    // The default is formatted the same way, so a default of 14 gives "14", which
                    // ends up in strDefaultValue for GetDescription.
                    uiRet = ConvertDataToDisplay(usDefaultValue, DISPLAY_FORMAT, out strValueCellData, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                //
                // 接続仕様情報と行の関連付け　＆　行の更新をします。
                //

                // 接続仕様情報と行の関連付け
                this.cCurrentConnectionData = cData;

                // 項目名を更新する。
                UpdateItemName();

                // 入力可否を設定する。
                this.bEditable = true;

                // セルに値を設定する。
                this.cValueCell.Value = strCheckAndNormalizationCellData;

                // デフォルト値を取得する。
                this.strDefaultValue = strValueCellData;

                // 単位を更新する。
                UpdateItemUnit();
            }
            catch
            {
                // An exception thrown by the later update steps lands here after the earlier ones
                // have already applied, so the row can be left partly updated.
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
                // After an Attach with no data, the default is empty, but the description still
                // shows the range.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_SERVICE_1, strDefaultValue, SERVICE_RANGE.ToString());
            }
            catch
            {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        #region ユーザ操作起点の更新
        /// <summary>設定値変更時の動作（接続仕様情報への設定）を行う。</summary>
        /// <param name="bChanged">設定値が変更された場合はtrue、変更されていない場合はfalse。</param>
        /// <returns>メソッドの処理結果。</returns>
        protected override uint OnCellValueChanged(out bool bChanged)
        {
            // Set first so that every error return reports no change.
            bChanged = false;
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                // セルに表示されている値を取得する。データの値に変換する。
                ushort usConnectionData = 0;
                bool bConvertResult = false;
                // Assumes the cell already holds checked text; a value that fails to convert is
                // reported as a system error.
                uiRet = ConvertDisplayToData(cValueCell.Value.ToString(), out usConnectionData, out bConvertResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bConvertResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 設定値が変更されているか確認する。
                if (cCurrentConnectionData.usService != usConnectionData)
                {
                    // データに格納する。
                    cCurrentConnectionData.usService = usConnectionData;
                    // Only a real difference writes usService, so entering the same number again
                    // leaves the data alone and reports no change.
                    bChanged = true;
                }
                else
                {
                    bChanged = false;
                }
            }
            catch
            {
                // After an Attach with null data, cCurrentConnectionData is null and the
                // comparison throws. A null cell value throws in ToString. Both come out here as
                // SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        /// <summary>DataGridViewでセルが編集されている間の制約チェックと値の補正を行う。</summary>
        /// <param name="strCheckTarget">チェック対象文字列。</param>
        /// <param name="cMessageViewer">制約エラー時に表示するメッセージのビュアー。</param>
        /// <param name="bResult">strCheckTargetに基づく設定の正否。</param>
        /// <param name="strNormalizedValue">strCheckTargetを補正した場合の値。</param>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            //固定値の初期化
            bResult = false;
            // Reset first so the catch path still hands back false and an empty string.
            strNormalizedValue = string.Empty;
            try
            {
                // Uses the shared base check with this row's length, range and format; no interval
                // rule applies here.
                return this.CheckAndNormalizationCell(strCheckTarget, SERVICE_MAX_INPUT_LENGTH, SERVICE_RANGE, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>文字列をコピー・ペーストした際、strPasteTextでセルを設定してよいか判断して行う。</summary>
        /// 変更不可能な場合、ポップアップでエラーメッセージを表示し入力を拒否する。
        /// <param name="strPasteText">セルにペースト操作された文字列。</param>
        /// <param name="cMessageViewer">エラー時に表示するメッセージのビュアー。</param>
        /// <param name="bBreak">ペースト処理を中止した場合はtrue、しなかった場合はfalse。</param>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            // Set first so the error paths report that the paste was not stopped.
            bBreak = false;
            try
            {
                // Uses the shared paste handling with the 3-character limit; bBreak comes straight
                // from it.
                uint uiRet = this.PasteToValue(strPasteText, SERVICE_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
                // Any non-success code from the base becomes SYSTEM_ERROR, while bBreak keeps
                // whatever the base set.
                if(SOLNORIAReturnCode.SUCCESS != uiRet)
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
