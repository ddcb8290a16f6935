/*
 * Shows a connection's data type as a combo box row limited to two choices, INT and DINT, reading
 * and writing usDatatype through the lambdas given to the base combo row. The constructor replaces
 * the inherited item list and preselects the first item. Attach validates the stored value against
 * the item list and turns the manager's default data type into its display string for the
 * description. It then sets the cached data, editable flag, value and default text together.
 * GetDescription puts that default string into the description template.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;


namespace Mileria.SOLNORIA.Protocol.EIP {
    /// <summary>
    /// 設定条件詳細データビュワーの行クラスのデータ型用クラス
    /// </summary>
    internal class MILALIAConnectionDetailRowDatatype : MILALIAConnectionDetailRowComboBox<ushort> {
        /// <summary>項目名</summary>
        protected override string strItemName {
            get {
                return Resources.CONNECTION_DETAIL_NAME_DATATYPE;
            }
        }

        /// <summary>単位名</summary>
        protected override string strItemUnit {
            get {
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="cTarget">ターゲット</param>        
        public MILALIAConnectionDetailRowDatatype(MILALIAConnectionDetailDataGridView cTarget) :
            base(cTarget,
                (MILALIAConnectionData cData) => { return cData.usDatatype; },
                (MILALIAConnectionData cData, ushort usValue) => { cData.usDatatype = usValue; }) {

            // Order matters: item 0, INT, is what the constructor preselects and what Attach shows
            // when no data is attached.
            MILALIAComboBoxItem[] itemArray = {
                    new MILALIAComboBoxItem(MILALIADatatype.INT_TYPE, Resources.CONNECTION_DETAIL_VALUE_DATATYPE_INT),
                    new MILALIAComboBoxItem(MILALIADatatype.DINT_TYPE, Resources.CONNECTION_DETAIL_VALUE_DATATYPE_DINT)
                };

            // Clear followed by AddRange leaves exactly these two items, whatever the list held
            // before.
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(itemArray);

            // The cell holds the item's underlying ushort value, not its display text.
            cValueCell.Value = itemArray[0].connectionValue;
        }

        /// <summary>アタッチ関数</summary>
        /// <param name="cData">アタッチ対象格納データ表現オブジェクト</param>
        /// <param name="cConnectionEntry">コネクション情報のエントリ</param>
        /// <param name="cParser">パーサのインスタンス</param>
        /// <returns>0:正常終了, 0以外:異常終了</returns>
        public override uint Attach(MILALIAConnectionData cData, ConnectionEntry cConnectionEntry, EDSFileParser cParser) {
            try {
                uint uiRC = SOLNORIAReturnCode.SUCCESS;

                bool convertResult = false;

                // Overwritten in both branches below, so NONE is never shown.
                ushort usValue = MILALIAService.NONE;

                string strDefaultDisplay = string.Empty;


                // With no data, the first list item is shown and no default text is kept, so the
                // description's {0} slot is formatted as an empty string.
                if (null == cData || false == cDataGridViewRow.Visible) {
                    // アタッチ対象が存在しない

                    usValue = cComboboxItemList[0].connectionValue;

                    // デフォルト値として表示する値は存在しない。
                    strDefaultDisplay = string.Empty;
                } else {
                    // アタッチ対象が存在する

                    usValue = getConnectionDataFunc(cData);

                    // 存在値をチェックする
                    uiRC = CheckValue(usValue, out convertResult);
                    // A stored value that CheckValue rejects makes Attach fail with SYSTEM_ERROR
                    // before any row state changes.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == convertResult)) {
                        // 変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    MILALIAComboBoxItem defaultValue = null;
                    convertResult = false;

                    // デフォルト値を表示文に変換する。
                    ushort usDefault = MILALIAConnectionDefaultValueManager.GetDatatypeDefault();
                    // The default is looked up as a combo item so that its display string, not the
                    // raw number, goes into the description; a default the lookup cannot convert
                    // makes Attach fail here.
                    uiRC = ConvertDataToDisplay(usDefault, out defaultValue, out convertResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRC) || (false == convertResult)) {
                        // 表意データ変換エラー
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    strDefaultDisplay = defaultValue.strDisplayString;
                }

                // 格納データをキャッシュする
                cCurrentConnectionData = cData;

                // 項目名を更新する
                UpdateItemName();

                // 編集可不可の設定をする
                this.bEditable = true;

                // 値を表示する
                cValueCell.Value = usValue;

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
                // Only slot {0} is filled, using the display string kept by the last Attach.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_DATATYPE_1, strDefaultValue);
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
