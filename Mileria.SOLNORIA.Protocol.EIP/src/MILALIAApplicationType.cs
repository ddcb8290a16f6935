/*
 * Two grid rows show a connection's application type. The editable row reads and writes the byte
 * on the connection data through the two delegates it hands to its base. On each Attach it
 * rebuilds its combo list from the adapter count. For adapter connections it also records the
 * committed value, so the base can ask for confirmation before the value leaves Exclusive Owner.
 * The read-only row looks up the type in the parsed connection entry's trigger and transport field
 * and shows its name as text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using CIP = Mileria.SOLNORIA.Parser.CIP;

namespace Mileria.SOLNORIA.Protocol.EIP {
    // コンボボックスをセルとして持つ行を表すクラス.
    internal class MILALIAConnectionDetailRowApplicationTypeToTarget : MILALIAConnectionDetailRowConfirmMsgCmb<byte> {
        /// <summary>
        /// Supplies the adapter count that CreateItemList compares with MAX_ADAPTER_COUNT; it is
        /// set once in the constructor and read on every Attach.
        /// </summary>
        private MILALIAConnectionListDataCtrl m_cListDataCtrl = null;

        protected override string strItemName {
            get {
                return Resources.CONNECTION_DETAIL_NAME_APPLICATION_TYPE;
            }
        }

        protected override string strItemUnit {
            get {
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        /// <summary>
        /// This text fills the placeholder of the confirmation message shown by ShowMessage.
        /// </summary>
        protected override string strDelTargetItem {
            get {
                return Resources.CONNECTION_DETAIL_NAME_CATEGORY_OT_INPUT;
            }
        }

        // コンストラクタ.
        // cTarget : 配置するグリッドビュー.
        // cListDataCtrl : 接続リストデータ制御.
        // cCoreCtrl : コアコントローラ.
        // cMessageOwner : メッセージを表示する親オブジェクト.
        public MILALIAConnectionDetailRowApplicationTypeToTarget(MILALIAConnectionDetailDataGridView cTarget,
                                                                MILALIAConnectionListDataCtrl cListDataCtrl,
                                                                SOLNORIACoreCtrl cCoreCtrl, IWin32Window cMessageOwner) :
                    base(cTarget, (in_cData) => { return in_cData.byteApplicationType; },
                                    (in_cData, ucValue) => { in_cData.byteApplicationType = ucValue; },
                                    cCoreCtrl, cMessageOwner) {
        
            m_cListDataCtrl = cListDataCtrl;

            // Exclusive Owner is the only confirm target this row registers. The base therefore
            // asks for confirmation only when the committed value is Exclusive Owner and the user
            // moves away from it.
            m_ConfirmTargetlst.Add(new MILALIAConnectionDetailRowComboBox<byte>.MILALIAComboBoxItem(
                            MILALIAApplicationType.EXCLUSIVE_OWNER,
                            Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_EXCLUSIVE_OWNER)
            );
        }
        
        // 指定接続情報と対象セルを関連づける.
        // cData : 指定接続情報.
        // 返り値 : 処理結果.
        public override uint Attach(MILALIAConnectionData cData, CIP.ConnectionEntry cConnectionEntry, CIP.EDSFileParser cParser) {
            // Attach finishes the setup in a set order: rebuild the list, check the value, then
            // store the data, show the value and record the committed item. Any failed step
            // returns SYSTEM_ERROR before cCurrentConnectionData and the cell are touched, so the
            // row keeps its previous state.
            try {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                bool bResult = false;
                byte ucResultDataValue = MILALIAApplicationType.INPUT_ONLY;
                string strDisplayString = Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY;

                // With no data or a hidden row, the cell shows INPUT_ONLY and the combo list is
                // not rebuilt.
                if ((null == cData) ||
                    (!(cDataGridViewRow.Visible))) {
                    // 接続情報が存在しない場合或いは、非表示の場合.
                    ucResultDataValue = MILALIAApplicationType.INPUT_ONLY;
                } else {

                    // The value comes from the getter delegate passed to the base, which reads
                    // byteApplicationType.
                    ucResultDataValue = this.getConnectionDataFunc(cData);
                    bResult = false;
                    // The list is rebuilt before anything else reads it, so the later GetItem
                    // lookup in UpdateComitedItem searches the entries for the current adapter
                    // count.
                    uiRet = CreateItemList(ucResultDataValue);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet) {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // If the value fails CheckValue, the row is not updated; bResult false is
                    // treated the same as an error code.
                    uiRet = CheckValue(ucResultDataValue, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) ||
                        (!(bResult))) {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // IDリスト値を表示用文字列へ変換する.
                    MILALIAComboBoxItem cResultItem = null;
                    bResult = false;
                    byte ucResultDataValue2 = MILALIAApplicationType.INPUT_ONLY;
                    uiRet = ConvertDataToDisplay(ucResultDataValue2, out cResultItem, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRet) ||
                             (!(bResult))) {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    strDisplayString = cResultItem.strDisplayString;
                }

                // 接続情報と、値を退避する.
                this.cCurrentConnectionData = cData;

                // アイテム名(セルヘッダの左側)表示
                UpdateItemName();

                // 編集可能に設定.
                this.bEditable = true;

                // 値を表示
                this.cValueCell.Value = ucResultDataValue;
                this.strDefaultValue = strDisplayString;

                // アイテム単位(セルヘッダの右側)表示
                UpdateItemUnit();

                // This runs after the list is rebuilt because GetItem searches that list. A value
                // missing from the list commits null, which switches the confirmation off.
                UpdateComitedItem(cData, ucResultDataValue);

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        
            return SOLNORIAReturnCode.SUCCESS;
        }
        
        // 対象セルの説明文を取得する.
        // strDescription : セルの説明文.
        // 返り値 : 処理結果.
        public override uint GetDescription(out string strDescription) {
            // The out value is set before the try so the caller gets an empty string even when
            // formatting throws.
            strDescription = string.Empty;
            try {
                // The format resource gets the Input Only display name as its argument.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_3,
                                                Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY    // IO通信出力(O→T)を停止する場合は、"Input Only"に切り替えて下さい。
                                                );
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        // 確認メッセージ
        // in_cCoreCtrl : コアコントローラ
        // cOwner : 親ウインドウ
        // 返り値：メッセージ表示ボタン
        protected override DialogResult ShowMessage(SOLNORIACoreCtrl cCoreCtrl, IWin32Window cOwner) {
            // The answer goes back to the base's confirm checks, where No cancels the change or
            // the paste.
            return MILALIAMessageViewer.Show(cCoreCtrl, cOwner,
                                        MILALIAMessageID.MSGID_00060016, // "{0}でのアプリケーション種別が変更になりますがよろしいですか？"
                                        strDelTargetItem);
        }

        // 作成
         uint CreateItemList(byte ucAppValue) {
         
            // Two lists are possible. When the adapter count has reached MAX_ADAPTER_COUNT and the
            // current value is INPUT_ONLY, only Input Only is offered. Otherwise both Input Only
            // and Exclusive Owner are offered. For example, at the limit with a current value of
            // EXCLUSIVE_OWNER, both entries stay, so the row can still show its own value and
            // switch to Input Only.
            try {
                
                List<MILALIAComboBoxItem>            cComboboxItemList = new List<MILALIAComboBoxItem>();
                
                if ((MILALIAConnectionListDataCtrl.MAX_ADAPTER_COUNT <= m_cListDataCtrl.usAdapterMemCntFromCopy) &&
                     (ucAppValue == MILALIAApplicationType.INPUT_ONLY)) {
                    cComboboxItemList.Add(new MILALIAComboBoxItem(
                                            MILALIAApplicationType.INPUT_ONLY,
                                            Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY)
                    );
                } else {
                    cComboboxItemList.Add(new MILALIAComboBoxItem(
                                            MILALIAApplicationType.INPUT_ONLY,
                                            Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY)
                    );

                    cComboboxItemList.Add(new MILALIAComboBoxItem(
                                            MILALIAApplicationType.EXCLUSIVE_OWNER,
                                            Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_EXCLUSIVE_OWNER)
                    );
                }
           
                // The shared list is cleared and refilled in place instead of being replaced, so
                // the base keeps the same list object. Any exception leaves it as it was before
                // the call.
                this.cComboboxItemList.Clear();
                this.cComboboxItemList.AddRange(cComboboxItemList);
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// The committed item changes only for adapter scan-list entries. Other types keep whatever
        /// item was committed before.
        /// </summary>
        void UpdateComitedItem(MILALIAConnectionData cData, byte ucAppValue) {
            if ((null != cData) &&
                    (MILALIAScanListType.ADAPTER == cData.eScanListType)) {
                SetComitedItem(GetItem(ucAppValue));
            }
        }

        /// <summary>
        /// Returns the first entry whose connectionValue equals the byte, or null when the current
        /// list has none.
        /// </summary>
        MILALIAComboBoxItem GetItem(byte ucAppValue) {
            foreach (MILALIAComboBoxItem item in cComboboxItemList) {
                if (item.connectionValue == ucAppValue) {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Read-only row that shows the application type from the connection entry as text; it has no
    /// combo box and no confirmation.
    /// </summary>
    internal class MILALIAConnectionDetailRowApplicationType : MILALIAConnectionDetailRowTextBox {
        protected override string strItemName {
            get {
                return Resources.CONNECTION_DETAIL_NAME_APPLICATION_TYPE;
            }
        }

        protected override string strItemUnit {
            get {
                return Resources.CONNECTION_DETAIL_UNIT_NONE;
            }
        }

        // コンストラクタ.
        public MILALIAConnectionDetailRowApplicationType(MILALIAConnectionDetailDataGridView cTarget)
                                                       : base(cTarget, short.MaxValue) {
        }

        // 指定接続情報と対象セルを関連づける.
        // cData : 指定接続情報.
        // 返り値 : 処理結果.
        public override uint Attach(MILALIAConnectionData cData, CIP.ConnectionEntry cConnectionEntry, CIP.EDSFileParser cParser) {
            // The connection data is stored and the row is made read-only before the value branch.
            // A lookup failure further down therefore still leaves these set, but the unit is not
            // updated.
            try {
                // 接続情報を退避.
                cCurrentConnectionData        = cData;

                // アイテム名(セルヘッダの左側)表示
                UpdateItemName();

                // 編集不可能に設定.
                bEditable = false;

                // Empty text is shown when there is no data, the row is hidden, or no connection
                // entry was parsed.
                if ((null == cData) ||
                    (!(cDataGridViewRow.Visible))) {
                    // 接続情報が存在しない場合或いは、非表示の場合.
                    cValueCell.Value = string.Empty;
                    strDefaultValue = string.Empty;
                } else if (null == cConnectionEntry) {
                    // 初期情報が存在しない場合.
                    cValueCell.Value = string.Empty;
                    strDefaultValue = string.Empty;
                } else {
                    // 初期情報が存在する場合.
                    byte ucApplicationType = cConnectionEntry.TriggerAndTransport.applicationType;

                    // The dictionary is built on every call and maps the three known
                    // application-type codes to their display names.
                    Dictionary<byte, string>   cComboboxItemList = new Dictionary<byte, string>();
                    cComboboxItemList.Add(
                                        CIP.TriggerAndTransportField.ApplicationType.INPUT_ONLY,
                                        Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY);
                    cComboboxItemList.Add(
                                        CIP.TriggerAndTransportField.ApplicationType.LISTEN_ONLY,
                                        Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_LISTEN_ONLY);
                    cComboboxItemList.Add(
                                        CIP.TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER,
                                        Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_EXCLUSIVE_OWNER);
                    string strResultItem = string.Empty;
                    
                    // A code outside the three mapped values ends Attach with SYSTEM_ERROR, and
                    // the cell keeps its previous value.
                    if (!(cComboboxItemList.TryGetValue(ucApplicationType,out strResultItem))){
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cValueCell.Value = strResultItem;
                    strDefaultValue = strResultItem;
                }

                // アイテム単位(セルヘッダの右側)表示
                UpdateItemUnit();

            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        // 対象セルの説明文を取得する.
        // strDescription : セルの説明文.
        // 返り値 : 処理結果.
        public override uint GetDescription(out string strDescription) {
            strDescription = string.Empty;
            try {
                // This row has a fixed description and no format arguments, unlike the editable
                // row.
                strDescription = Resources.CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_1; // アプリケーション種別を表示します。
            } catch {
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
