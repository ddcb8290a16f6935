/*
 * Binds one boolean parameter node to a combo box whose entries carry item IDs, with ID 1 meaning
 * true and every other ID meaning false. InitializeItem loads the default and the entity value,
 * checks both against ComboInfo, and registers listeners on other nodes. SetValueString and
 * RestoreDefaultValue change only the in-memory edit value, raise before/after notifications and
 * return an EdittingData record of the change. RegistEditValue later writes the edit value to the
 * entity. SetValueString can show dialogs that abort, block or widen a change, and the
 * communication-mode value it checks is kept current by UpdateCommunicateModeSettingData.
 */
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Holds the default and edit value as combo item IDs rather than bools, so the display name
    /// can be looked up directly in ComboInfo.
    /// </summary>
    public class ParameterItemInfoComboBool : ParameterItemInfo
    {
        /// <summary>
        /// Item ID written to the entity as true; RegistEditValue treats any other ID as false.
        /// </summary>
        private readonly uint TrueVal = 1;
        /// <summary>
        /// Has no initializer, so it is 0; the entity value false is mapped to this ID.
        /// </summary>
        private readonly uint FalseVal;
        /// <summary>
        /// Stays FalseVal unless DefaultValue is non-empty and names an ID present in ComboInfo.
        /// </summary>
        private uint m_dwDefaultValue;
        /// <summary>
        /// Normally holds an ID from ComboInfo, but SetValueSelectID can store any value without a
        /// check.
        /// </summary>
        private uint m_dwEditValue;

        /// <summary>
        /// Filled only in InitializeItem for the link point extend node of the matching module
        /// kind, then updated by UpdateCommunicateModeSettingData; otherwise it stays 0, which
        /// SetValueString treats as a mode other than 1.
        /// </summary>
        private uint m_dwCommunicateModeValue;

        public ParameterItemInfoComboBool(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Both start as false so IsDefaultValue is true before InitializeItem runs.
            m_dwDefaultValue = FalseVal;
            m_dwEditValue = FalseVal;
        }

        public override bool InitializeItem()
        {
            // ノードの設定値取得
            if (!string.IsNullOrEmpty(DefaultValue))
            {
                uint dwTempValue = 0;
                // The default must be unsigned decimal text and must also be one of the combo IDs;
                // for example "2" with entries 0 and 1 makes initialization fail.
                if (!uint.TryParse(DefaultValue, out dwTempValue))
                {
                    return false;
                }
                int iIndex = ComboInfo.FindIndex(stComboInfo => dwTempValue == stComboInfo.dwItemID);
                if (-1 == iIndex)
                {
                    return false;
                }
                m_dwDefaultValue = ComboInfo[iIndex].dwItemID;
            }

            // エンティティからの値取得
            if (GetEntitySettingValue())
            {
                bool bGetData = false;
                // A non-zero return from the accessor is a failure and stops initialization before
                // any listener is registered.
                uint retval = m_EntityAccessor.GetEditingValue_Boolean(NodeID, ref bGetData);
                if (0 != retval)
                {
                    return false;
                }
                // Converts the entity bool to an item ID so the same ComboInfo lookup can check
                // it.
                uint dwGetData = bGetData ? TrueVal : FalseVal;
                // Fails when the combo has no entry for the mapped ID, for example a list without
                // ID 0 while the entity holds false.
                int iIndex = ComboInfo.FindIndex(stComboInfo => dwGetData == stComboInfo.dwItemID);
                if (-1 == iIndex)
                {
                    return false;
                }
                m_dwEditValue = ComboInfo[iIndex].dwItemID;
            }

            // M+ネットワーク設定 -> 区分設定 のリスナーを登録
            if (NID.MNET_ConnectionSystemSet == NodeID)
            {
                // When the composition setting node changes, UpdatedMNETCompositionSetting runs
                // and copies its flag into this item through SetValueString.
                m_EventTransferInstance.SetNotify(
                        m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting, UpdatedMNETCompositionSetting);
            }

            string strKind = "";
            string strClass = "";
            // bExist is false when the module kind cannot be read, which skips the
            // communication-mode listener below.
            bool bExist = EntityAccessor.GetModuleKindStr(m_EntityAccessor.ConnectElementID, ref strKind, ref strClass);
            // Check whether the chosen unit is RJ71GN11-Optical or not
            if (bExist && "RJ71GN11Optical" == strKind)
            {
                if (NID.MNET_LinkPointExtend == NodeID)
                {
                    // The listener is registered only when this first read succeeds, so a failed
                    // read leaves m_dwCommunicateModeValue at 0 with no updates.
                    uint retval = m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Communicate_mode, ref m_dwCommunicateModeValue);
                    if (0 == retval)
                    {
                        // M+ネットワーク設定 -> マスタ/ローカル機能設定 -> リンクポイント拡張機能使用区分設定 から
                        // M+ネットワーク設定 -> 通信モード設定 -> 通信モード の値を取得するため
                        // M+ネットワーク設定 -> 通信モード設定 -> 通信モード にリスナーを登録
                        m_EventTransferInstance.SetNotify(
                            m_EntityAccessor.ConnectElementID, NID.MNET_Communicate_mode, UpdateCommunicateModeSettingData);
                    }
                }
            }

            // Reaching here is success even when no listener was registered.
            return true;
        }
        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="szString">設定値</param>
        public override void GetValueString(ref string szString)
        {
            // コンボボックスインデックス取得
            int iIndex = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
            if (-1 != iIndex)
            {
                szString = ComboInfo[iIndex].szItemName;
            }
        }
        /// <summary>
        /// 編集中の値を文字列で登録します。
        /// </summary>
        /// <param name="szString">設定値</param>
        public override EdittingData SetValueString(string szString)
        {
            int iSupportDeviceLabelVer2 = 0;
            IHWInfoProvider hwProvider;
            // Hardware support query whose result 1 is one of the conditions for the device label
            // dialog below.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwProvider);
            iSupportDeviceLabelVer2 = hwProvider.GetSupportInfo(1ul, 11000ul);
            IRoot root = null;
            using (EntityProvider ep = new EntityProvider())
            {
                // The provider is disposed at the end of the using block, but the root reference
                // found through it is still used afterwards.
                root = ep.FindRoot("Project") as IRoot;
            }
            bool bSimpleDisplayDeviceLabelArea = false;
            //ProjectInfo.Option.Common 配下にある SimpleDisplayDeviceLabelArea bool値取得
            if (root != null)
            {
                IOptionFolder folder = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder) as IOptionFolder;
                if (folder != null)
                {
                    IOption opt = folder.FindChild("Common") as IOption;
                    if (opt != null)
                    {
                        // Stays false when the root, the option folder or the Common option is
                        // absent.
                        bSimpleDisplayDeviceLabelArea = opt["SimpleDisplayDeviceLabelArea"];
                    }
                }
            }

            EdittingData edittingData = new EdittingData();

            // コンボボックスインデックス取得
            int iIndex = ComboInfo.FindIndex(stComboInfo => szString == stComboInfo.szItemName);
            // The change goes ahead only when the name is a combo entry, the ID differs from the
            // current one and no before-change listener cancels; because of short-circuiting,
            // listeners are asked only when the first two conditions hold.
            if ((-1 != iIndex) && (m_dwEditValue != ComboInfo[iIndex].dwItemID) && NotifyBeforeChange((TrueVal == ComboInfo[iIndex].dwItemID)))
            {
                // デバイスラベルエリア表示コンボへの値登録
                //　異なるラベルはラベルエリアへの表示が不可なので、異なるラベルが混在する場合には、
                // ユーザーの判断を仰ぎ、ラベルエリアを非表示へ強制的に変更させるようにした。
                if ( ( (iSupportDeviceLabelVer2 == 1) && (bSimpleDisplayDeviceLabelArea == false) ) && (2206u == NodeID) )
                {
                    string message = StringResource.Instance.GetString(GXW3StringID.CAPTION_COMMON_CONFIRM);
                    // Default button is Cancel. Cancel abandons the change; Yes fires
                    // DeviceAreaSet with the new ID and continues; No continues without the event,
                    // so the value still changes.
                    DialogResult iResultID = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MSG_SHOW_DEVICE_LABEL_AREA_CLOSE_DEVICELABEL_WINDOW), message,
                                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
                    if (DialogResult.Cancel == iResultID)
                    {
                        return edittingData;
                    }
                    else if (DialogResult.No != iResultID)
                    {
                        m_EventTransferInstance.FireEvent<uint>(m_EntityAccessor.ConnectElementID, EventType.DeviceAreaSet, ComboInfo[iIndex].dwItemID);
                    }
                }

                string strKind = "";
                string strClass = "";
                // When the module kind cannot be read, the change is abandoned for every node, not
                // only the link point extend node.
                bool bExist = EntityAccessor.GetModuleKindStr(m_EntityAccessor.ConnectElementID, ref strKind, ref strClass);
                if (!bExist)
                {
                    return edittingData;
                }
                // 自己局がRJ71GN11Opticalのマスタ局で、通信モードが1以外の場合は
                // リンクポイント拡張機能使用区分設定 を有効に変更させないようにした。
                if ("RJ71GN11Optical" == strKind && "Master" == strClass
                    && NID.MNET_LinkPointExtend == NodeID
                    && 1 == ComboInfo[iIndex].dwItemID
                    && 1 != m_dwCommunicateModeValue)
                {
                    // Reached when a master station of the checked kind tries to set link point
                    // extend to ID 1 while the communication mode is not 1; for example mode 0
                    // shows this message and returns with the edit value unchanged.
                    string message = StringResource.Instance.GetString(GXW3StringID.CAPTION_COMMON_CONFIRM);
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MSG_SET_VALID_LINKPOINTEXTEND_COMMUNICATE_MODE), message,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return edittingData;
                }
                // Turning link point extend off (ID 0) needs confirmation because it also restores
                // the related link point settings.
                if (NID.MNET_LinkPointExtend == NodeID && 0 == ComboInfo[iIndex].dwItemID)
                {
                    // メッセージ表示
                    string message = StringResource.Instance.GetString(GXW3StringID.CAPTION_COMMON_CONFIRM);
                    string message2 = string.Empty;
                    // Only the message text depends on the module kind; the confirmation flow is
                    // the same.
                    if ("RJ71GN11Optical" == strKind)
                    {
                        // GAWR5026 CC-Link IEフィールドネットワーク ユニット用
                        message2 = StringResource.Instance.GetString(GXW3StringID.MSG_SET_INVALID_LINKPOINTEXTEND_GAWR5026);
                    }
                    else
                    {
                        // GAWR5025 以外のモジュール用
                        message2 = StringResource.Instance.GetString(GXW3StringID.MSG_SET_INVALID_LINKPOINTEXTEND);
                    }

                    // No is the default button, and answering No abandons the change.
                    if (DialogResult.No == MessageBox.Show(message2, message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                    {
                        return edittingData;
                    }

                    // 確認ダイアログで「はい」を選択した場合、リンクポイント拡張を既定値に戻す
                    EventParam param = EventParam.None;
                    // Fired before the edit value is updated, so listeners of the restore event
                    // run while this item still holds its old ID.
                    m_EventTransferInstance.FireEvent<EventParam>(m_EntityAccessor.ConnectElementID, EventType.RestoreDefaultLinkPointExtendValue, param);
                }


                // If the current ID has no entry, the first entry's name is recorded as the before
                // text instead of failing.
                int iIndexBefore = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
                if (-1 == iIndexBefore)
                {
                    iIndexBefore = 0;
                }
                // Searches by ID, so with duplicate IDs the after text is the first entry with
                // that ID, which may differ from szString.
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID);
                if (-1 == iIndexAfter)
                {
                    iIndexAfter = 0;
                }

                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = ComboInfo[iIndexBefore].szItemName;
                edittingData.AfterString = ComboInfo[iIndexAfter].szItemName;

                // The edit value is updated only after every dialog and check has passed; until
                // then the record stays empty.
                m_dwEditValue = ComboInfo[iIndex].dwItemID;
                Modified = true;

                // Listeners receive true only for ID 1 and are told after the new value is stored.
                NotifyChange(TrueVal == ComboInfo[iIndex].dwItemID);
            }
            return edittingData;
        }
        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="dwSelectID">設定値</param>
        public override void GetValueSelectID(ref uint dwSelectID)
        {
            // Returns the raw edit ID, not its display name.
            dwSelectID = m_dwEditValue;
        }

        /// <summary>
        /// 編集中の値を文字列で取得します。
        /// </summary>
        /// <param name="dwEditValue">設定値</param>
        public void SetValueSelectID(uint dwEditValue)
        {
            // Sets the edit ID directly without lookup, Modified flag or notification.
            m_dwEditValue = dwEditValue;
        }

        /// <summary>
        /// 編集中の値を強制的に登録する
        /// </summary>
        /// <returns>編集結果(登録成功の場合:true)</returns>
        public override bool RegistEditValue()
        {
            // Writes true only for ID 1; for example an edit ID of 2 is stored as false.
            bool bEditValue = (TrueVal == m_dwEditValue);
            uint retval = m_EntityAccessor.SetEditingValue_Boolean(NodeID, ref bEditValue);
            if (0 != retval)
            {
                return false;
            }
            return true;
        }

        public override bool RegistEditValue(string szEditValue)
        {
            // Writes the named entry to the entity without changing m_dwEditValue; an unknown name
            // returns false.
            int iIndex = ComboInfo.FindIndex(stComboInfo => szEditValue == stComboInfo.szItemName);
            if (-1 == iIndex)
            {
                return false;
            }
            bool bEditValue = (TrueVal == ComboInfo[iIndex].dwItemID);
            uint retval = m_EntityAccessor.SetEditingValue_Boolean(NodeID, ref bEditValue);
            if (0 != retval)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 既定値を設定する。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData edittingData = new EdittingData();

            // The before-change listener can veto the restore; when the value already equals the
            // default, nothing happens and the record is empty.
            if ((m_dwEditValue != m_dwDefaultValue) && NotifyBeforeChange(TrueVal == m_dwDefaultValue))
            {
                // Modified is set before the lookups; if either lookup fails, the empty record is
                // returned and the edit value is left unchanged.
                Modified = true;

                // 編集前の値更新
                int iIndexBefore = ComboInfo.FindIndex(stComboInfo => m_dwEditValue == stComboInfo.dwItemID);
                if (-1 == iIndexBefore)
                {
                    return edittingData;
                }
                int iIndexAfter = ComboInfo.FindIndex(stComboInfo => m_dwDefaultValue == stComboInfo.dwItemID);
                if (-1 == iIndexAfter)
                {
                    return edittingData;
                }

                // 変更前後の情報を記録
                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = ComboInfo[iIndexBefore].szItemName;
                edittingData.AfterString = ComboInfo[iIndexAfter].szItemName;

                // 編集値を更新
                m_dwEditValue = m_dwDefaultValue;

                // Called after the edit value is reset so listeners see the default.
                NotifyChange(TrueVal == ComboInfo[iIndexAfter].dwItemID);
            }
            return edittingData;
        }
        /// <summary>
        /// 既定値かどうかを判定する。
        /// </summary>
        public override bool IsDefaultValue()
        {
            // Compares IDs only, so any two IDs other than 1 that differ count as different even
            // though both are stored as false.
            return (m_dwEditValue == m_dwDefaultValue);
        }
        /// <summary>
        /// 指定された文字列が設定可能かどうかチェックする
        /// </summary>
        public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            uint retval = 0;

            string szParseString = szString;
            // Validation is an exact match against display names; szReviceString receives the
            // matched name.
            int iIndex = ComboInfo.FindIndex(stComboInfo => szParseString == stComboInfo.szItemName);
            if (-1 == iIndex)
            {
                // Returns 1 for an unknown name and leaves szReviceString untouched.
                retval = 1;
            }
            else
            {
                szReviceString = ComboInfo[iIndex].szItemName;
            }
            return retval;
        }

        /// <summary>
        /// クリップボード貼り付け用の文字列取得
        /// </summary>
        public override string GetClipString()
        {
            // An invalid item copies its InvalidValue text when one is set; otherwise it copies
            // the display name, or an empty string when the edit ID has no entry.
            if (!ItemValid && ("" != InvalidValue))
            {
                return InvalidValue;
            }
            else
            {
                string szString = "";
                GetValueString(ref szString);
                return szString;
            }
        }

        /// <summary>
        /// ビットが立っているかを通知する。
        /// </summary>
        private bool NotifyBeforeChange(bool bValue)
        {
            bool bResult = true;
            // Without a registered before-listener the change is always allowed.
            if (m_EventTransferInstance.IsRegistBeforeNode(m_EntityAccessor.ConnectElementID, NodeID))
            {
                ParamEventArgs Param = m_EntityAccessor.CreateIntParamData_Boolean(bValue);
                m_EventTransferInstance.FireNotifyBefore(m_EntityAccessor.ConnectElementID, NodeID, Param);
                // A listener vetoes the change by setting Cancel on the shared event arguments.
                bResult = !Param.Cancel;
            }
            return bResult;
        }

        /// <summary>
        /// ビットが立っているかを通知する。
        /// </summary>
        private void NotifyChange(bool bValue)
        {
            // Raised only when some listener is registered for this node on the connected element.
            if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NodeID))
            {
                ParamEventArgs Param = m_EntityAccessor.CreateIntParamData_Boolean(bValue);
                m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NodeID, Param);
            }
        }

        /// <summary>
        /// ネットワーク設定の区分設定が更新された場合にモジュールの区分設定を更新する。
        /// </summary>
        public void UpdatedMNETCompositionSetting(ParamEventArgs args)
        {
            ParameterDataAccessor parameterDataAccessor = new ParameterDataAccessor();

            // Returns without a change when the parameter data for the connected element cannot be
            // opened.
            if (!parameterDataAccessor.ConnectParameterData(m_EntityAccessor.ConnectElementID))
            {
                return;
            }

            // Only the module kinds accepted here follow the composition flag; for any other kind
            // the event is ignored.
            if (parameterDataAccessor.IsCCIEFieldUnitKind(args.String)
                || args.String.StartsWith("RedundantField")
                || args.String.StartsWith("RD77GF")
                || args.String.StartsWith("RJ71GN11")
                || args.String.StartsWith("RD78G")
                || args.String.StartsWith("FX5SSCG")
                || args.String.StartsWith("TSNPlusTSN")
                || args.String.StartsWith("LD78G")
                || args.String.StartsWith("RM2CPUNGN"))
            {
                uint dwValue = args.bParam1 ? TrueVal : FalseVal;
                // コンボボックスインデックス取得
                int iIndex = ComboInfo.FindIndex(stComboInfo => dwValue == stComboInfo.dwItemID);
                if (-1 != iIndex)
                {
                    // Goes through SetValueString, so the before-change veto, the dialogs and the
                    // module checks all apply to this update as well.
                    SetValueString(ComboInfo[iIndex].szItemName);
                }

            }
        }
        /// <summary>
        /// 指定されたイベントの通知から、通信モードの値を更新する
        /// </summary>
        public void UpdateCommunicateModeSettingData(ParamEventArgs args)
        {
            // Only unsigned integer parameters update the stored mode; any other parameter type is
            // ignored.
            if (args.IntParam is CGCParam_IntermediateParam_UInteger)
            {
                CGCParam_IntermediateParam_UInteger param_temp = args.IntParam as CGCParam_IntermediateParam_UInteger;
                if (param_temp != null)
                {
                    param_temp.GetUInteger(ref m_dwCommunicateModeValue);
                }
            }
        }
    }
}
