/*
 * Connects a parts editor for web server accounts to one element's entity and checker, and opens a
 * modal account dialog whose grid rows become account-setting structs held in ItemInfo. On OK,
 * ShowSubWindow records before and after snapshots of ItemInfo as one undoable operation, and
 * RestoreEditOperation later replays it. Initialize must run first, because it stores the element
 * ID and child name and creates the entity and checker accessors that the check and registration
 * methods use. BuildItemInfoArray loads window info into ItemInfo. CheckAndRegistEditValue wraps
 * registration and checks between a save point and a restore, then refreshes error marks through
 * ChangeErrorItems and ChangeErrorStatus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// WebServerアカウントアイテムコントローラークラス
	/// </summary>
	public class WebServerAccountItemController
	{
		#region メンバ変数

		// エレメント存在ID
        protected ulong m_llElementID;
        // 子要素名
        private string m_szChildElementName;
		// 親コントロール
		private Control m_ParentControl;
		// チェッカーアクセッサ
        private CheckerAccessor m_CheckerAcs;
        // エンティティアクセッサ
        private EntityAccessor m_EntityAcs;
        // WndInfo
        private List<ST_PARAM_WNDINFO_ACCOUNT_ITEM> m_stWndInfoArray;
        // イベント転送インスタンス
        protected EventTransfer m_EventTransferInstance;

        // WebServerアカウントパーツエディタ情報
        public WebServerAccountItemInfo ItemInfo { get; set; }
        /// <summary>
        /// Exposes the entity accessor created in Initialize, and is null before that call.
        /// CheckAndRegistEditValue and the print subclass reach the entity through it.
        /// </summary>
        protected EntityAccessor EntityAccessor { get { return m_EntityAcs; } }
        /// <summary>
        /// Holds the dialog from the latest ShowSubWindow call. PreShowWebServerAccountDialog
        /// assigns it through its out parameter even when it returns false.
        /// </summary>
        protected WebServerAccountDialog m_dialog;
        
        #endregion

        /// <summary>
        /// もしPreviewを表示させたいなら、WebServerAccountItemControllerPrintをオーバーライドして下さい
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <returns>PreviewのPrintDocument</returns>
        public virtual PrintDocument GetWebServerAccountDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base controller has no preview, so callers get null here.
            return null;
        }

        /// <summary>
        /// PrintWebServerAccountDialogの場合、WebServerAccountDialogPrintを破棄する為にオーバーライドして下さい
        /// </summary>
        public virtual void DeleteWebServerAccountDialog() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public WebServerAccountItemController( EventTransfer EventTransferInstance )
        {
			m_EventTransferInstance = EventTransferInstance;
            // ItemInfo is created here rather than in Initialize, so the delegating members work
            // on an empty item even before Initialize or BuildItemInfoArray run.
            ItemInfo = new WebServerAccountItemInfo();
            m_stWndInfoArray = new List<ST_PARAM_WNDINFO_ACCOUNT_ITEM>();
        }

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="llElementID">エレメント存在ID</param>
		/// <param name="szChildElementName">子要素名</param>
		public bool Initialize( ulong llElementID, string szChildElementName )
		{
            // The IDs are stored before connecting because ConnectEntity, the checks and
            // BuildItemInfoArray all read these fields.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_EntityAcs = new EntityAccessor();
            if( !m_EntityAcs.ConnectEntity( m_llElementID, m_szChildElementName ) )
            {
                // The method returns at the first failed connection, so when the entity connect
                // fails the checker accessor is not created by this call.
                return false;
            }

            m_CheckerAcs = new CheckerAccessor();
            if( !m_CheckerAcs.ConnectChecker() )
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// サブウインドウ表示
		/// </summary>
        /// <param name="ParentControl">親コントロール</param>
		/// <param name="WebServerAccountControl">設定値を適用するWebServerアカウントコントロールのインスタンス</param>
		public void ShowSubWindow( Control ParentControl, Control WebServerAccountControl )
		{
            // The operation carries the editor control and, on OK, the before and after data that
            // form one undo entry.
            OperationData operation = new OperationData();
            operation.EditorControl = WebServerAccountControl;

            // 編集データ作成
            EdittingData edit = new EdittingData();
            // Both lists stay empty unless the dialog ends with OK.
            edit.BeforeListData = new List<object>();
            edit.AfterListData = new List<object>();

            // The parent is stored before the dialog is built because
            // PreShowWebServerAccountDialog passes it to SetData.
            m_ParentControl = ParentControl;

            // 編集前データ取得
            if (!PreShowWebServerAccountDialog(out m_dialog))
            {
                // If the dialog cannot be created or filled, nothing is shown and no event is
                // fired.
                return;
            }

            // ダイアログ表示
            DialogResult result;
            // With no parent handle, the dialog is centered on its own working area by hand; for
            // example, a 1920x1080 area and a 400x300 dialog give Left 760 and Top 390.
            IntPtr parentHandle = m_ParentControl.Handle;
            if (IntPtr.Zero == parentHandle)
            {
                int height = Screen.GetWorkingArea(m_dialog).Height;
                int width = Screen.GetWorkingArea(m_dialog).Width;
                m_dialog.Left = (width / 2) - (m_dialog.Width / 2);
                m_dialog.Top = (height / 2) - (m_dialog.Height / 2);
            }
            m_dialog.StartPosition = FormStartPosition.CenterParent;
            if (IntPtr.Zero != parentHandle)
            {
                // The dialog is owned by the form that contains the parent control.
                result = m_dialog.ShowDialog(m_ParentControl.FindForm());
            }
            else
            {
                result = m_dialog.ShowDialog();
            }

            // ダイアログの戻り値がOKの場合のみ値を確定する
            if (DialogResult.OK == result)
            {
				// 編集前のデータを保存
				edit.BeforeListData.Add( ItemInfo.GetAllValue() );

                // 選択行で各項目の確定
                List<ST_PARAM_ACCOUNT_SETTING> lstSetting = new List<ST_PARAM_ACCOUNT_SETTING>();
                // Each grid row becomes one setting, in row order. A grid with zero rows leaves
                // ItemInfo with an empty list after SetValueList.
                int iRowCount = m_dialog.dataGridView1.Rows.Count;
                for (int i = 0; i < iRowCount; i++)
                {
                    ST_PARAM_ACCOUNT_SETTING stSetting = new ST_PARAM_ACCOUNT_SETTING();

                    // Cell 1 holds the user name, and the column named by Cel_Column4 holds the
                    // password. Both are read as display text.
                    stSetting.UserName = m_dialog.dataGridView1.Rows[i].Cells[1].Value.ToString();
                    stSetting.Password = m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column4].Value.ToString();

                    // The two branches differ only in the second OperationPermission entry. Under
                    // pattern 1 it is always Disable, while other patterns read it from the
                    // SysWebWrite column. All other values are decided by comparing cell text with
                    // localized resource strings.
                    if (PatternType.Pattern == 1)
                    {
                        // OperationPermission
                        stSetting.OperationPermission.Clear();

                        // Systemの書き込み権限
                        if (m_dialog.dataGridView1.Rows[i].Cells[2].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisableDisplay))
                        {
                            // 無効
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Disable);
                        }
                        else
                        {
                            // 有効
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                        }

                        // User Defined Pageの書き込み権限
                        stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Disable);

                        // ViewPermission
                        stSetting.ViewPermission.Clear();

                        // 表示操作権限
                        if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_DisplyAuthority].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisplayPermitOperation))
                        {
                            // Display Operation Permissionに表示操作を選択した場合、Display Switching Permissionを有効であっても操作許可にする
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                            // 無効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Disable);
                        }
                        else if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_DisplyAuthority].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisplaySwitchingPermission))
                        {
                            // 無効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Disable);
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                        }
                        else
                        {
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                        }

                        // 初期表示
                        if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_InitDisply].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_UnuseDisplay))
                        {
                            // system
                            stSetting.InitDisply = (ushort)WebServerAccountCommon.State_Disable;   // 無効
                        }
                        else
                        {
                            // InitDisply is Disable only when the cell text equals the
                            // UnuseDisplay string. Any other text counts as Enable.
                            stSetting.InitDisply = (ushort)WebServerAccountCommon.State_Enable;   // 有効
                        }
                    }
                    else
                    {
                        // OperationPermission
                        stSetting.OperationPermission.Clear();

                        // Systemの書き込み権限
                        if (m_dialog.dataGridView1.Rows[i].Cells[2].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisableDisplay))
                        {
                            // The first OperationPermission entry is Disable only when cell 2
                            // shows the DisableDisplay string.
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Disable);   // 無効
                        }
                        else
                        {
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Enable);   // 有効
                        }

                        // User Defined Pageの書き込み権限
                        if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_SysWebWrite].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisableDisplay))
                        {
                            // web
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Disable);   // 無効
                        }
                        else
                        {
                            // Any text other than the DisableDisplay string in the SysWebWrite
                            // column enables this second permission.
                            stSetting.OperationPermission.Add((ushort)WebServerAccountCommon.State_Enable);   // 有効
                        }

                        // ViewPermission
                        stSetting.ViewPermission.Clear();

                        // 表示操作権限
                        if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_DisplyAuthority].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisplayPermitOperation))
                        {
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                            // 無効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Disable);
                        }
                        else if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_DisplyAuthority].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_DisplaySwitchingPermission))
                        {
                            // 無効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Disable);
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                        }
                        else
                        {
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                            // 有効
                            stSetting.ViewPermission.Add((ushort)WebServerAccountCommon.State_Enable);
                        }

                        // 初期表示
                        if (m_dialog.dataGridView1.Rows[i].Cells[WebServerAccountCommon.Cel_Column_InitDisply].Value.ToString() == StringResource.Instance.GetString(GXW3StringID.MsgID_UnuseDisplay))
                        {
                            // system
                            stSetting.InitDisply = (ushort)WebServerAccountCommon.State_Disable;
                        }
                        else
                        {
                            // ViewPermission maps the authority text as follows: PermitOperation
                            // gives [Enable, Disable], SwitchingPermission gives [Disable,
                            // Enable], and any other text gives [Enable, Enable].
                            stSetting.InitDisply = (ushort)WebServerAccountCommon.State_Enable;
                        }
                    }

                    lstSetting.Add(stSetting);
                }

                // The whole value list in ItemInfo is replaced. The before snapshot was taken just
                // above and the after snapshot is taken just below, so undo and redo can restore
                // either side.
                ItemInfo.SetValueList(lstSetting);

				// 編集後のデータを保存
				edit.AfterListData.Add( ItemInfo.GetAllValue() );

                // OperationData(編集前と編集後のデータを包含している)のバックアップインスタンスに保存
                operation.AddData(edit);

                //CommandExecuterに保存
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);

                // The check-result notification is fired after the operation is registered, with
                // no parameter.
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);

                // Returning here keeps the Cancel branch from firing a second notification.
                return;
            }

            // Dialog results other than OK and Cancel fire no event.
            if (DialogResult.Cancel == result)
            {
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }
		}

        /// <summary>
        /// WebServerアカウントダイアログ表示前情報取得
        /// </summary>
        /// <param name="dialog">WebServerアカウントダイアログ参照</param>
        /// <returns>処理結果</returns>
        protected bool PreShowWebServerAccountDialog(out WebServerAccountDialog dialog)
        {
            // WebServerアカウントダイアログ用データを取得
            List<ST_PARAM_ACCOUNT_SETTING> lstParamAccountSetting = new List<ST_PARAM_ACCOUNT_SETTING>();

            // The freshly made list is replaced by the current ItemInfo values, which seed the
            // dialog.
            lstParamAccountSetting = ItemInfo.GetAllValue();

            // WebServerアカウントダイアログのインスタンス作成
            dialog = CreateWebServerAccountDialog();
            if (dialog == null)
            {
                // The factory may return null; the print subclass does so when reading the entity
                // fails.
                return false;
            }

            // WebServerアカウントダイアログ初期化
            if (!dialog.SetData(m_ParentControl, lstParamAccountSetting))
            {
                // On a SetData failure the out parameter still refers to the created dialog, but
                // the caller treats the whole step as failed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// WebServerアカウントダイアログのインスタンス作成
        /// </summary>
        /// <returns>WebServerアカウントダイアログのインスタンス</returns>
        protected virtual WebServerAccountDialog CreateWebServerAccountDialog()
        {
            // This is a virtual factory, so a subclass can supply a different dialog, as the print
            // controller does.
            return new WebServerAccountDialog();
        }

        /// <summary>
        /// 編集値確定（単項目パーツエディタの編集値を確定）、再チェック
        /// </summary>
        /// <param name="Checker">関連関係をチェックするオブジェクト</param>
        /// <returns>true : 成功</returns>
        public bool RegistEditValue(ref CheckerAccessor Checker)
        {
            // Registration runs first. Error marks are then refreshed and focus is moved whatever
            // the registration outcome, and the registration result is returned unchanged.
            bool ret = RegistNodeEdittingValue(ref Checker);
            ChangeErrorItems(Checker, true);

            return ret;
        }

        /// <summary>
        /// 編集値確定（単項目パーツエディタの編集値を確定）
        /// </summary>
        /// <param name="Checker">関連関係をチェックするオブジェクト</param>
        /// <returns>true : 成功</returns>
        public bool RegistNodeEdittingValue(ref CheckerAccessor Checker)
        {
            // Registration is handled entirely by ItemInfo.
            return ItemInfo.RegistEditValue();
        }

        /// <summary>
        /// データ状態チェック
        /// </summary>
        /// <returns>データ状態</returns>
        public ushort CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        /// <summary>
        /// エラー箇所更新
        /// </summary>
        /// <param name="checker">チェッカーインスタンス</param>
        /// <param name="isActiveParameter">true : エラー箇所へフォーカスを移動する</param>
        public void ChangeErrorItems(CheckerAccessor checker, bool isActiveParameter = true)
        {
            // The error list is filled by the checker and always applied to ItemInfo. Focus moves
            // only when isActiveParameter is true and the checker reports an error.
            List<ST_PARAM_CHECKRESULT> errorInfo = new List<ST_PARAM_CHECKRESULT>();
            checker.GetErrorInfoList(ref errorInfo);
            ChangeErrorStatus(errorInfo);

            if (!isActiveParameter)
            {
                return;
            }

			if( checker.IsError() )
			{
				// Errorの場合はエラーのあるポイントにフォーカスを移動させる。
				ParamEventArgs pea = new ParamEventArgs();
				// The first entry in the checker's list picks the focus target. It may name a node
				// other than this item's, since this list is not filtered by node.
				pea.dwParam1 = errorInfo[0].dwChkNodeID;
				pea.dwParam2 = errorInfo[0].dwSubInfo;
				pea.dwParam3 = errorInfo[0].dwSubInfo2;
				pea.bParam1	 = true;
				m_EventTransferInstance.FireEvent( m_llElementID, EventType.ErrorOccurred, pea );
			}
        }

        /// <summary>
        /// エラー状態を更新
        /// </summary>
        /// <param name="checkResultList"></param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> checkResultList)
        {
            // 初期化
            Dictionary<uint, List<uint>> errorDict = new Dictionary<uint, List<uint>>();

            // 内容取得
            foreach (ST_PARAM_CHECKRESULT stCheckResult in checkResultList)
            {
                // Only results for this item's node are kept. They are grouped by dwSubInfo in
                // list order, with duplicates kept; for example, (N,2,5), (N,2,7), (N,3,1) give
                // {2:[5,7], 3:[1]}.
                if (stCheckResult.dwChkNodeID == ItemInfo.NodeID)
                {
                    if (!errorDict.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        errorDict.Add(stCheckResult.dwSubInfo, new List<uint>());
                    }
                    errorDict[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }

            // 判定
            int Index = checkResultList.FindIndex(
                delegate(ST_PARAM_CHECKRESULT stCheckResult)
                {
                    // FindIndex returns -1 when no result names this node, which clears the error
                    // flag. Otherwise the first match sets it.
                    return (stCheckResult.dwChkNodeID == ItemInfo.NodeID);
                }
            );

            // 自ノードのチェック結果があればエラー
            ItemInfo.SetError(((-1 == Index) ? false : true), errorDict);
        }

        /// <summary>
        /// 編集値のチェックと関係チェック
        /// </summary>
        /// <param name="checker">関連関係をチェックするオブジェクト</param>
        /// <returns>true : エラー無し</returns>
        public bool CheckEditValue(ref CheckerAccessor checker)
        {
            // The relation check runs only when the single-item check passes, so true means both
            // checks passed.
            bool ret;
            // 単項目エディタを確定、チェック
            ret = checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (ret == false)
            {
                return false;
            }

            // 関連関係をチェック
            ret = checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (ret == false)
            {
                return false;
            }

            return ret;
        }

        /// <summary>
        /// 値のチェック,編集値の確定
        /// </summary>
        public bool CheckAndRegistEditValue()
        {
			// Old results are cleared so that IsError below reflects only this run.
			m_CheckerAcs.ClearResults();
			
			// A save point is taken before anything is registered. If it fails, the method returns
			// false without touching the entity.
			if( !EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE_POINT,
                m_llElementID, m_szChildElementName,false ) )
			{
				return false;
			}

            if (!RegistNodeEdittingValue(ref m_CheckerAcs))
            {
                // When registration fails, the element is returned to the save point before
                // returning false.
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
                                              m_llElementID, m_szChildElementName,false);
                return false;
            }

            // Errors left by registration make the result false and skip the parameter checks.
            bool ret = !m_CheckerAcs.IsError();

            if (ret)
            {
                ret = CheckEditValue(ref m_CheckerAcs);
            }

            // Every path that passes the save point ends with this restore, whether the checks
            // passed or failed.
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE,
                                          m_llElementID, m_szChildElementName,false);

            // Error marks and focus are updated before the message box so the user sees where the
            // error lies.
            ChangeErrorItems(m_CheckerAcs, true);

            if (m_CheckerAcs.IsError())
            {
                m_CheckerAcs.ShowErrorMessage();
            }

            // True only when registration left no errors and both checks passed.
            return ret;
        }

		/// <summary>
		/// WebServerアカウントパーツエディタを初期化
		/// </summary>
		public void RestoreDefaultValue(ref OperationData operation)
		{
            // 構造体初期化
            ItemInfo.ItemErrorInfoClear();
            // ItemInfoのRestoreDefaultValue()呼出し
            EdittingData data = ItemInfo.RestoreDefaultValue();
			// データを記録し
			if( data.IsEditting() )
			{
			    // An undo entry is added only when ItemInfo reports an actual change, so resetting
			    // a value that is already default records nothing.
			    operation.AddData( data );
			}
		}

		/// <summary>
		/// 編集値確定（単項目パーツエディタの編集値を確定）
		/// </summary>
		/// <returns>true : 成功</returns>
		public bool ApplyEditValue()
		{
			return ItemInfo.ApplyEditValue();
		}

		/// <summary>
		/// 設定値に変更があるか
		/// </summary>
		/// <returns>true : 設定値に変更がある false : 設定値に変更がない</returns>
		public bool IsModified()
		{
			// 編集値取得
			return ItemInfo.IsModified();
		}

        /// <summary>
        /// Answers from ItemInfo whether the node ID belongs to this item.
        /// </summary>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return ItemInfo.IsIncludeNodeID(dwNodeID);
        }

		/// <summary>
		/// 復元 or 再実行
		/// </summary>
		/// <param name="operation">操作情報</param>
		public void RestoreEditOperation( OperationData operation )
		{
			// 逆リストを作成					
			if( operation.IsUndo )
			{
				// For undo, the edits are replayed in reverse order. Reverse changes the operation
				// object that was passed in.
				operation.Reverse();
			}

			foreach( EdittingData edit in operation )
			{
				// Edits that lack either list are skipped.
				if( edit.AfterListData != null && edit.BeforeListData != null )
				{
					// 値のリストを設定
					foreach( object pastData in edit.AfterListData )
					{
						// Each pass of the inner loop applies the first element of GetPasteList
						// for the undo direction. With the single snapshot that ShowSubWindow
						// stores, this happens once per edit.
						List<ST_PARAM_ACCOUNT_SETTING> lstPastData = (List<ST_PARAM_ACCOUNT_SETTING>)edit.GetPasteList(operation.IsUndo)[0];
						ItemInfo.SetValueList( lstPastData );
					}
				}
			}

            // After the values are restored, the cursor jumps to the setting-availability node
            // only when the parent is a SimpleParameterControl. The jump is also skipped when no
            // parent has been stored yet.
            SimpleParameterControl simpleParameterControl = m_ParentControl as SimpleParameterControl;
            if (simpleParameterControl != null)
            {
                simpleParameterControl.JumpCursorByNode(Mileria.GXW3.Utility.Managed.Parameter.NID.ENET_WEBSERVER_SettingAvailability);
            }

		}



        /// <summary>
        /// WndInfo情報よりアイテム情報初期化
        /// </summary>
        /// <returns>処理結果</returns>
        public bool BuildItemInfoArray()
        {
            // The window info for this element is read through a separate parameter-data accessor,
            // stored in ItemInfo, and then used to initialize ItemInfo. That step needs the
            // element ID and child name set by Initialize.
            ST_PARAM_WNDINFO_ACCOUNT_ITEM stItem = new ST_PARAM_WNDINFO_ACCOUNT_ITEM();

            // パラメータ情報アクセッサ
            ParameterDataAccessor obParamDataAcc = new ParameterDataAccessor();

            // パラメータ情報 接続
            if (!obParamDataAcc.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            // パラメータ情報取得
            if (!obParamDataAcc.GetWndInfo_Account(out stItem))
            {
                return false;
            }

            // インスタンス保存
            ItemInfo.SetWndStructInfo(stItem);

            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }

        // デフォルト値かどうか
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // The answer covers all values in ItemInfo, whatever bSubWnd holds.
            return ItemInfo.IsDefaultValueAll();
        }
	}
}
