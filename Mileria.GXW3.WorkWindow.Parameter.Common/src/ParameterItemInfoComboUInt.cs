/*
 * Backs one combo-box parameter item whose value is a uint item ID. It loads the default and the
 * editing value at initialization, maps display names to item IDs and back, and writes the chosen
 * ID to the entity through the entity accessor. SetValueString is the main edit path: it runs a
 * chain of confirmations and cross-item checks, and for items flagged Reinitialize it runs
 * save-point, save and restore steps that rebuild the unit before the value is stored.
 * InitializeItem must run first, because it prunes combo entries, caches the values of related
 * parameters and subscribes to their change notifications; the Update* handlers then keep those
 * cached fields current for SetValueString's checks. NotifyBeforeChange lets subscribers veto a
 * change, and NotifyChange announces it once it is held in memory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// コンボ配置（UINT）のパラメータ情報
	/// </summary>
	public class ParameterItemInfoComboUInt : ParameterItemInfo
	{

        #region メンバ

        /// <summary>
        /// 初期値
        /// </summary>
		private uint m_dwDefaultValue;
        /// <summary>
        /// 編集値
        /// </summary>
		private uint m_dwEditValue;
        /// <summary>
        /// 変更前のCCLinkモード
        /// </summary>
		private uint m_dwCCLinkModeBeforeChange;
        /// <summary>
        /// 動作設定スイッチ1
        /// </summary>
        private uint m_dwSwitchValue;
        /// <summary>
        /// 機能安全通信使用有無 (編集値)
        /// </summary>
        private uint m_dwSafetyCommunicationAvailability;
        /// <summary>
        /// 動作設定スイッチ1.プログラムによる設定状態
        /// </summary>
        private const uint SWITCH_VALUE_PRROGRAM_SETTING = 1;
        /// <summary>
        /// 機能安全通信使用 : あり
        /// </summary>
        private const uint SAFETY_COMMUNICATION_USE = 1;

        /// <summary>
        /// シンプル機器交信設定ｻｰﾄﾞﾊﾟｰﾃｨ機器のデータリスト
        /// </summary>
        private List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> m_stSimDevCommDataList;
        /// <summary>
        /// シンプル機器交信設定の資源割り当て有無 : 有り
        /// </summary>
        private const uint SIM_DEV_COMM_RESOURCE_SETTING__NORMAL = 0;
        /// <summary>
        /// シンプル機器交信設定の資源割り当て有無 : 拡張1
        /// </summary>
        private const uint SIM_DEV_COMM_RESOURCE_SETTING__EXTENDED_1 = 1;
        /// <summary>
        /// シンプル機器交信可否 (編集値)
        /// </summary>
        private bool m_bSimDevCommAvailability;

        /// <summary>
        /// Cached editing value of NID.MNET_Communicate_mode. It is loaded and subscribed only when
        /// this item is the master station shift setting on the optical module kind, and
        /// UpdateCommunicateModeSettingData keeps it current. While it is not 1, SetValueString
        /// refuses to set the master station shift to 1.
        /// </summary>
        private uint m_dwCommunicateModeValue;
        /// <summary>
        /// Cached master station shift value, read when this item is the communicate mode on the
        /// optical module kind. While it is 1, SetValueString rejects any communicate mode other
        /// than 1.
        /// </summary>
        private uint m_dwMasterStationShift;
        /// <summary>
        /// Starts as true and changes only through InitializeItem's entity read or
        /// UpdateLinkPointExtendSettingData. While it is true, SetValueString blocks switching the
        /// communicate mode to any value other than 1.
        /// </summary>
        private bool m_bLinkPointExtend = true;
        #endregion

        #region コンストラクタ

        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">パラメータイベント転送機能クラスインスタンス</param>
        public ParameterItemInfoComboUInt(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Both values start at 0. An empty DefaultValue, or an item whose entity value is not
            // read in InitializeItem, keeps 0.
            this.m_dwDefaultValue = 0;
            this.m_dwEditValue = 0;
            // Fallback for the 7004 change-type rules in SetValueString. If the value moves out of
            // 5–8 before any earlier value has been recorded, a move to 9 counts as a return to
            // the remembered mode and raises no prompt.
            this.m_dwCCLinkModeBeforeChange = 0x9;
            // Created here so that IsExist17To32DataInSimDevCommData and
            // UpdateSimDevCommExtDevData work on an empty list even for items that never load
            // device data.
            this.m_stSimDevCommDataList = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();
        }

        #endregion

        #region ParameterItemInfoオーバーライド

        /// <summary>
		/// パラメータ項目の初期化
		/// </summary>
		/// <returns>true:正常 false:エラー</returns>
		public override bool InitializeItem()
		{
			// 初期値を取得
			if (!String.IsNullOrEmpty(this.DefaultValue))
			{
				// A null or empty DefaultValue leaves the constructor's 0. Text that is not a
				// plain uint fails initialization, for example "-1", "abc" or "4294967296".
				if (!UInt32.TryParse(this.DefaultValue, out this.m_dwDefaultValue))
				{
					return false;
				}
			}

			// 編集値を取得
			if (GetEntitySettingValue())
			{
				// The editing value is read only when GetEntitySettingValue() says so; otherwise
				// m_dwEditValue stays 0. Any nonzero return code from the read fails the whole
				// initialization.
				uint dwRet = m_EntityAccessor.GetEditingValue_UInteger(this.NodeID, ref this.m_dwEditValue);
				if (0 != dwRet)
				{
					return false;
				}
			}

            //ユニット動作モード設定
            if (5152 == this.NodeID
            || 6550 == this.NodeID
            || 8005 == this.NodeID
            || NID.MNET_UnitActionModeB == this.NodeID
            || NID.ENET_SystemB_UnitActionMode == this.NodeID)
            {
                // ユニットサポート有無
                if (1 != EntityAccessor.GetUnitSupport())
                {
                    //無効値リストを取得
                    List<uint> listDisableUnitActionMode;
                    // When the unit is not supported, every ID on the disable list is removed from
                    // the combo entries. The list falls back to { 3 } when the parameter data or
                    // the module name cannot be read.
                    GetDisableUnitActionModeList(out listDisableUnitActionMode);
                    // 無効値を削除
                    for	(int iIndex = this.m_stWndStructInfo.stItemComboInfo.Count - 1; 0 <= iIndex; iIndex--)
                    {
                        // The loop runs backwards, so RemoveAt never shifts an entry that has not
                        // been visited yet, and every match is removed. If the current value is
                        // removed, it falls back to 0. If 0 is not an option either,
                        // GetValueString shows nothing for it.
                        ST_PARAM_WNDINFO_COMBO stComboInfo = this.m_stWndStructInfo.stItemComboInfo[iIndex];
                        if (listDisableUnitActionMode.Contains(stComboInfo.dwItemID))
                        {
                            if (stComboInfo.dwItemID == this.m_dwEditValue)
                            {
                                this.m_dwEditValue = 0;
                            }
                            this.m_stWndStructInfo.stItemComboInfo.RemoveAt(iIndex);
                        }
                    }
                }

                // For editor type 2 on the three unit action mode nodes, UpdateUnitActionMode is
                // subscribed to this node's change notifications. This editor's value then follows
                // changes announced for the same node elsewhere.
                if (2 == this.EditorType
                    && (NID.MNET_UnitActionMode == this.NodeID ||
                        NID.ENET_UnitActionMode == this.NodeID || NID.NETCOMMON_UnitActionMode == this.NodeID))
                {
                    this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID, this.NodeID,
                        new EventFuncParamArgs(UpdateUnitActionMode));
                }
            }
            else if (7004 == this.NodeID)
            {
                // ユニットサポート有無
                if (1 != EntityAccessor.GetUnitSupport())
                {
                    // Removes only the first entry with ID 8 and then stops. The break is what
                    // makes RemoveAt safe inside a forward loop.
                    for (int iIndex = 0; iIndex < this.m_stWndStructInfo.stItemComboInfo.Count; iIndex++)
                    {
                        ST_PARAM_WNDINFO_COMBO stComboInfo = this.m_stWndStructInfo.stItemComboInfo[iIndex];
                        if (8 == stComboInfo.dwItemID)
                        {
                            if (stComboInfo.dwItemID == this.m_dwEditValue)
                            {
                                this.m_dwEditValue = 0;
                            }
                            this.m_stWndStructInfo.stItemComboInfo.RemoveAt(iIndex);
                            break;
                        }
                    }
                }
                uint dwValue = 0;
                // Reads node 7028. Only when that read succeeds and returns 1 is the entry with ID
                // 4 removed, with the same fallback to 0 if it was selected. A failed read keeps
                // entry 4.
                uint dwRet = this.m_EntityAccessor.GetEditingValue_UInteger(7028, ref dwValue);
                if (0 == dwRet && 1 == dwValue)
                {
                    for (int iIndex = 0; iIndex < this.m_stWndStructInfo.stItemComboInfo.Count; iIndex++)
                    {
                        ST_PARAM_WNDINFO_COMBO stComboInfo = this.m_stWndStructInfo.stItemComboInfo[iIndex];
                        if (4 == stComboInfo.dwItemID)
                        {
                            if (stComboInfo.dwItemID == this.m_dwEditValue)
                            {
                                this.m_dwEditValue = 0;
                            }
                            this.m_stWndStructInfo.stItemComboInfo.RemoveAt(iIndex);
                            break;
                        }
                    }
                }
            }
            else if (4203 == this.NodeID)
            {
                // Same pruning rule as above, applied to ID 15 for node 4203.
                if (1 != EntityAccessor.GetUnitSupport())
                {
                    for (int iIndex = 0; iIndex < this.m_stWndStructInfo.stItemComboInfo.Count; iIndex++)
                    {
                        ST_PARAM_WNDINFO_COMBO stComboInfo = this.m_stWndStructInfo.stItemComboInfo[iIndex];
                        if (15 == stComboInfo.dwItemID)
                        {
                            if (stComboInfo.dwItemID == this.m_dwEditValue)
                            {
                                this.m_dwEditValue = 0;
                            }
                            this.m_stWndStructInfo.stItemComboInfo.RemoveAt(iIndex);
                            break;
                        }
                    }
                }
            }
            else if (2 == this.EditorType
                && NID.NPCRed_Tracking_SafetyControlData == this.NodeID)
            {
                // Editor type 2 of the tracking safety control data mirrors this node's
                // notifications into m_dwEditValue through UpdateTracking_SafetyControlData.
                this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID, this.NodeID,
                    new EventFuncParamArgs(UpdateTracking_SafetyControlData));
            }

            //ハンドラの登録
            RegistEventHandler();
            //モジュール名の取得
            string szModuleName = "";
            string szErrName = "";
            // If the module kind cannot be read, none of the cross-item caches below are loaded,
            // so they keep their initial values (0, or true for link point extend).
            if (EntityAccessor.GetModuleKindStr(this.m_EntityAccessor.ConnectElementID, ref szModuleName, ref szErrName))
            {
                //RJ71GN11　CC-Link IEフィールドネットワーク マスタ・ローカルユニット
                if (szModuleName.StartsWith("RJ71GN11") && "RJ71GN11Optical" != szModuleName)
                {
                    // On the non-optical variants of this module family, the safety communication
                    // item and the network number switch item each cache the other's value and
                    // subscribe to its changes. This lets SetValueString on either one refuse the
                    // combination where both are 1. Subscription happens only if the first read
                    // succeeds.
                    if (NID.MNET_SafetyCommunicationAvailability == this.NodeID) //機能安全通信使用有無
                    {
                        //ネットワークNo.（上位3桁）の値を取得
                        uint dwRetVal = this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_StationNo_Switch, ref this.m_dwSwitchValue);
                        if (0 == dwRetVal) //ネットワークNo.（上位3桁）のイベント登録
                        {
                            this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                                NID.MNET_StationNo_Switch, new EventFuncParamArgs(this.UpdatedMNETStationNo_Switch));
                        }
                    }
                    else if (NID.MNET_StationNo_Switch == this.NodeID) //ネットワークNo.（上位3桁）
                    {
                        //機能安全通信使用有無の値を取得
                        uint dwRetVal = this.m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_SafetyCommunicationAvailability, ref this.m_dwSafetyCommunicationAvailability);
                        if (0 == dwRetVal) //機能安全通信使用有無イベント登録
                        {
                            this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                                NID.MNET_SafetyCommunicationAvailability, new EventFuncParamArgs(this.UpdatedSafetyCommunicationAvailability));
                        }
                    }
                }
                // On the optical module kind, the communicate mode item watches link point extend
                // and master station shift, and the master station shift item watches the
                // communicate mode. Together these let SetValueString block the combinations it
                // rejects.
                if ("RJ71GN11Optical" == szModuleName)
                {
                    if (NID.MNET_Communicate_mode == NodeID)
                    {
                        uint dwRetVal = m_EntityAccessor.GetEditingValue_Boolean(NID.MNET_LinkPointExtend, ref this.m_bLinkPointExtend);
                        if (0 == dwRetVal)
                        {
                            this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                                NID.MNET_LinkPointExtend, new EventFuncParamArgs(this.UpdateLinkPointExtendSettingData));
                        }
                        // dwRetVal is reused, so each subscription depends only on its own read. A
                        // failed link point extend read does not stop the master station shift
                        // read.
                        dwRetVal = m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_MasterStationShiftSettingData, ref this.m_dwMasterStationShift);
                        if (0 == dwRetVal)
                        {
                            this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                                NID.MNET_MasterStationShiftSettingData, new EventFuncParamArgs(this.UpdateMasterStationShiftSettingData));
                        }
                    }
                    if (NID.MNET_MasterStationShiftSettingData == NodeID)
                    {
                        uint dwRetVal = m_EntityAccessor.GetEditingValue_UInteger(NID.MNET_Communicate_mode, ref this.m_dwCommunicateModeValue);
                        if (0 == dwRetVal)
                        {
                            this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                                NID.MNET_Communicate_mode, new EventFuncParamArgs(this.UpdateCommunicateModeSettingData));
                        }
                    }
                }
            }
 
            // シンプル機器交信設定>資源割り当て
            if (NID.ENET_SimpleDevComm_ResourceSetting == this.NodeID)
            {
                // The resource-setting item caches the availability flag and the list of external
                // devices. It subscribes to both so SetValueString sees current data when the user
                // picks NORMAL.
                uint dwRetVal = 0;

                // シンプル機器交信可否
                dwRetVal = this.m_EntityAccessor.GetEditingValue_Boolean(NID.ENET_SimpleDevComm_Availability, ref this.m_bSimDevCommAvailability);
                if (0 == dwRetVal)
                {
                    this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID,
                        NID.ENET_SimpleDevComm_Availability, new EventFuncParamArgs(this.UpdateSimDevCommAvailability));
                }

                // シンプル機器交信設定
                uint dwDataCount = 0;
                // On success this call replaces m_stSimDevCommDataList. On failure the handler is
                // not registered, and the list stays empty unless the call changed it.
                dwRetVal = this.m_EntityAccessor.GetEditingValue_SimpleDevCommExtDev(NID.ENET_SimpleDevComm_SettingLink, 
                    ref this.m_stSimDevCommDataList, ref dwDataCount);
                if (0 == dwRetVal)
                {
                    this.m_EventTransferInstance.SetNotify(this.m_EntityAccessor.ConnectElementID, 
                        NID.ENET_SimpleDevComm_SettingLink, new EventFuncParamArgs(this.UpdateSimDevCommExtDevData));
                }
            }

            // 初期化成功
            return true;
		}

		/// <summary>
		/// 設定値文字列の取得
		/// </summary>
		/// <param name="szString">設定値文字列</param>
		public override void GetValueString(ref string szString)
		{
			// コンボ情報検索
			int iIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				// Matches on item ID. If the ID is not among the combo entries, for example after
				// pruning left 0 with no 0 entry, szString keeps whatever the caller passed in.
				return (this.m_dwEditValue == stComboInfo.dwItemID);
			}
			);

            //存在しない値が、セットされていた場合は、表示しない
			if (-1 != iIndex)
			{
				szString = this.ComboInfo[iIndex].szItemName;
			}
		}

		/// <summary>
		/// 設定値文字列の設定
		/// </summary>
		/// <param name="szString">設定値文字列</param>
		public override EdittingData SetValueString(string szString)
		{
            // Every early return hands back this object unfilled. Only the final non-reinitialize
            // path sets Col, Row, BeforeString and AfterString, and only when both names are
            // found.
            EdittingData itemEdittingData = new EdittingData();

            // Set when the user agrees to clear operation data for the simple device resource
            // setting. It suppresses filling the before/after strings while the value is still
            // stored.
            bool isNeedEnsureSecurityKey = false;

			// Exact, case-sensitive match on the display name. An unknown name, or a name whose ID
			// equals the current value, makes the method do nothing and return unfilled data.
			int iIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return (szString == stComboInfo.szItemName);
			}
			);

            // すでに選択されてる値ではないかチェック
			if (-1 != iIndex && m_dwEditValue != this.ComboInfo[iIndex].dwItemID)
			{
                //変更前通知
				if (NotifyBeforeChange(this.ComboInfo[iIndex].dwItemID))
				{
					// Reinitialize path, in order: refuse if the unit has unconfirmed changes, ask
					// Yes/No, optionally run the checker, let handlers cancel, clear link transfer
					// data, rebuild the unit, store the value, and fire Reinitialize. Each failure
					// or No answer returns before later steps run.
					if (this.Reinitialize)
					{ // 再初期化対象の場合

                        //確認画面出力用の文字列を取得
						string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
                        //メッセージ出力用文字列を取得
						string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_DISCARD_FOR_CHANGE_SETTING);

                        // ユニットに対する未確定の設定があるか
						if (m_EntityAccessor.GetChangedConfigData())
						{ // 変更したパラメータ情報がある場合
							// Pending configuration changes block the switch outright with an
							// OK-only message. The user must settle them before trying again.
							System.Windows.Forms.MessageBox.Show(szMsg, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return itemEdittingData;
						}
                        // メッセージ文字列に対して再取得
                        szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_CHANGE_UNIT);
						// Button2 makes No the default, so pressing Enter cancels the unit change.
						if (DialogResult.No == MessageBox.Show(szMsg, szTitle,
							MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
						{
                            return itemEdittingData;
						}

                        // For 5033 and 7028, CheckSettingMode writes the new value inside a save
                        // point, runs the multi-parameter checker and restores the save point, so
                        // a rejected value never stays in the entity.
                        if (5033 == this.NodeID || 7028 == this.NodeID)
                        {
                            if (!CheckSettingMode(szString))
                            {
                                return itemEdittingData;
                            }
                        }

                        //ハンドラから注意事項の情報を取得する
						ApplyEventArgs objApplyEventArgs = new ApplyEventArgs();
						// Handlers fill objApplyEventArgs.Result. A Cancel from any of them stops
						// the change before any data is discarded.
						m_EventTransferInstance.FireEvent(
                            m_EntityAccessor.ConnectElementID, EventType.ConfirmUnitConfigEditor, objApplyEventArgs);

                        //キャンセル指定された場合
						if (ApplyEventArgs.Results.Cancel == objApplyEventArgs.Result)
						{
                            return itemEdittingData;
						}

                        //パラメータを破棄できる状態か確認
                        if (5003 == this.NodeID || 5033 == this.NodeID)
                        {
                            ApplyEventArgs objCheckApplyEventArgs = new ApplyEventArgs();
                            // Only 5003 and 5033 also ask handlers whether parameters can be
                            // discarded right now.
                            m_EventTransferInstance.FireEvent(
                                m_EntityAccessor.ConnectElementID, EventType.CheckCanDiscardParameterState, objCheckApplyEventArgs);

                            //キャンセル指定された場合
                            if (ApplyEventArgs.Results.Cancel == objCheckApplyEventArgs.Result)
                            {
                                return itemEdittingData;
                            }
                        }

						// For all nodes except 7003 and 7028, the link transfer element is opened
						// and its settings and method value are read. The || chain stops at the
						// first failing step, and any failure abandons the change with nothing
						// written.
						if (7003 != this.NodeID && 7028 != this.NodeID)
						{
							EntityAccessor objEntityAccessor = new EntityAccessor();

							UInt64 dwElementID = 0;

							//リンク転送パラメータ情報
							ST_PARAM_WNDINFO_LINKTRANSFER_SETTING stLinkTransferSetting;
							//リンク転送パラメータ実行方法情報
							ST_PARAM_WNDINFO_LINKTRANSFER_METHOD stLinkTransferMethod;
							//リンク転送パラメータ情報リスト
							List<ST_PARAM_LINKTRANSFER_SETTING> stLinkTransferSettingList = new List<ST_PARAM_LINKTRANSFER_SETTING>();
							 //リンク転送パラメータ実行方法
							uint dwTransferMethodValue = 0;
							ParameterDataAccessor objParameterDataAccessor = new ParameterDataAccessor();

							//リンク転送パラメータの情報が取得に失敗する場合
							if (!EntityAccessor.GetParameterLinkTransferElementID(ref dwElementID)
								|| !objParameterDataAccessor.ConnectParameterData(dwElementID)
								|| !objParameterDataAccessor.GetWndInfo_LinkTransferSetting(out stLinkTransferSetting)
								|| !objParameterDataAccessor.GetWndInfo_LinkTransferMethod(out stLinkTransferMethod)
								|| !objEntityAccessor.ConnectEntity(dwElementID, "")
								|| 0 != objEntityAccessor.GetEditingValue_LinkTransferSetting(stLinkTransferSetting.dwNodeID, ref stLinkTransferSettingList)
								|| 0 != objEntityAccessor.GetEditingValue_UInteger(stLinkTransferMethod.dwNodeID, ref dwTransferMethodValue)
							  )
							{
                                return itemEdittingData;
							}

                            // 確認メッセージ
							if (0 != stLinkTransferSettingList.Count || stLinkTransferMethod.dwDefaultValue != dwTransferMethodValue)
							{
								// The message depends on the node. For any other node, szMsg still
								// holds the PARA_CM_MSG_CHANGE_UNIT text loaded above.
								if (5003 == this.NodeID)
								{
                                    szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_ABANDON_LINK_TRANSFER_NOT_OPERATED_USBMODE);
								}
								else if (5033 == this.NodeID)
								{
									szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_ABANDON_LINK_TRANSFER_NOT_OPERATED_NEW_MODEL);
								}
								if (DialogResult.No == MessageBox.Show(szMsg, szTitle,
								MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
								{
                                    return itemEdittingData;
								}
							}

							// リンク転送パラメータ情報とリンク転送パラメータ実行方法をクリアする
							stLinkTransferSettingList.Clear();

							// The cleared list and the method's default value are written between
							// SAVE_POINT and SAVE on the link transfer element. If any step fails,
							// SAVE_RESTORE rolls that element back and the change is abandoned.
							if (!EntityAccessor.OperateElement(
								(uint)EntityAccessor.ElementAccessType.SAVE_POINT, dwElementID, "", false)
								|| 0 != objEntityAccessor.SetEditingValue_LinkTransferSetting(stLinkTransferSetting.dwNodeID, ref stLinkTransferSettingList)
								|| 0 != objEntityAccessor.SetEditingValue_UInteger(stLinkTransferMethod.dwNodeID, ref stLinkTransferMethod.dwDefaultValue)
								|| !EntityAccessor.OperateElement(
								(uint)EntityAccessor.ElementAccessType.SAVE, dwElementID, "", false)
							   )
							{

                                // 保存取消状態へ戻す
                                EntityAccessor.OperateElement(
                                    (uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, dwElementID, "", false);

                                return itemEdittingData;
							}
						}
                        //再初期化に使用する項目IDを取得
						uint dwItemID = this.ComboInfo[iIndex].dwItemID;
						// For nodes other than 5003 and 7003, dwItemID is overwritten with the
						// current editing value of 5003, or of 7003 when this node is 7028. For
						// example, choosing a value on 5033 rebuilds the unit with 5003's value,
						// not the chosen one.
						if (5003 != this.NodeID && 7003 != this.NodeID)
						{
							uint dwPCCC = 5003;
							if (7028 == NodeID)
							{
								dwPCCC = 7003;
							}
                            //編集値が取得できない場合
							if (0 != this.m_EntityAccessor.GetEditingValue_UInteger(dwPCCC, ref dwItemID))
							{
                                return itemEdittingData;
							}
						}
                        //接続要素IDよりユニット情報を読み込み、モジュールクラスを作成する
						if (!EntityAccessor.ReinitializeUnitNode(this.m_EntityAccessor.ConnectElementID, dwItemID))
						{
                            // If ReinitializeUnitNode fails, m_dwEditValue and the entity are left
                            // unchanged.
                            return itemEdittingData;
						}
						// For nodes other than 5003 and 7003, the chosen ID is stored after the
						// rebuild and written to the entity under a save point. A failed write is
						// rolled back, but m_dwEditValue already holds the new ID. For 5003 and
						// 7003 nothing is stored here; the chosen ID only reaches
						// ReinitializeUnitNode.
						if (5003 != this.NodeID && 7003 != this.NodeID)
						{
                            //編集値の登録
							this.m_dwEditValue = this.ComboInfo[iIndex].dwItemID;
							if (!EntityAccessor.OperateElement(
								(uint)EntityAccessor.ElementAccessType.SAVE_POINT, this.m_EntityAccessor.ConnectElementID, "", false)
								|| !this.RegistEditValue()
								|| !EntityAccessor.OperateElement(
								(uint)EntityAccessor.ElementAccessType.SAVE, this.m_EntityAccessor.ConnectElementID, "", false)
							   )
							{
								EntityAccessor.OperateElement(
									(uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, this.m_EntityAccessor.ConnectElementID, "", false);

                                return itemEdittingData;
							}
							NotifyChange(this.ComboInfo[iIndex].dwItemID);
						}

                        //Reinitializeイベントの転送
						this.m_EventTransferInstance.FireEvent(
							this.m_EntityAccessor.ConnectElementID, EventType.Reinitialize, EventParam.None);
						// m_dwEditValue was updated above for 7028, so this test reads the newly
						// chosen value. Choosing 1 on 7028 also refreshes the navigation tree.
						if (7028 == NodeID && 1 == this.m_dwEditValue)
						{
							this.m_EventTransferInstance.FireEvent(
								m_EntityAccessor.ConnectElementID, EventType.UpdateNavigationTreeStatus, EventParam.None);
						}

                        // The reinitialize path ends here and neither sets Modified nor fills the
                        // before/after strings.
                        return itemEdittingData;
					}

					// The 7004 change type starts as CCLinkModeProgram when node 7028 reads 1 and
					// as CCLinkMode otherwise. A failed read of 7028 abandons the change.
					if (7004 == this.NodeID)
					{
						uint dwValue = 0;
						if (0 != this.m_EntityAccessor.GetEditingValue_UInteger(7028, ref dwValue))
						{
                            return itemEdittingData;
						}

                        ItemChangeEventArgs objItemChangeArgs = new ItemChangeEventArgs();
						objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.NoChange;

						if (1 == dwValue)
						{
							objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLinkModeProgram;
						}
						else
						{
							objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLinkMode;
						}

                        //変更前の値
						uint dwEditValueBeforeChange = this.m_dwEditValue;
                        // 変更値
						uint dwValueAfterChange = this.ComboInfo[iIndex].dwItemID;

						// Moving into 5–8 raises no prompt. If the move starts outside that range,
						// the starting value is remembered. For example, 2→6 records 2, while 5→7
						// records nothing.
						if (5 == dwValueAfterChange ||
							6 == dwValueAfterChange ||
							7 == dwValueAfterChange ||
							8 == dwValueAfterChange)
						{
							objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.NoChange;

							if (5 != dwEditValueBeforeChange &&
								6 != dwEditValueBeforeChange &&
								7 != dwEditValueBeforeChange &&
								8 != dwEditValueBeforeChange
								)
							{
								this.m_dwCCLinkModeBeforeChange = dwEditValueBeforeChange;
							}
						}

						// Leaving 5–8 for the remembered value also raises no prompt. With 2
						// remembered and node 7028 not 1, 6→2 is NoChange and 6→3 prompts as
						// CCLinkMode.
						if (5 != dwValueAfterChange &&
							6 != dwValueAfterChange &&
							7 != dwValueAfterChange &&
							8 != dwValueAfterChange
							)
						{
							if (5 == dwEditValueBeforeChange ||
								6 == dwEditValueBeforeChange ||
								7 == dwEditValueBeforeChange ||
								8 == dwEditValueBeforeChange
								)
							{
								if (dwValueAfterChange == this.m_dwCCLinkModeBeforeChange)
								{
									objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.NoChange;
								}
							}
						}


						uint dwTracking_SwitchProgramSetting = 0;
						// Node 7003 refines a NoChange result. If 7003 is 0 and the value leaves
						// 6, it becomes CircuitTestLeave; if 7003 is 2 or 3 and the value leaves
						// 1, it becomes RemoteVer2Leave. For example, 6→2 with 7003 = 0 gives
						// CircuitTestLeave. A failed read of 7003 abandons the change.
						if (0 != this.m_EntityAccessor.GetEditingValue_UInteger(7003, ref dwTracking_SwitchProgramSetting))
						{
                            return itemEdittingData;
						}
						if (0 == dwTracking_SwitchProgramSetting && 6 == dwEditValueBeforeChange &&
							ItemChangeEventArgs.ItemChangeTypes.NoChange == objItemChangeArgs.ItemChangeType)
						{
							objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLinkCircuitTestLeave;
						}
						else if (2 == dwTracking_SwitchProgramSetting || 3 == dwTracking_SwitchProgramSetting)
						{
							if (1 == dwEditValueBeforeChange &&
								ItemChangeEventArgs.ItemChangeTypes.NoChange == objItemChangeArgs.ItemChangeType)
							{
								objItemChangeArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLinkRemoteVer2Leave;
							}
						}


						// Only a type other than NoChange fires ItemChanged. For the two leave
						// types, ShowMessage returns Yes without showing a dialog.
						if (ItemChangeEventArgs.ItemChangeTypes.NoChange != objItemChangeArgs.ItemChangeType)
						{
							if (DialogResult.No == ShowMessage(
							   objItemChangeArgs.ItemChangeType))
							{
                                return itemEdittingData;
							}

							this.m_EventTransferInstance.FireEvent(
								this.m_EntityAccessor.ConnectElementID, EventType.ItemChanged, objItemChangeArgs);
						}
					}

					// When the hardware info service returns 1 for this support query and the user
					// picks item 0 on an item placed in the grid (DispRow and DispCol not -1), an
					// OK/Cancel warning appears. Cancel abandons the change.
					if (NID.Option_Battery_Setting == this.NodeID)
					{
                        IHWInfoProvider hw_provider;
                        ServiceProvider provider = new ServiceProvider();
                        provider.ProvideService<IHWInfoProvider>(out hw_provider);
                        int isVaildRiningModule = hw_provider.GetSupportInfo(1, 11000);
                       
						if(1 == isVaildRiningModule)
						{
							if (this.ComboInfo[iIndex].dwItemID == 0 && -1 != this.DispRow && -1 != this.DispCol)
							{
								string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
								string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CNV_NaviStr_ALL_BATT_WARNING);
								DialogResult dialogResult = MessageBox.Show(szMsg, szTitle, 
                                             MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
								if (DialogResult.Cancel == dialogResult)
								{
                                    return itemEdittingData;
								}
							}
						}
					}

					string szModuleName = "";
					string szErrName = "";

                    //モジュール情報を取得
					if (EntityAccessor.GetModuleKindStr(this.m_EntityAccessor.ConnectElementID, ref szModuleName, ref szErrName))
					{

						//RJ71GN11　CC-Link IEフィールドネットワーク マスタ・ローカルユニット
						if (szModuleName.StartsWith("RJ71GN11"))
						{
							// The safety check works in both directions. Setting the switch to 1
							// while safety communication is 1, or the reverse, is refused with an
							// OK-only message, using the values cached by InitializeItem and the
							// Update handlers.
							if (NID.MNET_StationNo_Switch == this.NodeID) //ネットワークNo.（上位3桁）のパラメータの場合
							{
								//機能安全通信有無が有りで、なおかつ設定値が1000以上の場合
								if (SAFETY_COMMUNICATION_USE == this.m_dwSafetyCommunicationAvailability && 1 == this.ComboInfo[iIndex].dwItemID)
								{
                                    //確認メッセージを出力
									string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
									string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CNV_MOD_MNET_SAFETY_1000);
									MessageBox.Show(szMsg, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    return itemEdittingData;
								}
							}
							else if (NID.MNET_SafetyCommunicationAvailability == this.NodeID)//機能安全通信使用有無の場合
							{
								//「機能安全通信使用有無」が「有り」で、なおかつ、「ネットワークNo.（上位3桁）」が「1000以上」の場合
								if (1 == this.m_dwSwitchValue && 1 == this.ComboInfo[iIndex].dwItemID)
								{
                                    string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
									string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CNV_MOD_MNET_1000_SAFETY);
									MessageBox.Show(szMsg, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    return itemEdittingData;
								}
							}
						}
						if ("RJ71GN11Optical" == szModuleName)
						{
							// On the optical module kind, the communicate mode may leave 1 only
							// while link point extend is false and master station shift is not 1.
							// Each blocking case shows its own message.
							if (NID.MNET_Communicate_mode == this.NodeID)
							{
								//リンクポイント拡張 == 有効　&&　通信モード != クロック
								if (this.m_bLinkPointExtend && 1 != this.ComboInfo[iIndex].dwItemID)
								{
                                    string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
									string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_NOT_CHANGE_LINK_TO_NO_CLOCK);
									System.Windows.Forms.MessageBox.Show(szMsg, szTitle,
										System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    return itemEdittingData;
								}
								if (1 == m_dwMasterStationShift && 1 != ComboInfo[iIndex].dwItemID)
								{
                                    string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
									string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_NOT_CHANGE_BACKUP_CLOCK);
									System.Windows.Forms.MessageBox.Show(szMsg, szTitle,
										System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    return itemEdittingData;
								}
							}
							// Enabling master station shift (item 1) is refused while the cached
							// communicate mode is not 1.
							if (NID.MNET_MasterStationShiftSettingData == NodeID)
							{
								//通信モード !=クロック　&& バックアップ　==　有効
								if (1 != m_dwCommunicateModeValue && 1 == ComboInfo[iIndex].dwItemID)
								{
                                    string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
									string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_NOT_CHANGE_CLOCK_BACKUP_TO_EFECT);
									System.Windows.Forms.MessageBox.Show(szMsg, szTitle,
										System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    return itemEdittingData;
								}
							}
						}
					}
					// シンプル機器交信設定の資源割り当て
					if (NID.ENET_SimpleDevComm_ResourceSetting == this.NodeID)
					{
                        //17以上の資源が存在するか
                        //且つ、資源割り当て有無の値が0であるか
						if (this.ComboInfo[iIndex].dwItemID == SIM_DEV_COMM_RESOURCE_SETTING__NORMAL && IsExist17To32DataInSimDevCommData())
						{
							// Picking NORMAL while a device numbered above 16 is in use depends on
							// availability. If simple device communication is available, the user
							// must confirm, operation data is cleared and the before/after strings
							// are suppressed. If it is not available, a warning appears and the
							// change still goes through.
							if (this.m_bSimDevCommAvailability) // シンプル機器交信可否 = 有り
							{
                                //確認メッセージの取得
								string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
                                string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CO_MSG_CONFIRM_SIMPLE_DEVICE_SETTING);
								if (DialogResult.No == MessageBox.Show(szMsg, szTitle,
									MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
								{
                                    return itemEdittingData;
								}

								// オペレーション編集データのクリア
								this.m_EventTransferInstance.FireEvent(
								   this.m_EntityAccessor.ConnectElementID, EventType.ClearOperationData, EventParam.None);

                                isNeedEnsureSecurityKey = true;
							}
							else // シンプル機器交信可否 = 無し
							{
                                //警告メッセージの取得
								string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
								string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CO_MSG_CHECK_SIMPLE_DEVICE_SETTING);
								MessageBox.Show(szMsg, szTitle,
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							}
						}

						//資源割り当て有無の値が1であるか
						if (this.ComboInfo[iIndex].dwItemID == SIM_DEV_COMM_RESOURCE_SETTING__EXTENDED_1)
						{
							//RJ71EN71(E+E)の場合は通知メッセージを出力
							string strUnitName = string.Empty;
							// The EXTENDED_1 notice is shown only for that unit name and is
							// informational; the change always proceeds.
							if (EntityAccessor.GetUnitName(m_EntityAccessor.ConnectElementID, out strUnitName)
								&& "RJ71EN71(E+E)" == strUnitName)
							{
                                string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
                                string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CO_MSG_CHECK_SIMPLE_DEVICE_SETTING_2);
								MessageBox.Show(szMsg, szTitle,
							    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							}
						}
					}
                    //ユニット動作モード
					if (NID.NETCOMMON_UnitActionMode == this.NodeID)
					{
                        //確認メッセージの取得
						string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
						// Every accepted change to the common unit action mode shows this reset
						// notice. It has no cancel option.
						string szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_RESET_SETTING_BY_CHANGING_MODE);
						MessageBox.Show(szMsg, szTitle,
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}

                    //存在しない値が、セットされていた場合は、表示しない
                    if (!isNeedEnsureSecurityKey)
                    {
                        // Both lookups run before m_dwEditValue is overwritten, so iOldIndex still
                        // finds the previous value's name.
                        int iOldIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
                        {
                            return (this.m_dwEditValue == stComboInfo.dwItemID);
                        }
                        );

                        int iNewIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
                        {
                            return (this.ComboInfo[iIndex].dwItemID == stComboInfo.dwItemID);
                        }
                        );

                        if (-1 != iOldIndex && iNewIndex != -1)
                        {
                            itemEdittingData.Col = DispCol;
                            itemEdittingData.Row = DispRow;
                            itemEdittingData.BeforeString = ComboInfo[iOldIndex].szItemName;
                            itemEdittingData.AfterString = ComboInfo[iNewIndex].szItemName;
                        }
                    }

                    // The new ID is held in memory and announced to subscribers. RegistEditValue
                    // is what writes it to the entity.
                    this.m_dwEditValue = this.ComboInfo[iIndex].dwItemID;
                    this.Modified = true;
                    NotifyChange(this.ComboInfo[iIndex].dwItemID);
				}
			}

            return itemEdittingData;
		}

		/// <summary>
		/// 値の実体を取得
		/// </summary>
		/// <param name="dwSelectID">プロパティ</param>
		public override void GetValueSelectID(ref uint dwSelectID)
		{
			// Returns the raw item ID, even one with no combo entry, such as a 0 left by pruning.
			dwSelectID = this.m_dwEditValue;
		}

        /// <summary>
        /// コンボ配置編集値セット(初期値設定専用)
        /// </summary>
        /// <param name="dwEditValue">接続項目IDや内部状態で使う番号</param>
        /// <param name="bNotify">接続項目に対して変更を通知する場合はtrue</param>
        public void SetValueSelectID(uint dwEditValue, bool bNotify = false)
        {
            // Skips the before-notification, does not set Modified, and does not check the ID
            // against the combo entries. Subscribers hear of the change only when bNotify is true.
            this.m_dwEditValue = dwEditValue;
            if (bNotify)
            {
                NotifyChange(this.m_dwEditValue);
            }
        }

        /// <summary>
        /// 初期値設定
        /// </summary>
        /// <param name="dwDefaultValue">初期値</param>
        public void SetDefaultValue(uint dwDefaultValue)
        {
            this.m_dwDefaultValue = dwDefaultValue;
            // Also stores the value's decimal text in the window structure, so 12 is kept as "12".
            this.m_stWndStructInfo.szDefaultValue = dwDefaultValue.ToString();
        }


		/// <summary>
		/// 編集値登録
		/// </summary>
		public override bool RegistEditValue()
		{
			// Writes the in-memory value to this node. A nonzero return code from the entity maps
			// to false.
			uint dwRet = this.m_EntityAccessor.SetEditingValue_UInteger(this.NodeID, ref this.m_dwEditValue);
			if (0 != dwRet)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// 編集値登録前処理
        /// </summary>
        public override bool RegistEditValue(string szEditValue)
		{
			// コンボ情報検索
			int iIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				// Resolves a display name to its ID and writes that ID straight to the entity
				// without touching m_dwEditValue. CheckSettingMode relies on this for its trial
				// write.
				return (szEditValue == stComboInfo.szItemName);
			}
			);

			// An unknown name writes nothing and returns false.
			if (-1 == iIndex)
			{
				return false;
			}

			uint dwEditValue = this.ComboInfo[iIndex].dwItemID;
			uint dwRet = this.m_EntityAccessor.SetEditingValue_UInteger(this.NodeID, ref dwEditValue);
			if (0 != dwRet)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// 初期値取得
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData editteddata = new EdittingData();

            // 編集値と初期値が異なる場合
            if (m_dwEditValue != m_dwDefaultValue && 2 != this.EditorType)
            {
				// Restoring happens only when the value differs from the default and the editor
				// type is not 2. A veto from a before-handler leaves everything unchanged.
				// Modified is set before the path below decides whether the value actually
				// changes.
				if (NotifyBeforeChange(m_dwDefaultValue))
				{
					this.Modified = true;

					// 編集値のコンボ情報検索
					int iBeforeComboIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
					{
						return (m_dwEditValue == stComboInfo.dwItemID);
					}
					);

					// 初期値のコンボ情報検索
					int iAfterComboIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
					{
						return (m_dwDefaultValue == stComboInfo.dwItemID);
					}
					);

					// コンボ情報が存在する場合
					if (-1 != iBeforeComboIndex && -1 != iAfterComboIndex)
					{
						editteddata.Col = DispCol;
						editteddata.Row = DispRow;
						editteddata.BeforeString = ComboInfo[iBeforeComboIndex].szItemName;
						editteddata.AfterString = ComboInfo[iAfterComboIndex].szItemName;
					}

					// For 7028, 7004 and 5033, the default goes through SetValueString so the same
					// confirmations and unit rebuilds apply. The result is returned as is, with
					// Validate turned off for 7028 and 5033.
					if (-1 != iAfterComboIndex && (7028 == this.NodeID || 7004 == this.NodeID
                        || 5033 == this.NodeID))
					{
						string szValue = "";
						// A default that is not an option skips this block and takes the plain
						// path below.
						szValue = ComboInfo[iAfterComboIndex].szItemName;
						editteddata = SetValueString(szValue);
                        if (7028 == this.NodeID || 5033 == this.NodeID)
                        {
                            editteddata.Validate = false;
                        }
                        return editteddata;
					}

                    //シンプル機器交信設定の資源割り当て有無、ユニット動作モード
                    if (-1 != iAfterComboIndex && (NID.ENET_SimpleDevComm_ResourceSetting == NodeID ||
                        NID.NETCOMMON_UnitActionMode == NodeID))
                    {
                        string szValue = "";
                        szValue = ComboInfo[iAfterComboIndex].szItemName;

                        editteddata = SetValueString(szValue);

                        // SetValueString's plain path already calls NotifyChange when it stores
                        // the value. This call runs only when the returned data reports editing.
                        if (editteddata.IsEditting())
                        {
                            NotifyChange(ComboInfo[iAfterComboIndex].dwItemID);
                        }

                        return editteddata;
                    }

					// The plain path assigns the default in memory and announces it, without
					// prompts or any entity write.
					m_dwEditValue = m_dwDefaultValue;
					NotifyChange(m_dwDefaultValue);
				}
            }

            return editteddata;
        }

		/// <summary>
		/// 初期値チェック
		/// </summary>
		public override bool IsDefaultValue()
		{
			// A pure ID comparison. It is true even if the default ID has no combo entry.
			return (this.m_dwEditValue == this.m_dwDefaultValue);
		}

		/// <summary>
		/// インポート処理
		/// </summary>
		/// <param name="szString">インポートする文字列</param>
		/// <param name="szReviceString">現在の文字列</param>
		/// <param name="bMessage">メッセージ表示有無</param>
		/// <returns>エラーコード</returns>
		public override
			uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
		{
			// Returns 0 on success. The text must equal a display name exactly.
			uint dwRetCode = 0;

			string szParseString = szString;

			// コンボ情報検索
			int iIndex = this.ComboInfo.FindIndex(delegate (ST_PARAM_WNDINFO_COMBO stComboInfo)
			{
				return (szParseString == stComboInfo.szItemName);
			}
			);

			// An unknown name returns 13 and leaves szReviceString unchanged.
			if (-1 == iIndex)
			{
				// コンボにない値
				dwRetCode = 13;
			}
			else
			{
				// コンボの値を返す
				szReviceString = this.ComboInfo[iIndex].szItemName;
			}

			return dwRetCode;
		}

		/// <summary>
		/// コピー操作における、文字列を返す処理
		/// </summary>
		/// <returns>現在の値を返す</returns>
		public override string GetClipString()
		{
			// An invalid item with non-empty InvalidValue copies that text instead of the current
			// name.
			if (false == this.ItemValid && "" != this.InvalidValue)
			{
				return this.InvalidValue;
			}

			string szString = "";
			// An ID with no combo entry copies as an empty string.
			GetValueString(ref szString);

			return szString;
		}

		/// <summary>
        /// パラメータ項目の再初期化
		/// </summary>
		/// <returns>true:正常 false:エラー</returns>
		public override bool ReInitializeItem()
		{
			// 初期値を取得
			if (!String.IsNullOrEmpty(this.DefaultValue))
			{
				// Only re-parses the default, with the same rules as InitializeItem. The editing
				// value, combo pruning and subscriptions are left as they are.
				if (!UInt32.TryParse(this.DefaultValue, out this.m_dwDefaultValue))
				{
					return false;
				}
			}

            return true;
        }

		public override bool ApplyEditValue()
		{
            // For a modified 7003, the unit is rebuilt with the edited ID and a CCLnk_StationKind
            // ItemChanged event is fired before the base class applies the value.
            if (7003 == this.NodeID && this.Modified)
			{
				//ユニット情報を読み込み、モジュールクラスを作成する
                EntityAccessor.ReinitializeUnitNode(m_EntityAccessor.ConnectElementID, m_dwEditValue);

                ItemChangeEventArgs reInitArgs = new ItemChangeEventArgs();
                reInitArgs.ItemChangeType = ItemChangeEventArgs.ItemChangeTypes.CCLnk_StationKind;
                m_EventTransferInstance.FireEvent(
                    m_EntityAccessor.ConnectElementID, EventType.ItemChanged, reInitArgs);
			}

			return base.ApplyEditValue();
		}

		/// <summary>
		/// ユニット動作モードの更新
		/// </summary>
		/// <param name="args"></param>
		public void UpdateUnitActionMode(ParamEventArgs args)
		{
			// Overwrites m_dwEditValue directly, without setting Modified and without notifying
			// anyone. Arguments of any other parameter type are ignored.
			CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != iPram)
			{
				iPram.GetUInteger(ref m_dwEditValue);
			}
		}

		/// <summary>
		/// 安全制御データの更新
		/// </summary>
		/// <param name="args"></param>
		public void UpdateTracking_SafetyControlData(ParamEventArgs args)
		{
			// Same mirroring as UpdateUnitActionMode, for the tracking safety control data
			// subscription.
			CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != iPram)
			{
				iPram.GetUInteger(ref m_dwEditValue);
			}
		}

        /// <summary>
        /// ネットワークNo.（上位3桁）の更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedMNETStationNo_Switch(ParamEventArgs args)
        {
            // Keeps m_dwSwitchValue current for the safety communication check in SetValueString.
            CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != iPram)
            {
                iPram.GetUInteger(ref this.m_dwSwitchValue);
            }
        }

        /// <summary>
        /// 機能安全通信使用有無の更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdatedSafetyCommunicationAvailability(ParamEventArgs args)
        {
            // Keeps the cached safety communication value current for the network number switch
            // check in SetValueString.
            CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != iPram)
            {
                iPram.GetUInteger(ref this.m_dwSafetyCommunicationAvailability);
            }
        }

        /// <summary>
        /// シンプル機器交信設定ｻｰﾄﾞﾊﾟｰﾃｨ機器のデータを更新する
        /// </summary>
        public void UpdateSimDevCommExtDevData(ParamEventArgs args)
        {
            // Only a simple device communication argument replaces the list. Any other type leaves
            // the cached devices as they were.
            CGCParam_IntermediateParam_SimpleDevComm objSimpleDevComm = args.IntParam
                as CGCParam_IntermediateParam_SimpleDevComm;

            if (null != objSimpleDevComm)
            {
                // The list is rebuilt from scratch, so devices removed elsewhere do not linger.
                // Entries are copied in index order from 0 to the reported size minus 1.
                this.m_stSimDevCommDataList.Clear();

                uint dwListSize = 0;
                objSimpleDevComm.GetListSize(ref dwListSize);

                for (uint dwIndex = 0; dwIndex < dwListSize; dwIndex++)
                {
                    ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE objSimDevCommData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();
                    objSimpleDevComm.GetAtData(ref objSimDevCommData, dwIndex);
                    this.m_stSimDevCommDataList.Add(objSimDevCommData);
                }
            }
        }

        /// <summary>
        /// シンプル機器交信データに、設定番号17以上のデータが存在するか
        /// </summary>
        /// <returns>シンプル機器交信データに、設定番号17以上のデータが存在するか</returns>
        private bool IsExist17To32DataInSimDevCommData()
        {
            // A null list counts as "no devices above 16".
            if (this.m_stSimDevCommDataList == null)
            {
                return false;
            }

            for (int dwIndex = 0; dwIndex < m_stSimDevCommDataList.Count; dwIndex++)
            {
                ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE objSimDevCommData = m_stSimDevCommDataList[dwIndex];
                // A device counts only if its setting number is above 16 and it is either valid or
                // has a nonzero setting method. For example, number 17, invalid, method 0 does not
                // count, while number 17 with method 1 does.
                if (objSimDevCommData.wSettingNumber > 16)
                {
                    if (objSimDevCommData.bValidity || objSimDevCommData.byteSettingMethod != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// シンプル機器交信可否データを更新する
        /// </summary>
        /// <param name="args"></param>
        public void UpdateSimDevCommAvailability(ParamEventArgs args)
        {
            // Keeps m_bSimDevCommAvailability current, which decides between confirm and warn when
            // NORMAL is picked.
            CGCParam_IntermediateParam_Bool objCondition = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (null != objCondition)
            {
                objCondition.GetCondition(ref this.m_bSimDevCommAvailability);
            }
        }

        /// <summary>
        /// ユニット動作モードの無効値リストの取得
        /// </summary>
        /// <param name="dwDisableModeList">ユニット動作モードの無効値</param>
        public void GetDisableUnitActionModeList(out List<uint> dwDisableModeList)
        {
            // The list starts as { 3 } and is returned as is if the parameter data connection or
            // the module name lookup fails. Otherwise the out call below replaces it with the
            // module's list.
            dwDisableModeList = new List<uint>() { 3 };
            ParameterDataAccessor wndParamAccessor = new ParameterDataAccessor();
            if (!wndParamAccessor.ConnectParameterData(this.m_EntityAccessor.ConnectElementID))
            {
                return;
            }

            //モジュール名の取得
            string szModuleName = "";
            string szErrName = "";
            if (!EntityAccessor.GetModuleKindStr(this.m_EntityAccessor.ConnectElementID, ref szModuleName, ref szErrName))
            {
                return;
            }

            //無効値情報を取得
            wndParamAccessor.GetDisableUnitActionModeList(szModuleName, out dwDisableModeList);
        }


        /// <summary>
        /// リンクポイント拡張設定用
        /// </summary>
        /// <param name="args"></param>
        public void UpdateLinkPointExtendSettingData(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool iPramCondition = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (null != iPramCondition)
            {
                // Keeps m_bLinkPointExtend current for the communicate mode check on the optical
                // module kind.
                iPramCondition.GetCondition(ref this.m_bLinkPointExtend);
            }
        }

        /// <summary>
        /// 項目情報解放オーバーライド
        /// </summary>
        public override void TerminateItem()
        {
            // ハンドラの削除
            this.m_EntityAccessor.RemoveEventHandler();

            //基底クラスを呼出
            base.TerminateItem();
        }

        /// <summary>
        /// Notification handler registered from the communicate mode item. It keeps
        /// m_dwMasterStationShift current and ignores arguments that are not uint parameters.
        /// </summary>
        public void UpdateMasterStationShiftSettingData(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != iPram)
            {
                iPram.GetUInteger(ref this.m_dwMasterStationShift);
            }
        }

        /// <summary>
        /// Notification handler registered from the master station shift item. It keeps
        /// m_dwCommunicateModeValue current and ignores arguments that are not uint parameters.
        /// </summary>
        public void UpdateCommunicateModeSettingData(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger iPram = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null != iPram)
            {
                iPram.GetUInteger(ref this.m_dwCommunicateModeValue);
            }
        }
        #endregion

		#region 内部関数
		/// <summary>
		/// Returns true when no before-handler is registered for this node. Otherwise it builds
		/// arguments carrying the new value and, in IntParamBefore, the current value, fires them,
		/// and returns false if any handler set Cancel.
		/// </summary>
		private bool NotifyBeforeChange(uint dwValue)
		{
			bool bRetVal = true;
			if (this.m_EventTransferInstance.IsRegistBeforeNode(this.m_EntityAccessor.ConnectElementID, this.NodeID))
			{
				ParamEventArgs e = this.m_EntityAccessor.CreateIntParamData_UInteger(dwValue);
				ParamEventArgs eOld = this.m_EntityAccessor.CreateIntParamData_UInteger(this.m_dwEditValue);
				e.IntParamBefore = eOld.IntParam;
				m_EventTransferInstance.FireNotifyBefore(this.m_EntityAccessor.ConnectElementID, this.NodeID, e);
				bRetVal = !e.Cancel;
			}
			return bRetVal;
		}

		private void NotifyChange(uint dwValue)
		{
			// Fires only when a handler is registered for this node. The arguments carry just the
			// new value.
			if (this.m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, this.NodeID))
			{
				ParamEventArgs e = this.m_EntityAccessor.CreateIntParamData_UInteger(dwValue);
				m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, this.NodeID, e);
			}
		}

        /// <summary>
        /// [はい]/[いいえ]ボタン付きのメッセージ表示
        /// </summary>
        /// <param name="ItemChangeType">変更種別</param>
        private DialogResult ShowMessage(ItemChangeEventArgs.ItemChangeTypes ItemChangeType)
        {
            //確認メッセージの取得
            string szTitle = StringResource.Instance.GetString(GXW3StringID.Common_APP_NAME);
			// The two leave types skip the dialog and count as Yes. The program-mode and normal
			// CC-Link types choose their own confirmation text.
			string szMsg = "";
			switch (ItemChangeType)
			{
				case ItemChangeEventArgs.ItemChangeTypes.CCLinkMode:
					szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_CHANGE_CCLINK_CONFIG);
					break;
				case ItemChangeEventArgs.ItemChangeTypes.CCLinkModeProgram:
					szMsg = StringResource.Instance.GetString(GXW3StringID.PARA_CM_MSG_CHANGE_CCLINK_CONFIG_FOR_PROG);
					break;
				case ItemChangeEventArgs.ItemChangeTypes.CCLinkCircuitTestLeave:
				case ItemChangeEventArgs.ItemChangeTypes.CCLinkRemoteVer2Leave:
					return DialogResult.Yes;
			}

			// Button2 makes No the default, so Enter rejects the change.
			return System.Windows.Forms.MessageBox.Show(szMsg, szTitle,
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation,
				System.Windows.Forms.MessageBoxDefaultButton.Button2);
		}

		/// <summary>
		/// Trial write: it sets a save point, writes the candidate through RegistEditValue(string),
		/// runs the checker on this node, and then restores the save point whatever the outcome, so
		/// the entity ends up unchanged. A checker failure shows the checker's error message and
		/// returns false.
		/// </summary>
		private bool CheckSettingMode(string szChangedValue)
		{
			// チェック生成
			CheckerAccessor objCheckerAccessor = new CheckerAccessor();

			// チェック初期化
			if (!objCheckerAccessor.ConnectChecker())
			{
				return false;
			}

			if (!EntityAccessor.OperateElement(
				(uint)EntityAccessor.ElementAccessType.SAVE_POINT,
				this.m_EntityAccessor.ConnectElementID,
				this.m_EntityAccessor.ConnectChildElementName, false))
			{
				return false;
			}

			if (!RegistEditValue(szChangedValue))
			{
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
				this.m_EntityAccessor.ConnectElementID,
				this.m_EntityAccessor.ConnectChildElementName, false);
				return false;
			}
			bool bRetVal =
				objCheckerAccessor.CheckMultipleParameter(
				this.NodeID,
				this.m_EntityAccessor.ConnectElementID,
				this.m_EntityAccessor.ConnectChildElementName);

			EntityAccessor.OperateElement(
				(uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
				this.m_EntityAccessor.ConnectElementID,
				this.m_EntityAccessor.ConnectChildElementName, false);

			if (false == bRetVal)
			{
				// エラー表示
				objCheckerAccessor.ShowErrorMessage();
			}

			return bRetVal;
		}

		/// <summary>
		/// Subscribes to entity DataChanged signals without bubbling for three specific nodes. The
		/// two device-label nodes share one handler. TerminateItem removes these handlers.
		/// </summary>
		private void RegistEventHandler()
		{
			if (NID.LinkDirectDevice == NodeID)
			{
				this.m_EntityAccessor.RegistEventHandler(
					OnLinkDirectDeviceChanged,
					Mileria.GXW3.Entity.Managed.Events.DataChanged,
					Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
			}
			if (NID.PCDev_DeviceLabel_DataCollect == NodeID)
			{
				this.m_EntityAccessor.RegistEventHandler(
					OnDeviceLabelDataCollectChanged,
					Mileria.GXW3.Entity.Managed.Events.DataChanged,
					Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
			}
            if (NID.PCRas_EventHistory_Save_DevLabel_Ops == NodeID)
            {
                this.m_EntityAccessor.RegistEventHandler(
                    OnDeviceLabelDataCollectChanged,
                    Mileria.GXW3.Entity.Managed.Events.DataChanged,
                    Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
            }
		}
		private bool OnLinkDirectDeviceChanged(Mileria.GXW3.Entity.Managed.Framework.IElement e,
			Mileria.GXW3.Entity.Managed.SignalArgs args)
		{
			// Re-reads this node from the entity after an outside change and then refreshes the
			// tree and grid. If the read fails, no refresh happens.
			uint dwRetVal = this.m_EntityAccessor.GetEditingValue_UInteger(this.NodeID, ref this.m_dwEditValue);
			//不正な値の場合はERROR
			if (0 != dwRetVal)
			{
				return false;
			}
            //ナビゲーションツリー
            //編集要素のステータスを更新する
            m_EventTransferInstance.FireEvent(
                m_EntityAccessor.ConnectElementID, EventType.UpdateTreeStatus, EventParam.None);
            //グリッドを更新する
            m_EventTransferInstance.FireEvent(
                m_EntityAccessor.ConnectElementID, EventType.UpdateGrid, EventParam.None);

			return true;
		}
		private bool OnDeviceLabelDataCollectChanged(Mileria.GXW3.Entity.Managed.Framework.IElement e,
			Mileria.GXW3.Entity.Managed.SignalArgs args)
		{
			// Same as OnLinkDirectDeviceChanged, but it also announces ChangeValiableItem with
			// this item's ItemID before refreshing the tree and grid.
			uint dwRetVal = this.m_EntityAccessor.GetEditingValue_UInteger(this.NodeID, ref this.m_dwEditValue);
			//不正な値の場合はERROR
			if (0 != dwRetVal)
			{
				return false;
			}
            //可変項目の変更を通知する
            m_EventTransferInstance.FireEvent(
                m_EntityAccessor.ConnectElementID, EventType.ChangeValiableItem, ItemID);
            //ナビゲーションツリー
            //編集要素のステータスを更新する
            m_EventTransferInstance.FireEvent(
                m_EntityAccessor.ConnectElementID, EventType.UpdateTreeStatus, EventParam.None);
            //グリッドを更新する
            m_EventTransferInstance.FireEvent(
                m_EntityAccessor.ConnectElementID, EventType.UpdateGrid, EventParam.None);

			return true;
		}
		#endregion
	}

}
