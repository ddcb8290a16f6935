/*
 * Shows the target-to-originator data size of a connection, reading and writing usTO_DataSize
 * through the lambdas handed to the base row. Attach asks the connection list control for the size
 * declared by the entry's TOsize and TOformat. If no parameter entry comes back, the row is locked
 * to that single value; otherwise it is editable within the overlap of the default range and the
 * entry's range. The stored value is then formatted and checked, the default text is derived from
 * the entry, and the cached data, editable flag, cell and default text are set together.
 * GetDescription chooses between two texts based on the editable flag set here.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP {
    /// <summary>
    /// 設定条件詳細データビュワーの行クラスのデータサイズ領域2用クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDataSize_2 : MILALIAConnectionDetailRowDataSizeWithEDS {
        /// <summary>コンストラクタ</summary>
        /// <param name="cTarget">ターゲット</param>
        public MILALIAConnectionDetailRowDataSize_2(MILALIAConnectionDetailDataGridView cTarget)
            : base(cTarget,
                (MILALIAConnectionData cData) => { return cData.usTO_DataSize; },
                (MILALIAConnectionData cData, ushort usValue) => { cData.usTO_DataSize = usValue; }) {
        }

        /// <summary>アタッチ関数</summary>
        /// <param name="cData">アタッチ対象格納データ表現オブジェクト</param>
        /// <param name="cConnectionEntry">コネクション情報のエントリ</param>
        /// <param name="cParser">パーサのインスタンス</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser) {
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                string strCheckValue = string.Empty;
                bool bCheckResult = false;

                string strDisplayValue = string.Empty;
                bool bConvertResult = false;

                // This local shadows the row's bEditable property; it stays false in the empty
                // branch and is copied to the row only after every check has passed.
                bool bEditable = false;

                string strDefaultDisplay = string.Empty;

                // The empty branch also sets cRange to null, so no range is kept while nothing is
                // attached.
                if (null == cData || false == cDataGridViewRow.Visible) {
                    // アタッチ対象が存在しない

                    // 値として0を表示する。
                    strCheckValue = string.Empty;

                    // デフォルト値として表示する値は存在しない。
                    strDefaultDisplay = string.Empty;

                    // 値の範囲を保持する
                    cRange = null;
                } else {
                    // アタッチ対象が存在する

                    if (null == cConnectionEntry) {
                        // The entry is required only when data is present: with null data a null
                        // entry is accepted, but with data it returns INVALID_ARGS before any row
                        // state changes.
                        return SOLNORIAReturnCode.INVALID_ARGS;
                    }

                    // EDSファイルから取得した値を取得する

                    uint uiValue = 0;
                    ParamEntryBase cEntryBase = null;
                    uiRC = MILALIAConnectionListDataCtrl.GetConnectionSize(
                                cConnectionEntry.TOsize,
                                cConnectionEntry.TOformat,
                                out uiValue,
                                out cEntryBase);
                    if (SOLNORIAReturnCode.SUCCESS != uiRC) {
                        // EDSファイル取得エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // The size comes back as a uint and is narrowed with an explicit cast; in the
                    // default unchecked context only the low 16 bits survive, for example 70000
                    // becomes 4464.
                    ushort usEDSValue = (ushort)uiValue;

                    // EDSファイルの値範囲を取得する
                    if (null == cEntryBase) {
                        // Without a parameter entry the range collapses to the single EDS value,
                        // for example 16..16, and the row becomes read-only.
                        bEditable = false;
                        // EDSファイルには値演技が存在しない

                        cRange = new MILALIARange((uint)usEDSValue, (uint)usEDSValue, DISPLAY_FORMAT);
                    } else {
                        bEditable = true;
                        // EDSファイルには値演技が存在する

                        MILALIARange[] rangeArray = { DATA_SIZE_DEFAULT_RANGE, new MILALIARange(cEntryBase, DISPLAY_FORMAT) };

                        // 共通部分を算出する
                        SOLNORIARange cRangeMix = null;
                        // And intersects the two ranges; for instance, a default range of 0..500
                        // and an entry range of 100..1000 would give an allowed range of 100..500.
                        uiRC = MILALIARange.And(rangeArray, out cRangeMix, DISPLAY_FORMAT);
                        if (SOLNORIAReturnCode.SUCCESS != uiRC) {
                            // 範囲演算エラー
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        // cRange is replaced before the stored value is checked, so an error
                        // return below keeps the new range while the cell still shows its earlier
                        // value.
                        cRange = cRangeMix;
                    }

                    // 格納データ値を表示文に変換する。
                    uiRC = ConvertDataToDisplay(cData.usTO_DataSize, DISPLAY_FORMAT, out strCheckValue, out bConvertResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == bConvertResult)) {
                        // 表意データ変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 表記データを正規化する。
                    uiRC = CheckAndNormalizationCell(strCheckValue, null, out bCheckResult, out strDisplayValue);
                    // A stored T→O size that the inherited check rejects makes Attach fail with
                    // SYSTEM_ERROR instead of being shown.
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
                    // The default here depends on the connection entry, unlike the rows built on
                    // the base without EDS, which take a default with no arguments.
                    ushort usDefault = MILALIAConnectionDefaultValueManager.GetTODataSizeDefault(cConnectionEntry);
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
                this.bEditable = bEditable;

                // 値を表示する
                cValueCell.Value = strDisplayValue;

                // デフォルト値を保持する
                strDefaultValue = strDefaultDisplay;

                // 単位名を更新する
                UpdateItemUnit();
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>説明枠表示文取得処理</summary>
        /// <param name="strDescription">説明枠表示文</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        public override uint GetDescription(out string strDescription) {
            strDescription = string.Empty;
            try {
                // After an Attach with no data, bEditable is false and cRange is null, so this
                // branch is the one taken and cRange is not touched; its fixed text takes no
                // format arguments.
                if (false == this.bEditable) {
                    strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_1);
                } else {
                    // An editable row always has an intersected range from Attach, and its text is
                    // given the default display text and that range.
                    strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_DATA_SIZE_2_2, strDefaultValue, cRange.ToString());
                }
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
