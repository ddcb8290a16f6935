/*
 * Coordinates a tag FB settings editor window: it builds a group of sub-controllers that all share
 * one platform adapter, takes requests from the editor view (reached through Editor), routes them
 * to those controllers and sends results or messages back to the view. The expected lifecycle is
 * construction, then RequestPluginInitialize, then RequestPluginFinalize. RequestPluginInitialize
 * initializes the controllers in dependency order, fills the view and registers entity callbacks.
 * RequestPluginFinalize detaches those callbacks and disposes everything. Row edits go through the
 * data controller, and the rows as they were before each edit go to the undo/redo controller;
 * apply runs a staged sequence of confirm, check, repair, online-change check and the apply
 * itself. Nearly every public entry point catches any exception and reports one generic exception
 * message through Editor instead of letting it propagate.
 */
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    // The common string IDs (Resource.Common), not this part's own Fbd.StringID.
    using StringID = Mileria.GXW3.Resource.Common.StringID;
    using Exception = System.Exception;
    /// <summary>
    /// Owns every sub-controller and the adapter, and serves as the single entry point for both the
    /// view and the entity callbacks. A TagFbResultModel whose MessageID is zero means success; any
    /// non-zero ID is a message to show, and it usually stops the current sequence.
    /// </summary>
    public class TagFbMainController : ITagFbMainController, IDisposable
    {

        #region フィールド

        /// <summary>
        /// Set once by the first Dispose(bool) call, whichever argument it receives, so later calls
        /// to Dispose or the finalizer do nothing.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// The one adapter instance passed to every controller below. It is created first and
        /// disposed last because all the others depend on it.
        /// </summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;
        /// <summary>
        /// Built from the info, option, global label, structure and FB controllers, so it can only
        /// be constructed after all five exist. It holds the grid rows and writes them to the
        /// entity.
        /// </summary>
        private TagFbDataController m_tagFbDataController;
        /// <summary>
        /// Receives the rows as they were before each successful edit from RequestEditorUpdateData,
        /// gives rows back on Undo and Redo, and is cleared during apply.
        /// </summary>
        private TagFbUndoRedoController m_tagFbUndoRedoController;
        /// <summary>
        /// Supplies MaxTagFB, HeadPointFileRegisterZR, LimitToNumberOfCharacters,
        /// RemoveUnderscoreOfTagName and TagFbOptionChange. It is the first controller to be
        /// initialized and the source of option-changed callbacks.
        /// </summary>
        private TagFbOptionController m_tagFbOptionController;
        /// <summary>
        /// Follows editor focus. Its IsSuspended flag is held true while the FB callbacks rewrite
        /// rows and entity.
        /// </summary>
        private TagFbPropertyController m_tagFbPropertyController;
        /// <summary>
        /// Provides the data type lists for the type-select dialog and the per-row lookups of tag
        /// name key, tag type and data structure type.
        /// </summary>
        private TagFbInfoController m_tagFbInfoController;
        /// <summary>
        /// Its Id is what RequestPluginGetCurrentRowData returns as labelID. It records the element
        /// ID of a label being deleted so the later deleted notification can be matched against it.
        /// </summary>
        private TagFbGlobalLabelController m_tagFbGlobalLabelController;
        /// <summary>
        /// Check(rows, false) runs for the check button and Check(rows, true) runs during apply.
        /// CheckOnlineProgramChange adds a separate apply-time check.
        /// </summary>
        private TagFbCheckController m_tagFbCheckController;
        /// <summary>
        /// Wraps apply with BeginApply, which yields a confirmation message, Apply(rows,
        /// isOnlineWarning) and AfterApply, which yields a closing message.
        /// </summary>
        private TagFbApplyController m_tagFbApplyController;
        /// <summary>
        /// Computes the enabled state of the max tag, check, apply and application setting buttons.
        /// </summary>
        private TagFbComponentStatusController m_tagFbComponentStatusController;
        /// <summary>
        /// Handles structure deleting and deleted notifications. IsExecSupportDeletedTagFbStructure
        /// tells whether the view's structure list must be refreshed.
        /// </summary>
        private TagFbStructureController m_tagFbStructureController;
        /// <summary>
        /// Handles FB created, updated, deleting and deleted notifications.
        /// IsExecSupportChangeTagFbFunctionBlock decides whether the grid and entity are rebuilt,
        /// both at initialize and in the FB callbacks.
        /// </summary>
        private TagFbFunctionBlockController m_tagFbFunctionBlockController;
        /// <summary>
        /// Backs the performance setting dialog. PreparePrivateFunction decides whether the
        /// application setting button stays visible.
        /// </summary>
        private TagFbPerformanceController m_tagFbPerformanceController;

        /// <summary>
        /// Slot ID returned by AddCallBack and later handed to RemoveCallBack. It stays 0 unless
        /// AddEntityCallBack ran, which only happens after a fully successful
        /// RequestPluginInitialize.
        /// </summary>
        private ulong m_optionCommonUpdatedSlotId = 0;

        /// <summary>
        /// Slot for the label Deleting subscription; it is paired with the Deleted slot below and
        /// both are released in RemoveEntityCallBack.
        /// </summary>
        private ulong m_globalLabelDeletingSlotId = 0;
        private ulong m_globalLabelDeletedSlotId = 0;

        /// <summary>
        /// Structure Deleting and Deleted slots, issued and released by the structure controller.
        /// </summary>
        private ulong m_structureDeletingSlotId = 0;
        private ulong m_structureDeletedSlotId = 0;

        /// <summary>
        /// The four FB slots for Created, DataChanged, Deleting and Deleted; each is removed from
        /// the FB controller that issued it.
        /// </summary>
        private ulong m_fbCreatedSlotId = 0;
        private ulong m_fbUpdatedSlotId = 0;
        private ulong m_fbDeletingSlotId = 0;
        private ulong m_fbDeletedSlotId = 0;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// Work window element ID taken from the constructor; the same value is also handed to the
        /// property controller.
        /// </summary>
        internal UInt64 ElementID { get; private set; }
        
        /// <summary>
        /// 相手側の参照
        /// セル編集コントロールのメソッドを呼び出すインスタンス
        /// ※逆呼び出し
        /// </summary>
        public IFormViewAccessor Editor { get; set; }

        /// <summary>
        /// Starts with an empty delegate, so RequestEditorShowContextMenu can invoke it without a
        /// null check even when nothing has subscribed.
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler =
            delegate(object c, ContextMenuEventArgs e) { };

        #endregion プロパティ

        #region パブリックメソッド

        /// <summary>
        /// TagFbMainController クラスのインスタンスを初期化します
        /// </summary>
        /// <param name="workWindowElementId">作業画面の要素 ID</param>
        public TagFbMainController(UInt64 workWindowElementId)
        {
            // Any exception thrown while the controllers are being built is caught here and not
            // reported; the instance is still returned.
            try
            {
                this.ElementID = workWindowElementId;
                
                // Created before any controller because every one of them takes it as its first
                // argument.
                this.m_tagFbPlatformAdapter = new TagFbPlatformAdapter();

                // These three need only the adapter. They are then passed into the controllers
                // built after them, so they must come first.
                this.m_tagFbOptionController = new TagFbOptionController(this.m_tagFbPlatformAdapter);
                this.m_tagFbInfoController = new TagFbInfoController(this.m_tagFbPlatformAdapter);
                this.m_tagFbGlobalLabelController = new TagFbGlobalLabelController(this.m_tagFbPlatformAdapter);

                // The structure and FB controllers depend on the info and option controllers
                // created just above.
                this.m_tagFbStructureController = new TagFbStructureController(this.m_tagFbPlatformAdapter, this.m_tagFbInfoController, this.m_tagFbOptionController);
                this.m_tagFbFunctionBlockController = new TagFbFunctionBlockController(this.m_tagFbPlatformAdapter, this.m_tagFbInfoController, this.m_tagFbOptionController);

                // Needs the info, option, global label, structure and FB controllers, so it has to
                // follow all five.
                this.m_tagFbDataController = new TagFbDataController(this.m_tagFbPlatformAdapter, this.m_tagFbInfoController, this.m_tagFbOptionController, this.m_tagFbGlobalLabelController, this.m_tagFbStructureController, this.m_tagFbFunctionBlockController);
                
                // These depend on the data controller or on the info/option pair, so they are
                // built after them. The property controller also receives the window element ID.
                this.m_tagFbUndoRedoController = new TagFbUndoRedoController(this.m_tagFbPlatformAdapter, this.m_tagFbInfoController, this.m_tagFbOptionController);
                this.m_tagFbPropertyController = new TagFbPropertyController(this.m_tagFbPlatformAdapter, this.m_tagFbDataController, this.m_tagFbGlobalLabelController,workWindowElementId);
                this.m_tagFbComponentStatusController = new TagFbComponentStatusController(this.m_tagFbPlatformAdapter, this.m_tagFbDataController, this.m_tagFbOptionController, this.m_tagFbGlobalLabelController);
                this.m_tagFbCheckController = new TagFbCheckController(this.m_tagFbPlatformAdapter, this.m_tagFbOptionController, this.m_tagFbInfoController);

                // The apply controller depends only on the adapter, the option controller and the
                // info controller.
                this.m_tagFbApplyController = new TagFbApplyController(this.m_tagFbPlatformAdapter, this.m_tagFbOptionController, this.m_tagFbInfoController);

                // Built last but needs nothing beyond the adapter.
                this.m_tagFbPerformanceController = new TagFbPerformanceController(this.m_tagFbPlatformAdapter);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        private TagFbMainController()
        {
        }

        /// <summary>
        /// TagFbMainController クラスが使用したすべてのリソースを解放します
        /// </summary>
        ~TagFbMainController()
        {
            // Passes false, so the finalizer only sets m_disposed and never calls into the
            // sub-controllers, which may already have been finalized themselves.
            this.Dispose(false);
        }

        /// <summary>
        /// リソースの破棄を行います
        /// </summary>
        /// <param name="disposing">マネージオブジェクトの Dispose メソッドから呼ばれたかどうか</param>
        private void Dispose(bool disposing)
        {
            // Makes repeated disposal a no-op, whether it comes from Dispose, the finalizer or
            // RequestPluginFinalize.
            if (this.m_disposed)
            {
                return;
            }

            // The sub-controllers are released only on an explicit Dispose path, not from the
            // finalizer.
            if (disposing)
            {
                // Disposal runs in reverse order of construction: controllers that hold references
                // to others go first, then the info and option controllers, and the shared adapter
                // goes last.
                this.m_tagFbPerformanceController.Dispose();
                this.m_tagFbApplyController.Dispose();
                this.m_tagFbCheckController.Dispose();
                this.m_tagFbComponentStatusController.Dispose();
                this.m_tagFbPropertyController.Dispose();
                this.m_tagFbUndoRedoController.Dispose();
                this.m_tagFbDataController.Dispose();
                this.m_tagFbFunctionBlockController.Dispose();
                this.m_tagFbStructureController.Dispose();
                this.m_tagFbGlobalLabelController.Dispose();
                this.m_tagFbInfoController.Dispose();
                this.m_tagFbOptionController.Dispose();
                this.m_tagFbPlatformAdapter.Dispose();

                // Dropping the references after disposal means any later use of a controller fails
                // at once instead of running on a disposed object.
                this.m_tagFbPerformanceController = null;
                this.m_tagFbApplyController = null;
                this.m_tagFbCheckController = null;
                this.m_tagFbComponentStatusController = null;
                this.m_tagFbPropertyController = null;
                this.m_tagFbUndoRedoController = null;
                this.m_tagFbDataController = null;
                this.m_tagFbFunctionBlockController = null;
                this.m_tagFbStructureController = null;
                this.m_tagFbGlobalLabelController = null;
                this.m_tagFbInfoController = null;
                this.m_tagFbOptionController = null;
                this.m_tagFbPlatformAdapter = null;
            }
            // Set on both paths, so the finalizer cannot run the body again after an explicit
            // dispose.
            this.m_disposed = true;
        }

        /// <summary>
        /// TagFbMainController クラスが使用したすべてリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Disposes managed members and then removes this instance from finalization, since
            // nothing is left for the finalizer to do.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// データを更新する
        /// </summary>
        /// <param name="tagFbExtendRowList">行モデルリスト</param>
        public void RequestEditorUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Writes edited rows to the entity and records the rows as they were before the edit
            // for undo. Any failure is reported through Editor and no undo entry is added.
            try
            {
                // エンティティを取得
                ITagFbSetting tagFbSettingElement = this.m_tagFbPlatformAdapter.GetTagFbSettingElement();
                // Without a settings element nothing is written and only the generic exception
                // message is shown.
                if (tagFbSettingElement == null)
                {
                    this.Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return;
                }
                // Set before UpdateData runs, so the element stays flagged as unsaved even if the
                // update below returns an error.
                tagFbSettingElement.UnsavedStateFlag = true;
                
                // 更新情報を設定する
                List<TagFbExtendRowModel> beforeUpdatedDataList = null;
                // UpdateData hands back, through the out parameter, the rows as they were before
                // this update. Those rows become the undo record.
                TagFbResultModel resultModel = this.m_tagFbDataController.UpdateData(tagFbExtendRowList, out beforeUpdatedDataList);
                // A non-zero MessageID means failure. The method returns before the undo
                // controller is fed, so a failed update leaves no undo step.
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    Editor.RequestShowMessage(resultModel);
                    return;
                }

                // 更新前情報を設定する
                this.m_tagFbUndoRedoController.AddUpdateData(beforeUpdatedDataList);
            }
            catch(Exception)
            {
                // Catches any exception from the adapter, the data controller or the undo
                // controller and shows only the generic message.
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 編集中のタグ設定情報を要求して通知する
        /// </summary>
        public void RequestEditorTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Fills derived columns into the caller's row objects in place, then hands the same
            // list back to the view.
            try
            {
                foreach (TagFbExtendRowModel rowModel in tagFbExtendRowList)
                {
                    // TagFb is normalized first. The two lookups below read the normalized value,
                    // so this line must stay before them.
                    rowModel.TagFb = this.m_tagFbInfoController.SupportGetTagFbInfoTagNameKey(rowModel.TagFb);
                    rowModel.TagType = this.m_tagFbInfoController.GetTagFbInfoTagType(rowModel.TagFb);
                    rowModel.TagStruct = this.m_tagFbInfoController.GetTagFbInfoTagDataStructureType(rowModel.TagFb);
                }

                // The view receives the same list instance it passed in, now carrying the updated
                // TagFb, TagType and TagStruct.
                this.Editor.RequestTagFbInfo(tagFbExtendRowList);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 編集コントロールのフォーカス変更を通知する
        /// </summary>
        public void RequestEditorChangeFocus(TagFbExtendRowModel tagFbExtendRow)
        {
            try
            {
                // Focus changes are handed to the property controller alone; the view is not
                // called back here.
                this.m_tagFbPropertyController.ChangeFocus(tagFbExtendRow);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 編集コントロールのフォーカス消失を通知する
        /// </summary>
        public void RequestEditorLostFocus()
        {
            try
            {
                // Also called from RequestPluginPreCloseWindow after the view's pre-close step.
                this.m_tagFbPropertyController.LostFocus();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// オプションダイアログ表示を要求する
        /// </summary>
        public void RequestEditorShowOptionDialog()
        {
            try
            {
                // The dialog is opened through the option controller.
                this.m_tagFbOptionController.ShowOptionDialog();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 型選択ダイアログ表示を要求する
        /// </summary>
        public void RequestEditorShowTypeSelectDialog()
        {
            try
            {
                // Passes both the built-in data type list and the user data type list from the
                // info controller, so the view can offer both.
                this.Editor.RequestShowTypeSelectDialog(
                    this.m_tagFbInfoController.TagDataType, this.m_tagFbInfoController.UserTagDataType);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// パフォーマンス設定ダイアログを表示する
        /// </summary>
        public void RequestEditorShowPerformanceSettingDialog()
        {
            try
            {
                // The performance controller opens its own dialog; this class only reports
                // exceptions from it.
                this.m_tagFbPerformanceController.ShowDialog();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 最大タグ数ボタンの有効無効状態を変更を要求する
        /// </summary>
        public void RequestEditorMaxTagButtonStatus()
        {
            try
            {
                // This and the following button-status methods share one shape: ask the component
                // status controller for the state and push it to the matching view method.
                this.Editor.RequestMaxTagButtonStatus(
                    this.m_tagFbComponentStatusController.GetMaxTagButtonStatus());
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return;
            }
        }

        /// <summary>
        /// チェックボタンの有効無効状態を変更を要求する
        /// </summary>
        public void RequestEditorCheckButtonStatus()
        {
            try
            {
                // The check button state comes from the component status controller, which was
                // built with the data, option and global label controllers.
                this.Editor.RequestCheckButtonStatus(
                    this.m_tagFbComponentStatusController.GetCheckButtonStatus());
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 適用ボタンの有効無効状態を変更を要求する
        /// </summary>
        public void RequestEditorApplyButtonStatus()
        {
            try
            {
                // The apply button state is computed the same way and sent to its own view method.
                this.Editor.RequestApplyButtonStatus(
                    this.m_tagFbComponentStatusController.GetApplyButtonStatus());
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// アプリケーション用設定ボタンの有効無効状態を変更を要求する
        /// </summary>
        public void RequestEditorApplicationSettingButtonStatus()
        {
            try
            {
                // The application setting button may also be hidden outright by
                // RequestPluginPreparePrivateFunction.
                this.Editor.RequestApplicationSettingButtonStatus(
                    this.m_tagFbComponentStatusController.GetApplicationSettingButtonStatus());
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// チェックを要求する
        /// </summary>
        /// <param name="tagFbExtendRowList">行モデルリスト</param>
        public void RequestEditorCheck(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Runs the check in non-apply mode and shows its findings.
            try
            {
                // The second argument is false here, whereas apply passes true.
                TagFbCheckResultModel checkResultModel = this.m_tagFbCheckController.Check(tagFbExtendRowList, false);
                // Only when the check finds nothing is RepairProcessParts run. With findings
                // present, the findings are shown directly.
                if (checkResultModel.TagFbCheckResultList.Count == 0)
                {
                    ILibraryController libraryController = this.m_tagFbPlatformAdapter.GetLibraryController();
                    int repairResult = libraryController.RepairProcessParts();
                    // A non-zero repair result ends the method without showing the check result
                    // list.
                    if (repairResult != 0)
                    {
                        return;
                    }
                }
                // Reached when the check found problems, or when it found none and repair returned
                // 0.
                this.Editor.RequestShowCheckResult(checkResultModel);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// 適用を要求する
        /// </summary>
        /// <param name="tagFbExtendRowList">行モデルリスト</param>
        public void RequestEditorApply(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Runs apply as a fixed sequence of stages. Each stage that yields a message stops the
            // sequence; stages that already ran are not reverted in this method.
            try
            {
                // The BeginApply message is shown as a question. Answering No stops before any
                // check or write.
                if (this.Editor.RequestShowMessage(this.m_tagFbApplyController.BeginApply()) == TagFbResultModel.MessageBoxStatus.No)
                {
                    return;
                }

                // Apply-mode check (true).
                TagFbCheckResultModel checkResultModel = this.m_tagFbCheckController.Check(tagFbExtendRowList, true);
                // Any finding stops apply. The result is given apply-error text built from the two
                // option values and shown in the check result view.
                if (0 < checkResultModel.TagFbCheckResultList.Count)
                {
                    checkResultModel.TagFbResultModel.SetApplyCheckErrorData(this.m_tagFbOptionController.LimitToNumberOfCharacters, this.m_tagFbOptionController.RemoveUnderscoreOfTagName);
                    this.Editor.RequestShowCheckResult(checkResultModel);
                    return;
                }
                // Shown even when empty, so the view's check result list reflects the passing
                // check before apply continues.
                this.Editor.RequestShowCheckResult(checkResultModel);
                
                // Repair must return 0 for apply to go on; any other value ends apply silently.
                ILibraryController libraryController = this.m_tagFbPlatformAdapter.GetLibraryController();
                if (libraryController.RepairProcessParts() != 0)
                {
                    return;
                }

                // Becomes true only when the user accepts an online-change warning; it is then
                // passed to the apply controller.
                bool isOnlineWarning = false;
                // The same variable is reused for the online program change result, which replaces
                // the earlier check result.
                checkResultModel = this.m_tagFbCheckController.CheckOnlineProgramChange(tagFbExtendRowList);
                if (checkResultModel.TagFbResultModel.MessageID != (GXW3StringID)0)
                {
                    // An exception-type message is shown and ends apply without asking. Any other
                    // non-zero message is treated as a yes/no question.
                    if ((int)checkResultModel.TagFbResultModel.MessageID == StringID.IDS_COMMON_MSG_EXCEPTION)
                    {
                        this.Editor.RequestShowMessage(checkResultModel.TagFbResultModel);
                        return;
                    }
                    // Declining changes the message ID to the apply-error title and shows it
                    // through the check result view before stopping.
                    if (this.Editor.RequestShowMessage(checkResultModel.TagFbResultModel) == TagFbResultModel.MessageBoxStatus.No)
                    {
                        checkResultModel.TagFbResultModel.MessageID = GXW3StringID.IDS_TAGFB_TITLE_APPLYERROR;
                        this.Editor.RequestShowCheckResult(checkResultModel);
                        return;
                    }
                    // Apply continues, and the warning the user accepted is passed on to the apply
                    // controller.
                    isOnlineWarning = true;
                }

                // Starts the progress display. The finally block ends it on every exit path,
                // including early returns and exceptions.
                this.Editor.RequestBeginProgress(Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.IDS_TAGFB_STATUS_APPLY));
                
                // First write stage. A failure message here stops the option and data stages from
                // running.
                TagFbResultModel resultModel = this.m_tagFbApplyController.Apply(tagFbExtendRowList, isOnlineWarning);
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }

                // Option settings are applied only after the apply controller's stage has
                // succeeded.
                resultModel = this.m_tagFbOptionController.Apply();
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }
                
                // The element is fetched again here because it is needed for the unsaved flag and
                // the version update below.
                ITagFbSetting tagFbSettingElement = m_tagFbPlatformAdapter.GetTagFbSettingElement();
                if (tagFbSettingElement == null)
                {
                    this.Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return;
                }
                // Marks the element unsaved and clears all undo/redo history before the data
                // apply, so undo cannot step back across an apply.
                tagFbSettingElement.UnsavedStateFlag = true;
                this.m_tagFbUndoRedoController.ClearAllData();
                
                // Final write stage. Its failure leaves the earlier stages and the cleared undo
                // history as they are.
                resultModel = this.m_tagFbDataController.Apply();
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }
                // 適用時のバージョンを更新
                tagFbSettingElement.SetTagFbMinAppVersion();

                // Shows the closing message from AfterApply and ends progress. RequestEndProgress
                // then runs a second time in finally.
                this.Editor.RequestShowMessage(this.m_tagFbApplyController.AfterApply());
                this.Editor.RequestEndProgress();
                // Tells the view that apply succeeded before the grid is reloaded.
                this.Editor.RequestApplySuccess();
                
                // Reloads every row from the entity into the view. A failure here is shown, but
                // the apply itself has already completed.
                resultModel = this.RequestUpdateData();
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                }
                return;
            }
            catch (Exception)
            {
                this.Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return;
            }
            finally
            {
                // Runs after every path through the try, including the returns before progress was
                // started.
                this.Editor.RequestEndProgress();
            }
        }

        /// <summary>
        /// タグ配置エディタの更新を要求する
        /// </summary>
        /// <param name="tagFbGridPropertyModel">タグ配置エディタ設定情報モデル</param>
        public void RequestEditorUpdateTagFbGridProperty(TagFbGridPropertyModel tagFbGridPropertyModel)
        {
            try
            {
                // Stores the grid settings through the data controller; the view is only called
                // back when a message is returned.
                TagFbResultModel resultModel = this.m_tagFbDataController.SetTagFbGridProperty(tagFbGridPropertyModel);
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// プラグイン初期化を要求する
        /// </summary>
        /// <returns>プラグインの進行を行う場合は true、しない場合は false</returns>
        public bool RequestPluginInitialize()
        {
            // Sets up the window. It returns false to stop the plugin whenever a step fails, and
            // true only after every step has run.
            try
            {
                // Without a view nothing is initialized and no message can be shown, so the method
                // just returns false.
                if (this.Editor == null)
                {
                    return false;
                }

                // Runs each controller's Initialize in dependency order and stops at the first
                // failure.
                TagFbResultModel resultModel = InitializeController();
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    Editor.RequestShowMessage(resultModel);
                    return false;
                }

                // Resets the entity's force-close flag to false for this session;
                // RequestPluginPreCloseWindow reads it later.
                resultModel = this.SetForceCloseTagFbSettingWindow(false);
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    Editor.RequestShowMessage(resultModel);
                    return false;
                }

                // MAXTAG数を設定
                this.Editor.RequestUpdateMaxTagFB(this.m_tagFbOptionController.MaxTagFB);
                // 取り込みレジスタ番号(ZR)を設定
                this.Editor.RequestUpdateHeadPointFileRegisterZR(this.m_tagFbOptionController.HeadPointFileRegisterZR);
                // タグ配置エディタの設定を行う。
                this.RequestUpdateTagFbGridProperty();
                // 入力レイヤFB対応関数変更
                resultModel = this.RequestUpdateEditorAndEntityData(this.m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock);
                // Loads all rows into the view. When the FB controller's flag is set, the rows are
                // also written back to the entity; otherwise the view is only filled.
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return false;
                }

                // 以下エンティティ操作に関わるイベント登録
                this.AddEntityCallBack();

                // Callbacks are registered only on this fully successful path, so a failed
                // initialize leaves every slot ID at 0.
                return true;
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// プラグイン終了処理を要求する
        /// </summary>
        public void RequestPluginFinalize()
        {
            // Callbacks are removed before disposal because RemoveEntityCallBack calls into the
            // controllers that Dispose then nulls.
            try
            {
                // イベントの解除
                this.RemoveEntityCallBack();

                // リソース解放
                this.Dispose(true);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }
        
        /// <summary>
        /// ウィンドウのクローズの前に行う処理を要求する
        /// </summary>
        /// <returns>プラグインの進行を行う場合は true、しない場合は false</returns>
        public bool RequestPluginPreCloseWindow()
        {
            try
            {
                // When force-close is set, the unsaved-options prompt is skipped. If the element
                // is missing, the helper shows an error and returns false, so the prompt still
                // runs.
                if (!this.GetForceCloseTagFbSettingWindow())
                {
                    if (this.m_tagFbOptionController.TagFbOptionChange)
                    {
                        // Only pending option changes lead to a prompt. Answering No vetoes the
                        // close by returning false.
                        if (Editor.RequestShowMessage(new TagFbResultModel().SetOptionChangeData()) == TagFbResultModel.MessageBoxStatus.No)
                        {
                            return false;
                        }
                    }
                }
                
                // The view's pre-close work runs first, then focus is released through the
                // property controller.
                Editor.RequestPreCloseWindow();
                this.m_tagFbPropertyController.LostFocus();
                return true;
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// ウィンドウアクティブ状態の変更を通知する
        /// </summary>
        /// <param name="bActive">アクティブ状態</param>
        public void RequestPluginActive(bool bActive)
        {
            try
            {
                // Activation changes that arrive before a view is attached are ignored.
                if (this.Editor == null)
                {
                    return;
                }

                Editor.RequestActive(bActive);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Undo可能かどうかを取得する
        /// </summary>
        /// <returns>Undo可能かどうか</returns>
        public bool RequestPluginCanUndo()
        {
            try
            {
                // Undo is possible only when both the view and the undo/redo controller allow it;
                // the view is asked first.
                if (!this.Editor.RequestCanUndo())
                {
                    return false;
                }

                return this.m_tagFbUndoRedoController.CanUndo();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// Undoを行う
        /// </summary>
        public void RequestPluginUndo()
        {
            try
            {
                // The view's own undo runs first. The controller then returns the rows to restore,
                // and they replace the view's data.
                this.Editor.RequestUndo();

                List<TagFbExtendRowModel> extendRowList = null;
                TagFbResultModel resultModel = this.m_tagFbUndoRedoController.Undo(out extendRowList);
                // A failed undo leaves the view without a data refresh; only the message is shown.
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }
                this.Editor.RequestUpdateData(extendRowList);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Redo可能かどうかを取得する
        /// </summary>
        /// <returns>Redo可能かどうか</returns>
        public bool RequestPluginCanRedo()
        {
            try
            {
                // Redo follows the same two-part test as undo, with the view consulted first.
                if (!this.Editor.RequestCanRedo())
                {
                    return false;
                }

                return this.m_tagFbUndoRedoController.CanRedo();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// Redoを行う
        /// </summary>
        public void RequestPluginRedo()
        {
            try
            {
                // Same order as undo: view redo, controller redo, then the view is refreshed with
                // the rows the controller returned.
                this.Editor.RequestRedo();
                
                List<TagFbExtendRowModel> extendRowList = null;
                TagFbResultModel resultModel = this.m_tagFbUndoRedoController.Redo(out extendRowList);
                if (resultModel.MessageID != (GXW3StringID)0)
                {
                    this.Editor.RequestShowMessage(resultModel);
                    return;
                }
                this.Editor.RequestUpdateData(extendRowList);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Cut可能かどうかを取得する
        /// </summary>
        /// <returns>Cut可能かどうか</returns>
        public bool RequestPluginCanCut()
        {
            try
            {
                // This and the following clipboard, selection and line commands are passed
                // straight to the view; this class only turns exceptions into the generic message
                // and returns false from the query methods.
                return this.Editor.RequestCanCut();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// Cutを行う
        /// </summary>
        public void RequestPluginCut()
        {
            try
            {
                // Cut is done entirely by the view; the controllers are not involved.
                this.Editor.RequestCut();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Copy可能かどうかを取得する
        /// </summary>
        /// <returns>Copy可能かどうか</returns>
        public bool RequestPluginCanCopy()
        {
            try
            {
                return this.Editor.RequestCanCopy();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// Copyを行う
        /// </summary>
        public void RequestPluginCopy()
        {
            try
            {
                this.Editor.RequestCopy();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Paste可能かどうかを取得する
        /// </summary>
        /// <returns>Paste可能かどうか</returns>
        public bool RequestPluginCanPaste()
        {
            try
            {
                return this.Editor.RequestCanPaste();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// Pasteを行う
        /// </summary>
        public void RequestPluginPaste()
        {
            try
            {
                this.Editor.RequestPaste();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、Clear可能かどうかを取得する
        /// </summary>
        /// <returns>Clear可能かどうか</returns>
        public bool RequestPluginCanClear()
        {
            try
            {
                return this.Editor.RequestCanClear();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }
        
        /// <summary>
        /// Clearを行う
        /// </summary>
        public void RequestPluginClear()
        {
            try
            {
                this.Editor.RequestClear();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、SelectAll可能かどうかを取得する
        /// </summary>
        /// <returns>SelectAll可能かどうか</returns>
        public bool RequestPluginCanSelectAllLine()
        {
            try
            {
                return this.Editor.RequestCanSelectAllLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// SelectAllを行う
        /// </summary>
        public void RequestPluginSelectAllLine()
        {
            try
            {
                this.Editor.RequestSelectAllLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、前行に追加可能かどうかを取得する
        /// </summary>
        /// <returns>追加可能かどうか</returns>
        public bool RequestPluginCanAddBeforeLine()
        {
            try
            {
                return this.Editor.RequestCanAddBeforeLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// 現在行の前行に追加を行う
        /// </summary>
        public void RequestPluginAddBeforeLine()
        {
            try
            {
                this.Editor.RequestAddBeforeLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、後行に追加可能かどうかを取得する
        /// </summary>
        /// <returns>追加可能かどうか</returns>
        public bool RequestPluginCanAddAfterLine()
        {
            try
            {
                return this.Editor.RequestCanAddAfterLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// 現在行の後行に追加を行う
        /// </summary>
        public void RequestPluginAddAfterLine()
        {
            try
            {
                this.Editor.RequestAddAfterLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、行削除可能かどうかを取得する
        /// </summary>
        /// <returns>行削除可能かどうか</returns>
        public bool RequestPluginCanDeleteLine()
        {
            try
            {
                return this.Editor.RequestCanDeleteLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// 現在行の削除を行う
        /// </summary>
        public void RequestPluginDeleteLine()
        {
            try
            {
                this.Editor.RequestDeleteLine();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }

        /// <summary>
        /// actionから、現在行が有効かどうかを取得する
        /// </summary>
        /// <returns>現在行が有効かどうか</returns>
        public bool RequestPluginIsValidCurrentRow()
        {
            try
            {
                // Validity of the current row is decided by the view alone.
                return this.Editor.RequestIsValidCurrentRow();
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }
                
        /// <summary>
        /// actionから、現在行を取得する
        /// </summary>
        /// <param name="labelID">グローバルラベルID</param>
        /// <param name="fbInstanceName">ファンクションブロック変数名</param>
        /// <param name="fbInstanceTypeName">ファンクションブロック型名</param>
        /// <param name="tagDataInstanceName">タグデータ変数名</param>
        /// <param name="tagDataInstanceTypeName">タグデータ型名</param>
        /// <returns>現在行を取得できたかどうか</returns>
        public bool RequestPluginGetCurrentRowData(out UInt64 labelID, out string fbInstanceName, out string fbInstanceTypeName, out string tagDataInstanceName, out string tagDataInstanceTypeName)
        {
            // Every out value is set to 0 or an empty string first, so each false return,
            // including the exception path, hands back these defaults.
            labelID = 0;
            fbInstanceName = string.Empty;
            fbInstanceTypeName = string.Empty;
            tagDataInstanceName = string.Empty;
            tagDataInstanceTypeName = string.Empty;
            try
            {
                // A null row from the view means no current row, so the method returns false.
                TagFbExtendRowModel rowModel =  this.Editor.RequestGetCurrentRowData();
                if (rowModel == null)
                {
                    return false;
                }
                // Only rows the data controller reports as applied are returned; an edited but
                // unapplied row gives false.
                if (!this.m_tagFbDataController.IsAppliedRowData(rowModel))
                {
                    return false;
                }

                // labelID is the global label controller's single Id, not a value from the row, so
                // every row returns the same ID.
                labelID = this.m_tagFbGlobalLabelController.Id;
                fbInstanceName = rowModel.TagFbInstance;
                fbInstanceTypeName = rowModel.TagFb;
                tagDataInstanceName = rowModel.TagStructLabel;
                tagDataInstanceTypeName = rowModel.TagStruct;
                
                return true;
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// パフォーマンス設定ダイアログの起動準備
        /// </summary>
        /// <returns>処理結果</returns>
        public bool RequestPluginPreparePrivateFunction()
        {
            try
            {
                // When preparation fails, the application setting button is hidden, yet the method
                // still returns true. Only an exception gives false.
                if (!this.m_tagFbPerformanceController.PreparePrivateFunction())
                {
                    Editor.RequestHideApplicationSettingButton();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
            return true;
        }
        #endregion パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// データを更新する
        /// </summary>
        /// <returns>実行結果情報モデル</returns>
        private TagFbResultModel RequestUpdateData()
        {
            // Rebuilds the view from the entity without writing anything back, and returns the
            // data controller's result so the caller can report it.
            List<TagFbExtendRowModel> tagFbExtendRowList = null;
            // エンティティからタグ一覧を取得
            TagFbResultModel resultModel = this.m_tagFbDataController.GetTagFbSettingExtendAllRows(out tagFbExtendRowList);
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            this.Editor.RequestUpdateData(tagFbExtendRowList);

            return resultModel;
        }

        /// <summary>
        /// タグ配置エディタを更新する
        /// </summary>
        private void RequestUpdateTagFbGridProperty()
        {
            // Reads the grid settings from the data controller and pushes them to the view.
            // Failures are shown here and not returned.
            TagFbGridPropertyModel tagFbGridPropertyModel = null;
            TagFbResultModel result = this.m_tagFbDataController.GetTagFbGridProperty(out tagFbGridPropertyModel);
            if (result.MessageID != (GXW3StringID)0)
            {
                this.Editor.RequestShowMessage(result);
                return;
            }

            this.Editor.RequestUpdateTagFbGridProperty(tagFbGridPropertyModel);
        }

        /// <summary>
        /// エディタ・エンティティを更新する
        /// </summary>
        /// <param name="isUpdateEntity">エンティティを更新するかどうか</param>
        /// <returns>実行結果情報モデル</returns>
        private TagFbResultModel RequestUpdateEditorAndEntityData(bool isUpdateEntity)
        {
            // Used with true at initialize and in the FB callbacks, and with false after a global
            // label deletion.
            List<TagFbExtendRowModel> tagFbExtendRowList = null;
            // エンティティからタグ一覧を取得
            TagFbResultModel resultModel = this.m_tagFbDataController.GetTagFbSettingExtendAllRows(out tagFbExtendRowList);
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            // The view is refreshed before any entity write, so it shows the entity's rows even if
            // the later UpdateData fails.
            this.Editor.RequestUpdateData(tagFbExtendRowList);

            if (!isUpdateEntity)
            {
                return resultModel;
            }

            // The before-update rows are discarded, so this rewrite never becomes an undo step.
            List<TagFbExtendRowModel> beforeUpdatedDataList = null;
            // 一覧からエンティティを更新
            resultModel = this.m_tagFbDataController.UpdateData(tagFbExtendRowList, out beforeUpdatedDataList);

            return resultModel;
        }

        /// <summary>
        /// コントローラーを初期化する
        /// </summary>
        /// <returns>実行結果情報モデル</returns>
        private TagFbResultModel InitializeController()
        {
            // Initializes the controllers in construction order, returning the first non-zero
            // result. For example, if info Initialize fails, the global label through performance
            // controllers are never initialized.
            TagFbResultModel resultModel = this.m_tagFbOptionController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbInfoController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbGlobalLabelController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbStructureController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbFunctionBlockController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbDataController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbUndoRedoController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbPropertyController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbComponentStatusController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbCheckController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbApplyController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            resultModel = this.m_tagFbPerformanceController.Initialize();
            if (resultModel.MessageID != (GXW3StringID)0)
            {
                return resultModel;
            }

            // On full success this is the performance controller's result, whose MessageID is
            // zero.
            return resultModel;
        }
        
        /// <summary>
        /// 強制クローズをセットする
        /// </summary>
        /// <param name="bForceCloseWindow">強制クローズ</param>
        /// <returns>実行結果情報</returns>
        private TagFbResultModel SetForceCloseTagFbSettingWindow(bool bForceCloseWindow)
        {
            // A missing element yields the exception message instead of setting the flag.
            ITagFbSetting tagFbSettingElement = this.m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (tagFbSettingElement == null)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
            tagFbSettingElement.SetForceCloseTagFbSettingWindow(bForceCloseWindow);

            // A fresh result with no message means success to the caller.
            return new TagFbResultModel();
        }

        /// <summary>
        /// 強制クローズを取得する
        /// </summary>
        /// <returns>強制クローズ</returns>
        private bool GetForceCloseTagFbSettingWindow()
        {
            // On a missing element the error is shown here and false is returned, so the caller
            // proceeds as if force-close were not set.
            ITagFbSetting tagFbSettingElement = this.m_tagFbPlatformAdapter.GetTagFbSettingElement();
            if (tagFbSettingElement == null)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return tagFbSettingElement.GetForceCloseTagFbSettingWindow();
        }

        #region イベント

        /// <summary>
        /// 共用オプション更新のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool OptionCallBack(IElement element, SignalArgs args)
        {
            // Each option key is tested separately. A signal carrying both tag-name keys therefore
            // calls RequestUpdateRowsAndButton twice.
            try
            {
                // 取り込みレジスタ番号(ZR)
                if (args.ContainsKey("HeadPointOfFileRegisterZRForProcessCtrExp"))
                {
                    // The new value is read from the option controller rather than from args; args
                    // only tells which setting changed.
                    this.Editor.RequestUpdateHeadPointFileRegisterZR(this.m_tagFbOptionController.HeadPointFileRegisterZR);
                }

                // MAXTAG数
                if (args.ContainsKey("MaxTagFBForProcessCtrExp"))
                {
                    this.Editor.RequestUpdateMaxTagFB(this.m_tagFbOptionController.MaxTagFB);
                }

                // タグ名の文字数制限
                if (args.ContainsKey("LimitToNumberOfCharactersForTagNameForProcessCtrExp"))
                {
                    // Both tag-name rules lead to the same full row and button refresh in the
                    // view.
                    this.Editor.RequestUpdateRowsAndButton();
                }

                // タグ名の末尾のアンダーバーを削除
                if (args.ContainsKey("RemoveUnderscoreFromTheEndOfTagNameForProcessCtrExp"))
                {
                    this.Editor.RequestUpdateRowsAndButton();
                }

                // Keys not listed above are accepted and ignored.
                return true;
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
        }

        /// <summary>
        /// グローバルラベル削除前通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool GlobalLabelDeletingCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // Elements that are not global labels return false and nothing is recorded.
                IGlobalLabel label = element as IGlobalLabel;
                if (label == null)
                {
                    return false;
                }

                // Bit test: only labels whose function mode includes the Instrumentation bit are
                // passed on, even if other bits are also set.
                if (FunctionMode.Instrumentation == (FunctionMode.Instrumentation & label.GetFunctionMode()))
                {
                    this.m_tagFbGlobalLabelController.DeletingTagFbGlobalLabel(label, args);
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// グローバルラベル削除通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool GlobalLabelDeletedCallBack(IElement element, SignalArgs args)
        {
            try
            {
                UInt64 id = 0;
                // DelId is parsed as hexadecimal with invariant culture, so "1A" gives 26. A value
                // that cannot be parsed makes the callback return false.
                if (!ulong.TryParse(args["DelId"], NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out id))
                {
                    return false;
                }

                // Acts only on the deletion whose element ID the deleting callback recorded; any
                // other label deletion is ignored.
                if (this.m_tagFbGlobalLabelController.DeletingTagFbGlobalLabelElementId == id)
                {
                    this.m_tagFbGlobalLabelController.DeletedTagFbGlobalLabel(element, args);
                    
                    // タグ設定情報の更新
                    this.m_tagFbDataController.SupportDeletedTagFbGlobalLabel();

                    // Called with false so only the view is refreshed from the entity; the result
                    // is not checked here.
                    this.RequestUpdateEditorAndEntityData(false);

                    // The view's global label display is refreshed last, after rows and entity
                    // data are in step.
                    this.Editor.RequestUpdateTagFbGlobalLabel();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 構造体削除前通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool StructureDeletingCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // The element is passed as IStructureData, while the deleted callback below passes
                // it as IStructureFolder.
                this.m_tagFbStructureController.DeletingTagFbStructure(element as IStructureData, args);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 構造体削除通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool StructureDeletedCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // A false result from the structure controller is reported as the generic
                // exception and ends the callback with false.
                if (!this.m_tagFbStructureController.DeletedTagFbStructure(element as IStructureFolder, args))
                {
                    Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return false;
                }
                
                // The data controller adjusts its rows after every accepted structure deletion.
                // The view is refreshed only when the structure controller's flag asks for it.
                this.m_tagFbDataController.SupportDeletedTagFbStructure();

                if (this.m_tagFbStructureController.IsExecSupportDeletedTagFbStructure)
                {
                    Editor.RequestUpdateTagFbStructure();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// FB作成通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool FbCreatedCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // The third argument is true here; the update callback calls the same method with
                // false.
                if (!this.m_tagFbFunctionBlockController.CreatedTagFbFunctionBlock(element as IFbPou, args,true))
                {
                    Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return false;
                }
                
                // Row data is adjusted first, then the flag decides whether a full grid and entity
                // rewrite follows.
                this.m_tagFbDataController.SupportChangeTagFbFunctionBlock();
                
                if (this.m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock)
                {
                    // IsSuspended is true only while rows are rewritten and saved to the entity,
                    // then reset before the view's FB list refresh.
                    this.m_tagFbPropertyController.IsSuspended = true;
                    // 一覧・エンティティ更新
                    this.RequestUpdateEditorAndEntityData(true);
                    this.m_tagFbPropertyController.IsSuspended = false;

                    Editor.RequestUpdateTagFbFunctionBlock();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// FB更新通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool FbUpdatedCallBackCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // The update is handed to the FB controller first. A false result aborts with the
                // generic message.
                if (!this.m_tagFbFunctionBlockController.UpdatedTagFbFunctionBlock(element as IFbPou, args))
                {
                    Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return false;
                }

                // FB変数初期化再実行
                // FB識別子変更の場合、入力レイヤFB対応関数selectionIndexの更新。
                if (!this.m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock)
                {
                    // When the update did not set the change flag, FB creation handling is run
                    // again with false so the FB's variables are initialized anew.
                    if (!this.m_tagFbFunctionBlockController.CreatedTagFbFunctionBlock(element as IFbPou, args, false))
                    {
                        Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                        return false;
                    }
                }

                // From here the handling matches the created callback: adjust rows, then rewrite
                // grid and entity only when the flag is set.
                this.m_tagFbDataController.SupportChangeTagFbFunctionBlock();

                if (this.m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock)
                {
                    // Same suspension span as the created callback.
                    this.m_tagFbPropertyController.IsSuspended = true;
                    // 一覧・エンティティ更新
                    this.RequestUpdateEditorAndEntityData(true);
                    this.m_tagFbPropertyController.IsSuspended = false;

                    Editor.RequestUpdateTagFbFunctionBlock();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
            finally
            {
                // Clears IsSuspended on every exit, so an exception thrown during the rewrite
                // cannot leave the property controller suspended.
                this.m_tagFbPropertyController.IsSuspended = false;
            }
            return true;
        }

        /// <summary>
        /// FB削除前通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool FbDeletingCallBackCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // The deleting step has the FB controller record the element; this callback
                // reports only exceptions.
                this.m_tagFbFunctionBlockController.DeletingTagFbFunctionBlock(element as IElement, args);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }

            return true;
        }

        /// <summary>
        /// FB削除通知のイベント処理
        /// </summary>
        /// <param name="element">対象のエンティティ</param>
        /// <param name="args">通知引数</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool FbDeletedCallBackCallBack(IElement element, SignalArgs args)
        {
            try
            {
                // Deletion completes in the FB controller. After that, handling matches the
                // created and updated callbacks.
                if (!this.m_tagFbFunctionBlockController.DeletedTagFbFunctionBlock(element, args))
                {
                    Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                    return false;
                }

                this.m_tagFbDataController.SupportChangeTagFbFunctionBlock();

                if (this.m_tagFbFunctionBlockController.IsExecSupportChangeTagFbFunctionBlock)
                {
                    // As in the other FB callbacks, suspension covers only the row and entity
                    // rewrite.
                    this.m_tagFbPropertyController.IsSuspended = true;
                    // 一覧・エンティティ更新
                    this.RequestUpdateEditorAndEntityData(true);
                    this.m_tagFbPropertyController.IsSuspended = false;
                    
                    Editor.RequestUpdateTagFbFunctionBlock();
                }
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
                return false;
            }
            finally
            {
                // Resets suspension on all paths, including exceptions.
                this.m_tagFbPropertyController.IsSuspended = false;
            }
            return true;
        }

        /// <summary>
        /// エンティティのイベントを設定する
        /// </summary>
        private void AddEntityCallBack()
        {
            // 共用オプション更新のイベントを設定
            this.m_optionCommonUpdatedSlotId =
                this.m_tagFbOptionController.AddCallBack(new CallBack(OptionCallBack), Events.DataChanged);

            // グローバルラベル削除前・削除のイベントを設定
            this.m_globalLabelDeletingSlotId =
                this.m_tagFbGlobalLabelController.AddCallBack(new CallBack(GlobalLabelDeletingCallBack), Events.Deleting);
            // Nine subscriptions are made in all: one option DataChanged, label Deleting and
            // Deleted, structure Deleting and Deleted, and FB Created, DataChanged, Deleting and
            // Deleted. Each returned slot ID is kept for removal.
            this.m_globalLabelDeletedSlotId =
                this.m_tagFbGlobalLabelController.AddCallBack(new CallBack(GlobalLabelDeletedCallBack), Events.Deleted);
            
            // 構造体削除前・削除のイベントを設定
            this.m_structureDeletingSlotId =
                this.m_tagFbStructureController.AddCallBack(new CallBack(StructureDeletingCallBack), Events.Deleting);
            // Structure callbacks are registered in pairs, like the label ones.
            this.m_structureDeletedSlotId =
                this.m_tagFbStructureController.AddCallBack(new CallBack(StructureDeletedCallBack), Events.Deleted);
            
            // FB作成・更新・削除前・削除のイベントを設定
            this.m_fbCreatedSlotId =
                this.m_tagFbFunctionBlockController.AddCallBack(new CallBack(FbCreatedCallBack), Events.Created);
            // FB updates arrive as DataChanged events on the FB controller.
            this.m_fbUpdatedSlotId =
                this.m_tagFbFunctionBlockController.AddCallBack(new CallBack(FbUpdatedCallBackCallBack), Events.DataChanged);
            // The Deleting handler runs before the Deleted one, so the FB controller can record
            // what is about to go.
            this.m_fbDeletingSlotId =
                this.m_tagFbFunctionBlockController.AddCallBack(new CallBack(FbDeletingCallBackCallBack), Events.Deleting);
            // The last of the nine subscriptions.
            this.m_fbDeletedSlotId =
                this.m_tagFbFunctionBlockController.AddCallBack(new CallBack(FbDeletedCallBackCallBack), Events.Deleted);
        }

        /// <summary>
        /// エンティティのイベントを解除する
        /// </summary>
        private void RemoveEntityCallBack()
        {
            // 共用オプション更新のイベント解除
            this.m_tagFbOptionController.RemoveCallBack(this.m_optionCommonUpdatedSlotId);

            // グローバルラベル削除前・削除のイベント解除
            this.m_tagFbGlobalLabelController.RemoveCallBack(this.m_globalLabelDeletingSlotId);
            // Each slot ID goes back to the controller that issued it.
            this.m_tagFbGlobalLabelController.RemoveCallBack(this.m_globalLabelDeletedSlotId);
            
            // 構造体削除前・削除のイベント解除
            this.m_tagFbStructureController.RemoveCallBack(this.m_structureDeletingSlotId);
            // Structure slots are released through the structure controller that issued them.
            this.m_tagFbStructureController.RemoveCallBack(this.m_structureDeletedSlotId);
            
            // FB作成・更新・削除前・削除のイベント解除
            this.m_tagFbFunctionBlockController.RemoveCallBack(this.m_fbCreatedSlotId);
            // All four FB slots are released from the FB controller.
            this.m_tagFbFunctionBlockController.RemoveCallBack(this.m_fbUpdatedSlotId);
            this.m_tagFbFunctionBlockController.RemoveCallBack(this.m_fbDeletingSlotId);
            this.m_tagFbFunctionBlockController.RemoveCallBack(this.m_fbDeletedSlotId);
        }

        /// <summary>
        /// Relays a context menu request from the view to whoever subscribed to
        /// ShowContextMenuEventHandler.
        /// </summary>
        public void RequestEditorShowContextMenu(object sender, ContextMenuEventArgs args)
        {
            try
            {
                // Exceptions thrown by subscribers are caught here and turned into the generic
                // message.
                this.ShowContextMenuEventHandler(sender, args);
            }
            catch (Exception)
            {
                Editor.RequestShowMessage(new TagFbResultModel().SetExceptionErrorData());
            }
        }
        #endregion
        #endregion
    }
}
