/*
 * Runs the protocol-specific part of the EtherNet/IP configuration edit window: load-time setup of
 * title, captions, images and first selection, warnings once the window is shown, EDS profile
 * registration, deletion and management, adding catalog units as local stations, and custom
 * painting and formatting of the station list. Most handlers follow one pattern: call a core or
 * data-control method, compare its uint return code with SOLNORIAReturnCode.SUCCESS, and on
 * failure show MSGID_00010004, the same message their catch blocks show. The data controller is
 * reached by casting cConfigrationSettingDataCtrl to MILALIAConfigurationSettingDataCtrl, the core
 * through cCoreCtrl, and the unit catalog through m_cMILALIAUnitCatalog, whose Update is called
 * after profile changes so the catalog shows them. OnLoadForProtocol subscribes the figure-view
 * and list-change events and sets the first selection that later handlers start from.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    #region リソース参照設定

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Utility;
    using Mileria.SOLNORIA.Protocol.EIP.Properties;


    #endregion

    /// <summary>
    /// MILALIABaseEditクラスに関する定義を行います。
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal partial class MILALIABaseEdit : Mileria.SOLNORIA.Common.SOLNORIABaseEdit
    {
		#region イベント処理

        /// <summary>
        /// Loadイベント後の編集ウィンドウ生成処理を行います。
        /// OnLoadイベントからコンフィグレーション設定編集ウィンドウ生成制御クラス固有の部分を分離するために使用します。
        /// </summary>
        protected override void OnLoadForProtocol()
        {
            //タイトルを設定する
            this.Text = string.Format(
                SOLNORIACultureInfo.CurrentCulture,
                Resources.ETHERNETIP_CONFIGURATION_WINDOW_TITLE,
                ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cMasterStationData.usIoTopNo.ToString("X4", SOLNORIACultureInfo.CurrentCulture));

            // The title set just above shows the master station's usIoTopNo as four uppercase hex
            // digits, so a value of 1000 appears as 03E8. The row-move buttons then get their
            // tooltips.
            m_ToolTip.SetToolTip(m_MoveUpButton, Resources.MOVEUP_TOOLTIP);
            m_ToolTip.SetToolTip(m_MoveDownButton, Resources.MOVEDOWN_TOOLTIP);

            // 一番目のモジュールを選択状態にする
            cFigureView[0, 0].Selected = true;

            //システム構成パネルマスタステーションのダブルクリックイベントを登録
            ((MILALIAFigureView)cFigureView).OnMouseDownToStation += OnFigureMouseDown;

            //システム構成パネル マスターステーション以外のダブルクリックイベント
            ((MILALIAFigureView)cFigureView).OnStationCellClicked += OnFigureStationCellMouseDown;

            //ローカルステーションリスト行選択モード変更
            cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            
            // Focus goes to the station list so keyboard navigation starts there.
            ActiveControl = cStationList;

            // Any default selection is cleared first. Then the current cell and its selection are
            // both set to the first cell of row 0, which in CellSelect mode highlights only that
            // cell. Row 0 has to exist at this point or the indexer throws.
            cStationList.ClearSelection();
            cStationList.CurrentCell = cStationList[0, 0];
            cStationList[0, 0].Selected = true;
		            
            //設定データを監視する
            ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cStationBindingAdapterList.OnEIPListChanged += OnStationListChanged;

            // Pixels of MAKE_TRANSPARENT_COLOR are made transparent once. The same copy and paste
            // Image instances are then given to both the main menu items and the context menu
            // items below.
            Image copyImage = Mileria.SOLNORIA.Common.Properties.Resources.COPY_BMP;
            ((Bitmap)copyImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);

            Image pasteImage = Mileria.SOLNORIA.Common.Properties.Resources.PASTE_BMP;
            ((Bitmap)pasteImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);

            // Every caption comes from the protocol resource strings. The figure-view context
            // items reuse the same strings as their station-list counterparts: delete, system
            // form, module and connection.
            m_ToolStripMenuItemI.Text = Resources.TOOLSTRIPMENUITEM_I;
            m_ToolStripMenuItemP3.Text = Resources.TOOLSTRIPMENUITEM_P3;
            m_ToolStripMenuItemK.Text = Resources.TOOLSTRIPMENUITEM_K;
            m_ToolStripMenuItemS.Text = Resources.TOOLSTRIPMENUITEM_S;
            m_ToolStripMenuItemO.Text = Resources.TOOLSTRIPMENUITEM_O;
            m_ToolStripMenuItemT2.Text = Resources.TOOLSTRIPMENUITEM_T2;
            m_cDestructionExitMenuItem.Text = Resources.M_CDESTRUCTIONEXITMENUITEM;
            m_cSaveExitTopMenuItem.Text = Resources.M_CSAVEEXITTOPMENUITEM;
            m_ToolStripMenuItemE.Text = Resources.TOOLSTRIPMENUITEM_E;
            m_ToolStripMenuItemC.Text = Resources.TOOLSTRIPMENUITEM_C;
            m_ToolStripMenuItemC.Image = copyImage;
            m_ToolStripMenuItemP.Text = Resources.TOOLSTRIPMENUITEM_P;
            m_ToolStripMenuItemP.Image = pasteImage;
            m_ToolStripMenuItemA1.Text = Resources.TOOLSTRIPMENUITEM_A1;
            m_ToolStripMenuItemD.Text = Resources.TOOLSTRIPMENUITEM_D;
            m_ToolStripMenuItemV.Text = Resources.TOOLSTRIPMENUITEM_V;
            m_ToolStripMenuItemW.Text = Resources.TOOLSTRIPMENUITEM_W;
            m_ToolStripMenuItemU.Text = Resources.TOOLSTRIPMENUITEM_U;            
            // The unit window and output window items take their images straight from the common
            // resources, without the transparency step used for copy, paste and the row-move
            // buttons.
            m_ToolStripMenuItemU.Image = (Image)Mileria.SOLNORIA.Common.Properties.Resources.UNIT_WINDOW_BMP;
            m_ToolStripMenuItemO1.Text = Resources.TOOLSTRIPMENUITEM_O1;
            m_ToolStripMenuItemO1.Image = (Image)Mileria.SOLNORIA.Common.Properties.Resources.OUTPUT_WINDOW_BMP;
            m_ToolStripMenuItemT.Text = Resources.TOOLSTRIPMENUITEM_T;
            m_ToolStripMenuItemP1.Text = Resources.TOOLSTRIPMENUITEM_P1;
            m_cRegsterProfileMenuItem.Text = Resources.M_CREGSTERPROFILEMENUITEM;
            m_cDeleteProfileMenuItem.Text = Resources.M_CDELETEPROFILEMENUITEM;
            m_cManagementProfileMenuItem.Text = Resources.M_CMANAGEMENTPROFILEMENUITEM;
            m_ToolStripMenuItemH.Text = Resources.TOOLSTRIPMENUITEM_H;
            m_ToolStripMenuItemH1.Text = Resources.TOOLSTRIPMENUITEM_H1;
            m_ToolStripMenuItemA2.Text = Resources.TOOLSTRIPMENUITEM_A2;
            m_cDestructionExitTopMenuItem.Text = Resources.M_CDESTRUCTIONEXITTOPMENUITEM;
            m_cSaveExitMenuItem.Text = Resources.M_CSAVEEXITMENUITEM;
            m_ContextStripMenuItemCopy.Text = Resources.CONTEXTSTRIPMENUITEMCOPY;
            m_ContextStripMenuItemCopy.Image = copyImage;
            m_ContextStripMenuItemPaste.Text = Resources.CONTEXTSTRIPMENUITEMPASTE;
            m_ContextStripMenuItemPaste.Image = pasteImage;
            m_ContextStripMenuItemAll.Text = Resources.CONTEXTSTRIPMENUITEMALL;
            m_ContextStripMenuItemDelete.Text = Resources.CONTEXTSTRIPMENUITEMDELETE;
            m_ContextStripMenuItemVertical.Text = Resources.CONTEXTSTRIPMENUITEMVERTICAL;
            m_ContextStripMenuItemBotttom.Text = Resources.CONTEXTSTRIPMENUITEMBOTTTOM;
            m_ContextStripMenuItemCheck.Text = Resources.CONTEXTSTRIPMENUITEMCHECK;
            m_ContextStripMenuItemSystemForm.Text = Resources.CONTEXTSTRIPMENUITEMSYSTEMFORM;
            m_ContextStripMenuItemConnection.Text = Resources.CONTEXTSTRIPMENUITEMCONNECTION;
            m_ContextStripMenuItemSystem.Text = Resources.CONTEXTSTRIPMENUITEMSYSTEM;
            m_ContextStripMenuItemModule.Text = Resources.CONTEXTSTRIPMENUITEMMODULE;
            m_FigureConTextDelete.Text = Resources.CONTEXTSTRIPMENUITEMDELETE;
            m_FigureConTextSystem.Text = Resources.CONTEXTSTRIPMENUITEMSYSTEMFORM;
            m_FigureConTextModule.Text = Resources.CONTEXTSTRIPMENUITEMMODULE;
            m_FigureConTextConnection.Text = Resources.CONTEXTSTRIPMENUITEMCONNECTION;

            // Each row present at this point gets the station list context menu assigned to its
            // ContextMenuStrip.
            foreach (DataGridViewRow row in cStationList.Rows)
            {
                row.ContextMenuStrip = m_ContextMenuStrip;
            }

            // 行移動ボタンに画像を指定する
            Image imageUp = Mileria.SOLNORIA.Common.Properties.Resources.ROW_MOVEUP_BMP;
            ((Bitmap)imageUp).MakeTransparent(MAKE_TRANSPARENT_COLOR);
            Image imageDown = Mileria.SOLNORIA.Common.Properties.Resources.ROW_MOVEDOWN_BMP;
            ((Bitmap)imageDown).MakeTransparent(MAKE_TRANSPARENT_COLOR);

            // The up and down images have had MAKE_TRANSPARENT_COLOR removed before they are put
            // on the row-move buttons.
            this.m_MoveUpButton.Image = imageUp;
            this.m_MoveDownButton.Image = imageDown;

			// Runs the selection-changed logic once for the initial first-row selection. A
			// non-success code ends the dialog with DialogResult.Abort.
			if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged ()) {
				this.DialogResult = DialogResult.Abort;
				this.Close ();
			}

            // This caption assignment comes after the abort check and runs even when Close has
            // just been requested.
            m_DetectDeviceButton.Text = Resources.DETECTDEVICE_BUTTON;
		}

        /// <summary>
        /// Shownイベント後の編集ウィンドウ生成処理を行います。
        /// OnLoadイベントからコンフィグレーション設定編集ウィンドウ生成制御クラス固有の部分を分離するために使用します。
        /// </summary>
        protected override void OnShownForProtocol()
        {
            // The two checks are independent, so both warnings can appear one after the other.
            // MSGID_00020001 comes first, when catalog data is missing. MSGID_00020006 follows,
            // when the connection list controller has set bIsFixCheckIdentity.
            if (((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).IsNotExistCatalogData())
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00020001);
            }

            //IP Address not match                
            if (((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl.bIsFixCheckIdentity)
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00020006);
            }
        }

        /// <summary>
        /// MNCツールバー メニュー 削除のクリックイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元メニューアイテム</param>
        /// <param name="e">クリックイベント引数</param>
        private void OnToolMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // GetRealActiveControl resolves the control that really has focus, starting from
                // ActiveControl. If that fails, the click reports a system error and nothing is
                // deleted.
                Control currentControl = default(Control);
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(ActiveControl, out currentControl))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                //アクティブコントロールがユニットカタログコントロールおよびユニットカタログコントロールが保持するコントロール群のいずれかである場合
                if (m_cUnitCatalogSplitContainer.Panel1.Contains(currentControl))
                {
                    // Deletion runs only when the focused control lies inside the first panel of
                    // the unit catalog split container; with focus anywhere else the click does
                    // nothing. The wait cursor covers OnDeleteStationList, and on failure a
                    // Default-cursor scope is opened before the message box is shown.
                    using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
                    {
                        //削除アクション実行
                        if (SOLNORIAReturnCode.SUCCESS != OnDeleteStationList())
                        {
                            //エラーメッセージ
                            using (new SOLNORIACurrentCursor(Cursors.Default))
                            {
                                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one thrown inside OnDeleteStationList, ends in the same
                // system error message.
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// プロファイル登録を行います。
        /// </summary>
        /// <param name="sender">イベント発生元メニューアイテム</param>
        /// <param name="e">クリックイベント引数</param>
        private void OnRegisterProfileMenuItemClick(object sender, EventArgs e)
        {
            try
            {
                // Stays null only when the dialog is cancelled, and in that case the method
                // returns before the list is used.
                List<string> cEdsFileList = null;

                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = Resources.TITLE_EDS_FILE_SELECT;
                    openFileDialog.Filter = FILEFILTER_EDS;
                    // Multiselect allows several EDS files to be registered in one call. FileNames
                    // is copied into the list handed to the core.
                    openFileDialog.Multiselect = true;
                    if (DialogResult.Cancel == openFileDialog.ShowDialog())
                    {
                        return;
                    }
                    cEdsFileList = new List<string>(openFileDialog.FileNames);

                } // end using

                // SOLNORIAMessageViewer のインスタンスを作ります
                MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(cCoreCtrl);
                // This empty list is replaced through the out parameter of RegisterProfile.
                List<SOLNORIAOutputWindowData> cOutputDataList = new List<SOLNORIAOutputWindowData>();

                // コアクラスの関数を呼び出す
                // 出力データは、cOutputDataListと、cMessageViewer に出てくる
                bool RegisteredUnit = false;
                // RegisterProfile puts messages for the user into cMessageViewer and output-window
                // rows into cOutputDataList. Through RegisteredUnit it reports whether the catalog
                // gained units, which later decides whether the catalog is reloaded.
                uint uiRetCode = ((MILALIACoreCtrl)(object)cCoreCtrl).RegisterProfile(cEdsFileList, cMessageViewer, out cOutputDataList, out RegisteredUnit);

                // 戻り値を確認して、出力、または処理中断
                if (SOLNORIAReturnCode.INVALID_ARGS == uiRetCode)
                {
                    // 内部エラー
                    cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010004);    //EIPBeditRes.rc MSGID_00010004 システムエラーが発生しました。
                    // INVALID_ARGS becomes SYSTEM_ERROR once the system error message is queued,
                    // so the checks below treat it like any other failure.
                    uiRetCode = SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 成功したか？
                if (SOLNORIAReturnCode.SUCCESS == uiRetCode)
                {
                    //_cOutputWindowSplitContainerがパネルを持っているなら　パネル表示してください
                    if (m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        // On success the output pane is expanded if it was collapsed, so the
                        // registration results are visible.
                        m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }

                    //出力データが存在する場合、出力先をメッセージに設定
                    if (0 < cOutputDataList.Count)
                    {
                        // When there is output, the error, warning and information filters are all
                        // switched on so that no row is hidden. With an empty list the filters
                        // keep their current state.
                        cOutputWindow.bErrorButtonChecked = true;
                        cOutputWindow.bWarningButtonChecked = true;
                        cOutputWindow.bInformationButtonChecked = true;
                    }
                    // 出力ウィンドウ
                    if (SOLNORIAReturnCode.SUCCESS != cOutputWindow.ShowOutputData(cOutputDataList, false, true))
                    {
                        // ShowOutputData失敗
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        // A failed ShowOutputData ends the handler before the message viewer is
                        // shown and before the catalog update and list refresh.
                        return;
                    }
                }

                // メッセージビューア
                cMessageViewer.Show(this);

                // 成功でなければ、returnで終了する
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    // The viewer above is shown on success and on failure alike, so messages from
                    // RegisterProfile always appear. Only a successful registration continues past
                    // this point.
                    return;
                }

                // 最新情報に更新する必要があるならば
                if (RegisteredUnit)
                {
                    // The catalog is reloaded only when RegisterProfile reports registered units.
                    // Here Update gets true, while the deletion and management paths pass false.
                    uiRetCode = m_cMILALIAUnitCatalog.Update(null, true);

                    // 更新に失敗した場合、エラーにして終了
                    if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }

                //リストの再表示
                uiRetCode = this.RefreshStationList(true);
                // The station list is refreshed after every successful registration, whether or
                // not the catalog changed. A refresh failure shows the system error.
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                // Exceptions from the file dialog, the core call, output display or refresh all
                // end in the system error message.
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// プロファイル削除
        /// </summary>
        /// <param name="sender">イベント発生元メニューアイテム</param>
        /// <param name="e">クリックイベント引数</param>
        private void OnDeleteProfileMenuItemClick(object sender, EventArgs e)
        {
            // Does the same deletion as the unit catalog context-menu handler OnDeleteProfile,
            // since both call DeleteProfile.
            DeleteProfile();
        }

        /// <summary>
        /// プロファイル管理
        /// </summary>
        /// <param name="sender">イベント発生元メニューアイテム</param>
        /// <param name="e">クリックイベント引数</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        private void OnManagementProfileMenuItemClick(object sender, EventArgs e)
        {
            // Set from the dialog on the normal path, or forced to true on any failure. It is read
            // in the finally block, which runs on every exit, including both return statements
            // below.
            bool bRefreshUnitCatalog = false;

            try
            {
                uint uiRetCode = SOLNORIAReturnCode.SUCCESS;

                using (MILALIAProfileMgrDlg profileMngDlg = new MILALIAProfileMgrDlg(((MILALIACoreCtrl)cCoreCtrl), ((MILALIAUnitCatalogDataCtrl)cCoreCtrl.cUnitCatalogDataCtrl)))
                {
                    // Initialize must succeed before the dialog is shown. A failure is turned into
                    // MILALIAProfileMgrDlgException so it reaches the catch and its refresh path.
                    uiRetCode = profileMngDlg.Initialize();
                    if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                    {
                        // 処理でエラーが発生した時は処理を抜ける
                        throw new MILALIAProfileMgrDlgException();
                    }

                    // ダイアログ表示(モーダル)
                    profileMngDlg.ShowDialog();
                    // Read after the modal dialog closes and before Terminate, which is called
                    // only on this normal path.
                    bRefreshUnitCatalog = profileMngDlg.IsRefreshUnitCatalog();
                    profileMngDlg.Terminate();
                }

                return;
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                // On any error the flag is forced on, so after the message the finally block still
                // reloads the catalog with Update(null, false).
                bRefreshUnitCatalog = true;
                return;
            }
            finally
            {
                // ダイアログの削除動作を行ったかどうか
                if (bRefreshUnitCatalog)
                {
                    // ユニットカタログの更新
                    m_cMILALIAUnitCatalog.Update(null, false);
                }
            }
        }

        /// <summary>
        /// ユニットカタログ コンテキストメニュー プロファイル削除のクリックイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元メニューアイテム</param>
        /// <param name="e">クリックイベント引数</param>
        private void OnDeleteProfile(object sender, EventArgs e)
        {
            DeleteProfile();
        }

        /// <summary>
        /// プロファイル削除を行います。
        /// </summary>
        private void DeleteProfile()
        {
            // Filled by GetSelectedUnit. A failing call and a null result (no unit selected) both
            // report the system error.
            MILALIAUnitCatalogData cSelectUnitData = null;

            try
            {
                //選択中のユニット情報を取得
                uint uiRetCode = m_cMILALIAUnitCatalog.GetSelectedUnit(out cSelectUnitData);
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                
                //選択中のユニットが存在しない場合
                if (null == cSelectUnitData)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Preinstalled units get their own confirmation, MSGID_00030006, which names the
                // unit through strUnitName. Other units get MSGID_00030005. Only a No answer stops
                // the deletion.
                DialogResult uiResult = DialogResult.No;
                if (!m_cMILALIAUnitCatalog.IsPreInstallUnit(cSelectUnitData))
                {
                    uiResult = SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00030005);
                }
                else
                {
                    uiResult = SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00030006, cSelectUnitData.strUnitName);                    
                }

                if (DialogResult.No == uiResult)
                {
                    return;
                }

                // A new viewer collects the messages produced by the core deletion.
                MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(cCoreCtrl);
                
                //プロファイル削除実施
                uiRetCode = ((MILALIACoreCtrl)cCoreCtrl).DeleteProfile(cSelectUnitData, cMessageViewer);
                // INVALID_ARGS becomes SYSTEM_ERROR with the system error message queued, in the
                // same way as registration.
                if (SOLNORIAReturnCode.INVALID_ARGS == uiRetCode)
                {
                    // 内部エラー
                    cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010004);    //EIPBeditRes.rc MSGID_00010004 システムエラーが発生しました。
                    uiRetCode = SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Queued messages are shown for every non-success code, CANCEL included. CANCEL
                // then returns, while other failure codes fall through to the catalog reload
                // below.
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {                    
                    cMessageViewer.Show(this);
                }

                if (SOLNORIAReturnCode.CANCEL == uiRetCode)
                {
                    return;
                }
                
                // ユニットカタログを再ロードする
                uiRetCode = m_cMILALIAUnitCatalog.Update(null, false);
                // The catalog has just been reloaded with Update(null, false) after any deletion
                // that was not cancelled. A reload failure shows the system error.
                if (SOLNORIAReturnCode.SUCCESS != uiRetCode)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// ユニットカタログの追加項目がクリックされたイベント処理。
        /// </summary>
        /// <param name="sender">本メソッドの呼び出し元のインスタンス。</param>
        /// <param name="e">本イベント発生元から渡されるイベント引数。</param>
        private void OnAddUnitMenuItemClick(object sender, MILALIAUnitCatalogEventArgs e)
        {
            try
            {
                // The wait cursor covers the whole add. Each error path opens a Default-cursor
                // scope before its message box.
                using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
                {
                    // 追加不可ユニットのイベント発生はここで予期されない。
                    // 予期されない場合は追加しない。
                    if (!e.cUnitData.bIsSupport)
                    {
                        // A unit whose bIsSupport is false is rejected with the system error
                        // message and is not added.
                        using (new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }

                    // 追加動作
                    // 時間デバイスの個数は、現在常に 1 。
                    int iAddTimeCount = 1;

                    // 追加数が上限を超えていないかどうか確認する
                    bool bIsMax = false;
                    // CheckMaxStations is asked whether adding iAddTimeCount stations, 1 here,
                    // would go over the limit. A failing call is a system error. A true bIsMax
                    // shows MSGID_00040007 with MAX_LOCALSTATION as its parameter.
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).CheckMaxStations(iAddTimeCount, out bIsMax))
                    {
                        using (new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }

                    // 上限を超える場合、エラーダイアログを出して操作を終了する
                    if (bIsMax)
                    {
                        using (new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040007, ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).MAX_LOCALSTATION);
                            return;
                        }
                    }

                    // 追加位置の決定
                    // 最後の行の位置に挿入する
                    int iRow = ((IMNCEIPStationBindingAdapter)cStationList.Rows[cStationList.Rows.Count - 1].DataBoundItem).iNo + 1;

                    // 追加対象が特別ユニットの場合、チェックユニットが必要な場合がある。
                    MILALIAModuleSetting cMILALIAModuleSetting;
                    // The insert position computed just above is the last row's iNo plus one, so a
                    // last row numbered 5 gives 6. The list must hold at least one row: with none,
                    // the index is -1 and the throw ends in the catch.
                    MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(cCoreCtrl);
                    // GetInitialChassisUnit produces the module setting that is added with the
                    // unit, and it may queue its own messages in cMessageViewer. A failing call
                    // adds the system error to them.
                    if (SOLNORIAReturnCode.SUCCESS != GetInitialChassisUnit(e.cUnitData, out cMILALIAModuleSetting, cMessageViewer))
                    {
                        cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                    }
                    // Any queued message stops the add after the viewer is shown, not only the
                    // failure message. So nothing is added whenever GetInitialChassisUnit reported
                    // something.
                    if (cMessageViewer.bMessageIsRegisterd)
                    {
                        using (new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            cMessageViewer.Show(this);
						}

                        return;
                    }

                    // 行の追加動作
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).AddNewLocalStation(e.cUnitData, cMILALIAModuleSetting, iRow, null))
                    {
                        // AddNewLocalStation receives the unit, its initial module setting, the
                        // computed row number and null as its last argument. Failure shows the
                        // system error.
                        using (new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }

                    // 追加した行に移動する
                    // 追加対象以外が選択されている場合は、最後の行を選択する
                    // 注：行位置は追加した時（ボタンを押した時）から変化する可能性がある。

                    // リスト選択＆遷移ロジック
                    // ダブルクリック時と同じロジックを動かす
                    cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    // The list switches to FullRowSelect, the old selection is cleared, and the
                    // current cell moves to the first column of the last row before that whole row
                    // is selected. The list stays in FullRowSelect afterwards, unlike the
                    // CellSelect mode set at load.
                    cStationList.ClearSelection();
                    cStationList.CurrentCell = cStationList[0, cStationList.Rows.Count - 1];

                    cStationList.Rows[cStationList.Rows.Count - 1].Selected = true;
                }   // 全体でwait
            }
            catch
            {
                // An exception anywhere in the add, including the IMNCEIPStationBindingAdapter
                // cast on the last row, ends in the system error message.
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
		        
        /// <summary>
        /// ローカルステーションリストの CellPaintingイベント処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void StationList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row-header cells of data rows are custom-painted, and only when their
            // background is among the requested parts. Other cells paint normally. If anything
            // throws before Handled is set, the empty catch swallows it and the grid carries on
            // with its default painting.
            try
            {
                //Rowヘッダ部分
                if (e.ColumnIndex < 0 && e.RowIndex >= 0 && (e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
                {
                    //ローカルステーションリストなのでIMNCEIPStationBindingAdapterのアイコンを取得する
                    Image img = ((IMNCEIPStationBindingAdapter)cStationList.Rows[e.RowIndex].DataBoundItem).cIcon;

                    // PaintParts.Background と PaintParts.SelectionBackground のみを描画
                    DataGridViewPaintParts contentBack =
                        e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);

                    // The background and selection background are painted first so that the icon
                    // drawn next sits on top of them.
                    e.Paint(e.ClipBounds, contentBack);

                    if (null != img)
                    {
                        Rectangle rowHeaderCellBounds = e.CellBounds;
                        // The icon is centred horizontally and aligned to the top of the cell.
                        // With a 40-pixel header and a 16-pixel icon it starts at X + 12, and
                        // integer division drops an odd leftover pixel.
                        e.Graphics.DrawImage(img, rowHeaderCellBounds.X + (rowHeaderCellBounds.Width - img.Width) / 2, rowHeaderCellBounds.Y);
                    }

                    //残りの部分を描画
                    DataGridViewPaintParts others =
                        (e.PaintParts & ~contentBack) & ~DataGridViewPaintParts.ContentBackground;	// Rowヘッダからアイコン表示部分を 除外

                    // The remaining parts are painted after the icon, without those already
                    // painted and without ContentBackground, so borders and foreground are added
                    // without a content fill covering the icon.
                    e.Paint(e.ClipBounds, others);

                    e.Handled = true;   //デフォルトの塗りつぶし処理を走らせない
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// ステーションリストのセルが表示される際の動作処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void StationList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Each call first resets the cell to the Window and WindowText colours. The branches
            // then override by row kind and by the column's DataPropertyName. Columns no branch
            // matches keep these defaults and their ReadOnly state. Exceptions are swallowed,
            // leaving whatever style was set before the throw.
            try
            {
                //システム構成リストのマスタステーションの背景色
                Color MasterCellForeColor = SystemColors.Control;

                //編集可能
                Color EditEnableCellBackColor = SystemColors.ControlLight;

                //基本は編集可能色
                e.CellStyle.ForeColor = SystemColors.WindowText;
                //基本は編集可能色
                e.CellStyle.BackColor = SystemColors.Window;

                // The master row is the one whose bound item is a
                // MILALIAMasterStationBindingAdapter, and every one of its cells is made
                // read-only.
                if (cStationList.Rows[e.RowIndex].DataBoundItem as MILALIAMasterStationBindingAdapter != null)
                {
                    //マスタの場合セル編集不可にして、編集もできないようにする
                    ((DataGridView)cStationList)[e.ColumnIndex, e.RowIndex].ReadOnly = true;

                    if (MILALIAStationColumnConstant.NO_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        //No列の場合セルの中身は表示しない
                        e.CellStyle.BackColor = MasterCellForeColor;
                        // For the master row the No column is blanked by setting e.Value to null
                        // and is painted SystemColors.Control.
                        e.Value = null;
                    }
                    else if (MILALIAStationColumnConstant.CONNECTIONSETTING_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        //対向装置未設定の場合は文字色青
                        if (((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl.cMasterConnectionList.Count == 0)
                        {
                           // Blue text marks the connection-setting cell while the master
                           // connection list is empty. Local rows below repeat the same rule.
                           e.CellStyle.ForeColor = Color.Blue;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = SystemColors.WindowText;
                        }
                    }
                    else
                    {
                        // All other master cells get the ControlLight background.
                        e.CellStyle.BackColor = EditEnableCellBackColor;
                    }
                }
                else
                {
                    // For local rows the No, unit name, connection setting, module setting and
                    // slot counter columns are made read-only. Every other column keeps the
                    // editable defaults.
                    if (MILALIAStationColumnConstant.NO_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        ((DataGridView)cStationList)[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        //No列の場合編集不可能色に変更
                        e.CellStyle.BackColor = MasterCellForeColor;
                    }
                    else if (MILALIAStationColumnConstant.UNITNAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        //デバイス名、型名、付加仕様の場合は、セル編集不可で編集も行えないようにする
                        // Issue No.184 デフォルト名称(装置名称または手口名称)をユーザーが変更すると 装置名称または手口名称がデフォルト名称にならない
                        ((DataGridView)cStationList)[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        // The unit name is read-only but gets ControlLight, not the Control grey
                        // used for the No column.
                        e.CellStyle.BackColor = EditEnableCellBackColor;
                    }
                    else if (MILALIAStationColumnConstant.CONNECTIONSETTING_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        ((DataGridView)cStationList)[e.ColumnIndex, e.RowIndex].ReadOnly = true;

                        //対向装置未設定の場合は文字色青
                        if (((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl.cMasterConnectionList.Count == 0)
                        {
                            e.CellStyle.ForeColor = Color.Blue;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = SystemColors.WindowText;
                        }
                    }
                    else if (MILALIAStationColumnConstant.MODULESETTING_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName
                        || MILALIAStationColumnConstant.SLOTCOUNTER_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                    {
                        //シロットの設定は セル編集不可能等に設定
                        ((DataGridView)cStationList)[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        // This cast assumes every row that is not the master is bound to an
                        // MILALIALocalStationBindingAdapter. Any other type throws, and the catch
                        // below swallows it.
                        MILALIALocalStationData cCheckData = ((MILALIALocalStationBindingAdapter)cStationList.Rows[e.RowIndex].DataBoundItem).cLocalStationData;
                        // A local station without a module setting paints both slot columns
                        // ControlLight. When it has one, only the module setting column changes,
                        // to blue text, when isSetUpModuleSetting is false.
                        if (cCheckData.cModuleSetting == null)
                        {
                            //スロット設定がない場合なので編集可能色に変更
                            e.CellStyle.BackColor = EditEnableCellBackColor;
                        }
                        else if (MILALIAStationColumnConstant.MODULESETTING_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName
                            && !((MILALIALocalStationBindingAdapter)cStationList.Rows[e.RowIndex].DataBoundItem).isSetUpModuleSetting)
                        {
                            //モジュール設定かつチェックロジックで問題が発生してアウトな場合は青色表示
                            e.CellStyle.ForeColor = Color.Blue;
                        }
                    }

                }
            }
            catch { }

        }
        #endregion
    }
}
