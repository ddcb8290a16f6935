/*
 * Shows the originator-to-target data size (usOT_DataSize) of a connection, but treats it as a
 * number only while the connection's application type is EXCLUSIVE_OWNER. For any other type, the
 * row is read-only and both the value cell and the unit cell show the CONNECTION_DETAIL_UNIT_NONE
 * resource text. The row is bound at construction to the application type row and subscribes to
 * its selection and cell-change events. Switching the type therefore toggles editability at once,
 * resets the value to "0" or to the none text, and refreshes the unit. Range checking, description
 * and paste come from the base, using the DATA_SIZE_1 range and this row's description template.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP {
    /// <summary>
    /// 設定条件詳細データビュワーの行クラスのデータサイズの0バイト用クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDataSize_5 : MILALIAConnectionDetailRowDataSizeWithoutEDSBase {

        /// <summary>アプリケーションタイプ行</summary>
        private MILALIAConnectionDetailRowApplicationTypeToTarget m_cAppType;

        /// <summary>非対象アイテムの表示文</summary>
        private string strUnsupportItem {
            get {
                // The same text serves as the value and as the unit when the row does not apply,
                // and OnCellValueChanged compares the cell against it to skip parsing.
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>設定状態によって表示される初期値</summary>
        private string strInitValue {
            get {
                // Shown in the cell when the type switches to EXCLUSIVE_OWNER, and kept as the
                // default text whenever Attach does not reach the owner branch.
                return "0";
            }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="cTarget">ターゲット</param>
        /// <param name="cAppType">アプリケーションタイプ行</param>
        public MILALIAConnectionDetailRowDataSize_5(MILALIAConnectionDetailDataGridView cTarget,
            MILALIAConnectionDetailRowApplicationTypeToTarget cAppType)
            : base(cTarget,
                new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN,
                                (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                DISPLAY_FORMAT),
                Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_5) {

            // The application type row must not be null, because subscribing dereferences it; no
            // code in this class unsubscribes the two handlers.
            m_cAppType = cAppType;

            // アプリケーションタイプ行の値変更アラートをハンドルする
            m_cAppType.SelectedIndexChanged += new MILALIAConnectionDetailRowComboBox<byte>.SelectedIndexChangedEventHandler(OnAppTypeIndexChanged);
            // This event carries no value, so its handler reads the type from the cached
            // connection data instead.
            m_cAppType.CellValueChanged += new CellValueChangedEventHandler(OnAppTypeCellValueChanged);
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

                // Starts false, so an absent object or a type other than EXCLUSIVE_OWNER leaves
                // the row read-only.
                bool bEditable = false;

                // デフォルト値表示文
                string strDefaultDisplay = strInitValue;

                // 行表記のバイト単位
                byte ucRowUnit = MILALIAApplicationType.INPUT_ONLY;

                // With no data or a hidden row, the cell is empty and the default stays "0";
                // because ucRowUnit stays INPUT_ONLY, the unit cell shows the none text.
                if (null == cData || false == cDataGridViewRow.Visible) {
                    // アタッチ対象が存在しない

                    // 値として0を表示する。
                    strCheckValue = string.Empty;
                } else {
                    // アタッチ対象が存在する

                    if (MILALIAApplicationType.EXCLUSIVE_OWNER == cData.byteApplicationType) {
                        // 設定状態である

                        bEditable = true;

                        // 行表記のバイト単位
                        ucRowUnit = MILALIAApplicationType.EXCLUSIVE_OWNER;

                        // 格納データ値を表示文に変換する。
                        uiRC = ConvertDataToDisplay(cData.usOT_DataSize, DISPLAY_FORMAT, out strCheckValue, out bConvertResult);
                        // Only the owner branch reads usOT_DataSize; for other types the stored
                        // size is neither shown nor checked.
                        if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == bConvertResult)) {
                            // 表意データ変換エラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // 表記データを正規化する。
                        uiRC = CheckAndNormalizationCell(strCheckValue, null, out bCheckResult, out strDisplayValue);
                        // The base check uses the DATA_SIZE_1 range passed to the base
                        // constructor; a stored size it rejects makes Attach fail with
                        // SYSTEM_ERROR.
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
                        // Same default source as the base row; the default does not depend on the
                        // application type.
                        ushort usDefault = MILALIAConnectionDefaultValueManager.GetDataSizeDefault();
                        uiRC = ConvertDataToDisplay(usDefault, DISPLAY_FORMAT, out strDefaultDisplay, out bConvertResult);
                        if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == bConvertResult)) {
                            // 表意データ変換エラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    } else {
                        // 非設定状態である

                        bEditable = false;

                        // 値を非対象として表示する
                        strDisplayValue = strUnsupportItem;
                    }
                }

                // 格納データをキャッシュする
                cCurrentConnectionData = cData;

                // 項目名を更新する
                UpdateItemName();

                // 編集可不可の設定をする
                this.bEditable = bEditable;

                // 値を表示する
                cValueCell.Value = strDisplayValue;

                // デフォルト値を保持する
                strDefaultValue = strDefaultDisplay;

                // 単位名を更新する
                UpdateItemUnit(ucRowUnit);
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>セルの値が変更された場合に呼ばれるイベント関数</summary>
        /// <param name="bChanged">出力パラメータ(変更されていればtrue、変更されていなければfalse)</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        protected override uint OnCellValueChanged(out bool bChanged) {
            bChanged = false;
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                // セットする格納情報データを作成する
                ushort value = 0;
                // When the cell shows the none text, nothing is parsed or stored, and bChanged
                // stays false with a SUCCESS return.
                bool convertResult = false;

                // 値が非対象ではない場合のみ格納情報データを作成する
                if (strUnsupportItem != cValueCell.Value.ToString()) {
                    // 表記文字列を格納情報データに変換する
                    uiRC = ConvertDisplayToData(cValueCell.Value.ToString(), out value, out convertResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == convertResult)) {
                        // 変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // キャッシュしている設定情報データが更新されていたらセットする。値が異なれば変更された。
                    if (cCurrentConnectionData.usOT_DataSize != value) {
                        // Writes to usOT_DataSize, not the usDataSize field that the base override
                        // updates; the base OnCellValueChanged is not called.
                        cCurrentConnectionData.usOT_DataSize = value;
                        bChanged = true;
                    } else {
                        bChanged = false;
                    }
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>アプリケーションタイプ行の選択インデックスが変更された際のイベント</summary>
        /// <param name="cSender">イベントを呼び起こした行オブジェクト</param>
        /// <param name="changedValue">変更された値</param>
        private void OnAppTypeIndexChanged(MILALIAConnectionDetailRowComboBox<byte> cSender, byte changedValue) {
            // Uses the byte carried by the event rather than the cached data; the return code of
            // OnLocalDataSizeChanged is discarded here.
            OnLocalDataSizeChanged(changedValue);
        }

        /// <summary>アプリケーションタイプ行の値が変更された際のイベント</summary>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        private uint OnAppTypeCellValueChanged() {
            // The type is read from the connection object cached by Attach; this dereference
            // happens before OnLocalDataSizeChanged's try block, so it needs data to have been
            // attached.
            return OnLocalDataSizeChanged(cCurrentConnectionData.byteApplicationType);
        }

        /// <summary>アプリケーションタイプ変更時のイベント</summary>
        /// <param name="ucAppType">変更されたアプリケーションタイプの値</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        private uint OnLocalDataSizeChanged(byte ucAppType) {
            uint uiRC = SOLNORIAReturnCode.SUCCESS;
            try {
                // Switching to EXCLUSIVE_OWNER sets the cell to "0" instead of restoring the
                // stored usOT_DataSize; any other type replaces the cell with the none text and
                // locks the row.
                if (MILALIAApplicationType.EXCLUSIVE_OWNER == ucAppType) {
                    bEditable = true;
                    cValueCell.Value = strInitValue;
                } else {
                    bEditable = false;
                    cValueCell.Value = strUnsupportItem;
                }

                // 単位名を更新する
                UpdateItemUnit(ucAppType);
            } catch {
                // Failures are reported only through the return value.
                uiRC = SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiRC;
        }

        /// <summary>単位名を更新する</summary>
        /// <param name="ucAppType">アプリケーションタイプの値</param>
        private void UpdateItemUnit(byte ucAppType) {
            // Overloads the inherited parameterless UpdateItemUnit so the unit can follow a type
            // that is passed in; every value other than EXCLUSIVE_OWNER, including INPUT_ONLY,
            // selects the none text.
            if (MILALIAApplicationType.EXCLUSIVE_OWNER == ucAppType) {
                // 設定状態である
                cDataGridViewRow.Cells[UNIT_INDEX].Value = strItemUnit;
            } else {
                // 非設定状態である
                cDataGridViewRow.Cells[UNIT_INDEX].Value = strUnsupportItem;
            }
        }
    }
}
