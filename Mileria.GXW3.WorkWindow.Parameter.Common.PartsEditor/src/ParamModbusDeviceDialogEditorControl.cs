/*
 * Hosts a channel parameter parts editor inside a dialog-style editor control and coordinates it
 * with a modal setting dialog. InitializeControl stores the item number and then calls Initialize.
 * Initialize builds the group list, creates the hosted editor from a key made of unit kind,
 * station kind and item number, registers event handlers under the element and item pair, and
 * shows the first group. Most query, search and menu methods forward to that editor, while
 * ShowSubWindow saves item values, shows the setting dialog and puts the values back on cancel.
 * OnCheck and OnOK wrap their work in save points and an entity update-status flag, and Terminate
 * releases what setup created; a print subclass changes only the editor class name and the
 * sub-print document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;	// FlexGrid

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.Controller.Settings.Managed;

using Mileria.GXW3.Entity.Managed;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting;


using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;




using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// モジュール設定用汎用パーツエディタコントローラクラス
	/// </summary>
	public class ParamModbusDeviceDialogEditorControl : Mileria.GXW3.WorkWindow.Parameter.Common.ModbusDeviceDialogEditor_DialogEditControl, IChannelPartsEditorControl, IPartsEditorDialogControlFXV, IPartsEditorControl
	{
		#region メンバ変数
		/// <summary>
		/// Entity ID of the edited element, set by Initialize. Together with m_iItemID it is the
		/// key for every event registration, event firing and ClearEvent call.
		/// </summary>
		private ulong m_llDataElementID;
		/// <summary>
		/// Item number passed to InitializeControl. It must be set before Initialize runs, because
		/// CreateGroupInfo and PreparePartsEditors append it to the lookup key and register events
		/// under it.
		/// </summary>
		private uint m_iItemID;
		/// <summary>
		/// Reported by IsModified. RestoreDefaultValue and OnOKButton set it, ApplyEditValue clears
		/// it, and ShowSubWindow puts back its earlier value when the setting dialog is cancelled.
		/// </summary>
		private bool m_bModified;
		/// <summary>
		/// Modal dialog created in InitializeControl with this control as its argument.
		/// ShowSubWindow shows and hides it, OnOKButton closes it with OK, and Terminate disposes
		/// it.
		/// </summary>
		private ParamModbusDeviceSettingDialog m_ModbusDeviceSettingDialog;
		/// <summary>
		/// Handle pinned to the created editor in PreparePartsEditors. Terminate frees it only when
		/// IsAllocated is true, so a control whose editor was never created skips the free.
		/// </summary>
		private GCHandle m_GCHandle;
		/// <summary>
		/// Name of the node selected in the parameter tree, used by OnCheck, OnOK and the checker
		/// calls in CheckEditValue. It is assigned only after Initialize returns, so it is not yet
		/// set while Initialize runs.
		/// </summary>
		private string m_szChildElementName;
		private IContainer components;
		/// <summary>
		/// Unit kind and station kind start empty and are filled by CreateGroupInfo. With the item
		/// number they form the lookup key; for example, unit kind "U", station kind "01" and item
		/// 14101 give "U0114101".
		/// </summary>
		private string m_szUnitKind = "";
		private string m_szStationKind = "";
		#endregion

		#region プロパティ

		#endregion
        #region メンバ関数
        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">イベントトランスファー</param>
		public ParamModbusDeviceDialogEditorControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // デザイナーの初期化
			InitializeComponent();
        }

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="llElementID">エンティティID</param>
		/// <param name="wGroupID">グループID</param>
		/// <param name="wCategoryID">カテゴリID</param>
		/// <param name="wItemID">アイテムID</param>
		/// <returns>常にtrueを返却する</returns>
		/// <param name="szChildElementName">パラメータ選択ツリーで選択されているノード名</param>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID, uint wItemID)
		{
            // アイテム番号を保存
            m_iItemID = wItemID;

			// PartsEditor作成
			Initialize(llElementID);

			// This is stored after Initialize, so the editor is built before the name is known.
			// The result of Initialize is not checked, and this method reports true even when
			// setup failed.
			m_szChildElementName = szChildElementName;

			// ダイアログ初期化
			m_ModbusDeviceSettingDialog = new ParamModbusDeviceSettingDialog(this);

			// The dialog is created whether or not Initialize succeeded, so ShowSubWindow and
			// OnOKButton can use it after this call.
			return true;
		}

		/// <summary>
		/// 全印刷用印刷対象ドキュメントを取得する
		/// </summary>
		/// <param name="stDispPatternInfo"></param>
		/// <param name="ParentControl"></param>
		/// <returns>印刷対象ドキュメント</returns>
		public System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			// Returns null, so this control supplies no document for full printing. The print
			// subclass overrides only GetSubEditorPrintDocument.
			return null;
		}

		/// <summary>
		/// 全印刷用印刷対象ドキュメントを取得する
		/// </summary>
		/// <param name="stDispPatternInfo"></param>
		/// <param name="ParentControl"></param>
		/// <returns>印刷対象ドキュメント</returns>
		public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			// Virtual and null here; ParamModbusDeviceDialogEditorControlPrint overrides it to
			// return the hosted editor's document.
			return null;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="llDataElementID">エンティティID</param>
		/// <returns>初期化結果</returns>
		public override bool Initialize(ulong llDataElementID)
		{
			// Stored first because PreparePartsEditors, ClearEvent and the event firings read it.
			m_llDataElementID = llDataElementID;

			// グループ情報の作成
			if (!CreateGroupInfo(llDataElementID))
			{
				// Group info must come before the parts editor, because CreateGroupInfo fills
				// m_szUnitKind and m_szStationKind, which PreparePartsEditors uses in its lookup
				// key.
				return false;
			}

			// パーツエディタ作成
			if (!PreparePartsEditors(llDataElementID))
			{
				// Event registration and the hosted editor's own initialization both happen inside
				// PreparePartsEditors, so a false result can come from any of those steps.
				return false;
			}

			//コントロール作成時、はじめに表示されるのは先頭のグループになるので、先頭のグループのIDをセットする
			if (0 < m_stGroupArray.Count)
			{
				m_stActiveGroup = m_stGroupArray[0];
			}
			else
			{
				// An empty group list counts as failure, since no group can be made active and
				// DisplayParameterData reads m_stActiveGroup.
				return false;
			}

			//グループスイッチ用のコンボボックスの描画設定
			if (!DisplayParameterData(m_stActiveGroup.wGroupID))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		/// <returns>終了処理結果</returns>
		public override int Terminate()
		{
			// ダイアログ開放
			if (m_ModbusDeviceSettingDialog != null)
			{
				// The dialog is disposed and nulled before the editor is released.
				m_ModbusDeviceSettingDialog.Dispose();
				m_ModbusDeviceSettingDialog = null;
			}

			// パーツ開放
			if (m_BaseEditorCtrl != null)
			{
				(m_BaseEditorCtrl as IBaseEditorControl).TerminateControl();

				// パーツエディタで保持しているリソースを開放
				m_BaseEditorCtrl.Dispose();
				// TerminateControl runs before Dispose so the editor can release its own state
				// while it is still alive. Nulling the field makes Control_Resized and later
				// Terminate calls skip the editor.
				m_BaseEditorCtrl = null;
			}

            //コントロールのアンロード時のため、イベントをクリア
            ClearEvent();

			// Child controls are removed first, so disposing the host does not cascade into the
			// controls it contained.
			if (FlexGrid_PosCtrl != null)
			{
				FlexGrid_PosCtrl.Controls.Clear();
				FlexGrid_PosCtrl.Dispose();
				FlexGrid_PosCtrl = null;
			}

			if (m_GCHandle.IsAllocated)
			{
				// In order to free the memory at any time and to get finalizer,
				// the memory for GC must be fixed at any time.
				m_GCHandle.Free();
			}

			// Returns 1 in every case, so callers get no failure signal from this method. Each
			// resource is null-checked and nulled after release, so a second call, such as the one
			// Dispose makes, skips what is already gone.
			return 1;
		}

		/// <summary>
		/// 残留してはいけないイベントのクリア
		/// </summary>
		protected override void ClearEvent()
		{
            // Removes the entries registered under the same (m_llDataElementID, m_iItemID) pair
            // that PreparePartsEditors used, so both IDs must be unchanged since registration.
            m_EventTransferInstance.ClearSubEvent(m_llDataElementID, m_iItemID);
		}

		/// <summary>
		/// パーツエディタの作成
		/// </summary>
		/// <param name="llDataElementID">エンティティID</param>
		/// <returns>作成結果</returns>
		protected override bool PreparePartsEditors(ulong llDataElementID)
		{
			// 標準ユニット情報取得
			ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();

			// A fresh accessor is connected for each call. A failed connection stops editor
			// creation before anything is registered.
			if (!ParamAccessor.ConnectParameterData(llDataElementID))
			{
				return false;
			}

            List<ST_PARTSEDITOR_INFO> stBuiltInUnitPartsEditorInfos = new List<ST_PARTSEDITOR_INFO>();

			// 標準ユニットパーツエディタ情報取得（名称は"パーツエディタコントローラ"＋アイテム番号にしている）
            // ex. モジュール用の場合、item=14101で、「ユニット種別Str + 局番Str + item」なので、Ethernetユニットの場合は、「CC-Link2Str + 00Str + 14101」にしている
			if (!ParamAccessor.GetBuiltInUnitPartsEditorInfo(ref stBuiltInUnitPartsEditorInfos, m_szUnitKind + m_szStationKind + m_iItemID.ToString(), 0))
			{
				return false;
			}
            if (stBuiltInUnitPartsEditorInfos.Count == 0)
			{
				// An empty result counts as failure; only the first entry is used below.
				return false;
			}

            // The entry is copied into a local, passed by ref to the class-name hook, and stored
            // back at index 0, so the entry used for creation carries the hook's change. The print
            // subclass appends "Print" at this step.
            ST_PARTSEDITOR_INFO stBuiltInUnitPartsEditorInfo = stBuiltInUnitPartsEditorInfos[0];
            ChangeToPrintBaseEditorClassName(ref stBuiltInUnitPartsEditorInfo);
            stBuiltInUnitPartsEditorInfos[0] = stBuiltInUnitPartsEditorInfo;

			// 探しているPartsEditorを作製する。
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(stBuiltInUnitPartsEditorInfos[0], m_EventTransferInstance);
			if (m_BaseEditorCtrl == null)
			{
				// Returning here, before GCHandle.Alloc, means no handle is allocated on this
				// path; Terminate checks this with IsAllocated.
				return false;
			}

			// In order to avoid the garbage collection,
			// the memory for GC is fixed at the instance of the created editor.
			// Garbage collection might stop the process of accessing of the memory for GC.
			m_GCHandle = GCHandle.Alloc(m_BaseEditorCtrl);

			// Add FlexGridBaseEditor to FlexGrid_PosCtrl
			this.FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl as Control);
			(m_BaseEditorCtrl as Control).Visible = true;

			// For display key
			this.ActiveControl = (m_BaseEditorCtrl as Control);

			// イベントライブラリの登録
            m_EventTransferInstance.AddEventLibrary(llDataElementID, m_iItemID);
			// 通知ノード受け渡し用リストに登録する
            m_EventTransferInstance.AddNotifyNode(llDataElementID, m_iItemID);
			// メニューハンドラの登録
            m_EventTransferInstance.AddMenuHandler(llDataElementID, m_iItemID);

			// イベント登録
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.UpdateData,
                                         new EventFuncVoid(UpdateData));
            // Each of the following handlers is registered under the same element and item pair,
            // which is how ClearEvent finds and removes them.
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.UpdateGuidance,
                                         new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.ChangeTreeSelection,
                                         new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.Reinitialize,
                                         new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.UpdateTreeStatus,
                                         new EventFuncVoid(UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.ShowContextMenu,
                                         new EventFuncPoint(ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.RegistOperationData,
                                         new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.UpdateParameterTree,
                                         new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID,
                                            m_iItemID,
                                        EventType.ActiveParameter,
                                         new EventFuncParamArgs(ActiveParameter));

			// The hosted editor is used both as IBaseChannelEditorControl and as
			// ChannelParameterControl. The result of its own InitializeControl becomes the result
			// of the whole setup.
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			BaseChannelEditorControl.SetDialogContexMenu(this);
            // The item number is passed as decimal text, so 14101 becomes "14101".
            return ((ChannelParameterControl)m_BaseEditorCtrl).InitializeControl(llDataElementID, Convert.ToString(m_iItemID));
		}

		/// <summary>
		/// Form resize event
		/// FormのResizeイベントが追加されていないので、イベントタブでイベントを追加した
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_Resized(object sender, EventArgs e)
		{
			// The "as" cast yields null instead of throwing while no editor exists yet.
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;

			//エディタ生成前にリサイズイベントが発行され呼ばれてくるのでチェックする
			if (m_BaseEditorCtrl != null)
			{
				// Column widths are fixed only for the active group.
				BaseChannelEditorControl.FixColWidth(m_stActiveGroup.wGroupID);
			}
		}
        #endregion

		#region Desingner should add IPartsEditorDialogControlFXV method

		/// <summary>
		///	初期化
		/// </summary>
		public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
		{
			// This overload does no work and always reports success; the real setup is in the
			// five-argument overload.
			return true;
		}

		/// <summary>
		/// Defaultボタン押下時のイベント
		/// 保持しているアイテムのデフォルト値にデータを戻します。
		/// </summary>
		/// <param name="OperationData">Undo情報</param>
		public Boolean RestoreDefaultValue(ref OperationData OperationData)
		{
			// The hosted editor must be a ChannelParameterControl; its item controller is
			// enumerated item by item.
			ChannelParameterControl BaseChannelEditorControl = m_BaseEditorCtrl as ChannelParameterControl;
			ParameterChannelItemController ItemController = BaseChannelEditorControl.GetParameterItemController();
			foreach (ParameterChannelItemInfo ItemInfo in ItemController)
			{
				// The modified flag is judged from the state before the restore, so a control that
				// was already at defaults stays unmodified.
				if (!ItemInfo.IsDefaultValue()) m_bModified = true;
				EdittingData EdittingData = ItemInfo.RestoreDefaultValue();
				// 値が変わっていれば、格納する
				if (EdittingData.IsEditting())
				{
					// Only changed items are added to OperationData for undo. With three items of
					// which one differs from its default, one entry is added.
					OperationData.AddData(EdittingData);
				}
			}

			//本体項目と拡張項目の依存チェック
			ItemController.ChangeValiableItem();

			//コントロールの更新
			BaseChannelEditorControl.UpdateGrid();

			(m_EventTransferInstance as EventTransfer).FireEvent(m_llDataElementID, m_iItemID, EventType.UpdateData, EventParam.None);

			// Returns true in every case, including when nothing changed; UpdateData has already
			// been fired for this element and item.
			return true;
		}

		/// <summary>
		/// 編集値をエンティティに反映する、同一ユニット内の整合性チェックも同時に行う。項目毎に異なる必要がある場合はオーバーライドする
		/// </summary>
		/// <returns>エディット値をエンティティに押し込む処理の成否</returns>
		public bool ApplyEditValue()
		{
			#region オンライン動作確認サポート機能(RT285607対応 パラメータのオフラインモード追加)
			// The hardware info service is resolved on each call, and the support query below
			// decides which path is taken.
			IHWInfoProvider pSrcProvider;
			ServiceProvider sProvider = new ServiceProvider();
			sProvider.ProvideService<IHWInfoProvider>(out pSrcProvider);

            // 対象ユニットのオフライン動作確認サポートが有効な場合にのみ動作
            int wOffline = pSrcProvider.GetSupportInfo(1ul, 11300ul);
            // Only a result of exactly 1 makes the editor apply its values. Any other result skips
            // the editor and only clears the modified flag.
            if (wOffline == 1)
            {
                bool bResult = (m_BaseEditorCtrl as IBaseChannelEditorControl).ApplyEditValue();

                if (bResult)
                {
                    //Undo情報削除
                    m_UndoInfoCtrl.ClearAllData();
                    // Undo data and the modified flag are cleared only on success, so a failed
                    // apply keeps both.
                    m_bModified = false;
                }

                return bResult;
            }
            #endregion
            // On this path no edit value is pushed through the editor, yet the call still reports
            // success.
            m_bModified = false;
            return true;
		}

		/// <summary>
		/// エディット値に対してチェックを行う。ＯＫ終了時には異常時にｔｒｕｅを返す関数を呼び出されてチェックを行う。
		/// </summary>
		/// <param name="bCheckOnly">チェックのみフラグ</param>
		/// <param name="Checker">チェッカーアクセス</param>
		/// <returns>項目毎に異なる必要がある場合はオーバーライドする</returns>
		public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
		{
            #region オンライン動作確認サポート機能(RT285607対応 パラメータのオフラインモード追加)
			// This is the same service query as in ApplyEditValue. When it returns 1, checking is
			// skipped here while ApplyEditValue applies through the editor; for any other value
			// the reverse holds.
			IHWInfoProvider pSrcProvider;
			ServiceProvider sProvider = new ServiceProvider();
			sProvider.ProvideService<IHWInfoProvider>(out pSrcProvider);

            // 対象ユニットのオフライン動作確認サポートが有効な場合にはチェックしない
            int wOffline = pSrcProvider.GetSupportInfo(1ul, 11300ul);
            if (wOffline == 1)
            {
                return true;
            } 
            #endregion

			// The result starts true and is only ever lowered, so one failing item makes the whole
			// result false.
			bool bCheckSimpleRack = true;
			// エディットボックスのエディット値の反映と内容チェック
			ChannelParameterControl BaseChannelEditorControl = m_BaseEditorCtrl as ChannelParameterControl;
			List<ParameterChannelItemInfo> checkItemInfo;

			bool brc = BaseChannelEditorControl.GetChannelParameterInfo(out checkItemInfo);

			if ( brc )
			{
				// エディット値の反映
				if (!RegistNodeEdittingValue(checkItemInfo))
				{
					// If any edit value cannot be registered, the element is restored to its save
					// point with an empty child name, and the check stops before any checker runs.
					EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llDataElementID, String.Empty, false);
					return false;
				}

				foreach (ParameterChannelItemInfo ItemInfo in checkItemInfo)
				{
					// Item types 1 and 35 are skipped, just as in RegistNodeEdittingValue. The
					// do-while(false) body runs exactly once, and both checks run even when the
					// first one failed, so the checker collects every error for the item.
					if (1 != ItemInfo.ItemType && 35 != ItemInfo.ItemType) do
					{
						if (false == Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llDataElementID, m_szChildElementName))
						{
							bCheckSimpleRack = false;
						}
						if (false == Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llDataElementID, m_szChildElementName))
						{
							bCheckSimpleRack = false;
						}
					} while(false);
				}
			}

			//エラー情報の取得
			ChangeErrorItems(Checker, checkItemInfo);

			//チェック終了後はエラー情報の再描画が必要なので、再描画する
			BaseChannelEditorControl.UpdateGrid();

			// Error flags have been refreshed and the grid redrawn before this result is returned.
			return bCheckSimpleRack;
		}

		/// <summary>
		/// Pushes edit values for modified items, skipping types 1 and 35. The &amp;&amp; chain
		/// short-circuits, so RegistEditValue is called only for modified items. The loop stops at
		/// the first failure and leaves later items unregistered; an empty list returns true.
		/// </summary>
		public bool RegistNodeEdittingValue(List<ParameterChannelItemInfo> itemInfoList)
		{
			bool bRet = true;
			foreach (ParameterChannelItemInfo ItemInfo in itemInfoList)
			{
				if (1 != ItemInfo.ItemType && 35 != ItemInfo.ItemType && ItemInfo.IsModified() && !ItemInfo.RegistEditValue())
				{
					bRet = false;
					break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// Sets each item's error flag by looking for its NodeID among the checker's dwChkNodeID
		/// values; found items get true and the rest get false, so flags from an earlier check are
		/// overwritten. For three items where only the second node ID is listed, the flags become
		/// false, true, false. Each item scans the whole error list.
		/// </summary>
		private void ChangeErrorItems(CheckerAccessor checkerAccessor, List<ParameterChannelItemInfo> checkItemInfoList)
		{
			List<ST_PARAM_CHECKRESULT> stCheckInfoList = new List<ST_PARAM_CHECKRESULT>();
			checkerAccessor.GetErrorInfoList(ref stCheckInfoList);

			//アイテム毎で、エラー情報があるかどうない比較する
			foreach (ParameterChannelItemInfo ItemInfo in checkItemInfoList)
			{
				//エラーアイテム情報が無い場合は、falseをセットする
				if (-1 == stCheckInfoList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckInfo)
												{
													return stCheckInfo.dwChkNodeID == ItemInfo.NodeID;
												}))
				{
					ItemInfo.ItemError = false;
				}
				else
				{
					ItemInfo.ItemError = true;
				}
			}
		}

		/// <summary>
		/// エディット値をワークエリアに登録する
		/// </summary>
		/// <returns>ワークエリアへの登録成否</returns>
		public bool RegistEditValue(CheckerAccessor Checker)
		{
			// Does no work and always returns true; edit values are pushed in CheckEditValue
			// through RegistNodeEdittingValue.
			return true;
		}

		/// <summary>
		/// ユーザがデータ変更したか問い合わせる関数。
		/// </summary>
		/// <returns>真：未反映データがあれば。偽：エディット値がエンティティに押し込まれている。</returns>
		public bool IsModified()
		{
			return m_bModified;
		}

		/// <summary>
		/// 現在の表示情報がデフォルトかどうか確認する
		/// </summary>
		/// <returns>真：はい。偽：デフォルトでない</returns>
		public bool IsDefaultValue(bool bSubWnd = false)
		{
			// Any single non-default item ends the scan. An empty item list counts as default.
			bool bRet = true;	// 真：デフォルトの場合。偽：デフォルトでない場合
			ChannelParameterControl BaseChannelEditorControl = m_BaseEditorCtrl as ChannelParameterControl;
			ParameterChannelItemController ItemController = BaseChannelEditorControl.GetParameterItemController();
			foreach (ParameterChannelItemInfo ItemInfo in ItemController)
			{
				if (!ItemInfo.IsDefaultValue())
				{
					bRet = false;
					break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// データの見た目状態を返す関数。おもにメニューの反映のため。
		/// </summary>
		/// <returns>各状態の定数値を返却する</returns>
		public ushort CheckDataStatus(bool bSubWnd = false)
		{
			// Three-state result with a fixed priority: any error gives NG; otherwise any
			// non-default item gives EDIT; otherwise DEFAULT.
			bool bDefaultError = false;	// 偽：デフォルトエラー無し。真：デフォルトエラー有り
			bool bNonDefaultItem = false;	// 真：非規定値あり。偽：非規定値無し

			List<ParameterChannelItemInfo> ItemInfo;

			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			// If the item list cannot be fetched, neither flag is set and DEFAULT is returned.
			if (BaseChannelEditorControl.GetChannelParameterInfo(out ItemInfo))
			{
				foreach (ParameterChannelItemInfo Item in ItemInfo)
				{
					// Item types 2, 1 and 6 take no part in the status.
					if (2 != Item.ItemType && 1 != Item.ItemType && 6 != Item.ItemType)
					{
						//非規定値判定
						ushort wNonDefaultItem = Item.CheckDataStatus();
						// Status 1 marks a non-default value, but scanning continues because a
						// later item may still report an error.
						if (1 == wNonDefaultItem)
						{
							bNonDefaultItem = true;
						}
						// Status 2 ends the scan at once because NG outranks everything; items
						// returning 1 and then 2 give NG.
						if (2 == wNonDefaultItem)
						{
							bDefaultError = true;
							break;
						}
					}
				}
			}

			if (bDefaultError)
			{
				return StateCode.DATA_STATUS_NG;
			}
			if( bNonDefaultItem )
			{
				return StateCode.DATA_STATUS_EDIT;
			}
			return StateCode.DATA_STATUS_DEFAULT;
		}

		/// <summary>
		/// 表示領域にNodeIDに該当するアイテムがあるかどうかを調べる
		/// </summary>
		/// <param name="dwNodeID">指定アイテムのノードＩＤ</param>
		/// <returns>真：該当有り。偽：該当無し</returns>
		public bool IsIncludeNodeID(uint dwNodeID)
		{
			// This node ID is reported as present without consulting the editor, so it counts as
			// included even when no grid item carries it.
			if ((uint)FXUItemID.FX5UCPUFX_CAN_USE_S_81_OUTPUT_AFTER_EVERY_SCAN == dwNodeID)	// RT188213 CC-Linkマスタ局対応時にフラグやユニット設定を追加した関数で、
			{																				// ツリーの状態を取得する際に引数が要７－Ｓにより、falseが返却される為、
				return true;																// 特別にここで処理しています。
			}

			// 表示のみ
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			List<ParameterChannelItemInfo> ParameterChannelItemInfoList;

			// For every other ID this is a linear scan over the editor's items; a failed fetch
			// returns false.
			bool bRetc = BaseChannelEditorControl.GetChannelParameterInfo(out ParameterChannelItemInfoList);

			if (bRetc)
			{
				foreach (ParameterChannelItemInfo ParameterChannelItemInfo in ParameterChannelItemInfoList)
				{
					if (dwNodeID == ParameterChannelItemInfo.NodeID)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 緒元のスレッドが運んで来たデータを書き込む。この場合は簡易メニューで選択したパス名のファイル。
		/// </summary>
		/// <param name="binary">パス名</param>
		public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
		{
			// なし
		}

		/// <summary>
		/// 変わりました表示の更新
		/// </summary>
		/// <param name="args"></param>
		public void UpdateWindow(ParamEventArgs args)
		{
			//処理しない
		}

		/// <summary>
		/// 指定グループに表示状態を切り替える
		/// </summary>
		/// <param name="wGroupID">表示へ切り替えるグループＩＤ</param>
		/// <returns>処理結果</returns>
		protected override bool DisplayParameterData(ushort wGroupID)
		{
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;

			//ユニットグループに対しての処理なので、表示数は全項目になる為、サブウインドウの表示数を０件指定する
			BaseChannelEditorControl.SwitchingShowGroup(wGroupID, true);
			//ユニットグループに対しての処理なので、表示される行はＲｏｗ０で表示される項目にカーソルを合わせる為、カーソル位置を０で指定する
			BaseChannelEditorControl.JumpCursor(m_stActiveGroup.dwJumpRow);
			// The cursor row comes from the dwJumpRow of m_stActiveGroup, not from wGroupID, so
			// m_stActiveGroup must already be set, as Initialize does before calling this.
			return true;
		}

		/// <summary>
		/// Only dwHorizontal reaches the editor; dwColumn is not used.
		/// </summary>
		protected override void JumpCursor(uint dwColumn, uint dwHorizontal)
		{
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			BaseChannelEditorControl.JumpCursor(dwHorizontal);
		}

		/// <summary>
		/// グループ切り替え時にチェック可能か確認する
		/// </summary>
		/// <param name="wGroupID">切り替え先のグループ番号</param>
		/// <returns>処理結果</returns>
		protected override bool SwitchingCheckParameter(ushort wGroupID)
		{
			// Returns the editor's answer unchanged.
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			//グループ切り替え可否
			return BaseChannelEditorControl.SwitchingCheckParameter(wGroupID);
		}

		/// <summary>
		/// 検索ページ初期化
		/// </summary>
		/// <param name="txt"></param>
		protected override void Search(string txt)
		{
			// Each item is listed at most once: a name match wins, and the description is tested
			// only when the name does not contain the text. IndexOf(string) compares using the
			// current culture, and an empty search text matches every item at position 0.
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			List<ParameterChannelItemInfo> ItemInfoList;

			bool bRetc = BaseChannelEditorControl.GetChannelParameterInfo(out ItemInfoList);
			if (bRetc)
			{
				foreach (ParameterChannelItemInfo Info in ItemInfoList)
				{
					//アイテム名称に一致するのにスルー項目を入れない
					if (0 <= Info.ItemName.IndexOf(txt))
					{
						// The index returned by the list box Add is the key in m_SearchInfo that
						// SearchJump later uses to find this item again.
						int idx = ListBox_Search.Items.Add(Info.ItemName);
						m_SearchInfo.Add(idx, Info);
					}
						//備考に一致するのにスルー項目を入れない
					else if (0 <= Info.Description.IndexOf(txt))
					{
						int idx = ListBox_Search.Items.Add(Info.Description);
						m_SearchInfo.Add(idx, Info);
					}
				}
			}
		}

		protected override void SearchJump(int idx)
		{
			// idx must be a key stored by Search, and the cast expects the stored value to be a
			// ParameterChannelItemInfo.
			ParameterChannelItemInfo Info = (ParameterChannelItemInfo)m_SearchInfo[idx];

			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;
			//表示グループに応じた項目を、ＦｌｅｘＧｒｉｄに生成し最初の一行を指定する
			BaseChannelEditorControl.SwitchingShowGroup(Info.GroupID, true);
			//表示グループに応じた項目のカーソル位置をを指定する
			BaseChannelEditorControl.JumpCursor(Info.ItemID);
		}

		protected override bool OnOKButton()
		{
			// A failed check returns false and leaves the dialog open and the undo data intact.
			bool bResult = (m_BaseEditorCtrl as IBaseChannelEditorControl).CheckEditValue();
			if (bResult)
			{
				m_UndoInfoCtrl.ClearAllData();
				m_bModified = true;

				(m_EventTransferInstance as EventTransfer).FireEvent(m_llDataElementID, EventType.UpdateData, EventParam.None);

				// Setting DialogResult on the modally shown dialog closes it, so ShowDialog in
				// ShowSubWindow returns OK and the cancel restore is skipped.
				m_ModbusDeviceSettingDialog.DialogResult = DialogResult.OK;
			}

			return bResult;
		}

		protected override void OnChangeParameterGroup()
		{
			// Only forwards to the base class.
			base.OnChangeParameterGroup();	// 規定値反映状態を更新する
		}

		protected override void OnFX3UDefaultButton()
		{
			//本当にＦＸ３Ｕのデフォルトにしてよいのか確認するダイアログを表示する
			string szPartsEditorDlgCtrlEdit = StringResource.Instance.GetString(GXW3StringID.STR_ID_PARTSEDITORDLGCTRLEDIT);
			// The message box defaults to the No button, so pressing Enter does not restore the
			// values.
			DialogResult MessageBoxresult = System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_ID_PARTSEDITORDLGCTRLEDIT_009), szPartsEditorDlgCtrlEdit,
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

			// Any answer other than Yes leaves the values untouched.
			if (DialogResult.Yes == MessageBoxresult)
			{
				(m_BaseEditorCtrl as IBaseChannelEditorControl).RestoreFX3UDefaultValue(m_stActiveGroup.wGroupID);
			}
		}

		public void ShowSubWindow(Control ParentControl)
		{
			// The flag is saved so that a cancelled dialog can put it back.
			bool oldM_bModified = m_bModified;

			ChannelParameterControl ChannelParamCtrl = m_BaseEditorCtrl as ChannelParameterControl;
			List<ParameterChannelItemInfo> ItemInfoList = ChannelParamCtrl.GetParameterItemController();
			// Three parallel lists receive exactly one entry per item, in order, so index idx in
			// the restore loop reaches the same item's saved data.
			List<object> lstOriginalEditValue = new List<object>();
			List<object> lstOriginalItemErr = new List<object>();
			List<object> lstOriginalDefaultValue = new List<object>();

			//共有データ（UseData off）につき、ワークをとって、キャンセル時はリストア、それ以外は変更を反映する
			for (int idx = 0; idx < ItemInfoList.Count; idx++)
			{
				// Each value is saved as unsigned, text or signed according to the item type,
				// together with the item's error flag and default value.
				switch (ItemInfoList[idx].ItemType)
				{
					case 7://数値(semantic decision required)
					case 8://レジスタ
					case 9://リンクレジスタ
					case 21://十進数（ユーザ指定）RT210126 要望小項目56
					case 22://ビット上位（ユーザ指定）RT210126 要望小項目56
					case 23://ビット下位（ユーザ指定）RT210126 要望小項目56
						lstOriginalEditValue.Add(ItemInfoList[idx].GetEditValueUInt());
						lstOriginalItemErr.Add(ItemInfoList[idx].ItemError);
						lstOriginalDefaultValue.Add(ItemInfoList[idx].DefaultValue);
						break;
					case 3://コンボボックス
					case 5://エディットボックス（数値入力）
					case 6://エディットボックス（IPアドレス入力）
					case 10://文字列
					case 14://ASCII文字列
					case 29://バッファメモリアドレス入力
					case 31://エディットボックス（曜日指定入力）
						lstOriginalEditValue.Add(ItemInfoList[idx].GetEditValueStr());
						lstOriginalItemErr.Add(ItemInfoList[idx].ItemError);
						lstOriginalDefaultValue.Add(ItemInfoList[idx].DefaultValue);
						break;
					case 25://符号付１０進数
						lstOriginalEditValue.Add(ItemInfoList[idx].GetEditValueInt());
						lstOriginalItemErr.Add(ItemInfoList[idx].ItemError);
						lstOriginalDefaultValue.Add(ItemInfoList[idx].DefaultValue);
						break;
					// Other types get null placeholders only to keep the lists aligned. The
					// restore loop has no branch that reads them for these types.
					default:
						lstOriginalEditValue.Add(null);
						lstOriginalItemErr.Add(null);
						lstOriginalDefaultValue.Add(null);
						break;
				}
			}

			// Any result other than OK, including closing the dialog, triggers the restore; OK
			// comes only from OnOKButton.
			if (DialogResult.OK != m_ModbusDeviceSettingDialog.ShowDialog())
			{
				m_bModified = oldM_bModified;// 編集値反映前の値を保持（変更前の値に初期化）

				// キャンセル時Settingデータを格納？処理は引き続きパーツエディタ編集を継続となるので、元のデータに戻す
				for (int idx = 0; idx < ItemInfoList.Count; idx++)
				{
					switch (ItemInfoList[idx].ItemType)
					{
						// These types are skipped here, and any type not listed in this switch is
						// left unchanged as well.
						case 4://数値
						case 11://IPアドレス
						case 12://数値（ループ）
						case 13://レジスタ情報
						case 15://コンボボックス
						case 16://接続機器情報（グループ指定）
						case 17://変動項目情報
						case 18://Ｅｘ命令情報
						case 19://空情報
						case 20://コントロールエンド指定
						case 24://Cnコンボボックス
							// 各ブロック内で変更処理をおこなっているため、何もしない
							continue;
						case 7://数値(semantic decision required)
						case 8://レジスタ
						case 9://リンクレジスタ
						case 21://十進数（ユーザ指定）RT210126 要望小項目56
						case 22://ビット上位（ユーザ指定）RT210126 要望小項目56
						case 23://ビット下位（ユーザ指定）RT210126 要望小項目56
							// The casts unbox the values saved by the first loop, so the
							// type-to-getter pairing must stay the same in both switches; changing
							// only one switch breaks the casts.
							ItemInfoList[idx].SetEditValueUInt((uint)lstOriginalEditValue[idx]);
							ItemInfoList[idx].ItemError = (bool)lstOriginalItemErr[idx];
							ItemInfoList[idx].DefaultValue = (string)lstOriginalDefaultValue[idx];
							break;
						case 3://コンボボックス
						case 5://エディットボックス（数値入力）
						case 6://エディットボックス（IPアドレス入力）
						case 10://文字列
						case 14://ASCII文字列
						case 29://バッファメモリアドレス入力
						case 31://エディットボックス（曜日指定入力）
							ItemInfoList[idx].SetEditValueStr((string)lstOriginalEditValue[idx]);
							ItemInfoList[idx].ItemError = (bool)lstOriginalItemErr[idx];
							ItemInfoList[idx].DefaultValue = (string)lstOriginalDefaultValue[idx];
							// Only the text-based types call SetDefaultItem after their values are
							// restored.
							ItemInfoList[idx].SetDefaultItem();
							break;
						case 25://符号付１０進数
							ItemInfoList[idx].SetEditValueInt((int)lstOriginalEditValue[idx]);
							ItemInfoList[idx].ItemError = (bool)lstOriginalItemErr[idx];
							ItemInfoList[idx].DefaultValue = (string)lstOriginalDefaultValue[idx];
							break;
					}
				}

				// コンボボックスについてはアイテム種別を見て対応しているためデータ変更前に保持する
				ChannelParamCtrl.GetParameterItemController().ChangeValiableItem();

				// Unit items, multi-valid items and combo info are recomputed from the restored
				// values before the grid redraws and UpdateData is fired.
				ChannelParamCtrl.GetParameterItemController().ChangeUnitItem();
				ChannelParamCtrl.GetParameterItemController().ChangeMultiValidItem();
				ChannelParamCtrl.GetParameterItemController().ChangeComboInfo();// アイテム名称・選択値をLANG毎に登録

				ChannelParamCtrl.UpdateGrid();

				(m_EventTransferInstance as EventTransfer).FireEvent(m_llDataElementID, Convert.ToUInt32(m_iItemID), EventType.UpdateData, EventParam.None);
			}
			// The dialog is hidden, not disposed, so it can be shown again; Terminate disposes it.
			m_ModbusDeviceSettingDialog.Hide();
		}

		/// <summary>
		/// ユニット共通：
		/// 次変換形式の更新を行なう
		/// </summary>
		/// <returns></returns>
		public int OnUpdateInputFormatLast()
		{
			// PartsEditor取得
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;

			// Group ID 6 is tested before category 101, so a group 6 entry with category 101 still
			// picks the remote-data menu. The three sibling methods below use the same order.
			if (6 == m_stActiveGroup.wGroupID)//7-2Sリモート
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatLast_InRemoteData);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatLast_InFpParameter);//RT127677対応 汎⽤データ選択又はIO変換制御モード呼出UIの表示要望(Ver4.14)
			}
			else
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatLast_InParameter);
			}
		}

		/// <summary>
		/// ユニット共通：
		/// 次変換へのシグネチャ
		/// </summary>
		/// <returns></returns>
		public void OnInputFormatLast()
		{
			// This uses the same choice as OnUpdateInputFormatLast, so the menu state and the
			// fired handler always refer to the same menu type.
			if (6 == m_stActiveGroup.wGroupID)//7-2Sリモート
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatLast_InRemoteData);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatLast_InFpParameter);//RT127677対応 汎⽤データ選択又はIO変換制御モード呼出UIの表示要望(Ver4.14)
			}
			else
			{
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatLast_InParameter);
			}
		}

		/// <summary>
		/// ユニット共通：
		/// 次小数点位置の更新を行なう
		/// </summary>
		/// <returns></returns>
		public int OnUpdateInputFormatPoint()
		{
			// PartsEditor取得
			IBaseChannelEditorControl BaseChannelEditorControl = m_BaseEditorCtrl as IBaseChannelEditorControl;

			// Same group-then-category choice as OnUpdateInputFormatLast, applied to the
			// decimal-point menu types.
			if (6 == m_stActiveGroup.wGroupID)//7-2Sリモート
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatPoint_InRemoteData);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatPoint_InFpParameter);//RT127677対応 汎⽤データ選択又はIO変換制御モード呼出UIの表示要望(Ver4.14)
			}
			else
			{
				return BaseChannelEditorControl.OnUpdateMenu(MenuType.OnInputFormatPoint_InParameter);
			}
		}

		/// <summary>
		/// ユニット共通：
		/// 次小数点位置へのシグネチャ
		/// </summary>
		/// <returns></returns>
		public void OnInputFormatPoint()
		{
			if (6 == m_stActiveGroup.wGroupID)
			{
				//7-2Sリモート
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatPoint_InRemoteData);
			}
			else if (m_stActiveGroup.wCategoryID == 101)
			{
				//RT127677対応 汎⽤データ選択又はIO変換制御モード呼出UIの表示要望(Ver4.14)
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatPoint_InFpParameter);
			}
			else
			{
				// Fallback for every group other than 6 whose category is not 101.
				m_EventTransferInstance.FireHandler(m_llDataElementID, MenuType.OnInputFormatPoint_InParameter);
			}
		}
		#endregion

		#region 汎用パーツエディタ内で使っている関数
		/// <summary>
		/// グループ情報の作成
		/// </summary>
		/// <param name="llElementID">エンティティID</param>
		/// <returns>グループ情報作成結果</returns>
		private bool CreateGroupInfo(ulong llElementID)
		{
			// 標準ユニット情報取得
			ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();

			if (!ParamAccessor.ConnectParameterData(llElementID))
			{
				return false;
			}

			//アクティブグループの初期化
			m_stGroupArray.Clear();

			// ユニット種別、局種別の文字列を取得する
			if (!EntityAccessor.GetModuleKindStr(llElementID, ref m_szUnitKind, ref m_szStationKind))
			{
				// The group array is already cleared at this point, so a failure leaves it empty
				// and Initialize stops.
				return false;
			}

			// ユニット名称取得
			string szUnitName;
			if (!EntityAccessor.GetUnitName(llElementID, out szUnitName))
			{
				// The unit name and the same kind-plus-item key used by PreparePartsEditors select
				// the groups.
				return false;
			}

			// グループ情報取得
            return ParamAccessor.GetGroupInfo(szUnitName, m_szUnitKind + m_szStationKind + m_iItemID.ToString(), ref m_stGroupArray);
            // ex. モジュール用の場合、item=14101で、「ユニット種別Str + 局番Str + item」なので、Ethernetユニットの場合は、「CC-Link2Str + 00Str + 14101」にしている
		}
		#endregion

		#region Desigber created.
		public void ShowSubWindow(Control ParentControl, IOCheckMap IOCheckLibrary)
		{
			// Debug.Assert(false) fires only in builds that define DEBUG; in other builds this
			// overload returns without any effect.
			System.Diagnostics.Debug.Assert(false, "Don't use this method");
		}

		/// <summary>
		/// When the entity's update-status flag is already true, the check runs directly. Otherwise
		/// the method takes a save point, sets the flag to true and saves, runs the check, then
		/// takes another save point, writes the flag back and saves. If writing the flag fails,
		/// SAVE_RESTORE rolls back to the latest save point.
		/// </summary>
		protected override void OnCheck()
		{
			// Window更新　処理を止める
			EntityAccessor EditEntity = new EntityAccessor();
			if (!EditEntity.ConnectEntity(m_llDataElementID, m_szChildElementName))
			{
				return;
			}

            // This variable keeps the value read here, and the later write-back reuses it, so the
            // flag is returned to false after the check.
            bool bEntityUpdateFlag = false;
            // A nonzero return means the read failed, and the check is then skipped without
            // notice.
            if (0 != EditEntity.GetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bEntityUpdateFlag))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
			{
				return;
			}

			if (!bEntityUpdateFlag)
			{
				if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llDataElementID, m_szChildElementName, false))
				{
					return;
				}

				// Window更新　処理を止める
				bool bFlg = true;
                if (0 != EditEntity.SetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bFlg))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
				{
					EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llDataElementID, m_szChildElementName, false);
					return;
				}

				// Window更新終了 実行
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llDataElementID, m_szChildElementName, false);

				// Check処理を別途実行
				OnCheckButton();

				// ユニット情報更新(バイナリ作成)前に()Window更新再開
				if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llDataElementID, m_szChildElementName, false))
				{
					return;//ワークエリアの書き換えが再開できなかった場合終了
				}

                if (0 != EditEntity.SetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bEntityUpdateFlag))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
				{
					EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llDataElementID, m_szChildElementName, false);
					return;
				}

				// Reserve終了 実行
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llDataElementID, m_szChildElementName, false);
			}
			else
			{
				// When the flag is already true, the check runs without touching save points or
				// the flag.
				OnCheckButton();
			}
		}

		/// <summary>
		/// Same guarded sequence as OnCheck, with OnOKButton as the inner step; the boolean result
		/// of OnOKButton is not used here.
		/// </summary>
		protected override void OnOK()
		{
			// Window更新　処理を止める
			EntityAccessor EditEntity = new EntityAccessor();
			if (!EditEntity.ConnectEntity(m_llDataElementID, m_szChildElementName))
			{
				return;
			}

            bool bEntityUpdateFlag = false;
            if (0 != EditEntity.GetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bEntityUpdateFlag))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
			{
				return;
			}

			if (!bEntityUpdateFlag)
			{
				if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llDataElementID, m_szChildElementName, false))
				{
					return;
				}

				// Window更新　処理を止める
				bool bFlg = true;
                if (0 != EditEntity.SetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bFlg))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
				{
					EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llDataElementID, m_szChildElementName, false);
					return;
				}

				// Window更新終了 実行
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llDataElementID, m_szChildElementName, false);

				// ＯＫ処理
				OnOKButton();

				// ユニット情報更新(バイナリ作成)前に()Window更新再開
				if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llDataElementID, m_szChildElementName, false))
				{
					return;//ワークエリアの書き換えが再開できなかった場合終了
				}

                if (0 != EditEntity.SetEditingValue_Boolean((uint)MultipleElements.MOL_ENTITY_UPDATE_STATUS_FLAG, ref bEntityUpdateFlag))  // MOL_STATEは"MOL_ENTITY_UPDATE_STATUS_FLAG"
				{
					EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, m_llDataElementID, m_szChildElementName, false);
					return;
				}

				// Reserve終了 実行
				EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llDataElementID, m_szChildElementName, false);
			}
			else
			{
				OnOKButton();
			}
		}

		/// <summary>
		/// The components container is disposed first, then Terminate runs. Its null checks make
		/// repeated calls skip released resources, though ClearEvent runs on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				this.Terminate();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows the OK button and hooks SizeChanged to Control_Resized, which can fire before the
		/// editor exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKButton.Visible = true;

			this.SizeChanged += new EventHandler(Control_Resized);
		}

		/// <summary>
		/// RT246742
		/// </summary>
		private static class DevItem
		{
			/// <summary>
			/// Named ushort constants 1 through 6.
			/// </summary>
			public const ushort None = 1;
			public const ushort Title = 2;
			public const ushort Combo = 3;
			public const ushort Edit = 4;
			public const ushort DevRange = 5;
			public const ushort DevTotal = 6;
		}
		#endregion
	}


	/// <summary>
	/// 印刷画面用Partsディターコントローラ（ISO9000対応）
	/// </summary>
	public class ParamModbusDeviceDialogEditorControlPrint : ParamModbusDeviceDialogEditorControl
	{
        /// <summary>
        /// Appends "Print" to the class name before PreparePartsEditors creates the editor, so an
        /// entry named "XEditor" creates "XEditorPrint".
        /// </summary>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
		{
			stPartsEditorInfo.szClassName += "Print";	//時間が無い為、プリント用のクラス名を決定付けるだけの処理を組み込み
		}

		private List<string> szSubItemNameList = new List<string>();
		private List<string> szOptionList = new List<string>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">イベントトランスファー</param>
		public ParamModbusDeviceDialogEditorControlPrint(EventTransfer EventTransferInstance)
			: base(EventTransferInstance)
		{
		}

		/// <summary>
		/// サブ印刷用印刷対象ドキュメントを取得する
		/// </summary>
		/// <param name="stDispPatternInfo"></param>
		/// <param name="ParentControl"></param>
		/// <returns>印刷対象ドキュメント</returns>
		public override System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
		{
			// Clears the sub-document request flag and appends the current item name to the
			// sub-item name list before asking the editor for its document.
			stDispPatternInfo.bGetSubPrintDocument = false;
			stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

			// iItemScrType starts at 0 and is passed by ref; its value after the call is not read.
			int iItemScrType = 0;
			return (m_BaseEditorCtrl as IBaseEditorControl).PrintDocument(true,
										   ref iItemScrType,
										   ref stDispPatternInfo);
		}
	}
}
