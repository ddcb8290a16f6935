/*
 * Shows the inhibit-time mode of a connection as a combo box cell offering default, unactivated
 * and custom, and ties its lock to the trigger-type row. The constructor binds the cell to the
 * connection's eInhibitTimeMode through getter and setter delegates, fills the item list and
 * subscribes to the trigger-type row's selection and cell events. Attach loads a connection and
 * forces the default mode and a locked cell unless the trigger type is change of state.
 * OnTriggerTypeChanged applies the same rule when the trigger type changes later.
 */
using System.Collections.Generic;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>入力禁止時間のモードを表す行。</summary>
    internal class MILALIAConnectionDetailRowInhibitTimeMode : MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>
    {
        /// <summary><see cref="MILALIAConnectionDetailRowTriggerType_1"/></summary>
        private MILALIAConnectionDetailRowTriggerType_1 m_cTriggerTypeRow;

        /// <summary>項目名。</summary>
        protected override string strItemName
        {
            get
            {
                return Resources.CONNECTION_DETAIL_NAME_INHIBIT_TIME_MODE;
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
        /// <param name="cTriggerTypeRow">変化検知／周期を表す行。<see cref="MILALIAConnectionDetailRowTriggerType_1"/></param>
        public MILALIAConnectionDetailRowInhibitTimeMode(
            MILALIAConnectionDetailDataGridView cTarget,
            MILALIAConnectionDetailRowTriggerType_1 cTriggerTypeRow)
            : base(cTarget, 
            (cData) => { return cData.eInhibitTimeMode; },
            (cData, eValue) => { cData.eInhibitTimeMode = eValue; })
        {
            // 変化検知／周期の値が変更された際のイベントを登録。
            m_cTriggerTypeRow = cTriggerTypeRow;
            // The selection handler receives the newly chosen trigger type, and the cell handler
            // rereads it from the current connection data; both end in OnTriggerTypeChanged.
            m_cTriggerTypeRow.SelectedIndexChanged += OnTriggerTypeSelectedIndexChanged;
            // 変化検知／周期のセルが変更された際のイベントを登録。
            m_cTriggerTypeRow.CellValueChanged += OnTriggerTypeCellValueChanged;

            // デフォルトモード
            MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem defaultComboboxItem =
                new MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem(MILALIAInhibitTimeMode.DEFAULT_MODE,
                    Resources.CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_DEFAULT);

            // 不活性モード
            MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem unActiveComboboxItem =
                new MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem(MILALIAInhibitTimeMode.UN_ACTIVATED_MODE,
                    Resources.CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_UN_ACTIVATED);

            // カスタムモード
            MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem customComboboxItem =
                new MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem(MILALIAInhibitTimeMode.CUSTOM_MODE,
                    Resources.CONNECTION_DETAIL_VALUE_INHIBIT_TIME_MODE_CUSTOM);

            // The order matters: the cell starts on index 0, the default mode, and Attach also
            // takes index 0 as the value for an empty connection.
            MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem[] cInhibitTimeModeItems =
                new MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem[] {
                    defaultComboboxItem, unActiveComboboxItem, customComboboxItem };

            // Clearing first makes the base list hold exactly these three modes, each once,
            // whatever the base constructor put there.
            cComboboxItemList.Clear();
            cComboboxItemList.AddRange(cInhibitTimeModeItems);

            // 初期値は頭
            cValueCell.Value = cInhibitTimeModeItems[0].connectionValue;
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

                bool bResult = false;                              // 処理結果判定
                MILALIAInhibitTimeMode eTargetValue = MILALIAInhibitTimeMode.DEFAULT_MODE;         // 表示に設定する値
                string strDefaultValue = string.Empty;             // デフォルト値

                bool bEditable = true;

                // 表示行が存在しないコネクションの場合
                if (null == cData)
                {
                    // With no connection the cell shows the first listed mode, is locked and has
                    // no default text. cCurrentConnectionData becomes null below.
                    bEditable = false;

                    // 先頭の値
                    eTargetValue = cComboboxItemList[0].connectionValue;
                    // デフォルト値をクリアする。
                    strDefaultValue = string.Empty;
                }
                else
                {
                    // 編集可能か判定する
                    if (MILALIATriggerType.CHANGE_OF_STATE != cData.usTriggerType)
                    {
                        // Any trigger type other than change of state shows DEFAULT_MODE and locks
                        // the cell, whatever mode the connection holds. The stored
                        // eInhibitTimeMode is not changed here.
                        bEditable = false;
                        eTargetValue = MILALIAInhibitTimeMode.DEFAULT_MODE;
                    }
                    else
                    {
                        bEditable = true;
                        // 指定されたデータを対象の値として扱う。
                        eTargetValue = getConnectionDataFunc(cData);
                    }

                    // 値が入力値一覧に含まれるか確認する。
                    uiRetCode = CheckValue(eTargetValue, out bResult);
                    // A mode not among the listed items aborts with SYSTEM_ERROR before anything
                    // is displayed. cCurrentConnectionData keeps the previous connection because
                    // it is assigned only after these checks.
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode)
                        || (false == bResult))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // *************
                    // デフォルト値
                    // ※コネクション情報によらず、同じ項目で共通のデフォルト値

                    // デフォルト値に対応する入力値一覧の項目を取得する。
                    MILALIAConnectionDetailRowComboBox<MILALIAInhibitTimeMode>.MILALIAComboBoxItem cRawValue = null;

                    bResult = false;                              // 処理結果判定
                    // The default text is the display string of the item matching the manager's
                    // default mode, the same for every connection. A default mode not in the list
                    // aborts Attach.
                    MILALIAInhibitTimeMode eTempValue = MILALIAConnectionDefaultValueManager.GetInhibitTimeModeDefault();
                    uiRetCode = ConvertDataToDisplay(eTempValue, out cRawValue, out bResult);
                    if ((SOLNORIAReturnCode.SUCCESS != uiRetCode)
                        || (false == bResult))
                    {
                        // エラー制御に入る。
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // 表示文字列を取得する。
                    strDefaultValue = cRawValue.strDisplayString;
                }

                // 選択したコネクション情報を保持する。
                cCurrentConnectionData = cData;

                // 項目の情報を更新

                // 項目名
                UpdateItemName();
                // 編集可能
                base.bEditable = bEditable;
                // 値
                cValueCell.Value = eTargetValue;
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
                // Embeds the default mode's display string kept by the last Attach; after an
                // Attach with null data it is empty.
                strDescription = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.CONNECTION_DETAIL_DESCRIPTION_INHIBIT_TIME_MODE_1,
                    strDefaultValue);
            }
            catch
            {
                // エラー制御に入る。
                strDescription = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>変化検知・周期が変更された際に呼ばれるデリゲート。</summary>
        /// <param name="cSender">送信元SelectBox</param>
        /// <param name="changedValue">変更された値。</param>
        private void OnTriggerTypeSelectedIndexChanged(MILALIAConnectionDetailRowComboBox<ushort> cSender, ushort changedValue)
        {
            // Passes the newly selected trigger type; the return code is not passed on because the
            // handler returns nothing.
            OnTriggerTypeChanged(changedValue);
            return;
        }

        private uint OnTriggerTypeCellValueChanged()
        {
            uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // With no connection attached, reading the trigger type throws and the catch
                // returns SYSTEM_ERROR.
                uiRetCode = OnTriggerTypeChanged(cCurrentConnectionData.usTriggerType);
            }
            catch
            {
                // 制御抜ける
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiRetCode;
        }

        /// <summary>関連セルに値が設定された事で表示を更新する。</summary>
        /// <returns><see cref="SOLNORIAReturnCode"/></returns>
        private uint OnTriggerTypeChanged(ushort changedValue)
        {
            uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // 変化検知以外の場合
                if (MILALIATriggerType.CHANGE_OF_STATE != changedValue)
                {
                    // 表示する値を決定する。
                    MILALIAInhibitTimeMode eCurrentValue = MILALIAConnectionDefaultValueManager.GetInhibitTimeModeDefault();

                    // Here the cell gets the manager's default mode, whereas Attach uses
                    // DEFAULT_MODE directly. For change of state only the lock is lifted and the
                    // current selection is left as it is.
                    cValueCell.Value = eCurrentValue;
                    // 編集を許可しない。
                    bEditable = false;
                }
                else
                {
                    // 編集を許可する。
                    bEditable = true;
                }

            }
            catch
            {
                // エラー制御に入る。
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return uiRetCode;
        }

    }
}
