/*
 * Presents a boolean parameter as a combo box whose entries map item IDs to display names, with ID
 * 1 standing for true and every other ID for false. InitializeItem loads the default from
 * DefaultValue and the current setting through the entity accessor, checking each against
 * ComboInfo. SetValueString and RestoreDefaultValue change m_dwEditValue, return the cell position
 * with before and after names, and raise change notifications. RegistEditValue writes the value
 * back, as a list element when ValueIndex is above zero or as a single boolean otherwise.
 * Notifications go to general node listeners and, for HighSpeedIO units only, to an I/O check
 * channel that also carries node, index, grid-update flag and unit kind.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Bool型のコンボボックスパラメータチャンネルアイテム情報クラス
    /// </summary>
    public class ParameterChannelItemInfoComboBool : ParameterChannelItemInfo
    {
        /// <summary>
        /// グリッド更新フラグON
        /// </summary>
        private const ushort GridUpdateOn = 1;
        /// <summary>
        /// グリッド更新フラグOFF
        /// </summary>
        private const ushort GridUpdateOff = 0;

        /// <summary>
        /// Trueの値
        /// </summary>
        private readonly uint TrueVal = 1;
        /// <summary>
        /// Falseの値
        /// </summary>
        private readonly uint FalseVal = 0;

        /// <summary>
        /// 初期値
        /// </summary>
        private uint m_dwDefaultValue;

        /// <summary>
        /// 編集値
        /// </summary>
        private uint m_dwEditValue;

        /// <summary>
        /// adp-temp-modeのノードID
        /// </summary>
        private const uint PTAdpTempModeSet = 0x00005B6A;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント送りクラスのインスタンス</param>
        public ParameterChannelItemInfoComboBool(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
            // Both values start at FalseVal, so an item with an empty DefaultValue whose entity
            // value is not read still holds a state that matches a false entry.
            m_dwDefaultValue = FalseVal;
            m_dwEditValue = FalseVal;
        }

        /// <summary>
        /// アイテム情報データの初期化(編集エリアのデータ等)
        /// </summary>
        /// <returns></returns>
        public override bool InitializeItem()
        {
            int nIndex;

            // デフォルト値の取得
            if (!String.IsNullOrEmpty(DefaultValue))
            {
                uint dwTempValue = 0;

                // A default that does not parse as an unsigned number makes initialization fail
                // before the current setting is read.
                if (!uint.TryParse(DefaultValue, out dwTempValue))
                {
                    return false;
                }

                // The parsed default must equal one of the combo item IDs; for example, a default
                // of 2 with entries 0 and 1 returns false.
                nIndex = ComboInfo.FindIndex(
                           delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                           {
                               return dwTempValue == stComboInfo.dwItemID;
                           }
                       );

                if (nIndex == -1)
                {
                    return false;
                }

                m_dwDefaultValue = ComboInfo[nIndex].dwItemID;
            }

            // 現在設定値の取得
            if (GetEntitySettingValue())
            {
                bool dwSettingValue = false;
                uint dwResult = 0;

                // A ValueIndex above zero selects an element of a boolean list at NodeID; zero
                // reads the single boolean value.
                if (0 < ValueIndex)
                {
                    dwResult = m_EntityAccessor.GetEditingValue_BoolListFXV(NodeID, ValueIndex, ref dwSettingValue);
                }
                else
                {
                    dwResult = m_EntityAccessor.GetEditingValue_Boolean(NodeID, ref dwSettingValue);
                }

                // Any non-zero result code counts as failure and leaves m_dwEditValue at its
                // earlier value.
                if (dwResult != 0) { return false; }

                // Converts the read boolean to an item ID (true to 1, false to 0) so it can be
                // matched against ComboInfo.
                uint dwGetData = (dwSettingValue == true) ? TrueVal : FalseVal;

                // Fails when the combo has no entry for the read value, for example when only ID 1
                // is listed and the setting is false.
                nIndex = ComboInfo.FindIndex(
                           delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                           {
                               return dwGetData == stComboInfo.dwItemID;
                           }
                       );

                if (nIndex == -1)
                {
                    return false;
                }

                m_dwEditValue = ComboInfo[nIndex].dwItemID;
            }

            // Reports the starting value to the I/O check channel with grid update and cancel both
            // off; this runs even when the entity value was not read, and then reports the
            // existing m_dwEditValue.
            NotifyChangeForHighSpeedIO((TrueVal == m_dwEditValue), false, false);

            return true;
        }

        /// <summary>
        /// 値を文字列で返す
        /// </summary>
        /// <param name="szString">文字列</param>
        public override void GetValueString(ref string szString)
        {
            // When the current ID has no combo entry, szString is left as the caller passed it,
            // which is why GetClipString starts it as an empty string.
            int nIndex = ComboInfo.FindIndex(
                            delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                            {
                                return m_dwEditValue == stComboInfo.dwItemID;
                            }
                        );

            if (-1 != nIndex)
            {
                szString = ComboInfo[nIndex].szItemName;
            }
        }

        /// <summary>
        /// 値を文字列から変更
        /// </summary>
        /// <param name="szString">文字列</param>
        public override EdittingData SetValueString(string szString)
        {
            EdittingData winEdittingData = new EdittingData();

            // Matching uses an exact, case-sensitive name comparison; an unknown name or an
            // unchanged value returns an empty EdittingData and raises no notification.
            int nIndex = ComboInfo.FindIndex(
                            delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                            {
                                return szString == stComboInfo.szItemName;
                            }
                        );

            if (-1 != nIndex)
            {
                if (m_dwEditValue != ComboInfo[nIndex].dwItemID)
                {
                    //adp-temp-modeチェック
                    if (PTAdpTempModeSet == NodeID)
                    {
                        string title = StringResource.Instance.GetString(GXW3StringID.I_COMMON_TITLE_MESSAGEBOX);
                        string message = StringResource.Instance.GetString(GXW3StringID.E_PARAMETOR_ADDTEPMMODEWARNING);
                        if (DialogResult.No == MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                        {
                            return winEdittingData;
                        }
                    }

                    // If the current ID is not in the combo, for example after SetEditValueUInt,
                    // the before name falls back to the first entry.
                    int nBeforeIndex = ComboInfo.FindIndex(
                                            delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                                            {
                                                return m_dwEditValue == stComboInfo.dwItemID;
                                            }
                                        );

                    if (nBeforeIndex == -1)
                    {
                        nBeforeIndex = 0;
                    }

                    // Resolves to the first entry carrying the chosen ID, so with duplicate IDs
                    // the after name comes from the earliest of them.
                    int nAfterIndex = ComboInfo.FindIndex(
                            delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                            {
                                return ComboInfo[nIndex].dwItemID == stComboInfo.dwItemID;
                            }
                        );

                    if (nAfterIndex == -1)
                    {
                        nAfterIndex = 0;
                    }

                    //変更前後保存
                    winEdittingData.Col = this.DispCol;
                    // Col, Row and the two names together tell the caller which grid cell changed
                    // and what it showed before and after.
                    winEdittingData.Row = this.DispRow;
                    winEdittingData.BeforeString = ComboInfo[nBeforeIndex].szItemName;
                    winEdittingData.AfterString = ComboInfo[nAfterIndex].szItemName;

                    // The edit value is updated before either notification fires.
                    m_dwEditValue = ComboInfo[nIndex].dwItemID;

                    Modified = true;
                    // General listeners receive true only when the chosen ID is 1.
                    NotifyChange((TrueVal == ComboInfo[nIndex].dwItemID));

                    // Asks for a grid update but no cancel, unlike RestoreDefaultValue, which sets
                    // both flags.
                    NotifyChangeForHighSpeedIO((TrueVal == ComboInfo[nAfterIndex].dwItemID), true, false);
                }
            }

            return winEdittingData;
        }

        /// <summary>
        /// 値を選択ボタンID(コンボボックス等のID)で返す
        /// </summary>
        /// <param name="dwSelectID">選択ID</param>
        public override void GetValueSelectID(ref uint dwSelectID)
        {
            // Returns the raw item ID without checking it against ComboInfo.
            dwSelectID = m_dwEditValue;
        }

        /// <summary>
        /// レジストリ編集値を設定に反映
        /// </summary>
        /// <returns>処理結果</returns>
        public override bool RegistEditValue()
        {
            // Any ID other than 1, including IDs absent from the combo, is written as false.
            bool dwEditValue = (TrueVal == m_dwEditValue);

            uint dwResult = 0;

            if (0 < ValueIndex)
            {
                // Uses the same index rule as InitializeItem, either a list element or the single
                // boolean.
                dwResult = m_EntityAccessor.SetEditingValue_BooleanListFXV(NodeID, ValueIndex, ref dwEditValue);
            }
            else
            {
                dwResult = m_EntityAccessor.SetEditingValue_Boolean(NodeID, ref dwEditValue);
            }

            // A non-zero result code from the accessor becomes a false return.
            if (dwResult != 0) { return false; }

            return true;
        }

        /// <summary>
        /// レジストリ編集値を設定に反映
        /// </summary>
        /// <param name="szEditValue">編集値</param>
        /// <returns>処理結果</returns>
        public override bool RegistEditValue(string szEditValue)
        {
            // Writes the named entry straight to the entity without changing m_dwEditValue,
            // setting Modified or raising notifications; an unknown name returns false.
            int nIndex = ComboInfo.FindIndex(
                            delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                            {
                                return szEditValue == stComboInfo.szItemName;
                            }
                        );

            if (-1 == nIndex) { return false; }

            bool dwEditValue = (TrueVal == ComboInfo[nIndex].dwItemID);

            uint dwResult = 0;

            if (0 < ValueIndex)
            {
                dwResult = m_EntityAccessor.SetEditingValue_BooleanListFXV(NodeID, ValueIndex, ref dwEditValue);
            }
            else
            {
                dwResult = m_EntityAccessor.SetEditingValue_Boolean(NodeID, ref dwEditValue);
            }

            if (dwResult != 0) { return false; }

            return true;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData winEdittingData = new EdittingData();

            // When the value already equals the default, nothing changes and an empty EdittingData
            // is returned.
            if (m_dwEditValue != m_dwDefaultValue)
            {
                // Modified is set before the lookups, so it stays true even if either lookup below
                // fails and the method returns without changing the value.
                Modified = true;

                int nBeforeIndex = ComboInfo.FindIndex(
                                        delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                                        {
                                            return m_dwEditValue == stComboInfo.dwItemID;
                                        }
                                    );

                if (-1 == nBeforeIndex)
                {
                    return winEdittingData;
                }

                int nDefaultIndex = ComboInfo.FindIndex(
                                delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                                {
                                    return m_dwDefaultValue == stComboInfo.dwItemID;
                                }
                            );

                // A default ID missing from the combo also ends the method with an empty
                // EdittingData.
                if (-1 == nDefaultIndex)
                {
                    return winEdittingData;
                }

                //変更前後保存
                winEdittingData.Col = this.DispCol;
                winEdittingData.Row = this.DispRow;
                winEdittingData.BeforeString = ComboInfo[nBeforeIndex].szItemName;
                winEdittingData.AfterString = ComboInfo[nDefaultIndex].szItemName;

                m_dwEditValue = m_dwDefaultValue;

                // Notifies general listeners, then the I/O check channel with grid update and
                // cancel both true.
                NotifyChange((TrueVal == ComboInfo[nDefaultIndex].dwItemID));

                //I/OCheckerにセットの際、グリッド更新
                NotifyChangeForHighSpeedIO((TrueVal == ComboInfo[nDefaultIndex].dwItemID), true, true);
            }

            return winEdittingData;
        }

        /// <summary>
        /// 編集値がデフォルト値と同じかどうかを調べる
        /// </summary>
        /// <returns>
        /// true  : デフォルト値と一致
        /// false : デフォルト値と不一致
        /// </returns>
        public override bool IsDefaultValue()
        {
            // Compares raw IDs, so display names play no part in the result.
            return m_dwEditValue == m_dwDefaultValue;
        }

        /// <summary>
        /// 編集値への値代入前に、編集値が入るかどうかをチェック
        /// </summary>
        /// <param name="szString">代入しようとしている文字列</param>
        /// <param name="szReviceString">代入しようとしている文字列に一致する選択項目名</param>
        /// <param name="bMessage">未使用</param>
        /// <returns>
        /// 0   : OK
        /// 1   : 一致する選択項目なし
        /// </returns>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            // Returns 1 when no entry has this exact name, leaving szReviceString untouched;
            // bMessage is not read.
            uint dwReturnValue = 0;
            string szParseString = szString;

            int nIndex = ComboInfo.FindIndex(
                        delegate(ST_PARAM_WNDINFO_COMBO stComboInfo)
                        {
                            return szParseString == stComboInfo.szItemName;
                        }
                    );

            if (-1 == nIndex)
            {
                dwReturnValue = 1;
            }
            else
            {
                // Because the match is exact, the returned name equals the input string.
                szReviceString = ComboInfo[nIndex].szItemName;
            }

            return dwReturnValue;
        }

        /// <summary>
        /// クリップボードに現在表示している値を入れる為の文字列を返す
        /// </summary>
        public override string GetClipString()
        {
            string szString;
            // Starts empty so that an ID with no combo entry copies as an empty string.
            szString = "";
            GetValueString(ref szString); //文字列で値の取得

            return szString;
        }

        /// <summary>
        /// 編集値をセットする
        /// </summary>
        /// <param name="dwEditValue">編集値</param>
        public override void SetEditValueUInt(uint dwEditValue)
        {
            // Stores the ID without checking ComboInfo, setting Modified or notifying; an ID with
            // no entry makes GetValueString leave its argument unchanged and SetValueString use
            // the first entry as the before name.
            m_dwEditValue = dwEditValue;
        }

        /// <summary>
        /// 編集値を取得する
        /// </summary>
        /// <returns>編集値</returns>
        public override uint GetEditValueUInt()
        {
            return m_dwEditValue;
        }

        /// <summary>
        /// 編集値をNotifyChangeForHighSpeedIOにセットする
        /// </summary>
        public override void SetNotifyChangeForHighSpeedIO(bool bGridUpdateFlg, bool bCancel)
        {
            // Lets callers resend the current value to the I/O check channel with their own
            // grid-update and cancel flags.
            NotifyChangeForHighSpeedIO((TrueVal == m_dwEditValue), bGridUpdateFlg, bCancel);
        }


        /// <summary> 編集値の変更通知処理 </summary>
        private void NotifyChange(bool bValue)
        {
            // 通知要求が有れば、通知を行う
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, this.NodeID))
            {
                // The event is built and fired only when a listener has registered for this
                // element and node.
                Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs winEvent = m_EntityAccessor.CreateIntParamData_Boolean(bValue);

                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, winEvent);
            }
        }

        /// <summary> 編集値の変更通知処理 </summary>
        private void NotifyChangeForHighSpeedIO(bool bValue, bool bGridUpdateFlg, bool bCancel)
        {
            // A substring check, so items on any other unit kind never send I/O check events.
            if (!UnitKind.Contains("HighSpeedIO"))
            {
                return;
            }

            // 通知要求が有れば、通知を行う
            if (m_EventTransferInstance.IsRegistNodeForIOCheck(m_EntityAccessor.ConnectElementID, this.NodeID))
            {
                // The event carries the boolean value, plus the node in dwParam1, the list index
                // in iParam1, the grid-update flag (1 or 0) in dwParam2 and the unit kind in
                // dwParam3.
                Mileria.GXW3.WorkWindow.Parameter.Common.ParamEventArgs ioCheckEvent = m_EntityAccessor.CreateIntParamData_Boolean(bValue);

                ioCheckEvent.dwParam1 = NodeID;
                ioCheckEvent.iParam1 = (int)ValueIndex;

                if (bGridUpdateFlg)
                {
                    ioCheckEvent.dwParam2 = (uint)ParameterChannelItemInfoComboBool.GridUpdateOn;   //変更後グリッド更新フラグ
                }
                else
                {
                    ioCheckEvent.dwParam2 = (uint)ParameterChannelItemInfoComboBool.GridUpdateOff;
                }

                // Only these five exact names set dwParam3; a unit kind that contains HighSpeedIO
                // but matches none keeps the dwParam3 produced by CreateIntParamData_Boolean.
                if ("HighSpeedIO11001".Equals(UnitKind))
                {
                    ioCheckEvent.dwParam3 = (uint)IOCheckUnitKind.HighSpeedIO11001;          //unitkind
                }
                else if ("HighSpeedIO12001".Equals(UnitKind))
                {
                    ioCheckEvent.dwParam3 = (uint)IOCheckUnitKind.HighSpeedIO12001;
                }
                else if ("HighSpeedIO13001".Equals(UnitKind))
                {
                    ioCheckEvent.dwParam3 = (uint)IOCheckUnitKind.HighSpeedIO13001;
                }
                else if ("HighSpeedIO21001".Equals(UnitKind))
                {
                    ioCheckEvent.dwParam3 = (uint)IOCheckUnitKind.HighSpeedIO21001;
                }
                else if ("HighSpeedIO22001".Equals(UnitKind))
                {
                    ioCheckEvent.dwParam3 = (uint)IOCheckUnitKind.HighSpeedIO22001;
                }

                // Sent on the I/O check channel, which is separate from the FireNotify channel
                // used by NotifyChange.
                m_EventTransferInstance.FireNotifyForIOCheck(m_EntityAccessor.ConnectElementID, NodeID, ioCheckEvent);
            }
        }
    }
}
