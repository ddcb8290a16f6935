/*
 * Reacts to element, option and window notifications for the ladder editor view by clearing the
 * platform adapter's label, label-info and comment caches and then rebuilding or repainting the
 * active grid pane. Several element callbacks share one pattern: return early for notification
 * keys they ignore, clear the caches the change affects, then queue a single RebuildViews through
 * BeginInvoke guarded by m_RebuildViewInvoke, so a burst of notifications leads to one rebuild.
 * RebuildViews clears that flag, unloads the ladder view model and refolds rows between
 * BeginUpdate and EndUpdate before refreshing and updating the status bar. The callbacks return
 * true when a notification was handled or ignored and false when they caught an exception.
 * OnGlobalLabelCreated and OnGlobalLabelDeleted keep m_GlobalLabelSlotIdDictionary in step with
 * the element connections they open and close.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.VisualC.MFC;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ElementViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using ST = Mileria.GXW3.WorkWindow.Program.ST.StEditor;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LD編集 View
    /// </summary>
    public partial class LDEditorControl : UserControl, ICommandTarget
    {
        #region IsSimpleSelection
        /// <summary>
        /// Returns true in three cases, all requiring one cell-type range. The first is a single
        /// cell. The second is one row starting at a CommandViewCell and spanning exactly its
        /// argument columns. The third is a range whose cells, other than the top-left one and
        /// cells in closed rows, are all HiddenViewCell. More than one range, or an active range of
        /// rows, columns or the whole table, always gives false.
        /// </summary>
        private bool IsSimpleSelection(LDEditorGridControl grid)
        {
            // アクティブが単セルか
            if (GridRangeInfoType.Cells == grid.Selections.Ranges.ActiveRange.RangeType && 
                1 == grid.Selections.Ranges.Count && 
                1 == grid.Selections.Ranges[0].Width && 
                1 == grid.Selections.Ranges[0].Height)
            {
                return true;
            }

            // アクティブがFBコメントセル
            if (GridRangeInfoType.Cells == grid.Selections.Ranges.ActiveRange.RangeType && 
                1 == grid.Selections.Ranges.Count && 
                1 == grid.Selections.Ranges[0].Height && 
                grid[grid.Selections.Ranges[0].Top, grid.Selections.Ranges[0].Left].CellValue is CommandViewCell)
            {
                // The condition above already tested this value with is, so this direct cast
                // cannot fail.
                CommandViewCell cmd = (CommandViewCell)grid[grid.Selections.Ranges[0].Top, grid.Selections.Ranges[0].Left].CellValue;
                // Right equal to Left plus ArgumentCount means the command cell plus exactly
                // ArgumentCount cells to its right. Example: a command at column 5 with
                // ArgumentCount 3 passes only when Right is 8, a width of four cells; any other
                // width falls through to the hidden-cell scan.
                if (grid.Selections.Ranges[0].Right == grid.Selections.Ranges[0].Left + cmd.ArgumentCount)
                {
                    return true;
                }
            }

            // 複数セルで全て折りたたまれていない(コメントセルを除いて、他のセルが hidden でない)か
            if (GridRangeInfoType.Cells == grid.Selections.Ranges.ActiveRange.RangeType && 
                1 == grid.Selections.Ranges.Count)
            {
                // Becomes true as soon as a checked cell holds anything other than a
                // HiddenViewCell, which makes the selection not simple.
                Boolean isHidden = false;
                for (Int32 i = grid.Selections.Ranges[0].Top; i <= grid.Selections.Ranges[0].Bottom; i++)
                {
                    for (Int32 j = grid.Selections.Ranges[0].Left; j <= grid.Selections.Ranges[0].Right; j++)
                    {
                        // The top-left anchor cell is skipped, so its content never affects the
                        // result.
                        if (!(grid.Selections.Ranges[0].Top == i && grid.Selections.Ranges[0].Left == j))
                        {
                            // Rows the grid model reports as closed are skipped entirely, so none
                            // of their cells can set the flag.
                            if (!m_editorGridmodel.IsCloseRow(i))
                            {
                                if (!(grid[i, j].CellValue is HiddenViewCell))
                                {
                                    isHidden = true;
                                    // The break leaves only the column loop; the row loop keeps
                                    // going, but the flag is never reset, so the result cannot
                                    // change.
                                    break;
                                }
                            }
                        }
                    }
                }
                if (!isHidden)
                {
                    // A one-by-one selection would already have returned in the first test, so
                    // this case covers larger ranges whose other cells are all HiddenViewCell or
                    // lie in closed rows.
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 更新通知を受けたとき
        /// <summary>表示を最新状態に更新する</summary>
        /// <exception cref="System.InvalidOperationException"><c>m_splitterControl.ActivePane</c> が <see cref="LDEditorGridControl"/> ではなかった。</exception>
        public virtual void RebuildViews()
        {
            // A pending global label add suppresses exactly one rebuild. The flag is consumed, and
            // the queued-rebuild flag is cleared so a later notification can queue a new rebuild.
            if (m_bIsAddGlobalLabelOperation)
            {
                m_bIsAddGlobalLabelOperation = false;
                m_RebuildViewInvoke = false;
                return;
            }

            // No rebuild happens while the converter runs; the method returns before touching the
            // view model.
            if (m_bIsConverterRunning)
            {
                return;
            }

            // The ladder storage of this editor's body can ask for rebuilds to be held back. A
            // null body skips this check and the rebuild goes ahead.
            ILdBody ld_body = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);
            if (ld_body != null && ld_body.GetLadderStorage().GetStopRebuildView())
            {
                return;
            }

            // Cleared only once the early exits above are passed; from here on, callbacks can
            // queue another BeginInvoke.
            m_RebuildViewInvoke = false;

            // When the control is not actually visible the work is deferred. m_rebuildWithHidden
            // records that a rebuild was skipped, and nothing is unloaded.
            if (!WindowVisibility.IsWindowActuallyVisible(this))
            {
                m_rebuildWithHidden = true;
                return;
            }

            // The view model is unloaded before the pane type check, so it is already unloaded if
            // the exception below is thrown.
            m_editorGridmodel.UnloadLadderViewModel();

            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                throw new InvalidOperationException();

            LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;
            // The trans list of the active pane's view model is cleared, as is also done after
            // column widths are reset in OptionCallBack.
            m_editorGridmodel.GetLadderViewModel(activeEditorControl.LDEditorGridControlID).ClearTransList();
            try
            {
                // BeginUpdate and EndUpdate bracket the refold so the grid does not repaint
                // midway. EndUpdate sits in finally so painting resumes even if folding throws.
                activeEditorControl.BeginUpdate();
                m_editorGridmodel.ClearRowHeightCash();

                // The top row index is read before the closed-row list is emptied, and it is
                // passed with the pane to GetAndRefresFoldRow.
                Int32 top_row_index = activeEditorControl.TopRowIndex;
                //折りたたみfor文：折りたたみが出来ない不具合対応
                activeEditorControl.EditorGridModel.DeleteAllCloseRowList();
                //折りたたみ行の取得メソッドを呼ぶ
                GetAndRefresFoldRow(activeEditorControl, top_row_index);
            }
            finally
            {
                activeEditorControl.EndUpdate();
            }
            // The repaint and the status bar update run only after EndUpdate, so the grid paints
            // once with the rebuilt rows.
            activeEditorControl.Refresh();

            SetStatusBar();
        }
        #endregion


        #region [IElementEvent.OnXxxxCallBack の処理]

        #region LabelAndDeviceCommentCallBack
        /// <summary>
        /// ラベルCallBack処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        public Boolean LabelAndDeviceCommentCallBack(IElement e, SignalArgs args)
        {
            // Any exception is caught and reported as false, which by the return contract tells
            // the project an error occurred.
            try
            {
                // Row insertion notifications, before or after the insert, are acknowledged
                // without clearing caches or queuing a rebuild.
                if (args.ContainsKey(EVENT_KEY_BEFORE_INSERTROW) || args.ContainsKey(EVENT_KEY_AFTER_INSERTROW))
                {
                    return true;
                }

                // 強制型変更の場合
                if (args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameReplaceDataType))
                {
                    // Forced data type replacement notifications are likewise acknowledged with no
                    // further work.
                    return true;
                }

                #region ICommonOptionAccessor以外の設定変更
                // For label elements the label caches are cleared depending on the event type. Any
                // other element goes through the device comment path in the else branch.
                if ((e is ILabelBase))
                {
                    // 履歴復元の場合
                    if ((args.ContainsKey(EVENT_KEY_TYPE))
                        && (EVENT_VALUE_DELETE != args[EVENT_KEY_TYPE]))
                    {
                        // UnLoad前にキャッシュデータをクリアする
                        m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                        m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                    }
                    else if ((args.ContainsKey(EVENT_KEY_TYPE))
                        && (EVENT_VALUE_DELETE == args[EVENT_KEY_TYPE]))
                    {
                        // For a delete, the label caches are cleared only when the row id string
                        // contains the create or update marker. The Commit below runs for every
                        // delete, with or without a row id.
                        if (args.ContainsKey(EVENT_KEY_ROWID))
                        {
                            string rowID = string.Empty;
                            rowID = args[EVENT_KEY_ROWID];                          
                            if (rowID.Contains(EVENT_VALUE_CREATE) || rowID.Contains(EVENT_VALUE_UPDATE))
                            {
                                // UnLoad前にキャッシュデータをクリアする
                                m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                                m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                            }
                        }

                        this.Commit();
                    }

                    // グローバルデバイスコメント、ローカルデバイスコメント、ラベルを先に更新して、
                    // そのあと、グローバルデバイスコメント紐づけ変更を伝達されたのでキャッシュクリアのみ
                    if (args.ContainsKey("AddGlobalLabelOperation"))
                    {
                        // Makes the next RebuildViews return after consuming this flag; the
                        // rebuild queued at the end of this handler is therefore skipped once.
                        m_bIsAddGlobalLabelOperation = true;
                    }

                    // そのデータの親がFBで、そのデータの親FBが編集中のFBでないとき
                    if (e.Parent is IFunPou && m_editorGridmodel.PlatformAdapter.GetParentPouId(m_editorGridmodel.LdBodyId) != e.Parent.Id)
                    {
                        // A label whose parent is a function block other than the parent POU of
                        // this editor's body ends the handler here. The cache work above has
                        // already run, but no rebuild is queued.
                        return true;
                    }
                }
                else
                {
                    // ラベルやコメント以外の設定変更
                    // ローカルデバイスコメントに関する設定変更
                    if (!IsCasheClearByDeviceCommentCallBack(e, args))
                    {
                        // Only a false result skips the comment cache clear. The helper below
                        // yields true on each of its paths, so every non-label element reaches
                        // ClearCommentCashe.
                        return true;
                    }

                    m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                }
                #endregion

                // BeginInvokeで実行したいが、VisibleになっていないとMainWindowが無いという理由でInvokeに失敗し例外が発生
                if (this.IsHandleCreated && !m_RebuildViewInvoke)
                {
                    // Setting the flag before BeginInvoke merges notifications: later callbacks
                    // see it set and queue nothing until RebuildViews clears it. BeginInvoke needs
                    // a window handle, so without one no rebuild is queued and the handler still
                    // returns true.
                    m_RebuildViewInvoke = true;
                    this.BeginInvoke((MethodInvoker)(this.RebuildViews));
                }

                return true;
            }
            catch
            {
                // A caught exception may leave caches already cleared while no rebuild was queued.
                return false;
            }
        }

        #region IsCasheClearByDeviceCommentCallBack
        /// <summary>
        /// 条件により、コメント情報クリアが不要か判定する
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">設定変更データ</param>
        private Boolean IsCasheClearByDeviceCommentCallBack(IElement e, SignalArgs args)
        {
            // グローバルのコメントデータ設定変更ならば、通知を受けるプロセスにてキャッシュクリアになるため、キャッシュクリアを行わない
            if (Types.GlobalDeviceComment == e.Type)
            {
                return true;
            }

            // This editor's program name is compared with the element name to tell whether a
            // changed local device comment is the one this editor resolves.
            string pou_name = m_editorGridmodel.PlatformAdapter.GetProgramNameByBodyId(m_editorGridmodel.LdBodyId);

            if (Types.LocalDeviceComment == e.Type) // 自分の持っているローカルデバイスコメントが大元なら
            {
                if (pou_name == e.Name)             //  名前解決でローカルを参照していた場合は更新
                {
                    // A local device comment named like this editor's program returns at once.
                    return true;
                }

                // ローカルデバイスコメントで、名前変更の場合はそのBody(エディタ)があるか
                if (args.ContainsKey(EVENT_KEY_RENAME))
                {
                    _ = pou_name == args[EVENT_KEY_OLDNAME];
                    //名前が変わっても、参照が変わっていない可能性があるので、(同じ名前の別のデバイスコメントになっている可能性)対策として更新する
                    return true;
                }
            }
            // Every other element type, and a local comment that is neither a name match nor a
            // rename, also gets true.
            return true;
        }
        #endregion

        #endregion

        #region FbFunCallBack
        /// <summary>
        /// ファンクションブロック（FB,FUN）のCallBack処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        public Boolean FbFunCallBack(IElement e, SignalArgs args)
        {
            try
            {
                // Notifications marked as coming from the indexer, and compile-flag changes, are
                // acknowledged without cache work or rebuild.
                if (args.ContainsKey(MessageFromIndexer))
                {
                    return true;
                }

                if (args.ContainsKey("CompiledFlag"))
                {
                    return true;
                }

                #region ICommonOptionAccessor以外の設定変更
                // The same label cache rules apply as in LabelAndDeviceCommentCallBack, except
                // that a delete is handled only when a row id is present and no Commit follows.
                if ((e is ILabelBase))
                {
                    //履歴復元の場合
                    if ((args.ContainsKey(EVENT_KEY_TYPE))
                        && (EVENT_VALUE_DELETE != args[EVENT_KEY_TYPE]))
                    {
                        // UnLoad前にキャッシュデータをクリアする
                        m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                        m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                    }
                    else if ((args.ContainsKey(EVENT_KEY_TYPE))
                        && (EVENT_VALUE_DELETE == args[EVENT_KEY_TYPE])
                        && (args.ContainsKey(EVENT_KEY_ROWID)))
                    {
                        {
                            string rowID = string.Empty;
                            rowID = args[EVENT_KEY_ROWID];
                            if (rowID.Contains(EVENT_VALUE_CREATE) || rowID.Contains(EVENT_VALUE_UPDATE))
                            {
                                // UnLoad前にキャッシュデータをクリアする
                                m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                                m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                            }
                        }
                    }
                }
                else
                {
                    // ローカルデバイスコメントに関する設定変更
                    m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                }
                #endregion

                // BeginInvokeで実行したいが、VisibleになっていないとMainWindowが無いという理由でInvokeに失敗し例外が発生
                if (this.IsHandleCreated && !m_RebuildViewInvoke)
                {
                    // Same merged rebuild as in LabelAndDeviceCommentCallBack: queued once, and
                    // only when a window handle exists.
                    m_RebuildViewInvoke = true;
                    this.BeginInvoke((MethodInvoker)(this.RebuildViews));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region PouCallBack
        /// <summary> IElement.OnPouCallBackの処理 </summary>
        /// <param name="e">IElement</param>
        /// <param name="args">SignalArgs</param>
        private Boolean PouCallBack(IElement e, SignalArgs args)
        {
            // The checks are ordered so that keys which end the handler come first. For example, a
            // notification carrying both CompiledFlag and FunctionReturnType returns at the second
            // check and clears no caches.
            try
            {
                if (args.ContainsKey(MessageFromIndexer))
                {
                    return true;
                }

                if (args.ContainsKey("CompiledFlag"))
                {
                    return true;
                }

                //ステートメント移動の時のみ共通処理に含まれているので個別追加
                if (args.ContainsKey("Updated_Statement"))
                {
                    // A statement move only clears the error background positions; no rebuild is
                    // queued for it.
                    this.ClearErrorBackColorPos();
                    return true;
                }

                //最後のステートメント削除時にチェックが走るためここで処理する
                if (args.ContainsKey("Deleted_Statement"))
                {
                    // Without a grid as the active pane the deletion cannot be mapped to a view
                    // model, and the handler reports false.
                    if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                        return false;
                    this.ClearErrorBackColorPos();
                    string id_string = args["Deleted_Statement"];
                    LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;
                    //ステートメント削除時に色クリア処理
                    var pool = new StringToIdTranslator(m_editorGridmodel.PlatformAdapter.TranslatorContext);
                    // The deleted statement's id string is translated to an Id and compared with
                    // the view model's scope block id. On a match the position scope is set to
                    // null, so the view no longer refers to the deleted block.
                    Id tmpId = pool.Translate(id_string);
                    if (m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).m_scopeBlockId != null
                        && m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).m_scopeBlockId.Equals(tmpId))
                    {
                        m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).LadderModel.SetPosScopeForViewModel(null);
                    }
                    return true;
                }
                //最後のステートメント削除コメントアウト時にチェックが走るためここで処理する
                if (args.ContainsKey("Deleted_Statements"))//オートブロック式セルクリアでも通知がある。Deleted_Statements、Deleted_Statement
                {
                    if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                        return false;
                    this.ClearErrorBackColorPos();
                    // The value is a comma-separated id list. For example, three ids separated by
                    // two commas give three entries, and each is checked against the scope block
                    // id exactly as in the single deletion case.
                    String[] arrayDeletedStatement = args["Deleted_Statements"].Split(',');
                    LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;
                    //ステートメント削除時に色クリア処理
                    var pool = new StringToIdTranslator(m_editorGridmodel.PlatformAdapter.TranslatorContext);
                    foreach (String id_string in arrayDeletedStatement)
                    {
                        Id tmpId = pool.Translate(id_string);
                        if (m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).m_scopeBlockId != null
                            && m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).m_scopeBlockId.Equals(tmpId))
                        {
                            m_editorGridmodel.ModelManager.GetLadderViewModelForCallback(activeEditorControl.LDEditorGridControlID).LadderModel.SetPosScopeForViewModel(null);
                        }
                    }
                    // Like the single deletion, this case queues no rebuild.
                    return true;
                }

                // 戻り値型が変更されたコールバックの場合
                if (args.ContainsKey("FunctionReturnType"))
                {
                    // UnLoad前にキャッシュデータをクリアする
                    m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                    // A return type change clears the label caches and then goes straight to the
                    // queued rebuild, bypassing the ignore list in the else branch.
                    m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                }
                else
                {
                    // Program source, SetMement and statement rebuild notifications are
                    // acknowledged without any rebuild.
                    if (args.ContainsKey("ProgramSource"))
                    {
                        return true;
                    }

                    if (args.ContainsKey("SetMement"))
                    {
                        return true;
                    }

                    if (args.ContainsKey("Rebuild_Statement"))
                    {
                        return true;
                    }

                    if (args.ContainsKey(EVENT_KEY_MOVE_ELEMENT))
                    {
                        // A moved element clears only the comment cache and a rename clears the
                        // label caches. Any other key clears nothing but still reaches the queued
                        // rebuild below.
                        m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                    }

                    else if (args.ContainsKey(EVENT_KEY_RENAME))
                    {
                        // 名前が変更された時
                        // UnLoad前にキャッシュデータをクリアする
                        m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                        m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                    }
                }

                if (this.IsHandleCreated && !m_RebuildViewInvoke)
                {
                    m_RebuildViewInvoke = true;
                    // Same handle-guarded, merged rebuild as the other element callbacks.
                    this.BeginInvoke((MethodInvoker)(this.RebuildViews));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region ColorFontCallBack
        /// <summary>
        /// フォント設定、カラー設定（行選択カラー設定を除く）が変更された時の処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        public Boolean ColorFontCallBack(IElement e, SignalArgs args)
        {
            try
            {
                // フォント情報を再取得
                m_editorGridmodel.PlatformAdapter.SetIsPrint(false);
                // The print flag is switched off first, so SetFontColor reloads fonts and colors
                // with it off.
                m_editorGridmodel.SetFontColor();

                // セルの背景色を変更する
                if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                    return false;
                // The grid background, and the right and bottom borders when the display grid is
                // shown, take the reloaded colors. When the display grid is hidden the current
                // borders stay.
                LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;
                m_editorGridmodel.ClearRowHeightCash();
                activeEditorControl.Model.Properties.BackgroundColor = m_editorGridmodel.FontColor.NormalBackColor;
                if (IsDisplayGridVisible())
                {
                    activeEditorControl.TableStyle.Borders.Right = new GridBorder(GridBorderStyle.Solid, m_editorGridmodel.FontColor.RuledLineColor);
                    activeEditorControl.TableStyle.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, m_editorGridmodel.FontColor.RuledLineColor);
                }
                // Zoom fit runs after the row height cache was cleared, so sizes are computed with
                // the new font.
                DoAutoZoomFitWithActiveState();
                activeEditorControl.Refresh();
                return true;
            }
            catch (LDSystemException)
            {
                // Only LDSystemException becomes false; other exceptions propagate to the caller.
                return false;
            }
        }
        #endregion

        #region IMultiCommnetSettingCallBack
        /// <summary>
        /// IMultiCommentSettingのコールバック
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns></returns>
        public Boolean IMultiCommnetSettingCallBack(IElement e, SignalArgs args)
        {
            try
            {
                // All three caches are cleared and the view is rebuilt synchronously rather than
                // queued, so the skip rules at the top of RebuildViews still apply.
                m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();
                // A synchronous call here does not set m_RebuildViewInvoke, and RebuildViews
                // resets it once it passes its early exits.
                RebuildViews();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region OptionCallBack
        /// <summary>
        /// オプションボタン押下処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        public Boolean OptionCallBack(IElement e, SignalArgs args)
        {
            try
            {
                // オンオフライン未接続=1で判定
                IHWInfoProvider hwInfo = null;
                // The connection status is read on every call, before either branch runs. Only
                // LDSystemException is caught, so any other exception from this lookup propagates.
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hwInfo);
                // The status is used only in the else branch, to choose between the unconnected
                // and connected handling of edit mode changes.
                int remote_connect_status = hwInfo.GetSupportInfo(1ul, 16100ul);

                // 参照するコメント優先順位の設定変更の場合
                // コメント情報やラベル情報のキャッシュのクリア処理や列幅の再計算だけを行う
                if ((m_editorGridmodel.PlatformAdapter.CommentRefOptionAccessor.CheckICommonOption(e))
                    || (args.ContainsKey("ReferAssignedDeviceComment")))
                {
                    // コメントのキャッシュをクリアする
                    m_editorGridmodel.PlatformAdapter.ClearCommentCashe();

                    // オンラインで繋いでいない状態で変換設定が変わったのならば、変換メニューを変更する(RebuildViewsでは反映されないため)
                    if (args.ContainsKey("ExecuteOnlineChangeWhenCompile"))
                    {
                        // This branch is reached when the comment reference option or
                        // ReferAssignedDeviceComment changed. It needs a grid pane only when
                        // ExecuteOnlineChangeWhenCompile is present; without one it returns false
                        // before the rebuild.
                        if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                            return false;
                        LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;
                        // The convert menu item is set to match the current WritingByConverting
                        // value.
                        if (m_editorGridmodel.PlatformAdapter.CommonOptionAccessor.WritingByConverting)
                        {
                            activeEditorControl.SetLDConvertMenuItem(true);
                        }
                        else
                        {
                            activeEditorControl.SetLDConvertMenuItem(false);
                        }
                    }
                    // クロスリファレンスの自動的同期の設定変更でチェックをつけた時
                    if (args.ContainsKey("CrossRefAutoSynchro") &&
                        this.m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == this.m_editorGridmodel.LdBodyId)
                    {
                        // クロスリファレンスボタンで検索を走らせる
                        this.RegistAutoCrossReference();
                    }
                    // BeginInvokeで実行したいが、VisibleになっていないとMainWindowが無いという理由でInvokeに失敗し列幅計算できない
                    RebuildViews();
                }
                else
                {
                    // Option, tool hint and monitor data are reloaded and the row height cache
                    // cleared before the pane check, so they are refreshed even if the handler
                    // then returns false.
                    m_editorGridmodel.SetOptionData(false);
                    m_editorGridmodel.SetToolHintOption();
                    m_editorGridmodel.SetMonitorOptionData();

                    m_editorGridmodel.ClearRowHeightCash();
                    if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                        return false;
                    LDEditorGridControl activeEditorControl = m_splitterControl.ActivePane as LDEditorGridControl;

                    //アウトラインのチェックが変更された場合、値のアンロードを行う必要が有ります	
                    if (args.ContainsKey("ShowOutline") && !m_RebuildViewInvoke && this.IsHandleCreated)
                    {
                        // Only an outline change queues a full rebuild; the other options below
                        // update the pane in place.
                        m_RebuildViewInvoke = true;
                        this.BeginInvoke((MethodInvoker)(this.RebuildViews));
                    }

                    // オンオフライン未接続ならば
                    if (1 == remote_connect_status)
                    {
                        // Unconnected and mode change disabled: when the write and read indices
                        // differ, Offline becomes OnlineEdit and MONITOR becomes
                        // OnlineEdit_Monitor, and any other mode stays as it is.
                        if (args.ContainsKey("ActiveCircuitEditMode") && m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change == false)
                        {
                            // Here GetModeSelection is called before the index comparison, while
                            // in the connected branch it is called after it.
                            GetModeSelection();
                            if (Write_Mode_Index != Read_Mode_Index)
                            {
                                if (LD_MODE_TYPE.Offline == m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId))
                                {
                                    m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.OnlineEdit);

                                }
                                else if (LD_MODE_TYPE.MONITOR == m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId))
                                {
                                    m_editorGridmodel.PlatformAdapter.SetPrgMode(m_editorGridmodel.LdBodyId, LD_MODE_TYPE.OnlineEdit_Monitor);
                                }
                            }
                        }
                        else if (args.ContainsKey("ActiveCircuitEditMode") && m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change == true)
                        {
                            GetModeSelection();
                        }
                    }
                    else // 接続状態
                    {
                        // Connected and mode change disabled: the program mode is not set
                        // directly. SetOfflineWriteState or SetOnlineWriteState is called instead,
                        // chosen by whether the current mode is Offline or MONITOR.
                        if (args.ContainsKey("ActiveCircuitEditMode") && m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change == false)
                        {
                            if (Write_Mode_Index != Read_Mode_Index)
                            {
                                if (LD_MODE_TYPE.Offline == m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId))
                                {
                                    //OFFLINE_WRITE_STATEメッセージ送信
                                    SetOfflineWriteState(activeEditorControl);
                                }
                                else if (LD_MODE_TYPE.MONITOR == m_editorGridmodel.PlatformAdapter.GetPrgMode(m_editorGridmodel.LdBodyId))
                                {
                                    //ONLINE_WRITE_STATEメッセージ送信
                                    SetOnlineWriteState(activeEditorControl);
                                }
                            }
                            // Whether or not a write state was set, the mode selection is read
                            // again once the comparison is done.
                            GetModeSelection();
                        }
                        else if (args.ContainsKey("ActiveCircuitEditMode") && m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change == true)
                        {
                            GetModeSelection();
                        }
                    }

                    //オンライン監視：自動開始に伴い、チェックをON時に監視コマンドを投げる
                    OptionCallBackSubForAutoRegistWatch(e, args);

                    // コメント表示モードが変更された場合
                    if ((args.ContainsKey("ShowNote"))
                        || (args.ContainsKey("ShowStatement")))
                    {
                        //接続段数、接続線有無の変更はRebuildViewsにて処理する
                        if (!args.ContainsKey("DisplayConnectionNum") && !args.ContainsKey("DisplayConnectionWidth"))
                        {
                            //折りたたみfor文：折りたたみが出来ない不具合対応
                            Int32 top_row_index = activeEditorControl.TopRowIndex;
                            // Comment display changes refold rows unless a connection display key
                            // is also present, in which case the connection block below refolds
                            // once instead.
                            activeEditorControl.EditorGridModel.DeleteAllCloseRowList();
                            // 行高を再計算する必要がある      
                            GetAndRefresFoldRow(activeEditorControl, top_row_index);
                        }
                    }

                    // グリッド表示の設定が変更された場合
                    if ((args.ContainsKey("ShowDisplayGrid")))
                    {
                        // Unlike ColorFontCallBack, hiding the display grid here sets every border
                        // to None.
                        if (IsDisplayGridVisible())
                        {
                            activeEditorControl.TableStyle.Borders.Right = new GridBorder(GridBorderStyle.Solid, m_editorGridmodel.FontColor.RuledLineColor);
                            activeEditorControl.TableStyle.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, m_editorGridmodel.FontColor.RuledLineColor);
                        }
                        else
                        {
                            activeEditorControl.TableStyle.Borders.All = new GridBorder(GridBorderStyle.None);
                        }
                    }

                    // アウトラインのチェックが変更された場合
                    if (args.ContainsKey("ShowOutline"))
                    {
                        // Zoom fit is recomputed for outline changes in addition to the rebuild
                        // queued above.
                        DoAutoZoomFitWithActiveState();
                    }

                    // フォントサイズの設定が変更された場合
                    if (args.ContainsKey("AutoScaleFontSize"))
                    {
                        // A font size change reloads the font and clears cached heights before
                        // repainting.
                        m_editorGridmodel.SetFont();
                        m_editorGridmodel.ClearRowHeightCash();
                        activeEditorControl.Refresh();
                    }
                    // 接続段数、接続線有無ラベル位置の設定が変更された場合
                    if (args.ContainsKey("DisplayConnectionNum") || args.ContainsKey("DisplayConnectionWidth"))
                    {
                        // Default column widths are collected before the unload so the grid can be
                        // reset to them. Column x takes the default width of column x +
                        // COL_OFFSET; the list is applied starting at grid column 1.
                        List<Int32> lstColWidth = new List<Int32>();
                        Int32 topRowIndex;
                        for (Int32 x = 0; x < m_editorGridmodel.GetColCount(); x++)
                        {
                            // CalculateSize applies the current zoom scale to each default width.
                            Int32 iDef = Editor.Utility.ScaleUtility.CalculateSize(m_editorGridmodel.GetDefaultColWidth(x + LadderEditorDefine.COL_OFFSET), m_editorGridmodel.Scale);
                            lstColWidth.Add(iDef);
                        }

                        // The view model is unloaded before painting stops, as in RebuildViews.
                        m_editorGridmodel.UnloadLadderViewModel();

                        activeEditorControl.BeginUpdate(); // 繋がない接続線、接続段数非表示の場合、繋いでいないセル等も参照していてエラーが出るため、通知で一時描画を止めておく

                        m_editorGridmodel.ClearRowHeightCash();
                        // 接続段数のチェックが変更された場合、接続段数の描画の計算の時に接続段数の列の最大値を計算する必要がある
                        if (args.ContainsKey("DisplayConnectionNum"))
                        {
                            // UpdateTotalColCount runs only for the connection number option, and
                            // before the widths are reset, so the reset covers the updated column
                            // count.
                            m_editorGridmodel.UpdateTotalColCount();
                            // The pane is refreshed twice for connection number changes: once
                            // after the column total is updated, and again after the trans list is
                            // cleared.
                            activeEditorControl.Refresh();
                        }
                        // 列数がLadderViewHelper.UpdateTotalColCount関数で大幅に変わるため列幅が正しく表示できておらず一旦、列幅を初期化する必要がある為、列幅の初期化
                        activeEditorControl.SetColWidth(1, m_editorGridmodel.GetColCount(), lstColWidth.ToArray());

                        //列幅が変更された場合のトランスリストの初期化
                        m_editorGridmodel.GetLadderViewModel(activeEditorControl.LDEditorGridControlID).ClearTransList();
                        // 接続段数の再計算
                        if (args.ContainsKey("DisplayConnectionNum"))
                        {
                            activeEditorControl.Refresh();
                        }

                        // 折りたたみを行う（の列幅、行高さを再計算する）
                        //折りたたみfor文：折りたたみが出来ない不具合対応
                        topRowIndex = activeEditorControl.TopRowIndex;
                        // The top row is read again here because the column changes above may have
                        // moved it; the closed rows are then refolded from it.
                        activeEditorControl.EditorGridModel.DeleteAllCloseRowList();
                        // 行高を再計算する必要がある      
                        GetAndRefresFoldRow(activeEditorControl, topRowIndex);
                        // Zoom fit and the active cell correction run while painting is still
                        // suspended, and the row height cache is cleared once more before
                        // EndUpdate.
                        DoAutoZoomFitWithActiveState();
                        ReviseActiveCell(activeEditorControl);

                        m_editorGridmodel.ClearRowHeightCash();

                        activeEditorControl.EndUpdate();
                    }
                    else
                    {
                        // Without connection display changes the pane is simply repainted and the
                        // active cell corrected.
                        m_editorGridmodel.ClearRowHeightCash();
                        activeEditorControl.Refresh();
                        ReviseActiveCell(activeEditorControl);
                    }
                }

                return true;
            }
            catch (LDSystemException)
            {
                return false;
            }
        }
        #region OptionCallBackSubForAutoRegistWatch
        private void OptionCallBackSubForAutoRegistWatch(IElement e, SignalArgs args)
        {
            // Watch entries are registered only when this editor's body is the active window, so
            // inactive editors ignore the auto-register option.
            if (args.ContainsKey("AutoRegistOnWatch")
                    && m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
            {
                // オンライン監視テーブルにエントリする
                DoAutoRegisterWatch(false);

            }

        }
        #endregion
        #endregion

        #region STOptionCallBack
        /// <summary>
        /// STオプションボタン押下処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        private Boolean STOptionCallBack(IElement e, SignalArgs args)
        {
            try
            {
                if (args.ContainsKey("ShowLineModificationMarking"))
                {
                    // Line modification marking is reapplied on the view model of
                    // m_editorGridControl, not the active splitter pane.
                    m_editorGridmodel.GetLadderViewModel(m_editorGridControl.LDEditorGridControlID).LadderModel.SetLineModificationMarking();
                }

                return true;
            }
            catch (LDSystemException)
            {
                return false;
            }

        }
        #endregion

        #region LabelOptionCallBack
        /// <summary>
        /// ラベルオプションボタン押下処理
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        private Boolean LabelOptionCallBack(IElement e, SignalArgs args)
        {
            try
            {
                // ラベル表示形式の設定変更の場合
                if (args.ContainsKey("LabelDisplayHierarchicalViewForm") || args.ContainsKey("LabelDisplayHierarchicalViewFormCustomRule"))
                {
                    // Only hierarchical label display format changes clear the comment cache and
                    // rebuild; other label options are acknowledged with no action.
                    m_editorGridmodel.PlatformAdapter.ClearCommentCashe();
                    RebuildViews();
                }
                return true;
            }
            catch (LDSystemException)
            {
                return false;
            }
        }

        #endregion

        #endregion

        #region [IWindowEvent.OnXxxxCallBack の処理]

        /// <summary>
        /// アクティブ状態が変化した時に呼び出される
        /// </summary>
        /// <param name="e">IElmentイベント</param>
        /// <param name="args">SignalArgsイベント</param>
        /// <returns>false：プロジェクトにエラーを返却する／true：プロジェクトにエラーを返却しない</returns>
        private Boolean OnChangeActiveWindow(IElement e, SignalArgs args)
        {
            try
            {
                // Active window notifications reach every editor, and only the one whose body id
                // matches does any work.
                if (this.m_editorGridmodel.PlatformAdapter.GetActiveWindowId() != m_editorGridmodel.LdBodyId)   // 自分でない時は何もしない
                {
                    return true;
                }

                // オンライン時、オンオフライン時のwatchに対して
                DoAutoRegisterWatch(false);

                // For the newly active editor, cross reference, zoom fit and the FB property and
                // label comment windows are then updated in this order, after watch registration.
                RegistAutoCrossReference();

                DoAutoZoomFitWithActiveState();

                ShowFBPropertyWindow(true);
                ShowLabelCommentWindow(true);
                return true;
            }
            catch
            {
                // An exception part way through leaves the steps already done in place and reports
                // false.
                return false;
            }
        }

        /// <summary>
        /// 新規グローバルデバイスコメント生成
        /// </summary>
        /// <param name="e">IElment</param>
        /// <param name="args">SignalArgs</param>
        public Boolean OnGlobalLabelCreated(IElement e, SignalArgs args)
        {
            try
            {
                // Connects LabelAndDeviceCommentCallBack to the new element and stores the
                // returned slot id under the element id, so OnGlobalLabelDeleted can disconnect
                // it. A duplicate id makes Dictionary.Add throw, which is reported as false.
                UInt64 iSlotId = m_editorGridmodel.PlatformAdapter.SetElementConnect(LabelAndDeviceCommentCallBack, e.Id);
                m_GlobalLabelSlotIdDictionary.Add(e.Id, iSlotId);       // 保存しておいた接続SlotIdを置いておく(Createの時だけ)

                return true;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// グローバルデバイスコメント削除
        /// </summary>
        /// <param name="e">IElment</param>
        /// <param name="args">SignalArgs</param>
        public Boolean OnGlobalLabelDeleted(IElement e, SignalArgs args)
        {
            try
            {
                // An id never recorded by OnGlobalLabelCreated makes the indexer throw
                // KeyNotFoundException, so the handler returns false before disconnecting or
                // clearing caches.
                UInt64 iSlotId = m_GlobalLabelSlotIdDictionary[e.Id];
                m_editorGridmodel.PlatformAdapter.RemoveElementConnect(iSlotId, e.Id);
                m_editorGridmodel.PlatformAdapter.ClearLabelInfoCashe();
                m_editorGridmodel.PlatformAdapter.ClearLabelCasheAll();

                // The entry is removed only after the disconnect and cache clears succeed, and the
                // Commit follows.
                m_GlobalLabelSlotIdDictionary.Remove(e.Id);
                this.Commit();

                return true;
            }
            catch
            {

                return false;
            }
        }

        #endregion
    }
}
