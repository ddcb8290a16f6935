/*
 * Keeps the ladder editor in step with project elements and tears it down when it closes. Creation
 * and deletion signals for FB/function POUs and for device comments connect or disconnect
 * LabelAndDeviceCommentCallBack through the platform adapter. The returned slot ids are kept in
 * per-kind dictionaries or fields, and RemoveEntityCallback later releases them together with
 * every other registration the editor holds. OnUpdateViewModel refreshes the active grid pane
 * after a model update. Three finalize variants close the model and, only when commit is true,
 * dispose the splitter and timers. Column resize handlers keep widths at or above scaled defaults,
 * the splitter handlers open or close a view model per pane, and the grid asks here for its column
 * and row counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualC.MFC;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorControl
    {
        #region イベントハンドラ
        /// <summary>
        /// FB/ファンクションが作成された時の処理
        /// </summary>
        public bool OnFbFunCreated(IElement e, SignalArgs args)
        {
            // Dictionary.Add throws ArgumentException for an element id that is already recorded,
            // so a repeated creation signal for the same POU ends in the catch and returns false.
            try
            {
                // Elements that are neither IFunPou nor IFbPou are not connected, and the handler
                // still returns true.
                if (e is IFunPou)
                {
                    // SetElementConnect returns the slot id that RemoveElementConnect later needs,
                    // so it is stored under the element id for OnFbFunDeleted and
                    // RemoveEntityCallback to find.
                    ulong funSlotId = m_editorGridmodel.PlatformAdapter.SetElementConnect(LabelAndDeviceCommentCallBack, e.Id);
                    m_funSlotIdDictionary.Add(e.Id, funSlotId);
                }
                else if(e is IFbPou)
                {
                    // FB POUs use the same callback as functions but are recorded in their own
                    // dictionary, so each kind is released from its own map.
                    ulong fbSlotId = m_editorGridmodel.PlatformAdapter.SetElementConnect(LabelAndDeviceCommentCallBack, e.Id);
                    m_fbSlotIdDictionary.Add(e.Id, fbSlotId);
                }
                // Reached for every element type that threw nothing, including types that matched
                // no branch.
                return true;
            }
            catch //データの整合性のため、全ての例外を検知し、falseを返す必要がある
            {
                return false;
            }
        }

        /// <summary>
        /// FB,ファンクションが削除された場合の処理
        /// </summary>
        public bool OnFbFunDeleted(IElement e, SignalArgs args)
        {
            try
            {
                // Mirrors OnFbFunCreated: the element kind picks the dictionary that holds its
                // slot id.
                if (e is IFunPou)
                {
                    // The indexer throws KeyNotFoundException for an id that was never connected,
                    // which the catch reports as false. The entry is removed after disconnection,
                    // so RemoveALLCallBack does not disconnect it again when the editor closes.
                    ulong id = m_funSlotIdDictionary[e.Id];
                    m_editorGridmodel.PlatformAdapter.RemoveElementConnect(id, e.Id);
                    m_funSlotIdDictionary.Remove(e.Id);
                }
                else if (e is IFbPou)
                {
                    // Same rule as for functions: an unknown FB id fails through the catch, and
                    // the slot id entry is removed from the dictionary after disconnection.
                    ulong id = m_fbSlotIdDictionary[e.Id];
                    m_editorGridmodel.PlatformAdapter.RemoveElementConnect(id, e.Id);
                    m_fbSlotIdDictionary.Remove(e.Id);
                }
                // Element types other than function or FB POUs fall through to here unchanged and
                // report success.
                return true;
            }
            catch //データの整合性のため、全ての例外を検知し、falseを返す必要がある
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスコメントが作成された場合、モデル再構築を行う
        /// </summary>
        public bool OnDeviceCommentCreated(IElement e, SignalArgs args)
        {
            try
            {
                // The loaded ladder view model is unloaded on every call, before the type test, so
                // even a comment type matching neither branch still unloads it.
                m_editorGridmodel.UnloadLadderViewModel();
                // Only the global and local device comment types are connected; the type comes
                // from e.Type, not from an interface test as for POUs.
                if (Entity.Managed.Base.ProjectInfo.Project.Types.GlobalDeviceComment == e.Type)
                {
                    // One field holds the global comment slot id, so a second global creation
                    // signal replaces the stored id with the new one.
                    m_globalDeviceCommentId = m_editorGridmodel.PlatformAdapter.SetElementConnect(LabelAndDeviceCommentCallBack, e.Id);
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment == e.Type)
                {
                    // A local comment id that is already in the dictionary makes Add throw, and
                    // the handler returns false.
                    m_localDeviceCommentSlotIdDictionary.Add(e.Id, m_editorGridmodel.PlatformAdapter.SetElementConnect(LabelAndDeviceCommentCallBack, e.Id));
                }
                return true;
            }
            catch//データの整合性のため、全ての例外を検知し、falseを返す必要がある
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスコメントが削除された場合、モデル再構築を行う
        /// </summary>
        public bool OnDeviceCommentDeleted(IElement e, SignalArgs args)
        {
            try
            {
                // The global comment is disconnected with the single stored slot id, with no check
                // that a connection was ever recorded.
                if (Entity.Managed.Base.ProjectInfo.Project.Types.GlobalDeviceComment == e.Type)
                {
                    m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_globalDeviceCommentId, e.Id);
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment == e.Type && m_localDeviceCommentSlotIdDictionary.ContainsKey(e.Id))
                {
                    // Guarded by ContainsKey, so an unknown local comment id is skipped without an
                    // exception, unlike the indexer lookup in OnFbFunDeleted.
                    m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_localDeviceCommentSlotIdDictionary[e.Id], e.Id);
                    m_localDeviceCommentSlotIdDictionary.Remove(e.Id);
                }
                // Runs for every deletion, including types no branch matched. The comment cache is
                // cleared before RebuildViews so the rebuilt views do not read comments cached
                // before the deletion.
                m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                RebuildViews();
                return true;
            }
            catch//データの整合性のため、全ての例外を検知し、falseを返す必要がある
            {
                return false;
            }
        }

        /// <summary>
        /// ViewModel更新
        /// </summary>
        internal virtual void OnUpdateViewModel(object sender, EventArgs e)
        {
            // Returns at once while the converter is running, so no refresh, fold restore or
            // property window update happens during conversion.
            if (m_bIsConverterRunning)
            {
                return;
            }
            // When no LD body element is found, the stop-rebuild check is skipped and processing
            // continues.
            ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId); 

            if (ldBody != null)
            {
                // リビルド中フラグがTrueならリビルド処理はしない
                if (ldBody.GetLadderStorage().GetStopRebuildView())
                {
                    return;
                }
            }
            // Only a grid pane can be refreshed; any other active pane ends the handler before the
            // caches are touched.
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return;
            }
            LDEditorGridControl editControl = (LDEditorGridControl)m_splitterControl.ActivePane;
            // The trans list of the active pane's view model and the row height cache are cleared
            // on every update that gets this far, whatever its update type.
            m_editorGridmodel.GetLadderViewModel(editControl.LDEditorGridControlID).ClearTransList();
            m_editorGridmodel.ClearRowHeightCash();
            // Plain EventArgs give null here, so fold restoration is skipped and only the refresh
            // below runs.
            LadderModelEventArgs e2 = e as LadderModelEventArgs;
            if (e2 != null)
            {
                // Fold rows are rebuilt only for updates other than SINGLE, and never while an IST
                // edit is in progress in the pane.
                if ((Model.GridModel.GridModelCommon.UpdateModelType.SINGLE != e2.UpdateModelType) && !editControl.IsIstEditing())
                {
                    try
                    {
                        // EndUpdate sits in finally so painting resumes even if deleting or
                        // restoring fold rows throws. The top row is read first so the folds can
                        // be restored around the same scroll position.
                        editControl.BeginUpdate();
                        // 更新前に取っておく
                        int scrollRow = editControl.TopRowIndex;
                        // 折りたたみとなっている行を削除する。
                        editControl.EditorGridModel.DeleteAllCloseRowList();

                        // 折りたたみを復活させる
                        GetAndRefresFoldRow(editControl, scrollRow);
                    }
                    finally
                    {
                        editControl.EndUpdate();
                    }
                }
            }
            // Control.Invoke needs a created window handle, so the refresh and active-cell
            // correction run only after the handle exists. Invoke runs RefreshAndAfterProccess on
            // the UI thread and waits for it.
            if (IsHandleCreated == true)
            {
                Invoke(new MethodInvoker(RefreshAndAfterProccess));
                // Called after the refresh, so the active cell is corrected against the refreshed
                // grid.
                ReviseActiveCell(editControl);
            }

            // 自身の表示＆コンパイル完了後の場合にプロパティウィンドウの表示・更新を行う
            if ((WindowVisibility.IsWindowActuallyVisible(this) == true) &&
                (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId))
            {
                // The property window is refreshed only when the editor is actually visible and is
                // the window the platform reports as active.
                ShowFBPropertyWindow(true);
            }
            // Error highlight positions are cleared on every path that passes the early returns,
            // including when the handle was not yet created.
            ClearErrorBackColorPos();
        }


        /// <summary>
        /// グリッド及びビューモデルの終了処理
        /// </summary>
        public virtual void FinalizeEditor(bool commit)
        {
            // Any exception from StopConsumer is swallowed so the rest of the teardown still runs.
            try
            {
                m_editorGridmodel.PlatformAdapter.StopConsumer();
            }
            catch
            {
            }
            // 自身がアクティブウィンドウの場合はプロパティウィンドウの情報をクリアする
            if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
            {
                // Clears the property window only when this editor is the active window, so
                // another editor's property display is left alone.
                ShowFBPropertyWindow(false);
            }
            //　ナビゲーションビューモデル取得
            LadderViewModel a =  this.m_editorGridmodel.GetLadderViewModel(m_editorGridControl.LDEditorGridControlID);

            //------ナビゲーションイベント設定解除 -------
            //　ナビゲーションビューモデルの更新イベント登録解除
            a.UpdateViewModelEventHandler -= this.OnUpdateViewModel;

            // Dialog history for this POU is cleared before the panes are finalized.
            DialogRestoreData.GetDialogRestoreData().ProgHistoryClear(m_editorGridmodel.GetPouId());
            // Holds each splitter cell in turn while every row and column is scanned.
            var pane = (Control)null;
            LDEditorGridControl gridControl = null;
            // Every grid pane in the splitter is finalized, not just the active one; cells that
            // are not LDEditorGridControl are skipped.
            for (int row = 0; row < m_splitterControl.RowCount; row++)
            {
                for (int col = 0; col < m_splitterControl.ColumnCount; col++)
                {
                    pane = (Control)m_splitterControl.GetPane(row, col);
                    if (pane is LDEditorGridControl)
                    {
                        gridControl = (LDEditorGridControl)pane;
                        this.FinalizeGridControl(gridControl);
                    }
                }
            }
            //------ ナビゲーションイベント設定解除 -------
            //ISTビュー変更イベントハンドラ
            a.ChangeISTHeightEventHandler -= OnChangeISTHeight;


            //　ラダーブロックモデルを閉じる
            _ModelManager_CloseModel(m_editorGridmodel.LdBodyId, commit);

            //例外ハンドラ解除
            System.Windows.Forms.Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);
            //コールバック処理の破棄
            RemoveEntityCallback();

            // Without commit, only the model is closed and the callbacks are removed; the
            // splitter, its handlers and all three timers stay alive and subscribed.
            if (commit)
            {
                //モニター状態の破棄(モニター開始した状態の場合、モニタを停止する。)
                FinalizeMonitor();
                // The monitor is finalized before its status callback is removed.
                m_editorGridmodel.PlatformAdapter.RemoveMonitorStatusCallBack(m_MonitorStatusSlotId);

                // Dnavi
                DNaviFunctionIDManager.GetDNaviFunctionIDManager().ReleaseFunctionID(m_editorGridmodel.LdBodyId);

                //スプリッタペイン作成イベントハンドラを解除
                m_splitterControl.PaneCreated -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneCreated);

                //スプリッタペイン破棄イベントハンドラを解除
                m_splitterControl.PaneClosing -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneClosing);
                //スプリッタ仕切りの位置変更イベントハンドラを解除
                m_splitterControl.HSplitPosChanged -= new EventHandler(m_splitterControl_HSplitPosChanged);
                //スプリッタ仕切りのダブルクリックイベントハンドラを解除
                m_splitterControl.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(OnSpilitterDoubleClick);

                //ステップNO表示用のタイマーを解除
                m_DisplayStepNoTimer.Elapsed -= OnDisplayStepNoTimerElapsed;


                //スプリッタコントロールの破棄
                this.Controls.Remove(m_splitterControl);
                // Each event handler is detached before its control or timer is disposed, and the
                // fields are then set to null. A second call with commit true would therefore
                // dereference null fields, so this branch runs once per editor.
                m_splitterControl.Dispose();
                m_splitterControl = null;
                m_editorGridControl = null;

                //ステップNO表示用のタイマーの破棄
                m_DisplayStepNoTimer.Dispose();
                // The step number timer is disposed only after its Elapsed handler was detached
                // above.
                m_DisplayStepNoTimer = null;

                //IST表示用のタイマーを解除
                m_IstControlTimer.Elapsed -= OnIstControlTimerElapsed;
                //IST表示用のタイマーの破棄
                m_IstControlTimer.Dispose();
                // The IST timer follows the same order: detach Elapsed, then dispose, then clear
                // the field.
                m_IstControlTimer = null;

                //プロパティウィンドウ表示用タイマーを解除
                m_FBPropertyWindowTimer.Elapsed -= OnFBPropertyWindowTimerElapsed;
                //プロパティウィンドウ表示用タイマーの破棄
                m_FBPropertyWindowTimer.Dispose();
                // The property window timer is the last resource released.
                m_FBPropertyWindowTimer = null;

            }
        }
        /// <summary>
        /// グリッド及びビューモデルの終了処理
        /// </summary>
        public virtual void FinalizeEditorMultiExport(bool commit,bool bPlugin)
        {
            // With bPlugin true, the view-model event removal, dialog history clear and pane
            // finalization are all skipped. Unlike FinalizeEditor, this method calls neither
            // StopConsumer nor the property window clear in any mode.
            if (!bPlugin)
            {
                //　ナビゲーションビューモデル取得
                LadderViewModel a = this.m_editorGridmodel.GetLadderViewModel(m_editorGridControl.LDEditorGridControlID);

                //------ナビゲーションイベント設定解除 -------
                //　ナビゲーションビューモデルの更新イベント登録解除
                a.UpdateViewModelEventHandler -= this.OnUpdateViewModel;

                // Same order as in FinalizeEditor: history is cleared before the grid panes are
                // finalized.
                DialogRestoreData.GetDialogRestoreData().ProgHistoryClear(m_editorGridmodel.GetPouId());
                var pane = (Control)null;
                LDEditorGridControl gridControl = null;
                // Every splitter cell is checked, and only LDEditorGridControl panes are
                // finalized.
                for (int row = 0; row < m_splitterControl.RowCount; row++)
                {
                    for (int col = 0; col < m_splitterControl.ColumnCount; col++)
                    {
                        pane = (Control)m_splitterControl.GetPane(row, col);
                        if (pane is LDEditorGridControl)
                        {
                            gridControl = (LDEditorGridControl)pane;
                            this.FinalizeGridControl(gridControl);
                        }
                    }
                }
                //------ ナビゲーションイベント設定解除 -------
                //ISTビュー変更イベントハンドラ
                a.ChangeISTHeightEventHandler -= OnChangeISTHeight;
            }
            //　ラダーブロックモデルを閉じる
            _ModelManager_CloseModel(m_editorGridmodel.LdBodyId, commit);

            //例外ハンドラ解除
            System.Windows.Forms.Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);

            // Entity callbacks are removed only for the non-plugin case; in plugin mode the slot
            // ids remain registered.
            if (!bPlugin)
            {
                //コールバック処理の破棄
                RemoveEntityCallback();
            }


            // Model closing and ThreadException removal above run in both modes; the disposal
            // below depends only on commit.
            if (commit)
            {
                //モニター状態の破棄(モニター開始した状態の場合、モニタを停止する。)
                FinalizeMonitor();
                // The monitor is finalized in both modes, but the monitor status callback and the
                // DNavi function id are released only when bPlugin is false.
                if (!bPlugin)
                {
                    // Uses the slot id stored when the monitor status callback was registered.
                    m_editorGridmodel.PlatformAdapter.RemoveMonitorStatusCallBack(m_MonitorStatusSlotId);

                    // Dnavi
                    DNaviFunctionIDManager.GetDNaviFunctionIDManager().ReleaseFunctionID(m_editorGridmodel.LdBodyId);
                }

                //スプリッタペイン作成イベントハンドラを解除
                m_splitterControl.PaneCreated -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneCreated);

                //スプリッタペイン破棄イベントハンドラを解除
                m_splitterControl.PaneClosing -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneClosing);
                //スプリッタ仕切りの位置変更イベントハンドラを解除
                m_splitterControl.HSplitPosChanged -= new EventHandler(m_splitterControl_HSplitPosChanged);
                //スプリッタ仕切りのダブルクリックイベントハンドラを解除
                m_splitterControl.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(OnSpilitterDoubleClick);

                //ステップNO表示用のタイマーを解除
                m_DisplayStepNoTimer.Elapsed -= OnDisplayStepNoTimerElapsed;


                //スプリッタコントロールの破棄
                this.Controls.Remove(m_splitterControl);
                // As in FinalizeEditor, handlers are detached before Dispose, and the nulled
                // fields rule out a second committed call.
                m_splitterControl.Dispose();
                m_splitterControl = null;
                m_editorGridControl = null;

                //ステップNO表示用のタイマーの破棄
                m_DisplayStepNoTimer.Dispose();
                // The step number timer field is cleared after its Dispose.
                m_DisplayStepNoTimer = null;

                //IST表示用のタイマーを解除
                m_IstControlTimer.Elapsed -= OnIstControlTimerElapsed;
                //IST表示用のタイマーの破棄
                m_IstControlTimer.Dispose();
                // The IST timer is disposed only after its Elapsed handler is detached.
                m_IstControlTimer = null;

                //プロパティウィンドウ表示用タイマーを解除
                m_FBPropertyWindowTimer.Elapsed -= OnFBPropertyWindowTimerElapsed;
                //プロパティウィンドウ表示用タイマーの破棄
                m_FBPropertyWindowTimer.Dispose();
                // The property window timer is released last.
                m_FBPropertyWindowTimer = null;

            }
        }
        /// <summary>
        /// グリッド及びビューモデルの終了処理
        /// </summary>
        public virtual void FinalizeControl(bool commit)
        {

            //例外ハンドラ解除
            System.Windows.Forms.Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);


            // Only detaches the splitter and timer handlers and disposes them. It neither closes
            // the ladder model nor removes entity callbacks, so those must be handled elsewhere
            // when this variant is used.
            if (commit)
            {
                //スプリッタペイン作成イベントハンドラを解除
                m_splitterControl.PaneCreated -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneCreated);

                //スプリッタペイン破棄イベントハンドラを解除
                m_splitterControl.PaneClosing -= new Syncfusion.Windows.Forms.SplitterPaneEventHandler(SplitterPaneClosing);
                //スプリッタ仕切りの位置変更イベントハンドラを解除
                m_splitterControl.HSplitPosChanged -= new EventHandler(m_splitterControl_HSplitPosChanged);
                //スプリッタ仕切りのダブルクリックイベントハンドラを解除
                m_splitterControl.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(OnSpilitterDoubleClick);

                //ステップNO表示用のタイマーを解除
                m_DisplayStepNoTimer.Elapsed -= OnDisplayStepNoTimerElapsed;


                //スプリッタコントロールの破棄
                this.Controls.Remove(m_splitterControl);
                // After Dispose the splitter and grid fields are null, so this committed teardown
                // can run only once.
                m_splitterControl.Dispose();
                m_splitterControl = null;
                m_editorGridControl = null;

                //ステップNO表示用のタイマーの破棄
                m_DisplayStepNoTimer.Dispose();
                // The step number timer is disposed after its handler was removed above.
                m_DisplayStepNoTimer = null;

                //IST表示用のタイマーを解除
                m_IstControlTimer.Elapsed -= OnIstControlTimerElapsed;
                //IST表示用のタイマーの破棄
                m_IstControlTimer.Dispose();
                // The IST timer field is cleared after Dispose.
                m_IstControlTimer = null;

                //プロパティウィンドウ表示用タイマーを解除
                m_FBPropertyWindowTimer.Elapsed -= OnFBPropertyWindowTimerElapsed;
                //プロパティウィンドウ表示用タイマーの破棄
                m_FBPropertyWindowTimer.Dispose();
                // The property window timer field is cleared after Dispose.
                m_FBPropertyWindowTimer = null;

            }
        }

        /// <summary>
        /// Releases every registration whose slot id the editor keeps in fields or dictionaries:
        /// element connections, option-accessor callbacks, folder events, storage commit, zoom,
        /// active-window, user-function and convert-data callbacks. It is called from
        /// FinalizeEditor and from FinalizeEditorMultiExport when bPlugin is false.
        /// </summary>
        private void RemoveEntityCallback()
        {
            // The program-name connection is removed only when the body id resolves to a program
            // name id; otherwise that slot is left alone.
            ulong programNameId = 0;
            if (m_editorGridmodel.PlatformAdapter.GetProgramNameIdByBodyId(m_editorGridmodel.LdBodyId, out programNameId))
            {
                m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_programSlotId, programNameId);
            }           
            // The LD body and POU connections are removed against their element ids, which are
            // read again from the grid model here.
            m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_ldbodyslotId, m_editorGridmodel.LdBodyId);
            m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_pouslotId, m_editorGridmodel.GetPouId());
            // The color/font connection needs only its slot id, with no element id.
            m_editorGridmodel.PlatformAdapter.RemoveColorFontConnect(m_colorfontSlotId);
            m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.RemoveCallBack(m_ladderCommentslotId);
            m_editorGridmodel.PlatformAdapter.DeviceCommentOptionAccessor.RemoveCallBack(m_deviceCommentOptionslotId);
            m_editorGridmodel.PlatformAdapter.StOptionAccessor.RemoveCallBack(m_stLineModificationslotId);
            m_editorGridmodel.PlatformAdapter.CommentRefOptionAccessor.RemoveCallBack(m_CommentRegOptionslotId);

            // ラベル登録(複数指定：ラダー用)CallBack
            m_editorGridmodel.PlatformAdapter.RemoveCallBackIMultiCommentSetting(m_MultiCommentSettingId);

            //LabelOptionAccessorCallBackの登録を破棄する
            m_editorGridmodel.PlatformAdapter.LabelOptionAccessor.RemoveCallBack(m_LabelRegOptionslotId);

            // The local label element id is looked up from the body id at teardown rather than
            // read from a stored value.
            ulong localLabelId = m_editorGridmodel.PlatformAdapter.GetLocalLabelId(m_editorGridmodel.LdBodyId);
            m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_localLabelId, localLabelId);
            // The dictionaries are passed by ref, so RemoveALLCallBack can act on these fields
            // directly.
            m_editorGridmodel.PlatformAdapter.RemoveALLCallBack(ref m_GlobalLabelSlotIdDictionary);
            m_editorGridmodel.PlatformAdapter.RemoveALLCallBack(ref m_localDeviceCommentSlotIdDictionary);

            ulong globalCommentId = 0;
            // The global comment connection is removed only when a global device comment id can be
            // obtained.
            if (m_editorGridmodel.PlatformAdapter.GetGlobalDeviceCommentId(out globalCommentId))
            {
                m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_globalDeviceCommentId, globalCommentId);
            } 
            
            // Function and FB entries still recorded are released here, after the OnFbFunDeleted
            // calls have removed their own entries.
            m_editorGridmodel.PlatformAdapter.RemoveALLCallBack(ref m_funSlotIdDictionary);
            m_editorGridmodel.PlatformAdapter.RemoveALLCallBack(ref m_fbSlotIdDictionary);

            //フォルダ内変更イベントの破棄
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_globalLabelAddedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
            // Added and deleted folder events have separate slot ids, so each pair needs two
            // removals against the same folder type.
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_globalLabelDeletedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_funAddedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_funDeletedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_DeviceCommentAddedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder);
            m_editorGridmodel.PlatformAdapter.RemoveCallBackFromFolder(m_DeviceCommentDeletedSlotId, Entity.Managed.Base.ProjectInfo.Project.Types.DeviceCommentDataFolder);
            // The storage commit callback is removed by body id and handler rather than by a slot
            // id.
            m_editorGridmodel.PlatformAdapter.RemoveCallLadderStorageCommit(m_editorGridmodel.LdBodyId, OnUpdateCommitStorage);

            // Zoom information is disconnected before the active-window and user-function
            // callbacks are removed.
            DisconnectZoomInfo();
            //アクティブウィンドウ変更イベントの破棄
            m_editorGridmodel.PlatformAdapter.RemoveChgActiveWindowConnect(m_ChgActiveWindowSlotId);

            m_editorGridmodel.PlatformAdapter.RemoveUserFunctionsMainframeCallBack(m_UserFunctionsMainframeSlotId);

            // The convert-data connection is removed only when its element id is available.
            ulong convertDataId = 0;
            if (m_editorGridmodel.PlatformAdapter.GetConvertDataId(out convertDataId))
            {
                m_editorGridmodel.PlatformAdapter.RemoveElementConnect(m_ConvertDataSlotId, convertDataId);
            }
        }

        /// <summary>
        /// ビューモデルに修正情報を反映し、オブジェクトをコミットする
        /// </summary>
        public virtual bool Commit()
        {
            // Commits through the ModelManager singleton keyed by the LD body id and returns its
            // result unchanged.
            return ModelManager.GetModelManager().Commit(m_editorGridmodel.LdBodyId);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize(ICommandSource cmdSrc)
        {
            // Only stores the command source; it must be called before any code reads m_cmdSrc.
            m_cmdSrc = cmdSrc;
        }


        #endregion

        #region リサイズ処理
        /// <summary>
        /// 列ワイドが変わった際の処理
        /// </summary>
        private void OnColWidhtsChanged(object sender, GridRowColSizeChangedEventArgs e)
        {
            // The active pane is cast without a type check, before the check further down.
            LDEditorGridControl gridControlEditor = (LDEditorGridControl)m_splitterControl.ActivePane;

            // An active tooltip is cleared and disposed because column widths changed under it.
            if (gridControlEditor.CellToolTip.Active)
            {
                gridControlEditor.CellToolTip.RemoveAll();
                gridControlEditor.CellToolTip.Dispose();
            }
            
            // While this flag is set, the handler stops after the tooltip cleanup, so neither
            // SetColsWidth nor auto zoom runs.
            if (m_isColWidthSetting)
            {
                return;
            }

            SetColsWidth();

            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return;
            }

            // IsColChange is a one-shot flag: it is reset before DoAutoZoomFit, so only the first
            // width change after it was set triggers a zoom fit.
            if (m_editorGridmodel.PlatformAdapter.IsColChange)
            {
                m_editorGridmodel.PlatformAdapter.IsColChange = false;
                this.DoAutoZoomFit();
            }
        }

        /// <summary>
        /// 列ワイドが変わっている際の処理
        /// </summary>
        private void OnColWidthsChanging(object sender, GridRowColSizeChangingEventArgs e)
        {
            // e.Values[i] is the requested width of grid column e.From + i.
            for (int i = 0; i < e.Values.Length; i++)
            {
                // Minimum width for the column is its default width scaled by the current zoom.
                int iDefColWidth = ScaleUtility.CalculateSize(m_editorGridmodel.GetDefaultColWidth(e.From + i), m_editorGridmodel.Scale);

                // In OPTIMIZE_COLUMN mode, a requested value of -1 computes optimal widths for the
                // whole From..To range through AdjustColHeader and cancels the change.
                if (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ColumnWidthActionByMouse == ColumnWidthAction.OPTIMIZE_COLUMN)
                {
                    if (e.Values[i] == -1)
                    {
                        m_bAdjustColFlg = true;
                        AdjustColHeader(e.From,e.To,null);
                        e.Cancel = true;
                    }
                    // Widths below the default are raised to the default unless the column has an
                    // optimized width recorded in m_ChangedColHeaderWidth (not -1). Example:
                    // default 40, request 25, no recorded width gives 40.
                    if (e.Values[i] < iDefColWidth && (m_ChangedColHeaderWidth == null || m_ChangedColHeaderWidth[e.From + i] == -1))
                    {
                        e.Values[i] = iDefColWidth;
                    }
                }
                else
                {
                    // In any other mode, the default is a strict minimum: a request of 25 against
                    // a default of 40 becomes 40, and 55 stays 55.
                    if (e.Values[i] < iDefColWidth)
                    {
                        e.Values[i] = iDefColWidth;
                    }
                }
            }
        }

        /// <summary>
        /// For each grid column i in iFrom..iTo inclusive, takes the largest of a starting width,
        /// the measured text widths of visible cells, and the POU argument width less a neighbour
        /// column's width, and writes it to m_ChangedColHeaderWidth[i]. Both width arrays must be
        /// allocated and indexable up to iTo + 1.
        /// </summary>
        public void AdjustColHeader(int iFrom, int iTo, Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            LadderViewModel viewModel = m_editorGridmodel.GetProcessor().m_ladderViewModel;
            List<Tuple<string, Model.GridModel.LadderViewCell.ViewCell>> cellList = new List<Tuple<string, Model.GridModel.LadderViewCell.ViewCell>>();
            // The geometry is built from the view column count and supplies the POU input-end and
            // output-start columns tested below.
            FlatGridGeometry flatGrid = new FlatGridGeometry(viewModel.GridPosConverter.ViewColsWidth.Length);

            for(int i = iFrom; i <= iTo; i++)
            {
                // The fold list and active control are read for every column; rows in the fold
                // list are hidden and are not measured.
                Dictionary<int, bool> IGridCloseRowList = m_editorGridmodel.GetCloseRowList();
                LDEditorGridControl ctrl = m_splitterControl.ActiveControl as LDEditorGridControl;
                BlockRowInfo[] blockRowInfos = null;
                // A null blockId measures every block in the visible area, found from the top row
                // and display height. A given block id measures only that block with its full row
                // count.
                if (blockId == null)
                {
                    blockRowInfos = viewModel.GetBlockRowInfoList(ctrl.TopRowIndex, ctrl.DisplayRectangle.Height, m_editorGridmodel.RowHeightDictionary, IGridCloseRowList);
                }
                else
                {
                    // 指定ブロック
                    blockRowInfos = (new List<BlockRowInfo>()
                    { 
                        new BlockRowInfo() { BlockID = blockId, RowCount = viewModel.GetLadderBlockRowCount(blockId) }
                    }).ToArray();
                }
                
                cellList.Clear();
                foreach (var blockInfo in blockRowInfos)
                {
                    for (int row = 0; row < blockInfo.RowCount; row++)
                    {
                        // The grid row of a block row is the block's top + 1 + row; rows found in
                        // the fold list are skipped.
                        if (!IGridCloseRowList.ContainsKey(viewModel.GetLadderBlockRow(blockInfo.BlockID).Top + 1 + row))
                        {
                            // Cell text for grid column i is read from view column i - 1.
                            cellList.Add(viewModel.GetCellText(i - 1, row, blockInfo));
                        }
                    }
                }

                // A single-block adjustment starts from the column's previous width, so the block
                // can widen the column but never narrow it.
                int currentWidth = 0;
                if (blockId != null)
                {
                    currentWidth = m_BeforeColHeaderWidth[i];
                }
                else
                {
                    // For visible-area adjustment, the starting width is the scaled default, so
                    // the column can shrink back to it.
                    currentWidth = ScaleUtility.CalculateSize(m_editorGridmodel.GetDefaultColWidth(i), m_editorGridmodel.Scale);
                }

                foreach (var cell in cellList)
                {
                    if (!string.IsNullOrEmpty(cell.Item1))
                    {
                        int margin = m_editorGridmodel.GetRenderer().GetCellMarginArea(cell.Item2, m_editorGridmodel.Scale);
                        // Text is measured against the previous width minus the cell margin, then
                        // the margin is added back.
                        int width = m_editorGridmodel.GetTextWidth(cell.Item1, ctrl.Bounds.Width, m_BeforeColHeaderWidth[i] - margin) + margin;
                        // Keeps the maximum. Example: a start of 60 with cells measuring 45 and 72
                        // gives 72.
                        currentWidth = currentWidth < width ? width : currentWidth;
                    }
                }
                List<Tuple<string, string>> pouArgList = viewModel.GetPouText(i - 1, blockRowInfos, IGridCloseRowList);
                int tmpDeltaBphWidth = 0;
                int deltaBphWidth = 0;
                // The column just after the last POU input-argument column shares its argument
                // text with column i + 1, whose previous width counts toward the space available.
                if (i - 1 == flatGrid.PouInArgEndCol + 1)
                {
                    tmpDeltaBphWidth = m_BeforeColHeaderWidth[i + 1];
                    deltaBphWidth = m_BeforeColHeaderWidth[i + 1];
                    // When i + 1 is outside the range this loop computes, its previous width is
                    // copied across so it has a value.
                    if (iTo < i + 1)
                    {
                        m_ChangedColHeaderWidth[i + 1] = m_BeforeColHeaderWidth[i + 1];
                    }
                }
                else if (i - 1 == flatGrid.PouOutArgStartCol - 1)
                {
                    // The column just before the first POU output-argument column shares its text
                    // with column i - 1.
                    tmpDeltaBphWidth = m_BeforeColHeaderWidth[i - 1];
                    deltaBphWidth = m_BeforeColHeaderWidth[i - 1];
                    // If i - 1 was already computed in this loop, its new width is subtracted;
                    // otherwise its previous width is carried across and used.
                    if (iFrom <= i - 1)
                    {
                        deltaBphWidth = m_ChangedColHeaderWidth[i - 1];
                    }
                    else
                    {
                        m_ChangedColHeaderWidth[i - 1] = m_BeforeColHeaderWidth[i - 1];
                    }
                }

                // The argument text is measured over this column's previous width plus the
                // neighbour's width.
                int pouWidth = m_editorGridmodel.GetPouArgumentTextWidth(pouArgList, ctrl.Bounds.Width, m_BeforeColHeaderWidth[i] + tmpDeltaBphWidth);
                // This column needs only what the neighbour does not cover. Example: pouWidth 150
                // and neighbour 50 give 100, which replaces a currentWidth of 80.
                currentWidth = currentWidth < pouWidth - deltaBphWidth ? pouWidth - deltaBphWidth : currentWidth;

                m_ChangedColHeaderWidth[i] = currentWidth;
            }
        }

        /// <summary>
        /// GridControlを分割した際に呼ばれるイベント
        /// </summary>
        private void SplitterPaneCreated(object sender, SplitterPaneEventArgs e)
        {
            // Each new pane gets a freshly generated model id and its own view model opened on the
            // same LD body.
            LDEditorGridControl pane = (LDEditorGridControl)e.Control;
            Mileria.GXW3.Domain.Managed.Lang.Id modelid = PlatformAdapter.StaticGenerateId();
            _ModelManager_OpenModel(m_editorGridmodel.LdBodyId, modelid, m_editorGridmodel.PlatformAdapter, false);

            Mileria.GXW3.Domain.Managed.Lang.Id scopeBlockId = m_editorGridmodel.PlatformAdapter.GetScopeBlockId(m_editorGridmodel.LdBodyId);
            // The scope block is copied to the new view model only for a top/bottom split or for a
            // synchronized left/right split.
            if (scopeBlockId != null)
            {
                if (!IsLeftRightSplit() || IsLeftRightSynchronized)
                {
                    m_editorGridmodel.ModelManager.GetLadderViewModel(modelid).SetPosScope(scopeBlockId);
                }
            }

            // The grid is initialized with the new model id, so pane row counts and updates
            // resolve to that view model.
            InitializeGridControl(pane, modelid, true);

            // 左右分割した場合は左右独立指定を行う
            if (IsLeftRightSplit() && !IsLeftRightSynchronized)
            {
                // The non-synchronized flag is set on both the adapter and the option, before the
                // grids are updated from it.
                m_editorGridmodel.PlatformAdapter.IsLeftRightNotSync = true;
                m_editorGridmodel.Option.IsLeftRightNotSync = true;

                UpdateGridsWithSyncLeftRightInfo();

                // The new pane is given the non-synchronized layout after all the grids were
                // updated.
                UpdateGridWithLeftRightNotSync(pane);
            }
            LDEditorGridControl sourcePane = (LDEditorGridControl)e.MainControl;

            // The source pane is scrolled to the new pane's left column so the two start
            // horizontally aligned.
            if (sourcePane.LeftColIndex != pane.LeftColIndex)
            {
                sourcePane.LeftColIndex = pane.LeftColIndex;
            }


            return;
        }
        /// <summary>
        /// GridControlが削除される際に呼ばれるイベント
        /// </summary>
        private void SplitterPaneClosing(object sender, SplitterPaneEventArgs e)
        {
            // A left/right layout change marks this close as cancelling the left/right split.
            if (m_splitterControl.IsLeftRightChanged)
            {
                m_bIsCancelSplitLeftRight = true;
            }
            LDEditorGridControl pane = (LDEditorGridControl)e.Control;

            // When the closing pane has focus or an IST edit in progress, focus moves to the first
            // other grid pane found.
            if (pane.Focused || pane.IsIstEditing())
            {
                // 削除されるペインがアクティブの場合、他のペインにフォーカスを移す。
                foreach (Control pane2 in m_splitterControl.Controls)
                {
                    if (pane2 is LDEditorGridControl && !pane2.Equals(pane))
                    {
                        pane2.Focus();
                        break;
                    }
                }
            }

            if (IsLeftRightSplit() && !IsLeftRightSynchronized)
            {
                // The closing pane is returned to synchronized layout before it is finalized.
                UpdateGridWithLeftRightSync(pane);
            }

            // The pane is finalized before the active pane is read, so activePane refers to a
            // remaining pane.
            FinalizeGridControl(pane);
            LDEditorGridControl activePane = (LDEditorGridControl)m_splitterControl.ActiveControl;
            // Cancelling a non-synchronized left/right split clears both flags and updates the
            // grids. The cancel flag is then reset for the next close.
            if(m_bIsCancelSplitLeftRight && !IsLeftRightSynchronized)
            {
                m_editorGridmodel.PlatformAdapter.IsLeftRightNotSync = false;
                m_editorGridmodel.Option.IsLeftRightNotSync = false;
                UpdateGridsWithSyncLeftRightInfo();
            }
            m_bIsCancelSplitLeftRight = false;

            // While the active view model shows a section statement, the handler returns here, so
            // the closing pane's model is not closed and the view model is not unloaded.
            if (m_editorGridmodel.ModelManager.GetLadderViewModel(activePane.LDEditorGridControlID).IsSectionStatementShow())
            {
                return;
            }

            // Closes only the view model with the closing pane's id; the other panes' models stay
            // open.
            _ModelManager_CloseModel(m_editorGridmodel.LdBodyId, pane.LDEditorGridControlID);

            m_editorGridmodel.UnloadLadderViewModel();
            //自身の表示＆コンパイル完了後の場合にプロパティウィンドウの表示・更新を行う
            if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
            {
                // The property window is refreshed only when this editor is the active window.
                ShowFBPropertyWindow(true);
            }

            return;
        }
        #endregion

        #region 表示処理

        /// <summary>
        /// 横の行数取得イベント
        /// </summary>
        internal virtual void OnQueryColCount(object sender, GridRowColCountEventArgs e)
        {
            // Column count comes from the shared grid model, so it is the same in every pane.
            e.Count = m_editorGridmodel.GetColCount();
            // Handled is set so the grid uses the supplied count.
            e.Handled = true;
        }

        /// <summary>
        /// 縦の行数取得イベント
        /// </summary>
        internal virtual void OnQueryRowCount(object sender, GridRowColCountEventArgs e)
        {
            // The sender pane's id selects its own view model, so each split pane reports its own
            // row count.
            LDEditorGridControl gridControlSplit = (LDEditorGridControl)sender;
            e.Count = m_editorGridmodel.GetRowCount(m_editorGridmodel.GetLadderViewModel(gridControlSplit.LDEditorGridControlID));
            e.Handled = true;
        }
        #endregion
    }
}
