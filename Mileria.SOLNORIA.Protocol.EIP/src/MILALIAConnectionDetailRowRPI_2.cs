/*
 * Provides the grid row for a connection's RPI, shown with the microsecond unit text, as decimal
 * text of at most eight characters. A value must lie in the RPI_2 range and be a multiple of a
 * fixed input interval. Attach formats the stored RPI and passes it through
 * CheckAndNormalizationCell without a message viewer, so a stored value that is out of range or
 * off the interval makes Attach fail instead of being adjusted. Pasting uses the same check with a
 * viewer, so an off-interval value can be rounded up once the user confirms in a dialog.
 * OnCellValueChanged parses the cell back and writes it to the bound data only when the number has
 * changed.
 */
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using ConnectionEntry = Mileria.SOLNORIA.Parser.CIP.ConnectionEntry;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// 接続仕様タブのRPI設定のための入力欄。
    /// </summary>
    internal class MILALIAConnectionDetailRowRPI_2 : MILALIAConnectionDetailRowNumberTextBox
    {
        /// <summary>
        /// Standard decimal integer format, used for every number-to-text conversion in this row so
        /// stored, default and normalized values look alike.
        /// </summary>
        private static readonly string DISPLAY_FORMAT = "{0:D}";
        /// <summary>
        /// Passed to the base constructor and also enforced directly in CheckAndNormalizationCell
        /// and PasteToValue.
        /// </summary>
        private static readonly int RPI_MAX_INPUT_LENGTH = 8;
        /// <summary>
        /// Accepted values must be exact multiples of this step; it also appears in the description
        /// and in the round-up dialog.
        /// </summary>
        private static readonly uint RPI_INPUT_INTERVAL = MILALIAConnectionDetailRangeDefine.RIP_INTERVAL;
        /// <summary>
        /// Parsed values are checked against this range; its ToString text is shown in the
        /// description and in the out-of-range message.
        /// </summary>
        private static readonly MILALIARange RPI_RANGE = new MILALIARange(MILALIAConnectionDetailRangeDefine.RPI_2.MIN, MILALIAConnectionDetailRangeDefine.RPI_2.MAX, DISPLAY_FORMAT);

        /// <summary>
        /// The core control and owner window are used only to show the confirmation dialog in
        /// CheckAndNormalizationCell.
        /// </summary>
        private SOLNORIACoreCtrl m_cCoreCtrl;
        private IWin32Window m_cMessageOwner;

        /// <summary>
        /// 接続仕様項目名称を取得する。
        /// </summary>
        protected override string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_RPI;
            }
        }

        /// <summary>
        /// 接続仕様項目単位（表示用）を取得する。
        /// </summary>
        protected override string strItemUnit
        {
            get
            {
                return Resources.CONNECTION_DETAIL_UNIT_MICRO_SECOND;
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="cTarget">表示対象コントロール。</param>
        public MILALIAConnectionDetailRowRPI_2(MILALIAConnectionDetailDataGridView cTarget, SOLNORIACoreCtrl cCoreCtrl, IWin32Window cMessageOwner)
            : base(cTarget, RPI_MAX_INPUT_LENGTH)
        {
            // 引数のチェックはしない。（基底クラスで行われているので。）
            m_cCoreCtrl = cCoreCtrl;
            m_cMessageOwner = cMessageOwner;
        }

        /// <summary>
        /// 接続仕様情報をコントロールに関連付ける。
        /// </summary>
        /// <param name="cData">接続仕様情報。</param>
        /// <returns>メソッドの処理結果。</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser)
        {
            // Exceptions become SYSTEM_ERROR, and each failure returns before any row field is
            // written, so a failed attach keeps the previous binding and cell text.
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                string strValueCellData = string.Empty;

                bool bResult = false;
                string strConvertDataToDisplayCellData = string.Empty;
                bool bCheck = false;
                string strCheckAndNormalizationCellData = string.Empty;

                // When detaching or when the row is hidden, both the cell text and the default
                // text end up empty, because the normalized string keeps its initial value.
                if ((null == cData) || !cDataGridViewRow.Visible)
                {
                    strValueCellData = string.Empty;
                }
                else
                {
                    //
                    // セルに設定する値を、接続仕様情報より取得して制約チェックをします。
                    //

                    // データの表示用文字列を取得する。
                    uiRet = ConvertDataToDisplay(cData.uiRPI, DISPLAY_FORMAT, out strConvertDataToDisplayCellData, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 取得した値のチェック。
                    uiRet = CheckAndNormalizationCell(strConvertDataToDisplayCellData, null, out bCheck, out strCheckAndNormalizationCellData);
                    // The check runs with a null viewer, so no dialog or message appears; a stored
                    // RPI that is too long, out of range or not a multiple of the interval is
                    // rejected, and Attach returns SYSTEM_ERROR.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (!bCheck)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 値の表示用文字列を取得する。
                    bResult = false;
                    // The default RPI is formatted separately and kept only as default text for
                    // the description; the cell shows the normalized stored value.
                    uint uiDefaultValue = MILALIAConnectionDefaultValueManager.GetRPIDefault();
                    uiRet = ConvertDataToDisplay(uiDefaultValue, DISPLAY_FORMAT, out strValueCellData, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bResult)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                //
                // 接続仕様情報と行の関連付け　＆　行の更新をします。
                //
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
                // Combines the default text from the last Attach with the range text and the
                // interval step; before an attach, or for a detached row, the default part is
                // empty.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_RPI_2, this.strDefaultValue, RPI_RANGE.ToString(), RPI_INPUT_INTERVAL);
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
            bChanged = false;
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                // セルに表示されている値を取得する。データの値に変換する。
                uint uiConnectionData = 0;
                bool bConvertResult = false;
                // A null cell value or an unbound row throws, and the catch reports SYSTEM_ERROR
                // with bChanged false and the data unchanged.
                uiRet = ConvertDisplayToData(cValueCell.Value.ToString(), out uiConnectionData, out bConvertResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bConvertResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 設定値が変更されているか確認する。
                if (cCurrentConnectionData.uiRPI != uiConnectionData)
                {
                    // データに格納する。
                    cCurrentConnectionData.uiRPI = uiConnectionData;
                    // Values are compared as numbers, so re-entering the same RPI reports no
                    // change.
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
        #endregion

        /// <summary>DataGridViewでセルが編集されている間の制約チェックと値の補正を行う。</summary>
        /// <param name="strCheckTarget">チェック対象文字列。</param>
        /// <param name="cMessageViewer">制約エラー時に表示するメッセージのビュアー。</param>
        /// <param name="bResult">strCheckTargetに基づく設定の正否。</param>
        /// <param name="strNormalizedValue">strCheckTargetを補正した場合の値。</param>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            //固定値の初期化
            bResult = true;
            // Each stage below runs only while bResult is still true, so the first stage that
            // fails decides the outcome; a null target throws and is reported as SYSTEM_ERROR.
            strNormalizedValue = string.Empty;
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                //内部変数の初期化
                uint uiConvertDisplayToData = 0;
                bool bConvertResult = false;

                // 入力値の数チェック。
                if (bResult)
                {
                    // Text longer than RPI_MAX_INPUT_LENGTH fails before parsing; a nine-character
                    // string is rejected even if it would parse.
                    if (RPI_MAX_INPUT_LENGTH < strCheckTarget.Length)
                    {
                        //パラメータ値入力エラーとしておく。
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }

                // 範囲外の値が入力されていないか確認する。
                if (bResult)
                {
                    // 入力された値を取得する。入力された値がデータとして正常か、確認する。
                    uiRet = ConvertDisplayToData(strCheckTarget, out uiConvertDisplayToData, out bConvertResult);
                    // A conversion call that fails outright is a system error, while text that
                    // simply does not parse only sets bResult to false.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        bResult = false;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    bResult = bConvertResult;
                }

                bool bCanSetting = false;
                if (bResult)
                {
                    // RPIは入力間隔の倍数のみ設定できる。
                    bCanSetting = (0 == uiConvertDisplayToData % RPI_INPUT_INTERVAL);

                    // The range is tested on the value as entered, before any rounding; an
                    // out-of-range value skips the dialog and goes on to the range message.
                    if (RPI_RANGE.IsInRange(uiConvertDisplayToData))
                    {
                        // Rounding is offered only when a viewer is given; with a null viewer, as
                        // in Attach, an off-interval value is rejected without asking.
                        if (!bCanSetting && (null != cMessageViewer))
                        {
                            // 入力間隔の倍数に切り上げた値を取得する。
                            uint uiAdjustmentData = (uiConvertDisplayToData / RPI_INPUT_INTERVAL) * RPI_INPUT_INTERVAL + RPI_INPUT_INTERVAL;

                            // 確認メッセージ表示。
                            DialogResult cDialogResult = MILALIAMessageViewer.Show(m_cCoreCtrl, m_cMessageOwner, SOLNORIAMessageID.MSGID_00010007, strItemName, RPI_INPUT_INTERVAL, strItemUnit, uiAdjustmentData);
                            // The dialog proposes the next multiple above the entry: with an
                            // interval of 500 and an entry of 1234, integer division gives 2, so 2
                            // × 500 + 500 = 1500. Only a Yes answer takes that value.
                            if (DialogResult.Yes == cDialogResult)
                            {
                                bCanSetting = true;
                                uiConvertDisplayToData = uiAdjustmentData;
                            }
                            else
                            {
                                bCanSetting = false;
                            }
                        }

                        // Declining the dialog, or an off-interval value with no viewer, returns
                        // here with bResult false but before the range message below, so no range
                        // message is set in this case.
                        if (!bCanSetting)
                        {
                            //パラメータ値入力エラーとする。
                            bResult = false;
                            return SOLNORIAReturnCode.SUCCESS;
                        }
                        
                        bool bConvertResult2 = false;
                        // Re-formatting the accepted number gives the normalized text handed back
                        // to callers; it differs from the input when the value was rounded up.
                        uiRet = ConvertDataToDisplay(uiConvertDisplayToData, DISPLAY_FORMAT, out strNormalizedValue, out bConvertResult2);
                        if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bConvertResult2)
                        {
                            bResult = false;
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }
                // 範囲外の値の場合は、エラーメッセージを表示する。
                if (!bResult && null != cMessageViewer)
                {
                    // Reached after length, parse or range failures; the message names the item
                    // and the allowed range.
                    cMessageViewer.SetMessage(MILALIAMessageID.MSGID_00060001, strItemName, RPI_RANGE.ToString());
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>文字列をコピー・ペーストした際、strPasteTextでセルを設定してよいか判断して行う。</summary>
        /// 変更不可能な場合、ポップアップでエラーメッセージを表示し入力を拒否する。
        /// <param name="strPasteText">セルにペースト操作された文字列。</param>
        /// <param name="cMessageViewer">エラー時に表示するメッセージのビュアー。</param>
        /// <param name="bBreak">ペースト処理を中止した場合はtrue、しなかった場合はfalse。</param>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                //内部変数の初期化
                bool bResult = false;
                string strNormalizedValue = string.Empty;

                // Unlike CheckAndNormalizationCell, pasting requires a viewer and returns
                // INVALID_ARGS without one.
                if (null == cMessageViewer)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 入力値の数＆文字チェック。
                if (RPI_MAX_INPUT_LENGTH < strPasteText.Length || !IsValidCharsString(strPasteText))
                {
                    // Text that is too long, or that contains characters IsValidCharsString
                    // refuses, is stopped with a general input message before any parsing or
                    // dialog.
                    cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010003);
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Passing the viewer lets an off-interval paste open the round-up dialog and lets
                // range errors be reported.
                uiRet = CheckAndNormalizationCell(strPasteText, cMessageViewer, out bResult, out strNormalizedValue);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 入力を拒否する。
                if (!bResult)
                {
                    // A rejected paste is stopped; the check has already set any message, except
                    // when the user declined rounding.
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                uint uiConvertDisplayToDataBefRPI = 0;
                uint uiConvertDisplayToDataAftRPI = 0;

                bool bConvertResult = false;
                uiRet = ConvertDisplayToData(strPasteText, out uiConvertDisplayToDataBefRPI, out bConvertResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bConvertResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                uiRet = ConvertDisplayToData(strNormalizedValue, out uiConvertDisplayToDataAftRPI, out bConvertResult);
                if ((SOLNORIAReturnCode.SUCCESS != uiRet) || !bConvertResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                
                // A difference means the value was rounded up after confirmation; the paste is
                // then reported as stopped, yet the cell still receives the normalized text below.
                // With an interval of 500, pasting 1234 and accepting leaves 1500 in the cell and
                // bBreak true.
                if (uiConvertDisplayToDataBefRPI != uiConvertDisplayToDataAftRPI)
                {
                    // データを書き換える必要がある。
                    bBreak = true;
                }
                
                // RPIは、セルを書き換える必要がある。
                cValueCell.Value = strNormalizedValue;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
