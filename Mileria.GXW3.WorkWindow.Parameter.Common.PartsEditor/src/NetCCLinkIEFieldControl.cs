/*
 * Edits the network-composition part of a CC-Link IE Field module parameter inside the parameter
 * work window. It keeps a working copy in m_stMsfParam and a byte list of configuration picture
 * data. InitializeControl loads that copy from the entity layer through the window-info node IDs,
 * then subscribes callbacks so that edits to related nodes elsewhere flow back into the copy; the
 * before-handlers among them can veto a change through args.Cancel. ShowSubWindow runs the modal
 * configuration dialog and turns its result into an OperationData whose before/after entries
 * RestoreEditOperation later replays for undo and redo. RegistEditValue and CheckEditValue write
 * the copy back to the entity, and SetDataToElement broadcasts the composition to other listeners
 * of the composition node.
 */
#pragma warning disable 1591

//<============================ MEDOC-FORMAT ================================>
//-----------------------------------------------------------------------------
//<DocName>
//	NetCCLinkIEFieldControl
//</DocName>
//<Description>
//	NetC CC-Link IE FieldパーツエディタUIクラス
//</Description>
//-----------------------------------------------------------------------------
//<============================ MEDOC-FORMAT ================================>

using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// Implements IPartsEditorControl as a UserControl; the clipboard, binary-data and
	/// window-update members are empty, and the real work lies in the load path, the dialog path
	/// and the undo/redo path.
	/// </summary>
	public class NetCCLinkIEFieldControl : UserControl, IPartsEditorControl
	{
		#region 定数定義

		/// <summary>
		/// Marker stored in dwXYNo when the module is not mounted in the system configuration;
		/// ShowSubWindow refuses to open the dialog while dwXYNo holds it.
		/// </summary>
		protected const UInt32 INVALID_IOLADDRESS = 0xFFFFFFFF;

		private enum DefConfigMode
		{
			BUILTIN = 0,		//!< パラメータ登録へオフセット値を書く
			EXTERNAL,				//!< パラメータ登録へオフセット値を登録しない
			BUILTIN_QNX_SERIES,
			EXTERNAL_QNX_SERIES,
			EXTERNAL_QNX_SERIES_Q_COMPATIBLE,
		}

		/// <summary>
		/// Each value doubles as the Row id of one EdittingData entry: CreateEdittingData stores it
		/// and RestoreEditOperation switches on it, so adding a kind means extending both
		/// StoreEditOperation and that switch.
		/// </summary>
		private enum DefEdittingDataType
		{
			COMPOSITION = 0,
			BITMAP,
			BITMAP_VERSION,
			STATION_NO,
			CONNECTION_SYSTEM_SET,
			INPUT_POINTSTART,
		}

		/// <summary>
		/// Values compared with m_stMsfParam.dwParameterSelect; Master (0) is the setting that
		/// triggers the clear-to-default path, the batch-save veto and the station-number veto
		/// below.
		/// </summary>
		public struct CCIEField_SubMasterSetting
		{
			public static readonly uint	Master	= 0;
			public static readonly uint	Self	= 1;
		}


		#endregion

		#region メンバー変数

		//! エンティティアクセサ
		protected EntityAccessor m_EntityAccessor;
		//! 要素ID
		protected UInt64 m_llElementID;
		//! 子要素名
		private string m_szChildElementName;
		//! グループID
		private UInt16 m_wGroupID;
		//! カテゴリID
		private UInt16 m_wCategoryID;
		//! チェッカー接続インスタンス
		private CheckerAccessor m_CheckerAccessor;
		//! NetC CC-Link IE Field パラメータ画面用設定情報
		private ST_PARAM_WNDINFO_CCIEF_ITEM m_stWndStructInfo;
		//! NetC CC-Link IE Field パラメータMSFデータ構造体
		protected ST_CCIEF_MSF_PARAM m_stMsfParam;
		//! 通信構成画像データ
		private List<byte> m_PictureData = new List<byte>();
		//! イベント通知クラス
		protected EventTransfer m_EventTransferInstance;
		//! 親コントロール
		protected Control m_ParentControl;
		//! アプリ内で親局個別設定を変更したか？
		private bool m_OwnChangedConnectSysSet;
		//! 不当データがあったか
		private bool m_bError;

		/// <summary>
		/// Model name plus base figure name, built in InitializeControl; it keys the default
		/// composition lookup and is sent as args.String in SetDataToElement, so it must be set
		/// before either runs.
		/// </summary>
		private string m_szUnitType = "";

		/// <summary>
		/// Link refresh settings keyed by index, loaded as 0..n-1 from the entity and then kept
		/// current by UpdatedMNETRefleshSettingLink; being sorted, it yields the settings in key
		/// order when ShowSubWindow rebuilds stLinkRefreshList.
		/// </summary>
		protected SortedDictionary<uint, ST_PARAM_LINKREFLESH_SETTING> m_RefreshSettingMap = new SortedDictionary<uint, ST_PARAM_LINKREFLESH_SETTING>();
		#endregion

		#region プロパティ

		/// <summary>
		/// Set by StoreEditOperation, CheckConfigDataVersion and the dirty-flag paths, cleared only
		/// by ApplyEditValue, and reported by IsModified.
		/// </summary>
		public bool Modified { get; set; }

		/// <summary>
		/// No link-editor print output: clears bGetSubPrintDocument so the caller knows no sub
		/// document follows, and returns null.
		/// </summary>
		public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;
			return null;
		}

		/// <summary>
		/// Same as the link-editor variant: no sub-editor print document is produced.
		/// </summary>
		public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			stDispPatternInfo.bGetSubPrintDocument = false;
			return null;
		}

		/// <summary>
		/// Builds a fresh default composition list on every read from the parameter template for
		/// m_szUnitType. Because the template is adjusted with the current station kind and station
		/// number, the defaults move with those fields; a failed lookup yields an empty list.
		/// </summary>
		public List<ST_PARAM_NETCCOMPOSITION> Default
		{
			get
			{
				List<ST_PARAM_NETCCOMPOSITION> stNetCCompsitionList = new List<ST_PARAM_NETCCOMPOSITION>();

				if(!GetDefaultParameter_NetCComposition(ref stNetCCompsitionList))
				{
					// ありえない
					stNetCCompsitionList.Clear();
				}
				return stNetCCompsitionList;
			}
		}

		/// <summary>
		/// Exposes the live picture list itself, so a caller that changes it changes the editor
		/// state.
		/// </summary>
		protected List<byte> PictureData
		{
			get
			{
				return this.m_PictureData;
			}
		}

		#endregion

		#region コンストラクタ/デストラクタ

		/// <summary>
		/// Only wires up accessors and resets state; m_PictureData stays null until
		/// InitializeControl loads it, so IsDefaultValue and the dialog path must not run before
		/// initialization.
		/// </summary>
		public NetCCLinkIEFieldControl(EventTransfer EventTransferInstance)
		{
			m_EventTransferInstance = EventTransferInstance;
			m_EntityAccessor = new EntityAccessor();
			m_llElementID = 0;
			m_szChildElementName = "";
			m_wGroupID = 0;
			m_wCategoryID = 0;
			m_CheckerAccessor = new CheckerAccessor();
			m_PictureData = null;
			Modified = false;
			m_ParentControl = null;
			m_OwnChangedConnectSysSet = false;
		}

		#endregion
		
		#region パブリックメソッド
		
		#region IPartsEditorControlメンバー
		
		/// <summary>
		/// Order matters: the checker and entity connections come first, and the unit type and
		/// window info must exist before GetEntityData reads nodes through m_stWndStructInfo. The
		/// picture load then overwrites the dwConfigDataVersion that GetEntityData left. Any
		/// failure returns false before callbacks are subscribed. Example: if GetModuleKindStr
		/// gives model "A" and base figure "B", m_szUnitType becomes "AB" while only "B" selects
		/// the window info.
		/// </summary>
		public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
		{
			m_llElementID = llElementID;
			m_szChildElementName = szChildElementName;
			m_wGroupID = wGroupID;
			m_wCategoryID = wCategoryID;

			if(!m_CheckerAccessor.ConnectChecker()) return false;
			if(!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName)) return false;

			string szModleName = "";
			string szBaseFigureName = "";
			if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModleName, ref szBaseFigureName)) return false;

			m_szUnitType = szModleName + szBaseFigureName;

			if(!GetWndInfo_CCIEF(szBaseFigureName)) return false;

			if(!GetEntityData(out m_stMsfParam)) return false;
			// Passes the version field as the out target, so the stored picture version replaces
			// whatever GetEntityData put there.
			if (!GetPictureData(out m_PictureData, out m_stMsfParam.dwConfigDataVersion)) return false;

			// May clear the picture data and mark the editor modified when the version check
			// reports a mismatch, before any subscriber sees the data.
			CheckConfigDataVersion();

			// Aligns the module's own sub-master entry in the composition with the loaded station
			// number.
			UpdateNetFCompositionStationNo();

			// Plain notify handlers copy the changed node value into m_stMsfParam, so the dialog
			// and the defaults see the current module settings.
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_DataLinkErr_InputData,            new EventFuncParamArgs(this.UpdateMNETDatalinkErrorSettings));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StaUnitSecure,                    new EventFuncParamArgs(this.UpdateMNETStaUnitSecure));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_ConstLinkScanTime,                new EventFuncParamArgs(this.UpdateMNETConstLinkScanTime));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_BaseNo,                            new EventFuncParamArgs(this.UpdateIOLBaseNo));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_Communicate_mode,                 new EventFuncParamArgs(this.UpdateMNETCommunicateMode));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_UnitActionMode,                   new EventFuncParamArgs(this.UpdateMNETUnitActionMode));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_PictureData, new EventFuncParamArgs(this.UpdateMNETConfigDataVersion));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_MasterResetActSet,               new EventFuncParamArgs(this.UpdateMNETMasterResetActSet));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_InterruptSetting,                 new EventFuncParamArgs(this.UpdateMNETInterruptSetting));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_LinkScanMode,                     new EventFuncParamArgs(this.UpdateMNETLinkScanMode));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_NetworkNo,                        new EventFuncParamArgs(this.UpdatedMNETNetworkNo));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_OccupationPoint,                   new EventFuncParamArgs(this.UpdatedMNETOccupationPoint));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_OccupationSlotCount,               new EventFuncParamArgs(this.UpdatedMNETOccupationSlotCount));

			// For these nodes a before-handler runs first and may set args.Cancel to veto the
			// edit; the after-handler then stores the accepted value.
			m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_SubMasterSetting,           new EventFuncParamArgs(this.UpdatingMNETParameterSelect));
			m_EventTransferInstance.SetNotify(      m_llElementID, NID.MNET_SubMasterSetting,           new EventFuncParamArgs(this.UpdatedMNETParameterSelect));

			m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_ConnectionSystemSet,        new EventFuncParamArgs(this.UpdatingMNETConnectionSystemSet));
			m_EventTransferInstance.SetNotify(      m_llElementID, NID.MNET_ConnectionSystemSet,        new EventFuncParamArgs(this.UpdatedMNETConnectionSystemSet));

			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_RefleshSettingLink,               new EventFuncParamArgs(this.UpdatedMNETRefleshSettingLink));

			m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_SlotPosition,                      new EventFuncParamArgs(this.UpdatedMNETSlotPosition));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationKind,                      new EventFuncParamArgs(this.UpdatedMNETStationKind));
			m_EventTransferInstance.SetNotifyBefore(m_llElementID, NID.MNET_StationNo,                  new EventFuncParamArgs(this.UpdatingMNETStationNo));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationNo,                        new EventFuncParamArgs(this.UpdatedMNETStationNo));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.MNET_StationNo_Switch,                 new EventFuncParamArgs(this.UpdatedMNETStationNo_Switch));
			m_EventTransferInstance.SetNotify(m_llElementID, NID.IOL_Address,                           new EventFuncParamArgs(this.UpdatedMNETXYNo));

			// Lets this editor veto saving system data for a batch operation that includes the
			// sub-master setting.
			m_EventTransferInstance.SetEvent(m_llElementID, EventType.EVENTTYPE_REGIST_OPERATIONDATA, new EventFuncParamArgs(this.NotifyRegistOperationData));
			return true;
		}
		
		/// <summary>
		/// Does nothing when the data is already at default. Otherwise it records the change to the
		/// default composition (station number kept, picture emptied, version 0) as one operation
		/// and broadcasts it. If the entity was not yet in default-editing mode, it switches that
		/// mode on, notifies the config change and clears the operation, so the caller then
		/// registers nothing. False comes back only when that switch fails.
		/// </summary>
		public bool RestoreDefaultValue(ref OperationData operation)
		{
			if(!IsDefaultValue())
			{
				// Fields not set here keep the values a new instance starts with, and
				// StoreEditOperation copies the connection and input-point flags from this
				// instance too.
				ST_CCIEF_MSF_PARAM stMsfParam = new ST_CCIEF_MSF_PARAM();
				List<byte> listPictureData = new List<byte>();

				stMsfParam.stNetCompositionList = this.Default;
				stMsfParam.dwStationNo = m_stMsfParam.dwStationNo;
                stMsfParam.dwConfigDataVersion = 0;
				StoreEditOperation(operation, stMsfParam, listPictureData);
				// The broadcast uses the local default copy, which matches the members once
				// StoreEditOperation has copied its composition and connection flag in.
				SetDataToElement(stMsfParam);

				//エディットフラグが折れていたらエディットフラグをたてる
				using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
				{
					Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo MNetUnitElementEntity = entityProvider.FindElement(m_llElementID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
					bool isDefaultEdit = false;
					// A failing query is treated as not being in default editing, so the switch
					// below is attempted.
					if (MNetUnitElementEntity.IsDefaultEditingDir(ref isDefaultEdit) != 0)
					{
						isDefaultEdit = false;
					}
					if (!isDefaultEdit)
					{
						if (MNetUnitElementEntity.ChangeDefaultEditingDir() != 0)
						{
							return false;
						}
	                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.EVENTTYPE_NOTIFY_CHANGEUNITCONFIG, 0);
						// Clearing drops the six recorded entries, so no undo step is kept for
						// this switch.
						operation.Clear();
						Modified = true;
						m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, 0);
					}
				}
			}

			return true;
		}
		
		/// <summary>
		/// Only clears the modified flag; entity writes happen in RegistEditValue and
		/// CheckEditValue.
		/// </summary>
		public bool ApplyEditValue()
		{
			Modified = false;
			return true;
		}
		
		/// <summary>
		/// With bCheckOnly it runs the simple and the multiple checker on the composition node
		/// without writing; both checks run even when the first fails, and m_bError keeps the
		/// combined result for CheckDataStatus. Otherwise it writes the composition inside a save
		/// point and fires the result event, leaving m_bError untouched.
		/// </summary>
		public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
		{
			bool bRet = true;
			if(bCheckOnly)
			{
				// 登録せずチェック
				m_bError = false;

				// 単体
				if (!Checker.CheckSimpleParameter(NID.MNET_Composition_Setting, m_llElementID, m_szChildElementName))
				{
					bRet = false;
				}
				// 複合
				if (!Checker.CheckMultipleParameter(NID.MNET_Composition_Setting, m_llElementID, m_szChildElementName))
				{
					bRet = false;
				}

				if(!bRet) m_bError = true;
			}
			else
			{
				bRet = CheckAndRegistEditValue();
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, 0);
			}

			return bRet;
		}
		
		/// <summary>
		/// Writes the working copy in two stages, the total-slave count and composition first, then
		/// the picture bytes with their version; the first failure stops the write and returns
		/// false.
		/// </summary>
		public bool RegistEditValue(CheckerAccessor Checker)
		{
			//------------------------------------------------------ 
			// MSF → Entity
			//------------------------------------------------------ 
			if (!SetEntityData(m_stMsfParam))
			{
				return false;
			}
			//------------------------------------------------------ 
			// 通信構成画像
			//------------------------------------------------------ 

			if (!SetData(m_PictureData, m_stMsfParam.dwConfigDataVersion))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Default means the composition matches the template list entry by entry in the same order
		/// using Equals, and there are no picture bytes. Example: equal lists but a 10-byte picture
		/// still give false. bSubWnd takes no part in the comparison.
		/// </summary>
		public bool IsDefaultValue(bool bSubWnd = false)
		{
			List<ST_PARAM_NETCCOMPOSITION> stNetCCompsitionList = this.Default;

			if(stNetCCompsitionList.Count != m_stMsfParam.stNetCompositionList.Count)
			{
				return false;
			}

			for(int ii = 0 ; ii < stNetCCompsitionList.Count ; ++ii)
			{
				if (!stNetCCompsitionList[ii].Equals(m_stMsfParam.stNetCompositionList[ii]))
				{
					return false;
				}
			}

			if (0 < m_PictureData.Count)
			{
				return false;
			}
			return true;
		}
		
		public bool IsModified()
		{
			return Modified;
		}
		
		public void ActiveParameter(ParamEventArgs args)
		{
			// 特に無し
		}
		
		/// <summary>
		/// An error from the last check-only run wins; otherwise default data reports NORMAL and
		/// edited data WARNING.
		/// </summary>
		public ushort CheckDataStatus(bool bSubWnd = false)
		{
			if (m_bError)
			{
				return (ushort)EnErrStatus.ERROR;
			}

			return (ushort)(IsDefaultValue(bSubWnd) ? EnErrStatus.NORMAL : EnErrStatus.WARNING);
		}
		
		
		/// <summary>
		/// Only the composition node belongs to this editor.
		/// </summary>
		public bool IsIncludeNodeID(UInt32 dwNodeID)
		{
			return (NID.MNET_Composition_Setting == dwNodeID);
		}

		
		/// <summary>
		/// Refuses to open when the I/O number is unknown or when the confirm event says related
		/// transfer settings are being edited elsewhere. It rebuilds stLinkRefreshList from the map
		/// so the dialog sees the latest refresh settings, then runs the modal dialog. On OK, a
		/// change detected by IsOverwrite becomes a registered operation, the entity's edited state
		/// may raise the config-change event, and the working composition is broadcast. Return
		/// codes other than the three handled ones leave everything as it was.
		/// </summary>
		public void ShowSubWindow(Control ParentControl)
		{
			m_ParentControl = ParentControl;

			// 入出力アドレスを取得できない場合
			if (INVALID_IOLADDRESS == m_stMsfParam.dwXYNo)
			{
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_StartFailedParameter_CCIEF), StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_COMMON_APP_NAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// システム構成から変更できない情報が編集中ではないか確認する
			ParamEventArgs args = new ParamEventArgs();
			// The handler answers through args.bParam1, and a false answer ends the method here.
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.EVENTTYPE_CONFIRM_MNETTRANSFERSETTING, args);

			// 編集できない場合
			if (!args.bParam1)
			{
				return;
			}

			// [参照機能](1)
			// "転送リンク比較"ボタン押下時に、最新情報（参照情報）が呼び出される仕様の為、Get処理を追加
			m_stMsfParam.stLinkRefreshList.Clear();
			// The whole list is replaced in key order, so entries removed from the map do not
			// remain in it.
			foreach (KeyValuePair<uint, ST_PARAM_LINKREFLESH_SETTING> setting in m_RefreshSettingMap)
			{
				m_stMsfParam.stLinkRefreshList.Add(setting.Value);
			}

			ST_CCIEF_MSF_PARAM stNewMsfParam;
			List<byte> newPictureData;
			Dialog.UnitConfig.Managed.CCLinkIEFieldUnitConfigProxy ccLinkProxy = new Dialog.UnitConfig.Managed.CCLinkIEFieldUnitConfigProxy();
			// The dialog receives the current members and returns its result through the out
			// parameters; the members change only through StoreEditOperation below.
			int ret = ccLinkProxy.DoModal(m_stMsfParam, m_PictureData, out stNewMsfParam, out newPictureData, m_llElementID);
			if (-1 == ret)
			{
				// システムエラー
				return;
			}
			else if (2 == ret)
			{
				// Cancel
				return;
			}
			else if (6 == ret)
			{
				// OK
				// RestoreDefaultValueでも実行するが、差分をオペレーション作成時に判断するため差分判定関数を実行する。
				if (IsOverwrite(stNewMsfParam, m_stMsfParam, newPictureData, m_PictureData))
				{
					// 物理局の管理局の設定を変更した時に事前確認ダイアログを出さない為、フラグを立てる
					if (stNewMsfParam.bConnectionSystemSet != m_stMsfParam.bConnectionSystemSet)
					{
						// Lets UpdatingMNETConnectionSystemSet skip its warning for this own
						// change; that handler resets the flag the next time it runs.
						m_OwnChangedConnectSysSet = true;
					}
					OperationData operation = new OperationData();
					// Records the before/after values and copies the dialog result into the
					// members in one step.
					StoreEditOperation(operation, stNewMsfParam, newPictureData);
					m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
					m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, 0);
				}
				// この時点で元情報を書き換える必要あり
				// エディットフラグが折れていたらエディットフラグをたてる
	            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
	            {
	                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo MNetUnitElementEntity = entityProvider.FindElement(m_llElementID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
					bool IsEditing = false;
					MNetUnitElementEntity.IsEditedDir(ref IsEditing);
					if (IsEditing)
					{
						// dirty判定   ネットワーク構成ウィンドウを表示するタイミングでdirtyを見ていないので、
						// ここで強制的に構成ウィンドウ表示要求をだす。[IsDefaultValueの判定に影響してしまうため。]
	                    EventTransfer.Instance.FireEvent(m_llElementID, EventType.EVENTTYPE_NOTIFY_CHANGEUNITCONFIG, 0);
						Modified = true;
						m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, 0);
					}
	            }
				// Broadcasts the working copy after the update, whether or not an operation was
				// recorded.
				SetDataToElement(m_stMsfParam);
			}

		}
		
		/// <summary>
		/// Each EdittingData pairs the current member value (before) with the new one (after), so
		/// the entries must be built before the members are overwritten below, or undo would
		/// restore the new values. Six entries are added. The list fields are assigned by
		/// reference, so the members then share the list objects passed in, and the stored before
		/// entries hold the previous list objects.
		/// </summary>
		public void StoreEditOperation(OperationData operation, ST_CCIEF_MSF_PARAM stParamNew, List<byte> listPictureDataNew)
		{
			// オペレーションデータの作成
			EdittingData edittingData_composition   = CreateEdittingData(m_stMsfParam.stNetCompositionList ,
			                                                             stParamNew.stNetCompositionList    ,
			                                                             DefEdittingDataType.COMPOSITION
			                                                            );
			EdittingData edittingData_picture       = CreateEdittingData(m_PictureData,
			                                                             listPictureDataNew,
			                                                             DefEdittingDataType.BITMAP
			                                                            );
			EdittingData edittingData_version       = CreateEdittingData(m_stMsfParam.dwConfigDataVersion,
			                                                             stParamNew.dwConfigDataVersion,
			                                                             DefEdittingDataType.BITMAP_VERSION
			                                                            );
			EdittingData edittingData_stationNo		= CreateEdittingData(m_stMsfParam.dwStationNo, stParamNew.dwStationNo, DefEdittingDataType.STATION_NO);
			EdittingData edittingData_connectSysSet = CreateEdittingData(m_stMsfParam.bConnectionSystemSet, stParamNew.bConnectionSystemSet, DefEdittingDataType.CONNECTION_SYSTEM_SET);
			EdittingData edittingData_inputPoint	= CreateEdittingData(m_stMsfParam.bInputPointStart, stParamNew.bInputPointStart, DefEdittingDataType.INPUT_POINTSTART);

			operation.AddData(edittingData_composition);
			operation.AddData(edittingData_picture);
			operation.AddData(edittingData_version);
			operation.AddData(edittingData_stationNo);
			operation.AddData(edittingData_connectSysSet);
			operation.AddData(edittingData_inputPoint);
			// Lets the undo/redo machinery route the operation back to this editor's
			// RestoreEditOperation.
			operation.EditorControl = this;
			//-------------------------------------- 内部保存 ----------------------------------

			m_stMsfParam.bConnectionSystemSet = stParamNew.bConnectionSystemSet;
			m_stMsfParam.dwStationNo = stParamNew.dwStationNo;
            m_stMsfParam.stNetCompositionList = stParamNew.stNetCompositionList;
			m_PictureData = listPictureDataNew;
            m_stMsfParam.dwConfigDataVersion = stParamNew.dwConfigDataVersion;
			m_stMsfParam.bInputPointStart = stParamNew.bInputPointStart;

			Modified = true;
		}
		
		/// <summary>
		/// Replays an operation: for each entry, the paste list chosen by IsUndo is written into
		/// the member picked by Row. Unboxing needs the boxed value to have exactly the type the
		/// case casts to, or an InvalidCastException is thrown; unknown Row values are ignored.
		/// Afterwards the data is broadcast, the cursor moves to the composition node when the
		/// parent is a SimpleParameterControl, and the tree status is refreshed.
		/// </summary>
		public void RestoreEditOperation(OperationData operation)
		{
			foreach (EdittingData edittingData in operation)
			{
				// RowにはUIで入力した際の行IDを格納しています。
				foreach (object obj in edittingData.GetPasteList(operation.IsUndo))
				{
					switch (edittingData.Row)
					{
						case (int)DefEdittingDataType.COMPOSITION:	m_stMsfParam.stNetCompositionList = (List<ST_PARAM_NETCCOMPOSITION>)obj;	break;
						case (int)DefEdittingDataType.BITMAP:		m_PictureData = (List<byte>)obj;											break;
						case (int)DefEdittingDataType.BITMAP_VERSION:		m_stMsfParam.dwConfigDataVersion = (uint)obj;										break;
						case (int)DefEdittingDataType.STATION_NO:			m_stMsfParam.dwStationNo = (uint)obj;												break;
						case (int)DefEdittingDataType.CONNECTION_SYSTEM_SET:	m_stMsfParam.bConnectionSystemSet = (bool)obj;										break;
						case (int)DefEdittingDataType.INPUT_POINTSTART:		m_stMsfParam.bInputPointStart = (bool)obj;											break;
						default:
							break;
					}
				}
			}

			SetDataToElement(m_stMsfParam);

			//Undo Redo時のフォーカスの当て先としてNodeIDを使用するのでここで設定
			SimpleParameterControl cellRange = m_ParentControl as SimpleParameterControl;
			if (cellRange != null)
			{
				cellRange.JumpCursorByNode(NID.MNET_Composition_Setting);
			}
			m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, 0);
		}

		/// <summary>
		/// The clipboard and binary-data members below have no effect for this editor.
		/// </summary>
		public void Copy()
		{
		}
		
		public void Cut()
		{
		}
		
		public void Paste()
		{
		}
		
		public void SetBinaryData(ref Byte[] binary, UInt32 dwBinarySize)
		{
		}

		public void UpdateWindow(ParamEventArgs args)
		{
		}

		#endregion

		
		#region コールバックメソッド

		/// <summary>
		/// Callbacks from here on copy a changed node value into the matching m_stMsfParam field.
		/// Each casts args.IntParam with as, so a payload of another type leaves the field as it
		/// was.
		/// </summary>
		public void UpdateMNETCommunicateMode(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger uiParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != uiParam)
			{
				uiParam.GetUInteger(ref m_stMsfParam.dwCommunicate_mode);
			}
		}

		public void UpdateMNETUnitActionMode(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger uiParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != uiParam)
			{
				uiParam.GetUInteger(ref m_stMsfParam.dwUnitActionMode);
			}
		}

		/// <summary>
		/// Boolean nodes arrive as CGCParam_IntermediateParam_Bool and are read with GetCondition.
		/// </summary>
		public void UpdateMNETDatalinkErrorSettings(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_Bool conParam = args.IntParam as CGCParam_IntermediateParam_Bool;
			if (null != conParam)
			{
				conParam.GetCondition(ref m_stMsfParam.bDatalinkErrorSettings);
			}
		}

		public void UpdateMNETStaUnitSecure(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_Bool conParam = args.IntParam as CGCParam_IntermediateParam_Bool;
			if (null != conParam)
			{
				conParam.GetCondition(ref m_stMsfParam.bStaUnitSecure);
			}
		}

		/// <summary>
		/// The link scan time arrives as a time-span payload and is stored in dbConstLinkScanTime.
		/// </summary>
		public void UpdateMNETConstLinkScanTime(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_TimeSpan timeParam = args.IntParam as CGCParam_IntermediateParam_TimeSpan;
			if (null != timeParam)
			{
				timeParam.GetTimeSpan(ref m_stMsfParam.dbConstLinkScanTime);
			}
		}

		public void UpdateIOLBaseNo(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwBaseNo);
			}
		}
		/// <summary>
		/// MNET_PictureDataの編集状態が変わった時に呼ばれるメソッド。
		/// </summary>
		public void UpdateMNETConfigDataVersion(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger iParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != iParam)
			{
                // Only the version number is taken from this notification; the bytes in
                // m_PictureData are not touched here.
                iParam.GetUInteger(ref m_stMsfParam.dwConfigDataVersion);
			}
		}

		/// <summary>
		/// Notifications for the master-reset node are stored in dwDoubleSequenceSettings, the same
		/// field the load path fills from the double-sequence node.
		/// </summary>
		public void UpdateMNETMasterResetActSet(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwDoubleSequenceSettings);
			}
		}

		/// <summary>
		/// The notified value replaces dwInterruptSetting, which the load path fills with the count
		/// of interrupt entries.
		/// </summary>
		public void UpdateMNETInterruptSetting(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwInterruptSetting);
			}
		}
		
		public void UpdateMNETLinkScanMode(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwLinkScanMode);
			}
		}

		public void UpdatedMNETNetworkNo(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwNetworkNo);
			}
		}

		public void UpdatedMNETOccupationPoint(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwOccupationPoint);
			}
		}

		public void UpdatedMNETOccupationSlotCount(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwOccupationSlotCount);
			}
		}

		/// <summary>
		/// Veto hook for batch registration: when the batch contains the sub-master setting node
		/// and this module's parameter select is Master, it cancels the system-data save. An
		/// already cancelled request or a payload that is not a HashSet of uint is left alone.
		/// </summary>
		public void NotifyRegistOperationData(ParamEventArgs args)
		{
			// キャンセル状態ならシステムデータ退避しない
			if (args.Cancel) return;
			HashSet<uint> hashObject = args.Object as HashSet<uint>;
			if (null == hashObject) return;

			// 親局データ退避が一括操作に含まれているか
			if (!hashObject.Contains(NID.MNET_SubMasterSetting)) return;

			// 設定から場合はシステムデータ退避しない
			if (CCIEField_SubMasterSetting.Master == m_stMsfParam.dwParameterSelect)
			{
				args.Cancel = true;
			}
		}

		/// <summary>
		/// Runs before the parameter-select node changes. Switching to Master asks the user, with
		/// No as the default button, to confirm that the network configuration will be deleted, and
		/// answering No cancels the edit. Other values pass without a prompt.
		/// </summary>
		public void UpdatingMNETParameterSelect(ParamEventArgs args)
		{
			// キャンセル状態ならシステムデータ退避しない
			if (args.Cancel) return;

			uint newValue = 0;
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null == param) return;
			param.GetUInteger(ref newValue);

			// 設定からになるなら警告する
			if (CCIEField_SubMasterSetting.Master == newValue)
			{
				// [10000]確認
				// [40065]ネットワーク構成設定はすべて削除されます。よろしいですか
				string exp = StringResource.Instance.GetString(GXW3StringID.STR_NetCCLinkIEFieldSetting_Edited_SubMasterSetting);
				string caption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_COMMON_APP_NAME);
				if (DialogResult.No == MessageBox.Show(exp, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
				{
					args.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// After the change is accepted, Master clears the composition back to defaults through
		/// RestoreDefaultCellRange. The check reads the stored field, so if the payload was of
		/// another type the previous value decides.
		/// </summary>
		public void UpdatedMNETParameterSelect(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwParameterSelect);
			}

			// 親局の場合はデフォルトでクリアする
			if (CCIEField_SubMasterSetting.Master == m_stMsfParam.dwParameterSelect)
			{	
				RestoreDefaultCellRange();
			}
		}

		/// <summary>
		/// Warns and cancels when the connection flag is about to change while composition or
		/// picture data differ from default, unless this editor made the change itself. The finally
		/// block clears the own-change flag on every run, including a pre-cancelled one, so the
		/// exemption covers a single notification.
		/// </summary>
		public void UpdatingMNETConnectionSystemSet(ParamEventArgs args)
		{
			try 
			{
				if(args.Cancel) return;

				// 自分で情報を変更した場合は、事前警告を行わない
				// デフォルト状態かは、編集中と保存済みパラメータをチェックする
				if(!m_OwnChangedConnectSysSet && !IsDefaultValue())
				{
					string szCaption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_COMMON_APP_NAME);
					MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_ConfirmChangeConnectSysSet_CCIEF), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					args.Cancel = true;
				}
			}
			finally
			{
				m_OwnChangedConnectSysSet = false;
			}
		}		

		public void UpdatedMNETConnectionSystemSet(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_Bool param = args.IntParam as CGCParam_IntermediateParam_Bool;
			if (null != param)
			{
				param.GetCondition(ref m_stMsfParam.bConnectionSystemSet);
			}
		}

		/// <summary>
		/// Keeps m_RefreshSettingMap in line with one refresh entry keyed by args.dwParam1. An
		/// enabled entry (bParam1 true) with a nonzero send point is added or replaces the old one;
		/// anything else removes the key if present. Example: key 3 with bParam1 true and
		/// dwSendPoint 0 removes key 3.
		/// </summary>
		public void UpdatedMNETRefleshSettingLink(ParamEventArgs args)
		{
			ST_PARAM_LINKREFLESH_SETTING refreshSetting = args.Object as ST_PARAM_LINKREFLESH_SETTING;
			if (m_RefreshSettingMap.ContainsKey(args.dwParam1))
			{
				if ((args.bParam1) && (refreshSetting.dwSendPoint != 0))
				{
					m_RefreshSettingMap[args.dwParam1] = refreshSetting;
				}
				else
				{
					m_RefreshSettingMap.Remove(args.dwParam1);
				}
			}
			else
			{
				if ((args.bParam1) && (refreshSetting.dwSendPoint != 0))
				{
					m_RefreshSettingMap.Add(args.dwParam1, refreshSetting);
				}
			}
		}

		public void UpdatedMNETSlotPosition(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
	        {
				param.GetUInteger(ref m_stMsfParam.dwSlotPosition);
			}
		}

		public void UpdatedMNETStationKind(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwStationKind);
			}
		}

		/// <summary>
		/// Veto rule: when this module is a sub-master station and the parameter select is Master,
		/// the station number may not change. A new value equal to the current one passes; if the
		/// payload is not an unsigned-integer parameter, dwValue keeps the current number and the
		/// edit passes too.
		/// </summary>
		public void UpdatingMNETStationNo(ParamEventArgs args)
		{
			if(args.Cancel) return;

			// 子局かつパラメータ設定から版
			// 子局の時、パラメータ設定から版の子局番は親局設定で使われている子局局番を変更できない
			if ((CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind) && (CCIEField_SubMasterSetting.Master == m_stMsfParam.dwParameterSelect))
			{
				uint dwValue = m_stMsfParam.dwStationNo;
				CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
				if (null != param)
				{
					param.GetUInteger(ref dwValue);
				}

				// チェンジされたら撤回
				if (m_stMsfParam.dwStationNo != dwValue)
				{
					args.Cancel = true;
					return;
				}
			}
		}
		
		/// <summary>
		/// After storing the new number, the module's own sub-master entry in the composition is
		/// renumbered to match.
		/// </summary>
		public void UpdatedMNETStationNo(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwStationNo);
				UpdateNetFCompositionStationNo();
			}
		}

		public void UpdatedMNETStationNo_Switch(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwStationNo_Switch);
			}
		}


		/// <summary>
		/// dwXYNo drives the availability check in ShowSubWindow, so a valid number arriving here
		/// replaces an INVALID_IOLADDRESS marker and lets the dialog open.
		/// </summary>
		public void UpdatedMNETXYNo(ParamEventArgs args)
		{
			CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
			if (null != param)
			{
				param.GetUInteger(ref m_stMsfParam.dwXYNo);
			}
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// チャンネルテーブルを初期値に戻す。
		/// </summary>
		private void RestoreDefaultCellRange()
		{
			// データを更新させたいのでコールバック
			OperationData operation = new OperationData();
			// EditorControl is set first so the operation can be routed back here once it is
			// registered.
			operation.EditorControl = this;
			RestoreDefaultValue(ref operation);
			// RestoreDefaultValue leaves the operation empty when the data was already default or
			// when it switched the default-editing mode, so nothing is registered in those cases.
			if (0 < operation.Count)
			{
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
				m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, 0);
			}
		}

		private void UpdateNetFCompositionStationNo()
		{
			// Only for a sub-master module: the first composition entry whose type is sub-master
			// takes the module's station number and the loop stops, so later sub-master entries
			// keep theirs. Assigning a field of the loop variable compiles only because the
			// entries are reference types, so the change lands in the list itself.
			if (CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind)
			{
				foreach (ST_PARAM_NETCCOMPOSITION stComposition in m_stMsfParam.stNetCompositionList)
				{
					if (CCIEField_NetStationType.SubMaster == stComposition.dwStationType)
					{
						stComposition.dwStNo = m_stMsfParam.dwStationNo;
						break;
					}
				}
			}
		}

		/// <summary>
		/// 通信構成画像のバージョンをチェックする
		/// </summary>
		private void CheckConfigDataVersion()
		{
			uint version_data_kind = 0;

			Dialog.UnitConfig.Managed.CCLinkIEFieldUnitConfigProxy ccLinkProxy = new Dialog.UnitConfig.Managed.CCLinkIEFieldUnitConfigProxy();
			// The proxy judges the stored picture size and version and reports a kind. Kind 1
			// drops the picture, resets the version to 0 and marks the editor modified; any other
			// kind keeps the data.
			ccLinkProxy.CheckVersionForConfigData((uint)m_PictureData.Count, m_stMsfParam.dwConfigDataVersion, ref version_data_kind);

			if (1 == version_data_kind)
			{
				// [10000]確認
				// [40067]機種が違います。 編集画面が開かれているモジュールで、通信構成設定を行っていた場合は、正常に通信ができないことがあります。
				string szCaption = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_COMMON_APP_NAME);
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_NetCCLinkIEFieldSetting_DifferentDeviceTypes), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				m_PictureData.Clear();
				m_stMsfParam.dwConfigDataVersion = 0;
				Modified = true;
			}

		}

		/// <summary>
		/// Returns true as soon as one compared item differs. Equal picture data means the same
		/// length and the same bytes, and two nulls count as equal.
		/// </summary>
		private bool IsOverwrite(ST_CCIEF_MSF_PARAM stParam1, ST_CCIEF_MSF_PARAM stParam2, List<byte> ucConfigData1, List<byte> ucConfigData2)
		{
			//FORM→MSFComposition
			if (stParam1.bConnectionSystemSet != stParam2.bConnectionSystemSet)
			{
				return true;
			}
			if (stParam1.bInputPointStart != stParam2.bInputPointStart)
			{
				return true;
			}
			if (!CompareConfigData(ref ucConfigData1, ref ucConfigData2))
			{
				return true;
			}

			return false;
		}


		/// <summary>
		/// 通信構成画像比較処理
		/// </summary>
		/// <param name="ucConfigData1">比較対象A</param>
		/// <param name="ucConfigData2">比較対象B</param>
		/// <returns>true:一致/false:不一致</returns>
		private bool CompareConfigData(ref List<byte> ucConfigData1, ref List<byte> ucConfigData2)
		{
			// どちらもnullなら一致
			if (null == ucConfigData1 && null == ucConfigData2)
			{
				return true;
			}
			// どちらかがnullのときは一致しない
			if (null == ucConfigData1 || null == ucConfigData2)
			{
				return false;
			}
			// サイズが一致しないなら一致しない
			if (ucConfigData1.Count != ucConfigData2.Count)
			{
				return false;
			}
			// 1バイトずつ比較し、１つでも一致しないなら終了
			int nSize = ucConfigData1.Count;
			for (int ii = 0; ii < nSize; ++ii)
			{
				if (ucConfigData1[ii] != ucConfigData2[ii])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Wraps single before and after values as one-element lists, the shape
		/// RestoreEditOperation reads back through GetPasteList, and tags the entry with the data
		/// kind as its Row.
		/// </summary>
		private EdittingData CreateEdittingData(object before, object after, DefEdittingDataType edittingDataType)
		{
			EdittingData edittingData = new EdittingData();
			edittingData.BeforeListData = new List<object>();
			edittingData.AfterListData = new List<object>();
			((List<object>)edittingData.BeforeListData).Add(before);
			((List<object>)edittingData.AfterListData).Add(after);
			edittingData.Row = (int)edittingDataType;

			return edittingData;
		}

		/// <summary>
		/// Writes only the composition, inside an entity save point: a zero result commits with
		/// SAVE, anything else rolls back with SAVE_RESTORE. False is returned when the save point
		/// cannot be opened.
		/// </summary>
		private bool CheckAndRegistEditValue()
		{
			//----- グループオペレート開始
			if(!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName, false))
			{
				return false;
			}

			uint dwRet = this.m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref m_stMsfParam.stNetCompositionList);

			//----- グループオペレート終了（成否でROLLBAK or COMMIT）
			if (0 == dwRet)
			{
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName, false);
			}
			else
			{
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llElementID, m_szChildElementName, false);
			}

			return true;
		}		

		/// <summary>
		/// NetC CC-Link IE Field パラメータ画面用設定情報の取得
		/// </summary>
		/// <param name="szStationKind">局種別(CCIEF_STATIONKIND_A,CCIEF_STATIONKIND_B,etc.)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetWndInfo_CCIEF(string szStationKind)
		{
			// Fills m_stWndStructInfo, whose node IDs every GetEntityData_* step uses; a node ID
			// of NID.NoAssign there makes that step skip the field and keep its current value.
			bool bRet = true;
			ParameterDataAccessor parmData = new ParameterDataAccessor();

			// 接続
			if(!parmData.ConnectParameterData(m_llElementID)) bRet = false;
														
			// サイズ取得
			if(bRet)
			{
				if(!parmData.GetWndInfo_CCIEF(szStationKind, out m_stWndStructInfo)) bRet = false;
			}

			return bRet;
		}
		
		/// <summary>
		/// MSF 構造体にデータ取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>取得MSF</returns>
		private bool GetEntityData(out ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// m_stMsfParam is the out target in InitializeControl, so it is replaced by this new
			// instance even when a later step fails.
			stMsfParam = new ST_CCIEF_MSF_PARAM();

			//-----エンティティアクセス-----
			ParameterDataAccessor parmData = new ParameterDataAccessor();

			// 接続
			if(!parmData.ConnectParameterData(m_llElementID)) return false;

			// The groups below are read in order, and the first failure stops the load, leaving
			// later groups unfilled.
			stMsfParam.ulConfigMode = parmData.GetNetCCLinkIEFieldConfigMode();
			 
			//共通ヘッダ情報
			if(!GetEntityData_CommonHead(ref stMsfParam))				        return false;
 
			//ユニット設定情報
			if(!GetEntityData_UnitSetInfo(ref stMsfParam))					    return false;
 
			//NetC CC-Link IE Field ネットワーク設定
			if(!GetEntityData_CCIEFieldInfoEX(ref stMsfParam))		return false;

			//NetC CC-Link IE FieldのGXW2.1情報(071xなど)
			if(!GetEntityData_CCIEFieldGXW2Info(ref stMsfParam))		return false;
 
			//NetC CC-Link IE Field ネットワーク情報(拡張)
			if(!GetEntityData_CCIEFieldNetworkInfoEX(ref stMsfParam))		return false;

			// 転送リンクリフレッシュ設定
			if (!GetEntityData_CCIEFieldRefresh(ref stMsfParam)) return false;

			return true;
		}
		
		/// <summary>
		/// 共通ヘッダ情報の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_CommonHead(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// Only the code page comes from the string resource; this step cannot fail.
			stMsfParam.iCodePage = StringResource.Instance.GetCodePageForMSF();
			
			return true;
		}
	
		/// <summary>
		/// ユニット設定情報の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_UnitSetInfo(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// 占有設定(xy点数)
			if(NID.NoAssign != m_stWndStructInfo.dwNID_IOL_OccupationSlotCount) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_IOL_OccupationSlotCount, ref stMsfParam.dwOccupationSlotCount)) return false; }
	 
			// 占有設定(1局ごとの制御方法)
			if(NID.NoAssign != m_stWndStructInfo.dwNID_IOL_OccupationPoint) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_IOL_OccupationPoint, ref stMsfParam.dwOccupationPoint)) return false; }
	 
			// publicスロット数依存
			if(NID.NoAssign != m_stWndStructInfo.dwNID_IOL_BaseNo) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_IOL_BaseNo, ref stMsfParam.dwBaseNo)) return false; }
	 
			// スロット位置
			if(NID.NoAssign != m_stWndStructInfo.dwNID_IOL_SlotPosition) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_IOL_SlotPosition, ref stMsfParam.dwSlotPosition)) return false; }

			// 入出力番号
			GetIONoFromEntity(out stMsfParam.dwXYNo);
		
			// ユニット名
			stMsfParam.sName = m_EntityAccessor.GetUnitName();
	 
			return true;
		}

		private bool GetIONoFromEntity(out uint dwIOLAddress)
		{
			// An unmounted module gets INVALID_IOLADDRESS, which later blocks ShowSubWindow; the
			// method itself never reports failure.
			if(!m_EntityAccessor.GetSystemMounting())
			{
				dwIOLAddress = INVALID_IOLADDRESS;
			}
			else
			{
				dwIOLAddress = m_EntityAccessor.GetIONo();
			}

			return true;
		}

		/// <summary>
		/// NetC CC-Link IE Field ネットワーク設定の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_CCIEFieldInfoEX(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// 局種別
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_StationKind) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_StationKind, ref stMsfParam.dwStationKind)) return false; }
	 
			// ネットワーク番号
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_NetworkNo) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_NetworkNo, ref stMsfParam.dwNetworkNo)) return false; }
	 
			// 局番
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_StationNo) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_StationNo, ref stMsfParam.dwStationNo)) return false; }
	 
			// 局番(スイッチ設定)
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_StationNo_Switch) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_StationNo_Switch, ref stMsfParam.dwStationNo_Switch)) return false; }
	 
			// 転送リンクリフレッシュ設定
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_RefleshSettingLink) 
			{ 
				//NodeID指定の取得はしない
				List<ST_PARAM_LINKREFLESH_SETTING> stRefSetingLink = new List<ST_PARAM_LINKREFLESH_SETTING>();
				if(0 != m_EntityAccessor.GetEditingValue_LinkRefresh(m_stWndStructInfo.dwNID_MNET_RefleshSettingLink, ref stRefSetingLink)) return false;
				// Only presence is kept: any entries give 1 and none gives 0. Example: three
				// refresh entries store 1.
				stMsfParam.dwRefleshSettingLink = (uint)((0 < stRefSetingLink.Count) ? 1 : 0);
			}
	 
			// パラメータ設定(局情報設定)
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_ParameterSelect) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_ParameterSelect, ref stMsfParam.dwParameterSelect)) return false; }
	 
			// 物理リンクの設定(1:当局(上位にLinkルータ設置))
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_ConnectionSystemSet) { if(0 != m_EntityAccessor.GetEditingValue_Boolean(m_stWndStructInfo.dwNID_MNET_ConnectionSystemSet, ref stMsfParam.bConnectionSystemSet)) return false; }

			return true;
		}
		
		/// <summary>
		/// NetC CC-Link IE FieldのGXW2.1情報(071xなど)の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_CCIEFieldGXW2Info(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// CPU通信モード
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_Communicate_mode) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_Communicate_mode, ref stMsfParam.dwCommunicate_mode)) return false; }
	 
			// モジュール動作モード
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_UnitActionMode) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_UnitActionMode, ref stMsfParam.dwUnitActionMode)) return false; }
	 
			// 先頭入出力番号
			if(NID.NoAssign != m_stWndStructInfo.dwNID_IOL_Address) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_IOL_Address, ref stMsfParam.dwAddress)) return false; }

			// パソコンシリーズ名称
			stMsfParam.iPCSerise = m_EntityAccessor.GetPCSeries();
	 
			// リンクスキャンモード
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_LinkScanMode) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_LinkScanMode, ref stMsfParam.dwLinkScanMode)) return false; }
	 
			// 定周期リンクスキャンタイム
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_ConstLinkScanTime) { if(0 != m_EntityAccessor.GetEditingValue_TimeSpan(m_stWndStructInfo.dwNID_MNET_ConstLinkScanTime, ref stMsfParam.dbConstLinkScanTime)) return false; }
	 
			// ディレクトリからの伝送
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_StaUnitSecure) { if(0 != m_EntityAccessor.GetEditingValue_Boolean(m_stWndStructInfo.dwNID_MNET_StaUnitSecure, ref stMsfParam.bStaUnitSecure)) return false; }
	 
			// 二重化切換要求
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_DoubleSequenceSettings) { if(0 != m_EntityAccessor.GetEditingValue_UInteger(m_stWndStructInfo.dwNID_MNET_DoubleSequenceSettings, ref stMsfParam.dwDoubleSequenceSettings)) return false; }
	 
			// データリンク異常局存在情報時
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_DatalinkErrorSettings) { if(0 != m_EntityAccessor.GetEditingValue_Boolean(m_stWndStructInfo.dwNID_MNET_DatalinkErrorSettings, ref stMsfParam.bDatalinkErrorSettings)) return false; }
	 
			// 割出し設定
			if(NID.NoAssign != m_stWndStructInfo.dwNID_MNET_InterruptSetting)
			{
				List<ST_PARAM_INTERRUPT_SETTING> stInterruptSettingList = new List<ST_PARAM_INTERRUPT_SETTING>();
				if(0 != m_EntityAccessor.GetEditingValue_NetInterrupt(m_stWndStructInfo.dwNID_MNET_InterruptSetting, ref stInterruptSettingList)) return false;
				// Stores the number of interrupt entries, not the entries themselves; an empty
				// list stores 0.
				stMsfParam.dwInterruptSetting = (uint)stInterruptSettingList.Count;
			}
	 
			// 入力データ穏やか開始状態
			stMsfParam.bInputPointStart = false;//ﾃﾞﾌｫﾙﾄ値 

			return true;
		}
		
		/// <summary>
		/// NetC CC-Link IE Field ネットワーク情報(拡張)の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_CCIEFieldNetworkInfoEX(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// Starts from a new list that the accessor fills through ref; a nonzero result fails
			// the whole load.
			stMsfParam.stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
			uint dwSCRet = m_EntityAccessor.GetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stMsfParam.stNetCompositionList);
			if(0 != dwSCRet) return false;

			return true;
		}


		/// <summary>
		/// NetC CC-Link IE Field ネットワーク情報(転送リンクリフレッシュ設定)の取得
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体OUT (以下更新)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetEntityData_CCIEFieldRefresh(ref ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// Clears the map and refills it with keys 0..n-1 in list order, so two entries give
			// keys 0 and 1. stLinkRefreshList stays empty until ShowSubWindow copies the map into
			// it.
			stMsfParam.stLinkRefreshList = new List<ST_PARAM_LINKREFLESH_SETTING>();
			m_RefreshSettingMap.Clear();

			List<ST_PARAM_LINKREFLESH_SETTING> stRefSetingLink = new List<ST_PARAM_LINKREFLESH_SETTING>();
			if(0 != m_EntityAccessor.GetEditingValue_LinkRefresh(m_stWndStructInfo.dwNID_MNET_RefleshSettingLink, ref stRefSetingLink)) return false;

			for(uint ii = 0; ii < stRefSetingLink.Count; ++ii)
			{
				//コレクションに登録
				m_RefreshSettingMap.Add(ii, stRefSetingLink[(int)ii]);
			}

			return true;
		}

		/// <summary>
		/// Entityから通信構成画像データ取得
		/// </summary>
		/// <param name="pictureDataList">通信構成画像データ(OUT)</param>
		/// <param name="dwPictureDataVersion">通信構成画像バージョン(OUT)</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool GetPictureData(out List<byte> pictureDataList, out uint dwPictureDataVersion)
		{
			// Both outputs are set before the read, so a caller sees an empty list and version 0
			// for anything the accessor does not fill.
			pictureDataList=new List<byte>();
			dwPictureDataVersion = 0;
			if (0 != m_EntityAccessor.GetEditingValue_PictureData(NID.MNET_PictureData, ref pictureDataList, ref dwPictureDataVersion))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 構造体にデフォルトデータ取得
		/// </summary>
		/// <param name="stNetCCompsitionList">ネットワーク構成リストOUT</param>
		/// <returns>デフォルト取得 true:成功/false:失敗</returns>
		private bool GetDefaultParameter_NetCComposition(ref List<ST_PARAM_NETCCOMPOSITION> stNetCCompsitionList)
		{	
			// Connects separately from the entity accessor; a failure returns false with the list
			// unchanged, and Default turns that into an empty list.
			ParameterDataAccessor parmData = new ParameterDataAccessor();

			// 接続
			if(!parmData.ConnectParameterData(m_llElementID)) return false;

			//--ユニットあたりライブ局数情報既定値取得
			List<ST_PARAM_WNDINFO_NETCCOMPOSITION> stParamWndNetCCompositionList = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION>();
			if(!parmData.GetDefaultParameter_NetCComposition(m_szUnitType, out stParamWndNetCCompositionList)) return false;

			foreach(ST_PARAM_WNDINFO_NETCCOMPOSITION stParamWndNetCComposition in stParamWndNetCCompositionList)
			{
				ST_PARAM_NETCCOMPOSITION stNetCCComposition = new ST_PARAM_NETCCOMPOSITION();
				// The module's own sub-master entry takes the current station number, so the
				// defaults agree with UpdateNetFCompositionStationNo; other entries keep the
				// template number. Example: with station kind sub-master and station number 5, a
				// template sub-master entry numbered 1 becomes 5.
				if (CCIEField_StationType.SubMaster == m_stMsfParam.dwStationKind && CCIEField_NetStationType.SubMaster == stParamWndNetCComposition.dwStationType)
				{
					// 子局の子局はユニットパラメータが基準なので、ユニットパラメータの局番とあわせる
					stNetCCComposition.dwStNo = m_stMsfParam.dwStationNo;
				}
				else
				{
					stNetCCComposition.dwStNo = stParamWndNetCComposition.dwStNo;
				}
				
				stNetCCComposition.dwStationType =		stParamWndNetCComposition.dwStationType;
				stNetCCComposition.dwOccupationCnt =	stParamWndNetCComposition.dwOccupationCnt;
				stNetCCComposition.dwShareGroup =		stParamWndNetCComposition.dwShareGroup;
				stNetCCComposition.dwReserveSt =		stParamWndNetCComposition.dwReserveSt;
				stNetCCComposition.dwErrInvalidSt =		stParamWndNetCComposition.dwErrInvalidSt;
				stNetCCComposition.dwSystemSwitching =	stParamWndNetCComposition.dwSystemSwitching;
				stNetCCComposition.dwPairing =			stParamWndNetCComposition.dwPairing;
				stNetCCComposition.dwSyncSetting =		stParamWndNetCComposition.dwSyncSetting;
				stNetCCComposition.szUnitName =			stParamWndNetCComposition.szUnitName;
				stNetCCComposition.szComment =			stParamWndNetCComposition.szComment;
				stNetCCComposition.dwLW1Address =		stParamWndNetCComposition.dwLW1Address;
				stNetCCComposition.dwLW1Point =			stParamWndNetCComposition.dwLW1Point;
				stNetCCComposition.dwLB1Address =		stParamWndNetCComposition.dwLB1Address;
				stNetCCComposition.dwLB1Point =			stParamWndNetCComposition.dwLB1Point;
				stNetCCComposition.dwLW2Address =		stParamWndNetCComposition.dwLW2Address;
				stNetCCComposition.dwLW2Point =			stParamWndNetCComposition.dwLW2Point;
				stNetCCComposition.dwLB2Address =		stParamWndNetCComposition.dwLB2Address;
				stNetCCComposition.dwLB2Point =			stParamWndNetCComposition.dwLB2Point;
				stNetCCComposition.dwLocalLY1Address =     stParamWndNetCComposition.dwLocalLY1Address;
				stNetCCComposition.dwLocalLY1Point =       stParamWndNetCComposition.dwLocalLY1Point;
				stNetCCComposition.dwMasterRcvLX1Address = stParamWndNetCComposition.dwMasterRcvLX1Address;
				stNetCCComposition.dwLocalLX1Address =     stParamWndNetCComposition.dwLocalLX1Address;
				stNetCCComposition.dwLX1Point =            stParamWndNetCComposition.dwLX1Point;
				stNetCCComposition.dwMasterSndLY1Address = stParamWndNetCComposition.dwMasterSndLY1Address;
				stNetCCComposition.dwLocalLY2Address =     stParamWndNetCComposition.dwLocalLY2Address;
				stNetCCComposition.dwLocalLY2Point =       stParamWndNetCComposition.dwLocalLY2Point;
				stNetCCComposition.dwMasterRcvLX2Address = stParamWndNetCComposition.dwMasterRcvLX2Address;
				stNetCCComposition.dwLocalLX2Address =     stParamWndNetCComposition.dwLocalLX2Address;
				stNetCCComposition.dwLX2Point =            stParamWndNetCComposition.dwLX2Point;
				stNetCCComposition.dwMasterSndLY2Address = stParamWndNetCComposition.dwMasterSndLY2Address;
				stNetCCComposition.dwRWwAddress =		stParamWndNetCComposition.dwRWwAddress;
				stNetCCComposition.dwRWwPoint =			stParamWndNetCComposition.dwRWwPoint;
				stNetCCComposition.dwRWrAddress =		stParamWndNetCComposition.dwRWrAddress;
				stNetCCComposition.dwRWrPoint =			stParamWndNetCComposition.dwRWrPoint;
				stNetCCComposition.dwLocalRYAddress =     stParamWndNetCComposition.dwLocalRYAddress;
				stNetCCComposition.dwLocalRYPoint =       stParamWndNetCComposition.dwLocalRYPoint;
				stNetCCComposition.dwMasterRcvRXAddress = stParamWndNetCComposition.dwMasterRcvRXAddress;
				stNetCCComposition.dwLocalRXAddress =     stParamWndNetCComposition.dwLocalRXAddress;
				stNetCCComposition.dwRXPoint =            stParamWndNetCComposition.dwRXPoint;
				stNetCCComposition.dwMasterSndRYAddress = stParamWndNetCComposition.dwMasterSndRYAddress;

				stNetCCompsitionList.Add(stNetCCComposition);
			}

			return true;
		}
		
		/// <summary>
		/// MNetCCIEField構造体からEntityにデータセット
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool SetEntityData(ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// Only the network-composition group is written back; the other fields of the working
			// copy are not written by this path.
			if (!SetData_CCIEFieldNetworkInfoEX(stMsfParam))		return false;

			return true;
		}
		
		/// <summary>
		/// NetC CC-Link IE Field ネットワーク情報(拡張)の設定
		/// </summary>
		/// <param name="stMsfParam">NetC CC-Link IE Field パラメータMSFデータ構造体</param>
		/// <returns>true:成功/false:失敗</returns>
		private bool SetData_CCIEFieldNetworkInfoEX(ST_CCIEF_MSF_PARAM stMsfParam)
		{
			 // ネットワーク構成点数設定
			uint dwNetCompositionCnt = (uint)stMsfParam.stNetCompositionList.Count-1;
			if(0 != m_EntityAccessor.SetEditingValue_UInteger(NID.MNET_TotalSlaveNum, ref dwNetCompositionCnt)) return false;

			// ネットワーク構成設定
			uint dwSCRet = m_EntityAccessor.SetEditingValue_NetCComposition(NID.MNET_Composition_Setting, ref stMsfParam.stNetCompositionList);
			if(0 != dwSCRet) return false;

			return true;
		}

		/// <summary>
		/// EntityにPictureDataをセット
		/// </summary>
		/// <param name="pictureDataList">通信構成画像データ</param>
		/// <param name="dwPictureDataVersion">通信構成画像バージョン</param>
		private bool SetData(List<byte> pictureDataList, uint dwPictureDataVersion)
		{
			// A null picture list fails instead of being written.
			if (null == pictureDataList)
			{
				return false;
			}
			if (0 != m_EntityAccessor.SetEditingValue_PictureData(NID.MNET_PictureData, ref pictureDataList, dwPictureDataVersion))
			{
				return false;
			}
			return true;
		}

		private bool SetDataToElement(ST_CCIEF_MSF_PARAM stMsfParam)
		{
			// Broadcasts only when a handler is registered for the composition node. The payload
			// carries the list, m_szUnitType as the string and the connection flag as bParam1; the
			// callers in this class ignore the return value.
			if (m_EventTransferInstance.IsRegistNode(m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting))
			{
				ParamEventArgs args = m_EntityAccessor.CreateIntParamData_NetCComposition(stMsfParam.stNetCompositionList);
				args.String = m_szUnitType;
				args.bParam1 = stMsfParam.bConnectionSystemSet;
				m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NID.MNET_Composition_Setting, args);
			
				return true;
			}
			return false;
		}
		
		#endregion

		#endregion
	}
}

#pragma warning restore 1591
