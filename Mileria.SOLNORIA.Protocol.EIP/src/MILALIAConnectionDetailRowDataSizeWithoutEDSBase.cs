/*
 * Shows and edits one connection's data size, in bytes, in a detail grid row whose allowed range
 * and description template are fixed at construction, so a subclass only supplies those two
 * values. Attach reads usDataSize from the connection data, formats it with {0:D} and runs it
 * through the range check. Only after that does it set the cached data object, editable flag, cell
 * text, default text and unit, all together. Edits flow back through OnCellValueChanged, which
 * parses the cell text and writes usDataSize only when the number differs. GetDescription fills
 * the template from the default text kept by the last Attach and the range text, while validation
 * and paste pass the four-character limit to base overloads.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP {
    /// <summary>
    /// 設定条件詳細データビュワーの行クラスのデータサイズ(EDSファイルが為の場合用)基盤クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDataSizeWithoutEDSBase : MILALIAConnectionDetailRowNumberTextBox {
        /// <summary>最大入力文字数</summary>
        private static readonly int DATA_SIZE_MAX_INPUT_LENGTH = 4;

        /// <summary>表記フォーマット文字列</summary>
        protected static readonly string DISPLAY_FORMAT = "{0:D}";

        /// <summary>設定値の許容値範囲</summary>
        private MILALIARange m_cRange;

        /// <summary>項目名</summary>
        protected override string strItemName {
            get {
                return Resources.CONNECTION_DETAIL_NAME_DATA_SIZE;
            }
        }

        /// <summary>単位名</summary>
        protected override string strItemUnit {
            get {
                return Resources.CONNECTION_DETAIL_UNIT_BYTE;
            }
        }

        /// <summary>説明枠表示文</summary>
        private string m_strDescription = string.Empty;

        /// <summary>コンストラクタ</summary>
        /// <param name="cTarget">ターゲット</param>
        /// <param name="cRange">設定値許容値範囲の値範囲</param>
        /// <param name="strDescription">説明表示テンプレート文字列</param>
        protected MILALIAConnectionDetailRowDataSizeWithoutEDSBase(MILALIAConnectionDetailDataGridView cTarget, MILALIARange cRange, string strDescription)
            : base(cTarget, DATA_SIZE_MAX_INPUT_LENGTH) {
            // The range is kept for the row's lifetime; CheckAndNormalizationCell and
            // GetDescription both read it, and no code in this class replaces it.
            m_cRange = cRange;
            // GetDescription formats this template with the default display text as argument {0}
            // and the range text as argument {1}, so the template's placeholders follow that
            // order.
            m_strDescription = strDescription;
        }

        /// <summary>アタッチ関数</summary>
        /// <param name="cData">アタッチ対象格納データ表現オブジェクト</param>
        /// <param name="cConnectionEntry">コネクション情報のエントリ</param>
        /// <param name="cParser">パーサのインスタンス</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser) {
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                // 格納データチェック変数
                string strCheckValue = string.Empty;
                bool bCheckResult = false;

                // 格納データ変数
                string strDisplayValue = string.Empty;
                bool bConvertResult = false;

                string strDefaultDisplay = string.Empty;

                // A missing data object or a hidden row takes the first branch: no conversion or
                // check runs, and both the value cell and the kept default text end up as empty
                // strings.
                if (null == cData || false == cDataGridViewRow.Visible) {
                    // アタッチ対象が存在しない

                    // 値として0を表示する。
                    strCheckValue = string.Empty;

                    // デフォルト値として表示する値は存在しない。
                    strDefaultDisplay = string.Empty;
                } else {
                    // アタッチ対象が存在する

                    // 格納データ値を表示文に変換する。
                    uiRC = ConvertDataToDisplay(cData.usDataSize, DISPLAY_FORMAT, out strCheckValue, out bConvertResult);
                    // No row state has been touched yet, so every error return before the commit
                    // block leaves the cached data, cell and default text as they were.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == bConvertResult)) {
                        // 表意データ変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 表記データを正規化する。
                    uiRC = CheckAndNormalizationCell(strCheckValue, null, out bCheckResult, out strDisplayValue);
                    // A null message viewer is passed, so the result comes back only through
                    // bCheckResult; a stored size the check rejects makes Attach fail with
                    // SYSTEM_ERROR instead of being displayed.
                    if (SOLNORIAReturnCode.SUCCESS != uiRC) {
                        // 処理エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    } else {
                        if (false == bCheckResult) {
                            // チェックエラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }

                    // デフォルト値を表示文に変換する。
                    bConvertResult = false;
                    // The default is taken without reference to cData and is only turned into text
                    // for the description; it is never written into the connection data here.
                    ushort usDefault = MILALIAConnectionDefaultValueManager.GetDataSizeDefault();
                    uiRC = ConvertDataToDisplay(usDefault, DISPLAY_FORMAT, out strDefaultDisplay, out bConvertResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == bConvertResult)) {
                        // 表意データ変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // 格納データをキャッシュする
                cCurrentConnectionData = cData;

                // 項目名を更新する
                UpdateItemName();

                // 編集可不可の設定をする
                this.bEditable = true;

                // 値を表示する
                cValueCell.Value = strDisplayValue;

                // デフォルト値を保持する
                strDefaultValue = strDefaultDisplay;

                // 単位名を更新する
                UpdateItemUnit();
            } catch {
                // An exception raised partway through the commit block leaves whatever assignments
                // already ran in place; only the return code reports the failure.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>説明枠表示文取得処理</summary>
        /// <param name="strDescription">説明枠表示文</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        public override uint GetDescription(out string strDescription) {
            // Cleared first so callers get an empty string on every failure path.
            strDescription = string.Empty;
            try {
                // strDefaultValue is whatever the last Attach stored, so after an Attach with no
                // data, slot {0} is formatted as an empty string.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, m_strDescription, strDefaultValue, m_cRange.ToString());
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>セルの値が変更された場合に呼ばれるイベント関数</summary>
        /// <param name="bChanged">出力パラメータ(変更されていればtrue、変更されていなければfalse)</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        protected override uint OnCellValueChanged(out bool bChanged) {
            // Reset first so that any failure reports no change.
            bChanged = false;
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                // セットする格納情報データを作成する
                ushort value = 0;
                bool convertResult = false;
                // 表記文字列を格納情報データに変換する
                uiRC = ConvertDisplayToData(cValueCell.Value.ToString(), out value, out convertResult);
                // ConvertDisplayToData parses the cell text into a ushort; text it cannot parse
                // sets convertResult false, and the stored size is left untouched.
                if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == convertResult)) {
                    // 変換エラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // キャッシュしている設定情報データが更新されていたらセットする。値が異なれば変更された。
                if (cCurrentConnectionData.usDataSize != value) {
                    // Writing only on a real difference lets the caller rely on bChanged, so
                    // retyping the same number, for example 8 over 8, reports false and leaves the
                    // data unmodified.
                    cCurrentConnectionData.usDataSize = value;
                    bChanged = true;
                } else {
                    bChanged = false;
                }
            } catch {
                // A null cell value or a null cached data object throws when it is dereferenced
                // above and ends up here as SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>チェック表記即時修正処理</summary>
        /// <param name="strCheckTarget">表記チェック対象文字列</param>
        /// <param name="cMessageViewer">呼び出し元の出力先</param>
        /// <param name="bResult">判定結果(true:終了保障内, false:終了保障内)</param>
        /// <param name="strNormalizedValue">即時修正済み文字列</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue) {
            // Both outputs are reset so that an exception leaves bResult false and the normalized
            // text empty.
            bResult = false;
            strNormalizedValue = string.Empty;
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                // Uses the same four-character limit that was given to the base constructor, plus
                // this row's range and the {0:D} format, so the check in Attach and the check on
                // cell edits apply one rule.
                uiRC = CheckAndNormalizationCell(strCheckTarget, DATA_SIZE_MAX_INPUT_LENGTH, m_cRange, DISPLAY_FORMAT, cMessageViewer, out bResult, out strNormalizedValue);
                return uiRC;
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>ペースト表示データを設定値に食わせる処理</summary>
        /// <param name="strPasteText">ペースト文字列</param>
        /// <param name="cMessageViewer">呼び出し元の出力先</param>
        /// <param name="bBreak">中断指示（true=ペースト確定中断指示、false=ペースト継続指示)</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak) {
            bBreak = false;
            try {
                // 致命的でない失敗は、呼び出し元には通知しない
                uint uiRC = PasteToValue(strPasteText, DATA_SIZE_MAX_INPUT_LENGTH, cMessageViewer, out bBreak);
                // Only a non-success code from the base overload becomes SYSTEM_ERROR; bBreak is
                // passed through as the base set it.
                if (SOLNORIAReturnCode.SUCCESS != uiRC) {
                    // 致命的なエラー
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
