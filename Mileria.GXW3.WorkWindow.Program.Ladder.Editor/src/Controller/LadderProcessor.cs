/*
 * Applies ladder-circuit edits to the model opened through ModelManager and keeps an undo/redo
 * history for them. Most entry points validate their arguments and pass a lambda to EditOperation.
 * EditOperation opens a send reservation, pushes a named restore point, runs the lambda, sends the
 * view update and closes the reservation; on failure it undoes one step and trims the redo tail
 * before rethrowing. A typical lambda takes a (start row, row count) pair from a CreateEditRange
 * helper, loads those rows, calls the matching LadderModeler method and unloads in a finally
 * block. The *InTransaction methods skip EditOperation; callers wrap them in BeginTransaction and
 * EndTransaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;

using GXW3EditorException = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using GridModelCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using DataOperation = Mileria.GXW3.Controller.Project.Managed.DataOperation;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// Owns one LadderModeler, the restore-point list and its cursor m_restoreCurrentIndex. These
    /// stay in step with the ladder model's checkpoints: CreateNewRestorePoint pairs each stored
    /// point with one CreateCheckpoint call, so UndoOperation and RedoOperation move the model and
    /// the cursor by the same count. Copy and paste work goes to a CopyOperator and a PasteOperator
    /// built for the same body id and view model.
    /// </summary>
    internal class LadderProcessor
    {
        /// <summary>
        /// The adapter must be non-null; a null one is reported as a programming error before any
        /// model is opened. bodyId selects the circuit body, and firstOpen is passed through
        /// unchanged to the model manager's OpenModel.
        /// </summary>
        public LadderProcessor(UInt64 bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            if (platformAdapter == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The order matters. InitializeProcessor sets m_ladderViewModel and m_platformAdapter,
            // which SetOverWriteMode checks, so no modeler can be built before it runs. The
            // restore list is then emptied, so a new processor starts with no undo history.
            InitializeProcessor(bodyId, platformAdapter, firstOpen);
            InitializeRestorePoints();

            m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

            // m_ladderModeler is still null at this point, so this only writes the 14-column
            // default back into the field. The value reaches a modeler when IsOverwriteMode builds
            // one on the next line.
            this.TotalColCount = m_totalColCount;
            // Builds the first modeler, an OverwriteModeLadderModeler, so the processor starts in
            // overwrite mode. Before this line every edit method would fail its null-modeler
            // check.
            this.IsOverwriteMode = true;
        }

        #region EditController
        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="bodyId"></param>
        public virtual void InitializeProcessor(UInt64 bodyId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // ModelManagerに対して、ラダー回路モデルのオープン要求を行う
            _ModelManager_OpenModel(bodyId, this.editViewId, platformAdapter, firstOpen);

            // ラダー表モデルのインスタンス取得
            m_ladderViewModel = ModelManager.GetModelManager().GetLadderViewModel(this.editViewId);

            // Kept for later use: modeler construction, ISTParentPosOriginator creation and
            // IncrementalTranslate calls all take this same body id and adapter.
            m_bodyId = bodyId;
            m_platformAdapter = platformAdapter;

            // Clone()で上書きされないため、初期化のたびに生成する
            m_copyOperator = new CopyOperator(bodyId, this.m_ladderViewModel, platformAdapter);
            // Both operators receive the view model fetched just above. Calling
            // InitializeProcessor again (it is public and virtual) therefore rebinds copy and
            // paste to the newly fetched model as well.
            m_pasteOperator = new PasteOperator(bodyId, this.m_ladderViewModel, platformAdapter);

            // When the adapter reports a scope block for this body, the view model's scope is set
            // to it. A null id leaves the scope as the view model already has it.
            Id scopeBlockId = platformAdapter.GetScopeBlockId(bodyId);

            if (scopeBlockId != null)
            {
                m_ladderViewModel.SetPosScope(scopeBlockId);
            }
        }

        /// <summary>
        /// 編集処理の開始
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="originator"></param>
        private void EditOperationStart(String operationName, ILadderUndoRedoMementoOriginator originator)
        {
            // Wraps the single originator in a one-element list. A null originator stays in the
            // list as a null entry, and CreateNewRestorePoint records it with a null memento.
            EditOperationStart(operationName, new List<ILadderUndoRedoMementoOriginator> { originator });
        }

        /// <summary>
        /// Reserves notifications first and then pushes the restore point; if the push fails, the
        /// reservation is closed again so none is left open. An application exception also empties
        /// the whole restore list before it is rethrown. Any other exception is replaced by a
        /// programming-error system exception.
        /// </summary>
        private void EditOperationStart(String operationName, List<ILadderUndoRedoMementoOriginator> originator)
        {
            try
            {
                // 送信予約を開始
                m_ladderViewModel.LadderModel.ReserveSendNotify(true, true);

                // 処理開始点作成
                CreateNewRestorePoint(operationName, originator);
            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException)
            {
                // 送信予約を終了
                m_ladderViewModel.LadderModel.ReserveSendNotify(false, true);

                // 処理開始時点に関して、バックアップは同じモデル内の中の情報をコピーしているため、削除する
                InitializeRestorePoints();

                // Rethrows the caught application exception with its own code, after the entire
                // undo history has been discarded.
                throw;
            }
            catch
            {
                // 送信予約を終了
                m_ladderViewModel.LadderModel.ReserveSendNotify(false, true);

                // モデルの中身の不整合が起きた可能性があるため、予測できない例外を出す
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 編集処理の終了
        /// </summary>
        private void EditOperationEnd()
        {
            // Holds a failure until both steps have run, so the reservation is closed even when
            // sending the block update throws. If both steps fail, the second exception is the one
            // kept; both carry the same code.
            System.Exception excep = null;

            // View側の更新
            try
            {
                // 変更情報を反映
                m_ladderViewModel.SendUpdateLadderBlock();
            }
            catch
            {
                // ここでは例外を保留し、送信予約の終了後に発行する
                excep = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 送信予約を終了
            try
            {
                m_ladderViewModel.LadderModel.ReserveSendNotify(false, true);
            }
            catch
            {
                excep = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (excep != null)
            {
                // Thrown only after the reservation call has run, so a failed update does not
                // leave notifications reserved.
                throw excep;
            }
        }

        /// <summary>
        /// 編集処理
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="originator"></param>
        /// <param name="editOperator"></param>
        private void EditOperation(String operationName, ILadderUndoRedoMementoOriginator originator, Action editOperator)
        {
            // Same single-originator wrapping as EditOperationStart. The list passed on is never
            // null, so a failing action always reaches the one-step rollback below.
            EditOperation(operationName, new List<ILadderUndoRedoMementoOriginator> { originator }, editOperator);
        }

        /// <summary>
        /// Runs one undoable edit. Start reserves notifications and pushes a restore point,
        /// editOperator changes the model, and End sends the update and closes the reservation. An
        /// exception from the action is held rather than thrown, so End still runs. A non-null
        /// originator list then triggers UndoOperation(1), which reverts the model to the
        /// checkpoint just made, and the redo tail is cut so the failed step cannot be redone. The
        /// held exception is thrown last.
        /// </summary>
        private void EditOperation(String operationName, List<ILadderUndoRedoMementoOriginator> originator, Action editOperator)
        {
            if (editOperator == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 編集処理の開始
            try
            {
                EditOperationStart(operationName, originator);
            }
            catch
            {
                // Any failure to start becomes a programming error here, including an application
                // exception that EditOperationStart rethrew with its own code. The action is not
                // run.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 編集処理の実行
            System.Exception excep = null;
            try
            {
                editOperator();
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory is turned into a user-facing code by comparing the operation name
                // with the localized paste, insert-paste and continue-paste labels. For example,
                // InsertPaste's name matches the insert-paste string and yields
                // Error_Out_Of_Memory_Paste, while a delete yields CIRCUIT_ELEMENT_UNEDITABLE.
                if (operationName.Equals(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_PASTE))
                    || operationName.Equals(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INSERTPASTE))
                    || operationName.Equals(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CONTINUEPASTE)))
                    excep = new LDApplicationException(LDApplicationException.ErrorCode.Error_Out_Of_Memory_Paste);
                else
                    excep = new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            catch (LDSystemException e)
            {
                // Editor system exceptions pass through unchanged, so their codes reach the caller
                // as the modeler raised them.
                excep = e;
            }
            catch (LDApplicationException e)
            {
                // Application exceptions also keep their code. Anything not caught above becomes
                // CIRCUIT_ELEMENT_UNEDITABLE in the next clause, which the copy/paste wrappers
                // translate into CANT_COPYPASTE_CELL_ERROR.
                excep = e;
            }
            catch
            {
                // システム例外は出さない
                excep = new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // 編集処理の終了
            try
            {
                EditOperationEnd();
            }
            catch
            {
                // A failure in End is used only when the action itself succeeded. Otherwise the
                // action's exception, the more specific one, is the one rethrown.
                excep = excep ?? new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 要素を生成しえた場合、処理を巻き戻す
            if (excep != null)
            {
                // The rollback runs after End, when the reservation is already closed.
                // UndoOperation(1) moves the cursor back over the point pushed by Start, and
                // ClearRestorePointAfterCurrent then removes that point so it does not appear in
                // the redo list.
                if (originator != null)
                {
                    UndoOperation(1);
                    ClearRestorePointAfterCurrent();
                }

                throw excep;
            }
        }

        /// <summary>
        /// モデル管理のモデルオープン関数
        /// </summary>
        /// <param name="bodyId">モデルを特定するID</param>
        /// <param name="viewId">モデルを特定する表示IDごとのユニーク</param>
        /// <param name="platformAdapter">プラットフォームとのアダプタ</param>
        /// <param name="firstOpen">エディタを開いた直後に実行する場合true</param>
        protected virtual void _ModelManager_OpenModel(UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            // Protected and virtual, so a derived class can replace this ModelManager call. The
            // viewId passed in is this instance's editViewId, the same key InitializeProcessor
            // uses to fetch the ladder view model right afterwards.
            ModelManager.GetModelManager().OpenModel(bodyId, viewId, platformAdapter, firstOpen);
        }

        /// <summary>
        /// 編集操作用メソッド(メメント用)
        /// </summary>
        internal void SetMement(String operationName, ILadderUndoRedoMementoOriginator originator)
        {
            // 戻し先の設定
            CreateNewRestorePoint(operationName, originator);
        }

        #region edit dicision
        /// <summary>
        /// 変更確定処理
        /// </summary>
        internal void ChangeDecision()
        {
            // データベースの変更確定処理
            try
            {
                // Committing the edits only forgets the undo history: the restore list is emptied
                // and the cursor reset to 0, and the ladder model is not touched here. Any failure
                // is reported as DATABASE_OPERATION_FAILED.
                InitializeRestorePoints();
            }
            catch
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.DATABASE_OPERATION_FAILED);
            }
        }
        #endregion

        /// <summary>
        /// Undo操作用メソッド
        /// </summary>
        /// <param name="count"></param>
        internal void UndoOperation(Int32 count)
        {
            // The cursor counts the restore points available for undo, so count may not exceed it.
            // For example, with cursor 2, UndoOperation(3) discards the history and throws
            // ABNORMAL_REDO_LIST without touching the model.
            if (m_restoreCurrentIndex < count)
            {
                InitializeRestorePoints();
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.ABNORMAL_REDO_LIST);
            }

            // ラダーモデルのUndo操作
            try
            {
                // The model goes first: the ladder model rolls back count checkpoints, matching
                // the count restore points being stepped over. If this fails, the history is
                // emptied and DATABASE_OPERATION_FAILED is thrown.
                m_ladderViewModel.LadderModel.Undo(count);
            }
            catch
            {
                InitializeRestorePoints();
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.DATABASE_OPERATION_FAILED);
            }

            // メメントのUndo操作
            int restorePointIndex = m_restoreCurrentIndex - count;

            //Undo時の復元ポイントにデータが無い場合は現時点のデータが自動的にバックアップされる
            var parentPosOriginator = new ISTParentPosOriginator(m_platformAdapter, m_bodyId);
            // Before the target point is restored, the current IST parent position is captured and
            // stored on that point, replacing any earlier capture. A later RedoOperation over the
            // point reads it back from there.
            var parentPosPoint = parentPosOriginator.CreateUndoRedoMemento();
            m_restorePoints[restorePointIndex].ISTParentPosMemento = Tuple.Create(parentPosOriginator, parentPosPoint);

            // Applies every memento recorded on the target point. For example, cursor 3 and count
            // 2 give index 1, so the originators stored when the edit at index 1 started receive
            // their mementos. Entries with a null memento or a null originator are skipped.
            for (int viewMementoIndex = 0; viewMementoIndex < m_restorePoints[restorePointIndex].ViewMemento.Count; viewMementoIndex++)
            {
                LadderUndoRedoMemento memento = m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item2;

                if (memento != null)
                {
                    try
                    {
                        if (m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item1 != null)
                            m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item1.SetUndoRedoMemento(memento);
                    }
                    catch (System.Exception)
                    {
                        // A memento failure empties the history and is reported as
                        // MEMENTO_REDO_OPERATION_FAILED, even on this undo path. The model undo
                        // above has already happened by this point.
                        InitializeRestorePoints();
                        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.MEMENTO_REDO_OPERATION_FAILED);
                    }
                }
            }

            // スタックする点を１つ減らす
            m_restoreCurrentIndex = restorePointIndex;
        }

        /// <summary>
        /// Redo操作用メソッド
        /// </summary>
        /// <param name="count"></param>
        internal void RedoOperation(Int32 count)
        {
            // Only points at or after the cursor can be redone, so count may be at most Count
            // minus the cursor. For example, with 5 points and cursor 3, count 1 or 2 is accepted,
            // while count 3 clears the history and throws.
            if (m_restorePoints.Count - m_restoreCurrentIndex < count)
            {
                InitializeRestorePoints();
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.ABNORMAL_REDO_LIST);
            }

            // ラダーモデルのRedo操作
            try
            {
                // As in undo, the model is moved first by count checkpoints, and a failure here
                // discards the whole history.
                m_ladderViewModel.LadderModel.Redo(count);
            }
            catch (System.Exception)
            {
                InitializeRestorePoints();
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.DATABASE_OPERATION_FAILED);
            }

            // メメントのRedo操作
            // Redo時の復元ポイントのインデックスを算出
            int restorePointIndex = m_restoreCurrentIndex + (count - 1);

            // The last point being redone sits at cursor + count - 1. For example, cursor 1 and
            // count 2 give index 2, and the cursor ends at 3.
            try
            {
                for (int viewMementoIndex = 0; viewMementoIndex < m_restorePoints[restorePointIndex].ViewMemento.Count; viewMementoIndex++)
                {
                    LadderUndoRedoMemento memento = m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item2;

                    // ISTParentPosOriginator entries among the view mementos are not applied here.
                    // The parent position comes instead from the ISTParentPosMemento that
                    // UndoOperation stored on this point.
                    if (!(m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item1 is ISTParentPosOriginator)
                        && m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item1 != null)
                    {
                        //ISTの親位置情報Orginatorはスキップ
                        m_restorePoints[restorePointIndex].ViewMemento[viewMementoIndex].Item1.SetUndoRedoMemento(memento);
                    }
                }

                //ISTの親位置情報はスタックされていない場合があるため存在チェックを行う
                if (m_restorePoints[restorePointIndex].ISTParentPosMemento != null && m_restorePoints[restorePointIndex].ISTParentPosMemento.Item1 != null)
                {
                    // Applied after the view mementos. A point that was never undone has no such
                    // tuple, which is why both null checks are needed.
                    m_restorePoints[restorePointIndex].ISTParentPosMemento.Item1.SetUndoRedoMemento(m_restorePoints[restorePointIndex].ISTParentPosMemento.Item2);
                }
            }
            catch (System.Exception)
            {
                InitializeRestorePoints();
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.MEMENTO_REDO_OPERATION_FAILED);
            }

            // スタックする点を１つ進める
            m_restoreCurrentIndex = restorePointIndex + 1;
        }

        /// <summary>
        /// Undoリスト取得操作用メソッド
        /// </summary>
        /// <returns></returns>
        internal List<String> GetUndoList()
        {
            // Names are listed newest first: with cursor 3 the result holds the names of points 2,
            // 1 and 0. With cursor 0 the list is empty.
            List<String> resultList = new List<String>();

            try
            {
                for (int restorePointIndex = m_restoreCurrentIndex - 1; 0 <= restorePointIndex; restorePointIndex--)
                {
                    LadderUndoRedoPoint restorePoint = m_restorePoints[restorePointIndex];

                    resultList.Add(restorePoint.Name);
                }
            }
            catch
            {
                // 取得に失敗したら、一度バックアップを初期化する
                InitializeRestorePoints();
                // An index error here means the list and the cursor disagree. The history is
                // discarded and an empty list returned instead of an exception.
                resultList = new List<String>();
            }

            return resultList;
        }

        /// <summary>
        /// Redoリスト取得操作用メソッド
        /// </summary>
        /// <returns>Redoリスト</returns>
        internal List<String> GetRedoList()
        {
            List<String> resultList = new List<String>();

            try
            {
                // Lists the points from the cursor to the last index, nearest redo first. After a
                // fresh edit, ClearRestorePointAfterCurrent has made this range empty.
                for (int restorePointIndex = m_restoreCurrentIndex; restorePointIndex <= m_restorePointMaxIndex; restorePointIndex++)
                {
                    LadderUndoRedoPoint restorePoint = m_restorePoints[restorePointIndex];

                    resultList.Add(restorePoint.Name);
                }
            }
            catch
            {
                // 取得に失敗したら、一度バックアップを初期化する
                InitializeRestorePoints();
                resultList = new List<String>();
            }

            return resultList;
        }

        /// <summary>
        /// ラダー回路の編集状態の変更を取り消す
        /// </summary>
        internal void RollbackEditingCircuit()
        {
            // Undoes every step the cursor has passed, returning the model to the state recorded
            // at point 0.
            UndoOperation(m_restoreCurrentIndex);
        }

        /// <summary>
        /// カーソルより後の保存復元点列を削除する
        /// </summary>
        internal void ClearRestorePointAfterCurrent()
        {
            // Removes the redo tail, that is, every point from the cursor onward; for example,
            // Count 5 with cursor 3 removes indices 3 and 4. Equal Count and cursor is a no-op,
            // and a cursor past the end is reported as ABNORMAL_REDO_LIST.
            if (m_restorePoints.Count > m_restoreCurrentIndex)
            {
                m_restorePoints.RemoveRange(m_restoreCurrentIndex, m_restorePoints.Count - m_restoreCurrentIndex);
            }
            else if (m_restorePoints.Count < m_restoreCurrentIndex)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.ABNORMAL_REDO_LIST);
            }
        }

        /// <summary>
        /// Cursor into m_restorePoints: points below it can be undone, points at or above it can be
        /// redone. The methods above keep it between 0 and Count. Once the list is full it stays at
        /// Count, because each new point then replaces the oldest.
        /// </summary>
        private int m_restoreCurrentIndex { get; set; }
        /// <summary>
        /// Derived from the list, so it is -1 while the list is empty, and GetRedoList then
        /// iterates nothing.
        /// </summary>
        private int m_restorePointMaxIndex { get { return m_restorePoints.Count - 1; } }

        #endregion

        #region backup

        /// <summary>
        /// Column count given to every modeler built by SetOverWriteMode and used for
        /// FlatGridGeometry in the POU checks. Changing it through TotalColCount also updates the
        /// live modeler.
        /// </summary>
        Int32 m_totalColCount = 14;// エディタで設定している列数

        /// <summary>
        /// 巻き戻し操作用に作られたバックアップ日付配列 
        /// </summary>
        List<LadderUndoRedoPoint> m_restorePoints = new List<LadderUndoRedoPoint>();

        /// <summary>
        /// 復元点を初期化する
        /// </summary>
        private void InitializeRestorePoints()
        {
            // Clearing the list and zeroing the cursor together keeps the cursor within Count.
            // Undo, redo and the list queries also use this as their recovery step when they fail.
            m_restorePoints.Clear();

            // スタックする点を初期化する
            m_restoreCurrentIndex = 0;
        }

        /// <summary>
        /// 復元点を新しく生成する
        /// </summary>
        /// <param name="name"></param>
        /// <param name="originator"></param>
        private void CreateNewRestorePoint(String name, ILadderUndoRedoMementoOriginator originator)
        {
            // One-originator form. A null originator still produces an entry, with a null memento.
            CreateNewRestorePoint(name, new List<ILadderUndoRedoMementoOriginator>() { originator });
        }

        /// <summary>
        /// Pushes a restore point named for the undo and redo lists. Any redo tail is dropped
        /// first, then one memento per originator is taken in list order and stored with its
        /// originator. Below 100 points the new one is appended and the cursor advances. At 100 the
        /// oldest is removed and the new one appended, so the cursor stays at 100 and the earliest
        /// edit can no longer be undone. A matching ladder-model checkpoint is made last.
        /// </summary>
        private void CreateNewRestorePoint(String name, List<ILadderUndoRedoMementoOriginator> originators)
        {
            // A null name pushes neither a restore point nor a model checkpoint.
            if (name == null)
            {
                return;
            }

            // 現時点のスタック位置から先にある復元点を消去する
            if (m_restorePoints.Count > m_restoreCurrentIndex)
            {
                // Truncating here means a new edit made after an undo discards everything that
                // could have been redone.
                ClearRestorePointAfterCurrent();
            }

            // バックアップクラスを作成する
            // 途中で落ちる可能性もあるのでまだバックアップ日付配列に加えない
            try
            {
                // バックアップを作成する
                LadderUndoRedoPoint backupPoint = new LadderUndoRedoPoint();
                backupPoint.Name = name;

                foreach (ILadderUndoRedoMementoOriginator originator in originators)
                {
                    LadderUndoRedoMemento memento = null;

                    try
                    {
                        if (originator != null)
                        {
                            // Mementos capture the originator's state before the edit runs,
                            // because EditOperation calls this method before its action.
                            memento = originator.CreateUndoRedoMemento();
                        }
                    }
                    catch
                    {
                        // This code does not reach the caller. The enclosing try converts it, like
                        // any failure while building or adding the point, into ABNORMAL_REDO_LIST.
                        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.MEMENTO_REDO_OPERATION_FAILED);
                    }

                    // バックアップに登録
                    backupPoint.ViewMemento.Add(new Tuple<ILadderUndoRedoMementoOriginator, LadderUndoRedoMemento>(originator, memento));
                }

                // バックアップの容量が足りない場合は古い日付のバックアップから消してく
                if (m_restorePoints.Count >= m_restorePointMax)
                {
                    // 最も古い復元点を削除する
                    m_restorePoints.RemoveAt(0);

                    // バックアップを追加する
                    m_restorePoints.Add(backupPoint);
                }
                else
                {
                    // 作成したバックアップは最後尾に追加していく
                    m_restorePoints.Add(backupPoint);

                    // スタックする点を１個進める
                    m_restoreCurrentIndex++;
                }
            }
            catch
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.ABNORMAL_REDO_LIST);
            }

            try
            {
                // Called after the point has been added to the list. A failure here is reported as
                // DATABASE_OPERATION_FAILED, with the point already stored.
                m_ladderViewModel.LadderModel.CreateCheckpoint();
            }
            catch
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.DATABASE_OPERATION_FAILED);
            }
        }

        #endregion

        #region CircuitModelOperation

        /// <summary>
        /// 上書きモード、挿入モードを切り替える
        /// </summary>
        internal Boolean IsOverwriteMode
        {
            get
            {
                // Reading the mode needs a modeler; a missing one is reported with the
                // OUT_OF_MEMORY_ERROR code.
                if (m_ladderModeler == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
                }

                // This is an exact runtime-type comparison, so only a modeler whose type is
                // exactly OverwriteModeLadderModeler counts as overwrite mode.
                if (typeof(OverwriteModeLadderModeler) == m_ladderModeler.GetType())
                {
                    return true;
                }

                return false;
            }

            set
            {
                // Setting the property, even to its current value, replaces the modeler with a new
                // instance.
                SetOverWriteMode(value);
            }
        }

        /// <summary>
        /// Builds a new modeler of the requested kind from the current view model, body id, adapter
        /// and column count. The previous instance is dropped, and values set on it directly, such
        /// as m_connectionDirection, are not passed to the new one by this method.
        /// </summary>
        internal void SetOverWriteMode(Boolean overWriteMode)
        {
            if (m_ladderViewModel == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            if (m_platformAdapter == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (overWriteMode)
            {
                m_ladderModeler = new OverwriteModeLadderModeler(this.m_ladderViewModel, m_bodyId, m_platformAdapter, this.TotalColCount);
            }
            else
            {
                m_ladderModeler = new InsertModeLadderModeler(this.m_ladderViewModel, m_bodyId, this.m_platformAdapter, this.TotalColCount);
            }
        }

        /// <summary>
        /// 列数
        /// </summary>
        internal Int32 TotalColCount
        {
            private get
            {
                // The getter is private, so other classes can set the column count but cannot read
                // it through this property.
                return m_totalColCount;
            }
            set
            {
                m_totalColCount = value;

                // Before the first modeler exists, only the field changes. Afterwards the live
                // modeler is updated too, and any modeler built later reads the field.
                if (m_ladderModeler != null)
                {
                    // 列数を保持しているため設定しおきなおし
                    m_ladderModeler.TotalColCount = m_totalColCount;
                }
            }
        }

        #region single element
        /// <summary>
        /// シングル要素を生成
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns>生成先または生成中の行が編集可能かどうか</returns>
		internal CircuitShiftPos CreateSingleElement(Id blockId, GridPos viewPos, String instruction, Boolean isVLineConnected, Note note, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            // The element-creation methods share these checks: a missing modeler raises
            // OUT_OF_MEMORY_ERROR and a null block or position raises PROGRAMMING_ERROR. Either
            // failure happens before anything is pushed to the undo history.
            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if ((blockId == null) || (viewPos == null))
			{
			    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

            // The undo label is the localized input-element format filled with the instruction
            // text, so the undo list shows which instruction was entered.
            String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), instruction);

			CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    // With isVLineConnected set and a previous block present, the range starts at
                    // that block's bottom row and covers two rows. Otherwise it is the target
                    // block's top row alone.
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, isVLineConnected);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 引数行追加の必要がある場合、引数行が追加される
                    this.m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);

					// 単一要素の生成
					shiftPos = m_ladderModeler.CreateSingleElement(blockId, viewPos, instruction, isVLineConnected, note);

                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion

            // Assigned inside the lambda. EditOperation runs the lambda before it returns, so the
            // value is already set when this line runs.
            return shiftPos;
        }

        /// <summary>
        /// Overload that creates from a prepared CircuitElement. If the block is a POU call block
        /// and the column equals the POU output-argument start column for the current width, the
        /// returned shift position is replaced by the creation position itself.
        /// </summary>
        internal CircuitShiftPos CreateSingleElement(Id blockId, GridPos viewPos, String instruction, CircuitElement circuitElement, Boolean isVLineConnected, Note note, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), instruction);

            CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, isVLineConnected);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 引数行追加の必要がある場合、引数行が追加される
                    this.m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);

                    // 単一要素の生成
                    shiftPos = m_ladderModeler.CreateSingleElement(blockId, viewPos, instruction, circuitElement, isVLineConnected, note);

                    //POUブロックの出力引数開始列に生成した場合、シフト先を生成位置にする
                    if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid 
                        && new FlatGridGeometry(m_totalColCount).PouOutArgStartCol == viewPos.Col)
                    {
                        //変更先の位置を生成位置へ
                        shiftPos = new CircuitShiftPos(blockId, viewPos);
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion

            return shiftPos;
        }

		/// <summary>
		/// コマンド要素を生成
		/// </summary>
		/// <param name="blockId">挿入位置の編集ブロックのID</param>
		/// <param name="viewPos">挿入位置の編集ブロック内の表示座標</param>
		/// <param name="instruction">コマンド文字列</param>
		/// <param name="isVLineConnected">既に接続されている垂直線を含めて、
		/// 垂直線が存在するか判断する</param>
        internal CircuitShiftPos CreateCommandElement(Id blockId, GridPos viewPos, String instruction, Boolean isVLineConnected, Note note, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

			#endregion

			#region 編集操作の開始
			
			// Uses the same input-element undo label as single elements, filled with the command
			// text.
			String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), instruction);

			CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, isVLineConnected);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 引数行追加の必要がある場合、引数行が追加される
                    this.m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);

                    // コマンド要素の生成
                    shiftPos = m_ladderModeler.CreateCommandElement(blockId, viewPos, instruction, isVLineConnected, note);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion

            return shiftPos;
        }

        /// <summary>
        /// Overload that takes a prepared CircuitElement. Unlike the single-element overload, it
        /// returns the modeler's shift position unchanged.
        /// </summary>
        internal CircuitShiftPos CreateCommandElement(Id blockId, GridPos viewPos, String instruction, CircuitElement circuitElement, Boolean isVLineConnected, Note note, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), instruction);

            CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, isVLineConnected);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 引数行追加の必要がある場合、引数行が追加される
                    this.m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);

                    // コマンド要素の生成
                    shiftPos = m_ladderModeler.CreateCommandElement(blockId, viewPos, instruction, circuitElement, isVLineConnected, note);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion

            return shiftPos;
        }
		
		/// <summary>
		/// 引数が必要ないコマンド命令要素を生成します
		/// </summary>
		/// <param name="blockId">挿入位置の編集ブロックのID</param>
		/// <param name="viewPos">挿入位置の編集ブロック内の表示座標</param>
		/// <param name="instruction">命令</param>
		internal CircuitShiftPos CreateNoArgElement(Id blockId, GridPos viewPos, String instruction, ILadderUndoRedoMementoOriginator originator)
		{
			#region チェック
           
			if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if ((blockId == null) || (viewPos == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始
			
			String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), instruction);

			CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    // No-argument instructions never load the previous block: isVLineConnected is
                    // fixed to false, so only the target block's top row is loaded.
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 引数行追加の必要がある場合、引数行が追加される
                    this.m_ladderModeler.CheckAndChangePouCircuitArg(blockId, viewPos);

                    // コマンド要素の生成
                    shiftPos = m_ladderModeler.CreateNoArgElement(blockId, viewPos, instruction);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion

			return shiftPos;
		}

		/// <summary>
		/// ポインタを生成
		/// </summary>
		/// <param name="blockId">挿入位置の編集ブロックのID</param>
		/// <param name="viewPos">挿入位置の編集ブロック内の表示座標</param>
        /// <param name="pointer">ポインタ要素</param>
		internal void CreatePointer(Id blockId, GridPos viewPos, Pointer pointer, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if ((blockId == null) || (viewPos == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

			// The undo label joins the pointer-element label and the variable's user-facing text
			// into the input-element format. The adapter produces that text with false as its
			// second argument.
			String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_POINTERELEMENT) + " " + this.m_platformAdapter.VariableToUserString(pointer.Variable, false));

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    m_ladderModeler.CreatePointer(blockId, viewPos, pointer);
				}
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion
        }

		/// <summary>
		/// ファンクションを生成
		/// </summary>
		/// <param name="blockId">挿入位置ブロックのID</param>
		/// <param name="funDef">ファンクションの定義(Nullのときは変数部分が空欄で生成）</param>
		/// <returns>生成した変数で置き換えた変数部分</returns>
        internal Id CreateFun(Id blockId, FunctionDef funDef, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if ((blockId == null) || (funDef == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

            // The undo label is the fixed auto-routing string rather than the function's name.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_AUTOROUTING);

			Id newBlockId = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    newBlockId = m_ladderModeler.CreateFun(blockId, funDef, true);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion

			// The block id returned by the modeler's CreateFun, which is called with true; it is
			// null only if the modeler returned null.
			return newBlockId;
        }

		/// <summary>
		/// ファンクションブロックを生成
		/// </summary>
		/// <param name="blockId">挿入位置ブロックのID</param>
        /// <param name="label">インスタンスラベル</param>
		/// <param name="fbDef">ファンクションブロックの定義(Nullのときは変数部分が空欄で生成）</param>
		/// <returns>生成した変数で置き換えた変数部分</returns>
        internal Id CreateFB(Id blockId, Variable label, FunctionBlockDef fbDef, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			// Block, instance label and definition are all required. The -1, -1 and false
			// arguments passed to the modeler below are fixed for this path.
			if ((blockId == null) || (label == null) || (fbDef == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_AUTOROTING_FB);

			Id newBlockId = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    newBlockId = m_ladderModeler.CreateFB(blockId, label, fbDef, true, -1, -1, false);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion

			return newBlockId;
        }

        /// <summary>
        /// プログラム部品呼出し変数を生成
        /// </summary>
        /// <param name="blockId">挿入位置ブロックのID</param>
        /// <param name="variable">プログラム部品呼出し変数</param>
        /// <param name="note">ノートラベル</param>
        internal void CreatePouVariable(Id blockId, GridPos viewPos, String variable, Note note, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			// The variable string is required as well as the position, because it becomes the
			// POU-call variable written into the block.
			if ((blockId == null) || (viewPos == null) || (variable == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_PROGRAMPARTSTARGETNAME);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    this.m_ladderModeler.CheckAndChangePouVariableArg(blockId, ref viewPos);
                    // viewPos is a captured variable, so the position CheckAndChangePouVariableArg
                    // adjusted through ref is the one used to create the variable.
                    m_ladderModeler.CreatePouBlockVariable(blockId, viewPos, variable, note, false);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion
        }

        /// <summary>
        /// IST要素を生成
        /// </summary>
        /// <param name="blockId">挿入位置ブロックのID</param>
        /// <param name="viewPos">挿入位置の編集ブロック内の表示座標</param>
		internal void CreateIST(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
			#region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			// Only the block id is checked here; the position goes straight to the modeler.
			if (blockId == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

			#region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_AUTOROTING_IST);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 最大ブロックIDだった場合、新しい編集ブロックを挿入する
                    if (m_ladderModeler.IsMaxBlockID(blockId))
                    {
                        // When IsMaxBlockID reports the target block, a new circuit block is
                        // inserted through the view model. The captured blockId is switched to
                        // that new block, so the IST is created there rather than in the requested
                        // block.
                        blockId = this.m_ladderViewModel.InsertNewCircuitLadderBlock(blockId, -1, -1, false);
                    }

                    UInt64 istId = 0;

                    // istId starts at 0 and is filled by the modeler through ref. The empty string
                    // and the three true flags are passed as fixed values.
                    m_ladderModeler.CreateIST(blockId, viewPos, ref istId, string.Empty, true, true, true);

                    // Keeps the id of the most recently created IST element until the next
                    // CreateIST call.
                    this.CreatedIstElementId = istId;
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

			#endregion
        }

        #endregion

        #region delete row
        /// <summary>
        /// 要素を削除
        /// </summary>
        internal void DeleteElements(List<Tuple<Id, List<GridPos>>> deleteElementInfo, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // A null or empty list is a programming error, and nothing is pushed to the undo
            // history.
            if (deleteElementInfo == null || deleteElementInfo.Count == 0)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETE);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {

					// このModel側の一連の操作中、View側が呼び出されるのを抑制する
					// 抑制しない場合、Model側とView側で情報が同期しない状態で処理するケースが発生のため
					m_ladderViewModel.LadderModel.inDeleteElements = true;

                    // For one block the range is its top row. For several, it runs from the first
                    // block's bottom row to the last block's top row; see
                    // CreateEditRangeForSelectRange.
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForSelectRange(deleteElementInfo);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 要素の削除
                    m_ladderModeler.DeleteElements(deleteElementInfo, false, false);
                }
                catch (System.Exception)
                {
                    // 編集途中でキャンセルしたときに更新キャンセルを実行する
                    m_ladderModeler.CancelUpdateLadderBlock();
                    // CancelUpdateLadderBlock runs before the finally block's unload, so pending
                    // model changes are cancelled before the view update. The exception then
                    // reaches EditOperation, which also rolls the undo step back.
                    throw;
                }
                finally
                {
                    // Cleared before UnloadLadderBlock on every path, including failure, so the
                    // flag is never left set after this method.
                    m_ladderViewModel.LadderModel.inDeleteElements = false;

                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        /// <summary>
        /// 行を複数挿入
        /// </summary>
        internal void InsertRows(Dictionary<Tuple<Id, Int32>, Int32> insertRowList, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // Keys are (block id, row) pairs and values are row counts. Only null is rejected, so
            // an empty dictionary still pushes an undo step that changes nothing.
            if (insertRowList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INSERTROWS);

            EditOperation(operation, originator, () =>
            {
                try
                {
                    Id preBlockId = null;
                    Int32 isNewlyAdded = 0;

                    #region カテゴリチェック
                    foreach (KeyValuePair<Tuple<Id, Int32>, Int32> source in insertRowList)
                    {
                        Id blockId = source.Key.Item1;

                        //表示モデル中の情報を得る
                        foreach (GridPos viewPos in this.m_ladderViewModel.GetAllViewPos(blockId))
                        {
                            ViewCell viewCell = this.m_ladderViewModel.GetCell(blockId, viewPos);

                            // Every listed block is checked before any row is inserted. A single
                            // cell that is both uneditable and broken anywhere in the request
                            // aborts the whole insert with no partial changes.
                            if (viewCell.IsUnEditable && viewCell.IsBroken)
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }
                        }
                    }
                    #endregion

                    foreach (KeyValuePair<Tuple<Id, Int32>, Int32> source in insertRowList)
                    {
                        // Consecutive entries aimed at the block returned by the previous insert
                        // get an offset that grows by one per entry. For example, entries (B, row
                        // 2) and (B, row 4) insert at rows 2 and 5 when the first call returns B.
                        if (preBlockId != null && preBlockId.Equals(source.Key.Item1))
                        {
                            ++isNewlyAdded;
                        }
                        else
                        {
                            isNewlyAdded = 0;
                        }

                        // The range is recomputed and the model reloaded for every entry, reading
                        // the block's current top row after any earlier insert.
                        Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(source.Key.Item1, false);

                        // 編集範囲でモデルをロードする
                        m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                        //同じブロックに2行目以降を挿入する場合は、直前に入れた行数分だけ挿入位置をずらす
                        preBlockId = this.m_ladderModeler.InsertRows(source.Key.Item1, source.Key.Item2 + isNewlyAdded, source.Value, -1);
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        #endregion

        #region delete row
        /// <summary>
        /// 定義済みFBのインスタンスラベルを宣言済みFBインスタンスへ元に戻す
        /// </summary>
        internal void UndefineFbRestore(Id blockId, ViewCell viewCell, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // The cell must be a FunctionBlockViewCell; any other cell type is a programming
            // error.
            if (blockId == null || !(viewCell is FunctionBlockViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_UNDEFINE_FB_RESTORE);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    m_ladderModeler.UndefineFbRestore(blockId, viewCell);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        /// <summary>
        /// 定義済みFUNのインスタンスラベルを宣言済みFUNインスタンスへ元に戻す
        /// </summary>
        internal void UndefineFunRestore(Id blockId, ViewCell viewCell, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // Same shape as UndefineFbRestore, but it requires a FunctionViewCell and calls the
            // modeler's function variant.
            if (blockId == null || !(viewCell is FunctionViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_UNDEFINE_FB_RESTORE);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // コマンド要素の生成
                    m_ladderModeler.UndefineFunRestore(blockId, viewCell);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        /// <summary>
        /// 行を複数削除
        /// </summary>
        internal void DeleteRows(List<Tuple<Id, List<Int32>>> deleteRowInfo, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (deleteRowInfo == null || deleteRowInfo.Count == 0)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETEROWS);

            EditOperation(operation, originator, () =>
            {
                try
                {
                    //反転の処理の関係上、先頭ブロックの種類を調べるためにブロックIDを含める必要がある
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForSelectRangeAndTopBlock(deleteRowInfo);

                    // 選択範囲の前後１行も含めて更新する
                    var beginRow = 0 < editRange.Item1 ? editRange.Item1 - 1 : editRange.Item1;
                    // Widens the range by one row on each side unless it starts at row 0; for
                    // example, (5, 8) becomes begin 4 and count 9. The second value is still a row
                    // count, passed as LoadLadderBlock's second argument.
                    var endRow = 0 < editRange.Item1 ? editRange.Item2 + 1 : editRange.Item2;

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(beginRow, endRow, true);

                    // 行の削除
                    List<Id> deleteBlockIdList = this.m_ladderModeler.DeleteRows(deleteRowInfo);

                    // バインドの中に存在するPOU呼出し変数を再翻訳する
                    if (!m_platformAdapter.HasLabel())
                    {
                        // Translation is requested for the block ids the modeler reports as
                        // deleted, and only when the adapter reports no label.
                        m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), deleteBlockIdList);
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        #endregion

        #region insert & delete col
        /// <summary>
        /// 列を挿入
        /// </summary>
        internal void InsertCols(List<Tuple<Id, List<GridPos>>> sourcePosList, Int32 colCount, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // Validation looks only at the first position of each entry. A zero column count or an
            // IST block rejects the whole request before any undo step is pushed.
            foreach (var source in sourcePosList)
            {
                Id blockId = source.Item1;
                GridPos viewPos = source.Item2[0];

                if ((blockId == null) || (viewPos == null) || (colCount == 0))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                if (m_ladderModeler.IsISTBlock(blockId))
                {
                    // IST範囲でインサートしたら、エラーを返す
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL);
                }
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INSERTCOLUMN);

            Mileria.GXW3.Standard.Managed.Progress progress = null;

            EditOperation(operation, originator, () =>
            {
                try
                {
                    // A progress window is shown when the positions across all entries total 40 or
                    // more. For example, 3 blocks with 15 positions each show it; 3 blocks with 10
                    // each do not.
                    if (40 <= sourcePosList.Sum(Pos => Pos.Item2.Count))
                    {
                        progress = new Mileria.GXW3.Standard.Managed.Progress();
                        progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.EPROGRESSTYPE_SHOW_WINDOW, Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_LDED_INSERTCOLPROGRESS));
                    }
                    foreach (var source in sourcePosList)
                    {
                        Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(source.Item1, false);

                        // 編集範囲でモデルをロードする
                        m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                        // コマンド要素の生成
                        if (!m_ladderModeler.IsPouViewRow(m_ladderModeler.m_ladderViewModel.LadderModel,source.Item1)) //PouViewRowの場合は処理しない
                        {
                            // For ordinary blocks the positions are tried in order, and the first
                            // one the modeler accepts ends the loop, so each such block gets at
                            // most one insert.
                            foreach (var pos in source.Item2)
                            {
                                //引数行へのAdd成功したらループを抜ける
                                if (m_ladderModeler.InsertCols(source.Item1, pos, colCount))
                                {
                                    break;
                                }
                            }
                        }
                        else //指定位置がPouの呼び出しを行っているブロックの場合、
                        {    //引数ごとに一度だけ挿入を行う
                            // For POU call blocks each input argument gets one insert. Positions
                            // in the input-argument columns are mapped to their argument grid, and
                            // a position is used only when its label differs from the last one
                            // inserted.
                            Variable preVariable = null;
                            var pouBlockGrid = m_ladderModeler.m_ladderViewModel.LadderModel.GetLadderBlock(source.Item1) as PouCompositeGrid;
                            foreach (GridPos viewPos in source.Item2)
                            {
                                FlatGridGeometry GridGeometory = new FlatGridGeometry(TotalColCount);
                                // Only positions strictly left of PouInArgEndCol are considered;
                                // positions further right are ignored in POU call blocks.
                                if (viewPos.Col < GridGeometory.PouInArgEndCol)
                                {
                                    // When the cell at GridPos(PointerColSize, 0) is a
                                    // PIStatementViewCell, rows are shifted by one before the
                                    // argument grid is looked up, and the row equal to the offset
                                    // is skipped.
                                    var rowOffset = (m_ladderModeler.m_ladderViewModel.GetCell(source.Item1, new GridPos(GridGeometory.PointerColSize, 0)) is PIStatementViewCell) ? 1 : 0;//Piの行は属性セルline=1を無視して考える
                                    if (rowOffset != viewPos.Row)
                                    {
                                        //カーソルが属性セルの行ではない場合、挿入行が指定行の属性セルと異なるかどうか判定
                                        var hitArgGrid = pouBlockGrid.GetInArgGrid(new GridPos(GridGeometory.PointerColSize, viewPos.Row - rowOffset));
                                        if (hitArgGrid != null && hitArgGrid.Grid is CircuitBlockArgGrid)
                                        {
                                            // Compared only with the previous label, so positions
                                            // for one argument are merged only when they are
                                            // adjacent in the list. For example, rows for
                                            // arguments A, A, B insert twice.
                                            if (hitArgGrid.Grid.Label != preVariable)
                                            {
                                                m_ladderModeler.InsertCols(source.Item1, viewPos, colCount);
                                                preVariable = hitArgGrid.Grid.Label;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();

                    // プログレス表示を終了する
                    if (progress != null)
                    {
                        // Disposed in the finally block after unloading, so the progress window
                        // also closes when an insert throws.
                        progress.Dispose();
                        progress = null;
                    }
                }
            });

            #endregion
        }

        /// <summary>
        /// Mirrors InsertCols with the modeler's DeleteCols, the delete-column label and its
        /// progress text. An IST block is refused with the same code as for insertion.
        /// </summary>
        internal void DeleteCols(List<Tuple<Id, List<GridPos>>> sourcePosList, Int32 colCount, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            foreach (var source in sourcePosList)
            {
                var blockId = source.Item1;
                GridPos viewPos = source.Item2[0];

                if ((blockId == null) || (viewPos == null) || (colCount == 0))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                if (m_ladderModeler.IsISTBlock(blockId))
                {
                    // IST範囲で削除したら、エラーを返す
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_IST_ON_INSERT_COL);
                }
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETECOLUMN);

            Mileria.GXW3.Standard.Managed.Progress progress = null;

            EditOperation(operation, originator, () =>
            {
                try
                {
                    if (40 <= sourcePosList.Sum(Pos => Pos.Item2.Count))
                    {
                        progress = new Mileria.GXW3.Standard.Managed.Progress();
                        progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.EPROGRESSTYPE_SHOW_WINDOW, Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_LDED_DELETECOLPROGRESS));
                    }
                    foreach (var source in sourcePosList)
                    {
                        Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(source.Item1, false);

                        // 編集範囲でモデルをロードする
                        m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                        // コマンド要素の生成
                        if (!m_ladderModeler.IsPouViewRow(m_ladderModeler.m_ladderViewModel.LadderModel,source.Item1)) //PouViewRowの場合は処理しない
                        {
                            foreach (var pos in source.Item2)
                            {
                                //引数行へのDeleteが成功したらループを抜ける
                                if (m_ladderModeler.DeleteCols(source.Item1, pos, colCount))
                                {
                                    break;
                                }
                            }
                        }
                        else //カーソルがPouの呼び出しを行っているブロックの場合、
                        {    //引数ごとに一度だけ削除を行う
                            Variable preVariable = null;
                            var pouBlockGrid = m_ladderModeler.m_ladderViewModel.LadderModel.GetLadderBlock(source.Item1) as PouCompositeGrid;
                            foreach (GridPos viewPos in source.Item2)
                            {
                                FlatGridGeometry GridGeometory = new FlatGridGeometry(TotalColCount);
                                // Here positions at PouInArgEndCol itself are included as well as
                                // those left of it.
                                if (viewPos.Col <= GridGeometory.PouInArgEndCol)
                                {
                                    var rowOffset = (m_ladderModeler.m_ladderViewModel.GetCell(source.Item1, new GridPos(GridGeometory.PointerColSize, 0)) is PIStatementViewCell) ? 1 : 0;//Piの行は属性セルline=1を無視して考える
                                    if(rowOffset != viewPos.Row) //属性セルの行ではない場合
                                    {
                                        var hitArgGrid = pouBlockGrid.GetInArgGrid(new GridPos(GridGeometory.PointerColSize, viewPos.Row - rowOffset));
                                        if (hitArgGrid != null && hitArgGrid.Grid is CircuitBlockArgGrid)
                                        {
                                            if (hitArgGrid.Grid.Label != preVariable)
                                            {
                                                // One delete per distinct argument label, compared
                                                // with the previous label as in InsertCols.
                                                m_ladderModeler.DeleteCols(source.Item1, viewPos, colCount);
                                                preVariable = hitArgGrid.Grid.Label;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();

                    // プログレス表示を終了する
                    if (progress != null)
                    {
                        progress.Dispose();
                        progress = null;
                    }
                }
            });

            #endregion
        }

        #endregion

        #region edit line

        /// <summary>
        /// 垂線（縦線）を生成する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="rowCount"></param>
        /// <param name="colCount"></param>
        /// <returns></returns>
        internal CircuitShiftPos CreateLine(Id blockId, GridPos viewPos, Int32 rowCount, Int32 colCount, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始
            // モデルロードの範囲は線を引く行数の２倍分とする
            List<ILadderUndoRedoMementoOriginator> originators = new List<ILadderUndoRedoMementoOriginator>();
            originators.Add(originator);
            // An ISTParentPosOriginator for this body is recorded in the restore point beside the
            // caller's originator, so undoing the line edit also restores the IST parent position.
            originators.Add(new ISTParentPosOriginator(m_platformAdapter, m_bodyId));

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_LINES);

            CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originators, () =>
            {
                try
                {
                    // The loaded span is twice the drawn row count plus one row. For example, a
                    // 3-row line from view row 1 of a block whose top row is 20 loads 7 rows
                    // starting at row 21.
                    Int32 loadRowCount = rowCount * 2;

                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForEditLine(blockId, viewPos, loadRowCount);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // 線を引く方向をフィールド情報として設定する
                    m_ladderModeler.m_connectionDirection = ConnectDirection.Down;

                    // m_connectionDirection is set to Down on the modeler just before this call.
                    // The false flag differs from the mouse path, which passes true when it draws
                    // a segment with zero rows.
                    shiftPos = m_ladderModeler.CreateLine(blockId, viewPos, rowCount, colCount, false);
                }
                catch (System.Exception)
                {
                    // 編集途中でキャンセルしたときに更新キャンセルを実行する
                    m_ladderModeler.CancelUpdateLadderBlock();
                    // Cancelling before rethrowing discards the modeler's pending changes;
                    // EditOperation then rolls the restore point back.
                    throw;
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion

            return shiftPos;
        }

        /// <summary>
        /// 垂線（縦線）を削除する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="rowCount"></param>
        /// <param name="colCount"></param>
        /// <returns></returns>
        internal void DeleteLine(Id blockId, GridPos viewPos, Int32 rowCount, Int32 colCount, ILadderUndoRedoMementoOriginator originator, Boolean isConnectChange)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // モデルロードの範囲は線を削除する行数の２倍分とする
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_LINES);

            List<ILadderUndoRedoMementoOriginator> originators = new List<ILadderUndoRedoMementoOriginator>();
            originators.Add(originator);
            // As in CreateLine, the IST parent position is captured alongside the caller's
            // originator, so an undo restores it.
            originators.Add(new ISTParentPosOriginator(m_platformAdapter, m_bodyId));

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originators, () =>
            {
                try
                {
                    Int32 loadRowCount = rowCount * 2;

                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForEditLine(blockId, viewPos, loadRowCount);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // isConnectChange is passed through unchanged. The range covers twice rowCount
                    // plus one rows from the start row, as in CreateLine.
                    m_ladderModeler.DeleteLine(blockId, viewPos, rowCount, colCount, isConnectChange);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion
        }

        /// <summary>
        /// （上方向, 下方向, 右方向）へ垂線（縦線）を変更する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="connectDirection"></param>
        internal CircuitShiftPos ChangeConnectLines(Id blockId, GridPos viewPos, ConnectDirection connectDirection, Boolean singleCell, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 編集不可のセル上には垂線を引けない
            ViewCell viewCell = this.m_ladderViewModel.GetCell(blockId, viewPos);

            // A cell that is both uneditable and broken refuses the change before any undo step is
            // pushed; either flag alone is allowed.
            if (viewCell.IsUnEditable && viewCell.IsBroken)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            #endregion

            #region 編集操作の開始

            List<ILadderUndoRedoMementoOriginator> originators = new List<ILadderUndoRedoMementoOriginator>();
            originators.Add(originator);
            originators.Add(new ISTParentPosOriginator(m_platformAdapter, m_bodyId));

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_LINES);

            CircuitShiftPos shiftPos = null;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originators, () =>
            {
                try
                {
                    // Down loads the current row and the one below it. Up loads the previous
                    // block's bottom row plus one more row when a previous block exists. Any other
                    // direction loads a single row; see CreateEditRangeForChangeLine.
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForChangeLine(blockId, viewPos, connectDirection);
                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    shiftPos = m_ladderModeler.ChangeConnectLines(blockId, viewPos, connectDirection, singleCell);
                }
                catch (System.Exception)
                {
                    // 編集途中でキャンセルしたときに更新キャンセルを実行する
                    m_ladderModeler.CancelUpdateLadderBlock();
                    throw;
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion

            return shiftPos;
        }

        #endregion

        #region statement

        /// <summary>
        /// ステートメントブロックを生成する
        /// </summary>
        internal void CreateStatement(Id blockId, Statement statement, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (statement == null)// commentが無しでも処理は行う
            {
                // A null statement is replaced by an empty one with a new GuidId and the Ittai
                // storage type, so the block is created without text.
                statement = new Statement(new GuidId(), string.Empty, Domain.Managed.Lang.CommentStorageType.Ittai);
            }

            #endregion

            #region 編集操作の開始

            // The statement text appears in parentheses in the undo label; after the null
            // replacement above that text is empty.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CREATESTATEMENT) + "(" + statement.Text + ")";

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // ステートメントブロックの生成
                    m_ladderModeler.CreateStatement(blockId, statement);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// ステートメントブロックを削除する
        /// </summary>
        internal void DeleteStatement(Mileria.GXW3.Domain.Managed.Lang.Id blockId, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETESTATEMENT);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // ステートメントブロックの削除
                    m_ladderModeler.DeleteStatement(blockId);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        #endregion

        #region note

        /// <summary>
        /// ノートブロックを生成する
        /// </summary>
        internal void CreateNote(Id blockId, GridPos viewPos, Note statement, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (statement == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // The note text appears in parentheses in the undo label, as in CreateStatement.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CREATENOTE) + "(" + statement.Text + ")";

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // ノートブロックの生成
                    m_ladderModeler.CreateNote(blockId, viewPos, statement);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// ノートブロックを削除する
        /// </summary>
        internal void DeleteNote(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETENOTE);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // ノートブロックの削除
                    m_ladderModeler.DeleteNote(blockId, viewPos, true);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        #endregion

        #region PIstatement
        /// <summary>
        /// プログラム部品ステートメントブロックを生成する
        /// </summary>
        internal void CreatePIStatement(Id blockId, GridPos viewPos, PIStatement statement, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (statement == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // The PI statement's text appears in parentheses in the undo label.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CREATEPISTATEMENT) + "(" + statement.Text + ")";

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // プログラム部品ステートメントブロックの生成
                    m_ladderModeler.CreatePIStatement(blockId, viewPos, statement);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// プログラム部品ステートメントブロックを削除する
        /// </summary>
        internal void DeletePIStatement(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_DELETEPISTATEMENT);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // プログラム部品ステートメントブロックの削除
                    m_ladderModeler.DeletePIStatement(blockId, viewPos, true);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// ステートメントタイプをプログラム部品に変更する
        /// </summary>
        internal void ChangeStatementType(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

			#endregion

			#region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGESTATEMENT);

			// アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

					// 編集範囲でモデルをロードする
					m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

					// ステートメントブロックの変更
					m_ladderModeler.ChangeStatementType(blockId, viewPos);
				}
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }
        #endregion


        #region change block type
        /// <summary>
        /// ノートブロックをステートメントブロックに変更します
        /// </summary>
        internal void ChangeNoteType(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGENOTE);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

					// ステートメントブロックの変更
					m_ladderModeler.ChangeNoteType(blockId, viewPos);
				}
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        #endregion

        #region NOP,A/B,INV
        /// <summary>
        /// NOPを生成する
        /// </summary>
        internal void AddNOPCount(Id blockId, Int32 nopCount, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_ADDNOP);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // The modeler returns the id of a created NOP block, or null. Translation is
                    // requested only for a non-null id, and unlike DeleteRows without checking
                    // HasLabel.
                    Id createdNopBlockId = m_ladderModeler.AddNOPCount(blockId, nopCount);

                    // バインドの中に存在するPOU呼出し変数を再翻訳する
                    if (createdNopBlockId != null)
                    {
                        m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), new List<Id> { createdNopBlockId });
                    }
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// NOPを削除する
        /// </summary>
        internal void DeleteNOP(ILadderUndoRedoMementoOriginator originator)
        {
            #region 編集操作の開始

            // Unlike the other edits, this one checks no modeler, and its lambda does not load or
            // unload rows around the modeler call. The returned block ids go to
            // IncrementalTranslate whatever HasLabel reports.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_SETNOP);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                // バインドの中に存在するPOU呼出し変数を再翻訳する
                List<Id> deleteblockIdList = m_ladderModeler.DeleteNOP();

                m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), deleteblockIdList);
            });
            #endregion
        }

        /// <summary>
		/// ABパーツとINVパーツを入れ替える
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="viewPos"></param>
		/// <returns></returns>
        internal void ChangeAB(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGEPART);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    m_ladderModeler.ChangeAB(blockId, viewPos);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// INVパーツの名前を演算結果逆転に入れ替える
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        internal void ReverseCalcResult(Id blockId, GridPos viewPos, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // The undo label uses the INV symbol's name as the instruction text in the
            // input-element format.
            String operation = String.Format(m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INPUTELEMENTOPERATION), CircuitSymbol.INV.ToString());

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    m_ladderModeler.ReverseCalcResult(blockId, viewPos);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }
        #endregion

        #region 
        /// <summary>
        /// 要素の変数を変更する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="variables"></param>
        internal void ChangeVariables(Id blockId, GridPos viewPos, List<String> variables, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (variables == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // Builds the label suffix by prefixing each variable with a space; for example, X0 and
            // Y1 give " X0 Y1". An empty list leaves the label unchanged.
            String variablesStr = String.Empty;

            foreach (String str in variables)
            {
                variablesStr += " " + str;
            }

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_MODIFYPARAMOLDTONEW) + variablesStr;

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    m_ladderModeler.ChangeVariables(blockId, viewPos, variables);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// 操作開始点作成、
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="originator"></param>
        internal void BeginTransaction(String operationName, ILadderUndoRedoMementoOriginator originator)
        {
            // Opens a manual edit: it reserves notifications and pushes a restore point exactly as
            // EditOperation does, but runs nothing. The caller performs *InTransaction edits and
            // finishes with EndTransaction, which closes the reservation.
            this.EditOperationStart(operationName, originator);
        }

        #endregion

        #region transaction

        /// <summary>
        /// ブロックのロード（トランザクション用）
        /// </summary>
        internal BlockRowInfo[] LoadLadderBlock()
        {
            // Uses the modeler's parameterless load overload, with no range computed here.
            // UnloadLadderBlock below is the matching cleanup.
            return m_ladderModeler.LoadLadderBlock();
        }

        /// <summary>
        /// ステートメントの表示
        /// </summary>
        internal void SetStatementVisible(Boolean isStatementVisible)
        {
            // Visibility is stored on the modeler's view model. SetNopTemporary and the NOP
            // temporary methods switch statement visibility on and restore it through this setter.
            m_ladderModeler.m_ladderViewModel.IsStatementVisible = isStatementVisible;
        }

        internal bool GetStatementVisible()
        {
            return m_ladderModeler.m_ladderViewModel.IsStatementVisible;
        }

        /// <summary>
        /// ノートの表示
        /// </summary>
        internal void SetNoteVisible(Boolean isNoteVisible)
        {
            m_ladderModeler.m_ladderViewModel.IsNoteVisible = isNoteVisible;
        }

        /// <summary>
        /// LadderBlockの取得
        /// </summary>
        internal LadderBlockGrid GetLadderBlock(Id blockId)
        {
            // Reads from the view model's ladder model and returns whatever that model gives for
            // the id.
            return m_ladderModeler.m_ladderViewModel.LadderModel.GetLadderBlock(blockId);
        }

        internal bool GetNoteVisible()
        {
            return m_ladderModeler.m_ladderViewModel.IsNoteVisible;
        }

        /// <summary>
        /// カーソル下のブロックIDを更新する
        /// </summary>
        /// <param name="blockId"></param>
        internal void SetPosScope(Id blockId)
        {
            // The scope is stored on the view model, and GetScopeBlockId reads the same field
            // back.
            m_ladderModeler.m_ladderViewModel.SetPosScope(blockId);
        }

        /// <summary>
        /// カーソル下のブロックIDを取得する
        /// </summary>
        /// <returns></returns>
        internal Id GetScopeBlockId()
        {
            return m_ladderModeler.m_ladderViewModel.m_scopeBlockId;
        }

        /// <summary>
        /// 帳票印刷トランザクションの後始末。
        /// </summary>
        internal void UnloadLadderBlock()
        {
            m_ladderModeler.UnloadLadderBlock();
        }

        /// <summary>
        /// RealtimeMonitor用。
        /// </summary>
        internal void DeleteAllStatementBlockInTransaction()
        {
            // Deletes every statement block through the modeler without EditOperation, so this
            // makes no restore point of its own.
            m_ladderModeler.DeleteAllStatementBlock();
        }

        /// <summary>
        /// ステートメントの削除（トランザクション用）
        /// </summary>
        internal bool DeleteStatementInTransaction(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
			#region エラーチェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if (blockId == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

            // Unlike the create methods, this does not load a missing block: it returns false and
            // deletes nothing.
            if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
            {
                return false;
            }

			#region 編集操作の開始

			// ステートメントブロックの削除
			m_ladderModeler.DeleteStatement(blockId);

			#endregion

            return true;
        }

        /// <summary>
        /// 空の編集ブロックの挿入（トランザクション用）
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns></returns>
        public virtual bool InsertBlankCircuitBlockInTransaction(Id blockId, out Id insertBlockId)
        {
			#region エラーチェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion
            
			// Returns false with a null id when the block is not in the loaded model; nothing is
			// loaded on demand.
			if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
            {
                insertBlockId = null;
                return false;
            }

            #region 編集操作の開始
            // Inserts one row at row 0 of the block, and the block id returned by the modeler is
            // handed back through insertBlockId.
            insertBlockId = m_ladderModeler.InsertRows(blockId, 0, 1, -1);
			#endregion

            return true;
        }

        /// <summary>
        /// ステートメントの生成（トランザクション用）
        /// </summary>
        internal Boolean CreateStatementInTransaction(Id blockId, Statement statement)
        {
			#region エラーチェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if ((blockId == null) || (statement == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

            // トランザクションの始まりでモデルのロードを行っているのではない場合
            // このタイミングの生成時に初めて読み込むケース（印刷、RTM）
            if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
            {
                // モデルのデータを取得していない場合はトランザクション用でもモデルの取得を行う
                m_ladderModeler.m_ladderViewModel.LoadNewLadderBlock(new List<Id> { blockId });

                // ブロックがマスタデータにない場合はfalse
                if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
                {
                    // The block is loaded on demand once; false is returned only if it is still
                    // missing after LoadNewLadderBlock.
                    return false;
                }
            }

			#region 編集操作の開始

			// ステートメントブロックの生成
			m_ladderModeler.CreateStatement(blockId, statement);

			#endregion

            return true;
        }

        /// <summary>
        /// プログラム部品ステートメントの生成（トランザクション用）
        /// </summary>
        internal Boolean CreatePIStatementInTransaction(Id blockId, PIStatement statement)
        {
            #region エラーチェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            // トランザクションの始まりでモデルのロードを行っているのではない場合
            // このタイミングの生成時に初めて読み込むケース（印刷、RTM）
            if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
            {
                // モデルのデータを取得していない場合はトランザクション用でもモデルの取得を行う
                m_ladderModeler.m_ladderViewModel.LoadNewLadderBlock(new List<Id> { blockId });

                // ブロックがマスタデータにない場合はfalse
                if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
                {
                    return false;
                }
            }

            #region 編集操作の開始

            // プログラム部品ステートメントの生成
            m_ladderModeler.CreatePIStatementByModelPos(blockId, new GridPos(0, 0), statement);

            #endregion

            // The PI statement is created at model position (0, 0) of the block rather than at a
            // view position.
            return true;
        }

        /// <summary>
        /// ノートの生成（トランザクション用）
        /// </summary>
        internal Boolean CreateNoteInTransaction(Id blockId, GridPos viewPos, Note statement)
        {
			#region エラーチェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

			if (blockId == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

            // トランザクションの始まりでモデルのロードを行っているのではない場合
            // このタイミングの生成時に初めて読み込むケース（印刷、RTM）
            if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
            {
                // モデルのデータを取得していない場合はトランザクション用でもモデルの取得を行う
                m_ladderModeler.m_ladderViewModel.LoadNewLadderBlock(new List<Id> { blockId });

                // ブロックがマスタデータにない場合はfalse
                if (!m_ladderModeler.CheckExistLadderBlockOnLadderModel(blockId))
                {
                    return false;
                }
            }

            // Builds the view-model dictionary for the block before the note is created, a step
            // the statement-creation methods do not take.
            this.m_ladderModeler.m_ladderViewModel.CreateViewModelDictionary(blockId);

			#region 編集操作の開始

			// ノートブロックの生成
			m_ladderModeler.CreateNoteFromEditControl(blockId, viewPos, statement);

			#endregion

            return true;
        }

        /// <summary>
        /// 操作終了（トランザクション用）
        /// </summary>
        internal void EndTransaction(ILadderUndoRedoMementoOriginator originator, bool hasException = false)
        {
            // Closes a manual edit opened with BeginTransaction. hasException lets the caller
            // request a rollback for a failure of its own, and a failure in EditOperationEnd sets
            // it as well.
            System.Exception excep = null;
            try
            {
                EditOperationEnd();
            }
            catch
            {
                hasException = true;
                excep = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            finally
            {
                // The rollback needs both a failure and an originator. UndoOperation(1) reverts to
                // the checkpoint made by BeginTransaction, and ClearRestorePointAfterCurrent
                // removes that point from the redo list.
                if (hasException)
                {
                    if (originator != null)
                    {
                        // EditOperationStart内で記憶した処理を、UndoOperationを呼び戻して、
                        // ラダーモデルのロールバックを実行する
                        UndoOperation(1);
                        //m_restorePointsをRollbackしてUndoおよびRedo操作が正常に行われない問題を回避
                        ClearRestorePointAfterCurrent();
                    }

                    // Only End's own failure is thrown; a failure reported by the caller is rolled
                    // back without throwing.
                    if (excep != null)
                    {
                        throw excep;
                    }
                }
            }
        }

        /// <summary>
        /// ラップ中の編集ブロックのバインドを実施する
        /// </summary>
        /// <param name="bindCandidateBlockList">編集候補ブロック</param>
        internal void BindCircuitBlockForWrap(Dictionary<Id, Boolean> bindCandidateBlockList)
        {
			#region 編集操作の開始

			if (m_ladderModeler == null)
			{
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}

            // Runs outside EditOperation, so the binding makes no restore point and no send
            // reservation of its own.
            try
            {
                // Collects the ids handled by earlier BindWrapBlocks calls, so a block already
                // reached from one wrap chain is not bound again when its own entry comes up.
                List<Id> processedBlockIdList = new List<Id>();

                foreach (var blockToByte in bindCandidateBlockList)
                {
                    // Only entries marked true are bound; entries marked false are skipped.
                    if (blockToByte.Value && !processedBlockIdList.Contains(blockToByte.Key))
                    {
                        // Loads from the block's top row with -1 as the count argument, rather
                        // than a range from a CreateEditRange helper.
                        Int32 editBlockTopRow = m_ladderViewModel.GetLadderBlockRow(blockToByte.Key).Top;

                        // 編集範囲で、モデルをロードする
                        m_ladderModeler.LoadLadderBlock(editBlockTopRow, -1, true);

                        // このブロックが含まれるラップ中のブロックをバインドする
                        List<Id> handledBlocks;

                        // Binds in both directions from the block, Down and then Up. Each call
                        // reports the blocks it handled, and they are added to the processed list.
                        m_ladderModeler.BindWrapBlocks(blockToByte.Key, out handledBlocks, ConnectDirection.Down);
                        processedBlockIdList.AddRange(handledBlocks);

                        handledBlocks = new List<Id>();
                        m_ladderModeler.BindWrapBlocks(blockToByte.Key, out handledBlocks, ConnectDirection.Up);
                        processedBlockIdList.AddRange(handledBlocks);
                    }
                }
            }
            finally
            {
                //モデルをアンロードして、ビュー側の更新を掛ける
                //この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                m_ladderModeler.UnloadLadderBlock();
            }

		    #endregion
        }

		/// <summary>
		/// ラップシンボルを生成する
		/// </summary>
		/// <param name="blockID">反映先のブロックID</param>
		/// <param name="viewPos">生成する列と行</param>
		/// <param name="originator">Undo情報を蓄積する応答側</param>
		/// <param name="wrapSymbol">ラップ符号</param>
        internal CircuitShiftPos CreateWrapSymbol(Id blockID, GridPos viewPos, ILadderUndoRedoMementoOriginator originator, string wrapSymbol)
        {
            #region エラー箇所

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockID == null) || (viewPos == null))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			#endregion

            CircuitShiftPos shiftPos = null;

            #region 編集操作の開始
            // The undo label is the common standardized-string text, not an element name.
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_COMMON_EDIT_STANDARDIZEDSTRING);

            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockID, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    shiftPos = m_ladderModeler.CreateWrapSymbol(blockID, viewPos, wrapSymbol);
                }
                finally
                {
                    // ラダーを更新する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });

            #endregion

            return shiftPos;
        }

        /// <summary>
        /// コネクトラインを引く
        /// </summary>
        /// <param name="fromBlockId">線をひく位置の起点ブロックのID</param>
        /// <param name="fromViewPos">線をひく位置の起点ブロック内で表示されているセルの位置</param>
        /// <param name="destBlockId">線をひく位置の終点ブロックのID</param>
        /// <param name="destViewPos">線をひく位置の終点ブロック内で表示されているセルの位置</param>
        /// <param name="rowFrom">線をひく位置の起点ブロックのグリッドでの行</param>
        /// <param name="rowDest">線をひく位置の終点ブロックのグリッドでの行</param>
        /// <param name="rowCount">起点 〜 終点 までの行数</param>
        /// <param name="colCount">起点 〜 終点 までの列数</param>
        internal void EditLineMouse(Id fromBlockId, GridPos fromViewPos,
                                    Id destBlockId, GridPos destViewPos,
                                    Int32 rowFrom, Int32 rowDest,
                                    Int32 rowCount, Int32 colCount,
                                    Boolean writeMode, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック


            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((fromBlockId == null) || (fromViewPos == null)
                || (destBlockId == null) || (destViewPos == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_LINES);

            EditOperation(operation, originator, () =>
                {
                    // Cell checks and loading both happen inside the lambda, so any failure in
                    // them is also rolled back by EditOperation.
                    this.EditLineMouseOperation(fromBlockId, fromViewPos, destBlockId, destViewPos, rowFrom, rowDest, rowCount, colCount, writeMode);
                });
            #endregion
        }

        /// <summary>
        /// コネクトラインを引く（挿入系展開処理から分離）
        /// </summary>
        /// <param name="fromBlockId">線をひく位置の起点ブロックのID</param>
        /// <param name="fromViewPos">線をひく位置の起点ブロック内で表示されているセルの位置</param>
        /// <param name="destBlockId">線をひく位置の終点ブロックのID</param>
        /// <param name="destViewPos">線をひく位置の終点ブロック内で表示されているセルの位置</param>
        /// <param name="rowFrom">線をひく位置の起点ブロックのグリッドでの行</param>
        /// <param name="rowDest">線をひく位置の終点ブロックのグリッドでの行</param>
        /// <param name="rowCount">起点 〜 終点 までの行数</param>
        /// <param name="colCount">起点 〜 終点 までの列数</param>
        private void EditLineMouseOperation(Id fromBlockId, GridPos fromViewPos,
                                            Id destBlockId, GridPos destViewPos,
                                            Int32 rowFrom, Int32 rowDest,
                                            Int32 rowCount, Int32 colCount,
                                            Boolean writeMode)
        {
            // Mouse line editing runs in overwrite mode. The current mode is saved, overwrite is
            // forced (which builds a new modeler), and the finally block restores the saved mode,
            // which builds another.
            Boolean isOverwriteMode = this.IsOverwriteMode;

            this.IsOverwriteMode = true;

            try
            {
                // 線を引く方向をフィールド情報として設定する
                ConnectDirection connectDirection = rowFrom > rowDest ? ConnectDirection.Up : ConnectDirection.Down;
                // Up when rowFrom > rowDest, otherwise Down; equal rows count as Down.
                m_ladderModeler.m_connectionDirection = connectDirection;

                // ロードする範囲の決定（上方向の場合、終点側を起点とします。）
                Id targetBlockId = ConnectDirection.Up == connectDirection ? destBlockId : fromBlockId;
                GridPos targetBlockViewPos = ConnectDirection.Up == connectDirection ? destViewPos : fromViewPos;
                // The range starts at the upper end: the destination for Up, the start cell for
                // Down. For example, rowFrom 8 and rowDest 3 give Up and a difference of 5, so 6
                // rows are loaded from the destination block's top row plus destViewPos.Row.
                Int32 loadRowCount = (Int32)Math.Max(rowFrom, rowDest) - (Int32)Math.Min(rowFrom, rowDest);
                Tuple<Int32, Int32> editRange = CreateEditRangeForEditLine(targetBlockId, targetBlockViewPos, loadRowCount);

                ViewCell fromCell = this.m_ladderViewModel.GetCell(fromBlockId, fromViewPos);


                // Both ends are checked after the range is computed but before loading. A cell at
                // either end that is both uneditable and broken leaves through the catch below,
                // which cancels the update.
                if (fromCell.IsUnEditable && fromCell.IsBroken)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                ViewCell destCell = this.m_ladderViewModel.GetCell(destBlockId, destViewPos);

                if (destCell.IsUnEditable && destCell.IsBroken)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                // 編集範囲でモデルをロードする
                m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                // writeMode selects drawing or erasing; both helpers receive the same signed row
                // and column counts.
                if (writeMode)
                {
                    CreateLineMouse(fromBlockId, fromViewPos, destBlockId, destViewPos, rowCount, colCount);
                }
                else
                {
                    DeleteLineMouse(fromBlockId, fromViewPos, destBlockId, destViewPos, rowCount, colCount);
                }
            }
            catch (System.Exception)
            {
                // 編集途中でキャンセルしたときに更新キャンセルを実行する
                m_ladderModeler.CancelUpdateLadderBlock();
                throw;
            }
            finally
            {
                // モデルをアンロードして、ビュー側の更新を掛ける
                // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                m_ladderModeler.UnloadLadderBlock();

                // Restored last, after unloading, on success and failure alike.
                IsOverwriteMode = isOverwriteMode;
            }
        }

        /// <summary>
        /// Draws an L-shaped connection after CheckCreateLineMouse validates it. With a positive
        /// rowCount, the horizontal segment is drawn from the destination with the column count
        /// negated, then the vertical segment from the start cell. Otherwise the horizontal segment
        /// is drawn from the start cell, followed for a negative rowCount by a vertical segment
        /// from the destination.
        /// </summary>
        private void CreateLineMouse(Id fromBlockId, GridPos fromViewPos,
                                            Id destBlockId, GridPos destViewPos,
                                            Int32 rowCount, Int32 colCount)
        {
            m_ladderModeler.CheckCreateLineMouse(fromBlockId, fromViewPos, destBlockId, destViewPos, rowCount, colCount);

            if (0 < rowCount)
            {
                if (colCount != 0)
                {
                    // For example, rowCount 2 and colCount 3 draw a horizontal segment at the
                    // destination with -3, then a two-row vertical segment from the start cell.
                    colCount *= -1;
                    m_ladderModeler.CreateLine(destBlockId, destViewPos, 0, colCount, true);
                }

                m_ladderModeler.CreateLine(fromBlockId, fromViewPos, rowCount, 0, false);
            }
            else
            {
                // For a rowCount of zero or less the horizontal segment starts at the start cell
                // with colCount as given; with rowCount 0 nothing else is drawn.
                m_ladderModeler.CreateLine(fromBlockId, fromViewPos, 0, colCount, true);

                if (0 > rowCount)
                {
                    rowCount *= -1;
                    // The direction is switched to Down only for this vertical segment drawn from
                    // the destination. For example, rowCount -2 draws two rows from destViewPos,
                    // after which the field is left as Up.
                    m_ladderModeler.m_connectionDirection = ConnectDirection.Down;
                    m_ladderModeler.CreateLine(destBlockId, destViewPos, rowCount, 0, false);

                    m_ladderModeler.m_connectionDirection = ConnectDirection.Up;
                }
            }
        }

        /// <summary>
        /// Erases the same L-shape CreateLineMouse would draw for these counts, without the
        /// pre-check or any direction change, passing false as every call's last flag.
        /// </summary>
        private void DeleteLineMouse(Id fromBlockId, GridPos fromViewPos,
                                     Id destBlockId, GridPos destViewPos,
                                     Int32 rowCount, Int32 colCount)
        {
            if (0 < rowCount)
            {
                if (colCount != 0)
                {
                    colCount *= -1;
                    m_ladderModeler.DeleteLine(destBlockId, destViewPos, 0, colCount, false);
                }

                m_ladderModeler.DeleteLine(fromBlockId, fromViewPos, rowCount, 0, false);
            }
            else
            {
                m_ladderModeler.DeleteLine(fromBlockId, fromViewPos, 0, colCount, false);

                if (0 > rowCount)
                {
                    rowCount *= -1;
                    // Erasing keeps the current connection direction for this segment, unlike
                    // CreateLineMouse.
                    m_ladderModeler.DeleteLine(destBlockId, destViewPos, rowCount, 0, false);
                }
            }

        }


        /// <summary>
        /// FBピンの編集モード切替を行う
        /// </summary>
        /// <param name="editMode"></param>
        /// <param name="CurrentId"></param>
        internal void EditFBPin(Boolean editMode, Id CurrentId, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            #endregion

            #region 編集操作の開始
            String operation;

            // The undo label names the direction of the switch: entering or leaving FB pin edit
            // mode.
            if (editMode)
            {
                operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_GO_EDIT_FBPIN); // FBピン編集モードへ移行する
            }
            else
            {
                operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_EXIT_EDIT_FBPIN); // FBピン編集モードを抜ける
            }


            // アンドゥ情報作成、モデル更新開始
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(CurrentId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // FBピンの編集モード切替を行う
                    m_ladderModeler.EditFBPin(editMode, CurrentId);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }
        #endregion

        #region check
        /// <summary>
        /// Pass-through to the modeler, outside EditOperation and without loading any rows.
        /// </summary>
        internal void CheckDeletedIstBlock()
        {
            m_ladderModeler.CheckDeletedIstBlock();
        }

        /// <summary>
        /// モデルの調整を行う。運用としてモデルの変更前にロードして、変更を行った後の操作として位置づける
        /// </summary>
        /// <param name="ladderViewModel">アダプト結果を反映する表ビュー</param>
        /// <param name="blockId">アダプト処理を始めるブロックのID</param>
        internal void AdjustmentModel(LadderViewModel ladderViewModel, Id blockId)
        {
            // A missing modeler or view model shares the OUT_OF_MEMORY_ERROR code. The target view
            // model may differ from m_ladderViewModel.
            if ((m_ladderModeler == null) || (ladderViewModel == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (blockId == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Passes null, false and false as the remaining modeler arguments. Rows must already
            // be loaded, as AdjustmentModelForIst and SetNopTemporary do before calling.
            m_ladderModeler.AdjustmentModel(ladderViewModel, blockId, null, false, false);
        }

        /// <summary>
        /// ISTのブロックが翻訳されていればAdjustmentModelを行う
        /// </summary>
        /// <param name="ladderViewModel"></param>
        /// <param name="blockId"></param>
        internal void AdjustmentModelForIst(LadderViewModel ladderViewModel, Id blockId)
        {
            LadderBlockGrid circuitBlockGrid = this.GetLadderBlock(blockId);

            // Runs only for a block that exists and is marked translated; otherwise the call does
            // nothing.
            if (circuitBlockGrid != null && circuitBlockGrid.Translated == true)
            {
                // Runs outside EditOperation, so there is no restore point. Exceptions from
                // reserving, loading, adjusting, unloading and sending are all discarded, while
                // the reservation is still closed in the last finally block.
                try
                {
                    // 送信予約を開始
                    m_ladderViewModel.LadderModel.ReserveSendNotify(true, true);

                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // Adjusts against the caller's view model, which may differ from the
                    // m_ladderViewModel used for loading and notifications.
                    AdjustmentModel(ladderViewModel, blockId);
                }
                catch
                {
                }
                finally
                {
                    try
                    {
                        // モデルをアンロードして、ビュー側の更新を掛ける
                        // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                        m_ladderModeler.UnloadLadderBlock();
                    }
                    catch
                    {
                    }
                }
                // The update is sent after unloading and before the reservation closes, the same
                // order as in EditOperationEnd.
                try
                {
                    // 変更情報を反映
                    m_ladderViewModel.SendUpdateLadderBlock();
                }
                catch
                {
                }
                finally
                {
                    // 送信予約を終了
                    m_ladderViewModel.LadderModel.ReserveSendNotify(false, true);
                }
            }
        }
        #endregion

        #region copy paste

        /// <summary>
        /// Replaces a selection with a temporary NOP arrangement in two phases. First, outside the
        /// undo history, the selection is loaded and checked for copyability and block selection,
        /// so a failure throws before any restore point exists. Then one EditOperation copies the
        /// selection into dataObject, insert-pastes it before nextBlockID, re-adjusts the blocks
        /// between endBlockID and nextBlockID, and hands the ids to the modeler's SetNopTemporary.
        /// </summary>
        internal void SetNopTemporary(List<Tuple<Id, List<GridPos>>> nopPosTupleList, Rectangle rectangle, Id endBlockID, Id nextBlockID, UInt64 bodyId, String jmpPointer, IDataObject dataObject, ILadderUndoRedoMementoOriginator originator = null)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (nopPosTupleList == null || dataObject == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_SETNOPTEMPORARY);

            // Saved so both phases can switch statement visibility on and restore it in their
            // finally blocks.
            Boolean originalStatementVisible = this.GetStatementVisible();

            // 編集処理の実行
            try
            {
                // ステートメントブロックを表示する
                this.SetStatementVisible(true);

                // Only the first selected block sets the load start, and -1 is passed as the count
                // argument.
                Id containerBlockId = nopPosTupleList[0].Item1;

                // 編集ブロック一覧からAddした総行数を探す
                Int32 startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(containerBlockId).Top;

                // モデルをロードする
                // ここでモデルから、編集ブロックを行単位で取得する
                m_ladderModeler.LoadLadderBlock(startBlockRow, -1, true);

                // コピー可能かどうかを確認する
                LDApplicationException.ErrorCode error = LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR;
                // The error code filled in by CheckCopyability is not used; the thrown code
                // depends only on whether the last selected block is an END block.
                if (!m_copyOperator.CheckCopyability(m_ladderModeler, nopPosTupleList, ref error))
                {
                    Id endBlockId = nopPosTupleList[nopPosTupleList.Count - 1].Item1;
                    LDApplicationException ex = null;
                    if (m_ladderViewModel.LadderModel.GetLadderBlock(endBlockId) is EndBlockGrid)
                    {
                        ex = new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
                    }
                    else
                    {
                        ex = new LDApplicationException(LDApplicationException.ErrorCode.UnCopy_Cell);  //コピー不可セル
                    }

                    // There, CIRCUIT_ELEMENT_UNEDITABLEEND becomes CANT_COPYPASTE_ENDCELL_ERROR,
                    // while UnCopy_Cell passes through unchanged.
                    ThrowExceptionForCopyPaste(ex);
                }

                // Validates the rectangle against the selected circuit blocks; an exception from
                // it also leaves before the edit begins.
                m_ladderModeler.CheckSelectedCircutBlock(nopPosTupleList, rectangle);
            }
            finally
            {
                //ステートメントを表示する設定を元に戻す
                this.SetStatementVisible(originalStatementVisible);

                // モデルをアンロードして、ビュー側の更新を掛ける
                // モデルの値を書き換えず、本当に編集ブロックの取得のみの場合も呼ぶ
                m_ladderModeler.UnloadLadderBlock();
            }

            #endregion

            EditOperation(operation, originator, () =>
            {
                try
                {
                    // ステートメントブロックを表示する
                    this.SetStatementVisible(true);

                    Id containerBlockId = nopPosTupleList[0].Item1;

                    // 編集ブロック一覧からAddした総行数を探す
                    Int32 startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(containerBlockId).Top;

                    // モデルをロードする
                    // ここでモデルから、編集ブロックを行単位で取得する
                    m_ladderModeler.LoadLadderBlock(startBlockRow, -1, true);

                    // Copies without cutting into the caller's dataObject, which DoInsertPaste
                    // then reads as its paste source.
                    m_copyOperator.Copy(m_ladderModeler, nopPosTupleList, rectangle, false, dataObject);

                    // 先頭ブロックが変わった場合は取り直す
                    if ((Id)containerBlockId != (Id)nopPosTupleList[0].Item1)
                    {
                        containerBlockId = nopPosTupleList[0].Item1;
                    }

                    // Cleared before each reload. The model is then loaded again from the
                    // container block's current top row, which may have moved after the copy.
                    this.m_ladderViewModel.ClearTransList();

                    startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(containerBlockId).Top;

                    // モデルをロードする
                    // ここでモデルから、編集ブロックを行単位で取得する
                    m_ladderModeler.LoadLadderBlock(startBlockRow, -1, true);

                    GridPos pos = new GridPos(-1, 0);

                    // Pastes at GridPos(-1, 0) of nextBlockID. DoInsertPaste unloads in its own
                    // finally block, which is why the model is loaded again right after.
                    DoInsertPaste(nextBlockID, pos, dataObject);

                    this.m_ladderViewModel.ClearTransList();

                    // DoInsertPasteで使用したモデルの情報を
                    // View側に送る
                    startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(containerBlockId).Top;

                    // モデルをロードする
                    // ここでモデルから、編集ブロックを行単位で取得する
                    m_ladderModeler.LoadLadderBlock(startBlockRow, -1, true);

                    // Starts at the block after endBlockID, found with BlockType.ALL, while the
                    // loop below steps with a narrower set of block types.
                    Id copyEndBlockId = this.m_ladderViewModel.LadderModel.GetNextBlockId(endBlockID, GridModelCommon.BlockType.ALL);
                    Id loadBlockId = copyEndBlockId;

                    // Each block up to, but not including, nextBlockID is marked untranslated,
                    // adjusted and updated. The loop also stops when no further block of the
                    // listed types exists.
                    while (!loadBlockId.Equals(nextBlockID))
                    {
                        this.m_ladderViewModel.LadderModel.SetTranslatedBlock(loadBlockId, false);

                        AdjustmentModel(this.m_ladderViewModel, loadBlockId);

                        this.m_ladderViewModel.LadderModel.UpdateLadderBlock(loadBlockId, false, null);

                        loadBlockId = this.m_ladderViewModel.LadderModel.GetNextBlockId(loadBlockId, GridModelCommon.BlockType.CIRCUIT | GridModelCommon.BlockType.SEC_STATEMENT | GridModelCommon.BlockType.FB | GridModelCommon.BlockType.FUN | GridModelCommon.BlockType.END);

                        if (loadBlockId == null)
                        {
                            //次のブロックが存在しない場合は抜ける
                            break;
                        }
                    }

                    // Receives the container, first following and next block ids plus the jump
                    // pointer; all of this stays inside the single undo step.
                    m_ladderModeler.SetNopTemporary(containerBlockId, copyEndBlockId, nextBlockID, jmpPointer);
                }
                finally
                {
                    // ステートメントブロックを表示する設定を元に戻す
                    this.SetStatementVisible(originalStatementVisible);
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
        }

        /// <summary>
        /// Same two-phase shape as SetNopTemporary. The temporary NOP area of the first selected
        /// block is loaded and checked without an undo point, then reloaded and applied inside one
        /// EditOperation.
        /// </summary>
        internal void ApplyModifyNopTemporary(List<Tuple<Id, List<GridPos>>> nopPosTupleList, Rectangle rectangle, ILadderUndoRedoMementoOriginator originator = null)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (nopPosTupleList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_MODIFYNOPTEMPORARY);

            Boolean originalStatementVisible = this.GetStatementVisible();

            try
            {
                //ステートメントブロックを表示する
                this.SetStatementVisible(true);

                Id containerBlockId = nopPosTupleList[0].Item1;

                // Uses the dedicated NOP temporary loader instead of a computed row range.
                m_ladderModeler.LoadNopTmpLadderBlock(containerBlockId);

                m_ladderModeler.CheckNopTemporarySelectForApplyReset(nopPosTupleList, rectangle);
            }
            finally
            {
                //ステートメントを表示する設定を元に戻す
                this.SetStatementVisible(originalStatementVisible);

                // モデルをアンロードして、ビュー側の更新を掛ける
                m_ladderModeler.UnloadLadderBlock();
            }

            #endregion

            EditOperation(operation, originator, () =>
            {
                try
                {
                    //ステートメントブロックを表示する
                    this.SetStatementVisible(true);

                    Id containerBlockId = nopPosTupleList[0].Item1;
                    m_ladderModeler.LoadNopTmpLadderBlock(containerBlockId);

                    m_ladderModeler.ApplyModifyNopTemporary(containerBlockId);
                }
                finally
                {
                    //ステートメントを表示する設定を元に戻す
                    this.SetStatementVisible(originalStatementVisible);

                    //モデルをアンロードして、ビュー側の更新を掛ける
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
        }

        /// <summary>
        /// Same as ApplyModifyNopTemporary, except that the modeler reverts the temporary NOP area
        /// instead of applying it.
        /// </summary>
        internal void ResetModifyNopTemporary(List<Tuple<Id, List<GridPos>>> nopPosTupleList, Rectangle rectangle, ILadderUndoRedoMementoOriginator originator = null)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (nopPosTupleList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution

            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_RESETMODIFYNOPTEMPORARY);

            Boolean originalStatementVisible = this.GetStatementVisible();

            try
            {
                //ステートメントブロックを表示する
                this.SetStatementVisible(true);

                Id containerBlockId = nopPosTupleList[0].Item1;

                m_ladderModeler.LoadNopTmpLadderBlock(containerBlockId);

                m_ladderModeler.CheckNopTemporarySelectForApplyReset(nopPosTupleList, rectangle);
            }
            finally
            {
                //ステートメントを表示する設定を元に戻す
                this.SetStatementVisible(originalStatementVisible);

                // モデルをアンロードして、ビュー側の更新を掛ける
                m_ladderModeler.UnloadLadderBlock();
            }
            #endregion

            EditOperation(operation, originator, () =>
            {
                try
                {
                    //ステートメントブロックを表示する
                    this.SetStatementVisible(true);

                    Id containerBlockId = nopPosTupleList[0].Item1;
                    m_ladderModeler.LoadNopTmpLadderBlock(containerBlockId);

                    m_ladderModeler.ResetModifyNopTemporary(containerBlockId);
                }
                finally
                {
                    //ステートメントを表示する設定を元に戻す
                    this.SetStatementVisible(originalStatementVisible);

                    //モデルをアンロードして、ビュー側の更新を掛ける
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
        }

        /// <summary>
        /// Copying leaves the model unchanged, so it runs directly without a restore point; cutting
        /// is wrapped in EditOperation under the cut label so it can be undone. isClipboard resets
        /// the continuous-paste dialog data, keeping only its direction.
        /// </summary>
        internal void Copy(List<Tuple<Id, List<GridPos>>> copyPosTupleList, Rectangle rectangle, Boolean doCut, IDataObject dataObject, ILadderUndoRedoMementoOriginator originator = null, Boolean isClipboard = false)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (copyPosTupleList == null || dataObject == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution

            // When cutting, the delete flag is raised before the edit starts and cleared both
            // inside the action and in the finally block, so it is clear after this method on
            // every path.
            if (doCut)
            {
                m_ladderViewModel.LadderModel.inDeleteElements = true;
            }

            try
            {
                Action execCopyPaste = () =>
                {
                    m_copyOperator.Copy(m_ladderModeler, copyPosTupleList, rectangle, doCut, dataObject);

                    if (doCut)
                    {
                        m_ladderViewModel.LadderModel.inDeleteElements = false;
                    }
                };

                if (doCut)
                {
                    String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CUT);

                    EditOperation(operation, originator, execCopyPaste);
                }
                else
                {
                    execCopyPaste();
                }

                // クリップボード領域へ、最後に選択していたダイアログ情報を保存

                if (isClipboard)
                {
                    this.InitializeContinuePasteDialogData();
                }
            }
            catch (LDApplicationException applicationException)
            {
                // Application errors are rethrown through ThrowExceptionForCopyPaste, so an
                // uneditable cell reported during a cut surfaces as CANT_COPYPASTE_CELL_ERROR.
                ThrowExceptionForCopyPaste(applicationException);
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                m_ladderViewModel.LadderModel.inDeleteElements = false;
            }

            #endregion
        }

        /// <summary>
        /// Shorthand for the full overload with bShift false.
        /// </summary>
        internal void Paste(Id blockId, GridPos viewPos, IDataObject dataObject, List<Tuple<Id, List<GridPos>>> deletePosTupleList = null, ILadderUndoRedoMementoOriginator originator = null)
        {
            Paste(blockId, viewPos, dataObject, false, deletePosTupleList, originator);
        }

        internal void Paste(Id blockId, GridPos viewPos, IDataObject dataObject, Boolean bShift, List<Tuple<Id, List<GridPos>>> deletePosTupleList = null, ILadderUndoRedoMementoOriginator originator = null)
        {
            #region check
            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            if ((blockId == null) || (viewPos == null) || (dataObject == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion

            List<ILadderUndoRedoMementoOriginator> originators = new List<ILadderUndoRedoMementoOriginator>();
            originators.Add(originator);
            // As in the line edits, the IST parent position is recorded in the paste's restore
            // point beside the caller's originator.
            originators.Add(new ISTParentPosOriginator(m_platformAdapter, m_bodyId));

            try
            {
                String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_PASTE);

                EditOperation(operation, originators, () =>
                {
                    HashSet<Id> translateBlockIdList = new HashSet<Id>();
                    // The set passed to the paste operator is what is later sent for translation;
                    // being a HashSet, it holds each block id at most once.
                    this.m_pasteOperator.Paste(m_ladderModeler, blockId, viewPos, dataObject, deletePosTupleList, bShift, translateBlockIdList, false);

                        // View側の変更されたブロックのレイアウトに沿って、バインドも更新する
                        if (!m_platformAdapter.HasLabel())
                        {
                            // Translation is requested only when the adapter reports no label,
                            // even when the set is empty.
                            m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), translateBlockIdList.ToList());
                        }
                    });
                }
            catch (LDApplicationException applicationException)
            {
                // Same mapping as Copy: a generic failure during the paste, which EditOperation
                // reports as CIRCUIT_ELEMENT_UNEDITABLE, reaches the caller as
                // CANT_COPYPASTE_CELL_ERROR.
                ThrowExceptionForCopyPaste(applicationException);
            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Pastes common-format clipboard bytes in overwrite mode only. The caller's mode is saved
        /// and restored in the finally block, and each switch builds a new modeler. No argument
        /// checks are made here.
        /// </summary>
        internal void PasteFromCommonFormat(Id blockId, GridPos viewPos, byte[] commonClipBoardData, UInt32 partsType, UInt64 pouId, ILadderUndoRedoMementoOriginator originator)
        {
            Boolean isOverwriteMode = this.IsOverwriteMode;

            try
            {
                // 共通形式のクリップボードに対しては上書きだけが定義されている
                this.IsOverwriteMode = true;

                String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_PASTE);

                EditOperation(operation, originator, () =>
                {
                    m_pasteOperator.PasteFromCommonClipBoard(m_ladderModeler, blockId, viewPos, commonClipBoardData, partsType, pouId);
				});
            }
			finally
			{
                this.IsOverwriteMode = isOverwriteMode;
            }
        }

        /// <summary>
        /// Chooses the paste style from the data. Inside-coil data while in overwrite mode, and
        /// block-unit data, are pasted in insert mode; cell-unit data is pasted in the current
        /// mode. Data matching none of these is not pasted. The mode is restored and the model
        /// unloaded afterwards, so callers reload if they need the rows again.
        /// </summary>
        private void DoInsertPaste(Id blockId, GridPos viewPos, IDataObject dataObject)
        {
            Boolean isOverwriteMode = this.IsOverwriteMode;

            #region operation
            try
            {
                // 増殖コイルは挿入モードで貼り付ける
                if (this.IsOverwriteMode && m_pasteOperator.IsInsideCoil(dataObject))
                {
                    this.SetOverWriteMode(false);

                    // No translation set is passed for coil data, so no incremental translation
                    // follows this branch.
                    m_pasteOperator.Paste(m_ladderModeler, blockId, viewPos, dataObject, null, null, false);
                }
                else if (m_pasteOperator.IsCellUnit(dataObject))
                {
                    // The last argument true sets this cell-unit paste apart from the other two
                    // branches, which pass false.
                    m_pasteOperator.Paste(m_ladderModeler, blockId, viewPos, dataObject, null, null, true);
                }
                // データコピー貼り付け操作(ラダーブロック単位)
                else if (m_pasteOperator.IsBlockUnit(dataObject))
                {
                    // Block-unit data switches to insert mode whatever the current mode is, then
                    // translates the touched blocks when the adapter reports no label.
                    this.SetOverWriteMode(false);
                    HashSet<Id> identifiableTranslation = new HashSet<Id>();

                    m_pasteOperator.Paste(m_ladderModeler, blockId, viewPos, dataObject, null, identifiableTranslation, false);

                        // View側の変更されたブロックのレイアウトに沿って、バインドも更新する
                        if (!m_platformAdapter.HasLabel())
                        {
                            m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), identifiableTranslation.ToList());
                        }
                    }
                }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                // Restoring the mode builds a new modeler, and the unload that follows runs on
                // that new instance.
                this.SetOverWriteMode(isOverwriteMode);

                // モデルをアンロードして、ビュー側の更新を掛ける
                m_ladderModeler.UnloadLadderBlock();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Wraps DoInsertPaste in one undoable step named with the insert-paste label. That name is
        /// what makes an out-of-memory failure map to Error_Out_Of_Memory_Paste.
        /// </summary>
        internal void InsertPaste(Id blockId, GridPos viewPos, IDataObject dataObject, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (dataObject == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            try
            {
                String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_INSERTPASTE);

                EditOperation(operation, originator, () =>
                {
                    DoInsertPaste(blockId, viewPos, dataObject);
                });
            }
            catch (LDApplicationException applicationException)
            {
                // Same copy/paste mapping as Paste, applied after EditOperation has rolled the
                // insert back.
                ThrowExceptionForCopyPaste(applicationException);
            }
            catch (System.Exception)
            {
                throw;
            }
            #endregion
        }

        /// <summary>
        /// 連続貼り付けダイアログ情報を、貼り付け方向のみ残して初期化する
        /// </summary>
        private void InitializeContinuePasteDialogData()
        {
            // Keeps only the paste direction from the stored dialog data and replaces everything
            // else with a new ContinuePasteInformation.
            ContinuePasteInformation.PasteDirection pasteDirection = DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData.Direction;

            DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData = new ContinuePasteInformation();
            DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData.Direction = pasteDirection;
        }

        /// <summary>
        /// Turns a continuous-paste exception into a (code, message arguments) pair.
        /// BREAK_CONTINUEPASTE gives null, meaning no message. OUTOF_RIGHT gives the error number
        /// alone, the other listed codes give the error number and source device, and any other
        /// code is rethrown.
        /// </summary>
        private Tuple<LDApplicationException.ErrorCode, String[]> ConvertContinuePasteExceptionCode(LDApplicationException except)
        {
            switch (except.Code)
            {
                case LDApplicationException.ErrorCode.BREAK_CONTINUEPASTE:
                    return null;
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                // Only the error number is read for this code; the device entry is not used.
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL:
                    return new Tuple<LDApplicationException.ErrorCode, string[]>
                                (except.Code, new String[] { except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber].ToString(),
                                                             except.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice].ToString() });
                default:
                    // Unlisted codes leave by rethrowing. In ContinuePaste,
                    // SetContinuePasteExceptionInfo has already rethrown such codes before this
                    // method is reached.
                    throw except;
            }
        }

        /// <summary>
        /// Copies the details of a continuous-paste exception into pastedInfo. A break is recorded
        /// as a cancel with no error and zero rows done. The listed codes copy direction, lengths,
        /// processed counts and error number from the exception's Data, and any other code marks
        /// the error and rethrows.
        /// </summary>
        private void SetContinuePasteExceptionInfo(LDApplicationException except, ContinuePasteInformation.PastedInfo pastedInfo)
        {
            switch (except.Code)
            {
                // 連続貼り付けの中断
                case LDApplicationException.ErrorCode.BREAK_CONTINUEPASTE:
                    pastedInfo.DoneRowCount = 0;
                    pastedInfo.HasError = false;
                    pastedInfo.IsCancel = true;
                    break;
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER:
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL:
                    pastedInfo.HasError = true;
                    // The direction is cast straight from Data, and the counts go through
                    // Convert.ToInt32; each listed code reads these same keys.
                    pastedInfo.PasteDirection = (ContinuePasteInformation.PasteDirection)except.Data[ContinuePasteInformation.ErrorMesasgeKey.PasteDirection];
                    pastedInfo.ColLength = Convert.ToInt32(except.Data[ContinuePasteInformation.ErrorMesasgeKey.ColLength]);
                    pastedInfo.RowLength = Convert.ToInt32(except.Data[ContinuePasteInformation.ErrorMesasgeKey.RowLength]);
                    pastedInfo.DoneRowCount = Convert.ToInt32(except.Data[ContinuePasteInformation.ErrorMesasgeKey.ProcessedRowCount]);
                    pastedInfo.DoneColCount = Convert.ToInt32(except.Data[ContinuePasteInformation.ErrorMesasgeKey.ProcessedColCount]);
                    pastedInfo.FailedNumber = Convert.ToInt32(except.Data[ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber]);
                    break;
                default:
                    pastedInfo.HasError = true;
                    pastedInfo.DoneRowCount = 0;
                    // Rethrowing here makes the ContinuePaste action fail, so EditOperation rolls
                    // the whole continuous paste back.
                    throw except;
            }
        }

        /// <summary>
        /// Pass-through to the paste operator's column count for the given data.
        /// </summary>
        internal Int32 GetCopyPasteCellColCount(IDataObject data)
        {
            return m_pasteOperator.GetCopyPasteCellColCount(data);
        }

        /// <summary>
        /// Runs a repeated paste as one undoable step and reports expected stops in the result
        /// instead of throwing. A listed LDApplicationException from the paste operator is caught
        /// inside the action, pastedInfo records its details and ErrorInfo, and the action returns
        /// normally, so EditOperation keeps the changes. Unlisted application codes escape, are
        /// rolled back and are rethrown through ThrowExceptionForCopyPaste.
        /// </summary>
        internal ContinuePasteInformation.PastedInfo ContinuePaste(Id blockId, GridPos viewPos, IDataObject dataObject, 
                                                                   ContinuePasteInformation.PasteDirection pasteDirection, UInt16 continueCount, 
                                                                   List<ContinuePasteInformation.DeviceEntity> devEntityList, 
                                                                   ILadderUndoRedoMementoOriginator originator = null,
                                                                   GXWorks3ProgressAdapterBase progress = null)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (dataObject == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region 編集操作の開始

            // 継続貼付けの情報
            ContinuePasteInformation.PastedInfo pastedInfo = new ContinuePasteInformation.PastedInfo();

            try
            {
                String operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CONTINUEPASTE);

                EditOperation(operation, originator, () =>
                {
                    try
                    {
                        // On success pastedInfo is replaced by the operator's result; on failure
                        // it remains the object created above and is filled from the exception.
                        pastedInfo = this.m_pasteOperator.ContinuePaste(m_ladderModeler, blockId, viewPos,
                        pasteDirection, continueCount, devEntityList, dataObject,
                        progress, false);

                        // View側の変更されたブロックのレイアウトに沿って、バインドも更新する
                        if (!m_platformAdapter.HasLabel())
                        {
                            m_platformAdapter.IncrementalTranslate(new PouId(m_bodyId), pastedInfo.TranslateRequestIds.ToList());
                        }
                    }
                    catch (LDApplicationException ex)
                    {
                        // The direction is first set from the argument; the listed codes then
                        // overwrite it with the direction stored in the exception.
                        pastedInfo.PasteDirection = pasteDirection;

                        this.SetContinuePasteExceptionInfo(ex, pastedInfo);

                        // Null for a break, so the caller sees IsCancel with no message to show.
                        pastedInfo.ErrorInfo = this.ConvertContinuePasteExceptionCode(ex);
                    }
                });
            }
            catch (LDApplicationException applicationException)
            {
                // Reached only for application errors the action did not handle, after
                // EditOperation has rolled the paste back.
                ThrowExceptionForCopyPaste(applicationException);
            }
            catch (System.Exception)
            {
                throw;
            }
            #endregion

            return pastedInfo;
        }

        /// <summary>
        /// Asks the copy operator without loading rows or pushing an undo point. The detailed cell
        /// error it fills in is discarded, and only the boolean is returned.
        /// </summary>
        internal Boolean CheckCopyability(List<Tuple<Id, List<GridPos>>> copyPosTupleList)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (copyPosTupleList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            LDApplicationException.ErrorCode eachCellCircumstance = LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR;
            return m_copyOperator.CheckCopyability(m_ladderModeler, copyPosTupleList, ref eachCellCircumstance);
        }

        internal Boolean CheckPastability(IDataObject dataObject)
        {
            #region check

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (dataObject == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            return m_pasteOperator.CheckPastability(dataObject);
        }

        /// <summary>
        /// Always throws. The two uneditable codes are replaced by their copy/paste variants, and
        /// every other exception is rethrown as it is, so callers use it as the last statement of a
        /// catch block.
        /// </summary>
        private void ThrowExceptionForCopyPaste(LDApplicationException applicationException)
        {
            switch (applicationException.Code)
            {
                case LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE:
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_CELL_ERROR);
                case LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND:
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_ENDCELL_ERROR);
                default:
                    throw applicationException;
            }
        }

        #region Append_pou system
        /// <summary>
        /// POU定義情報の変更の操作
        /// </summary>
        /// <param name="blockId">対象になるラダーブロックのID</param>
        /// <param name="viewPos">対象になる操作の列中の位置</param>
        /// <param name="originator">編集操作下で用いられるOriginator</param>
        /// <param name="fbChangeInfomation">ファンクションブロックの定義変更</param>
        /// <param name="instance">ファンクションブロックのインスタンスラベル</param>
        internal void ChangeFBDefineInfo(Id blockId, GridPos viewPos, PouChangeInfomation fbChangeInfomation, ILadderUndoRedoMementoOriginator originator, Mileria.GXW3.Domain.Managed.Lang.Label instance)
        {
            #region chek

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (fbChangeInfomation == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution
            // ファンクションブロックのPOU定義情報をModel側に適用する
            string operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGEVARNAMEATPOUBODYKANRIPOU);
            // A standard single-block edit: load the block's top row, apply the FB definition
            // change together with the instance label, then unload. The undo label is the POU
            // rename text.
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // POU定義情報の変更
                    m_ladderModeler.ChangeFBDefineInfo(blockId, viewPos, fbChangeInfomation, instance);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// POU定義情報の変更の操作
        /// </summary>
        /// <param name="blockId">対象になるラダーブロックのID</param>
        /// <param name="viewPos">対象になる操作の列中の位置</param>
        /// <param name="originator">編集操作下で用いられるOriginator</param>
        /// <param name="funChangeInfomation">ファンクションの定義変更</param>
        internal void ChangeFunDefineInfo(Id blockId, GridPos viewPos, PouChangeInfomation funChangeInfomation, ILadderUndoRedoMementoOriginator originator)
        {
            #region chek

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (funChangeInfomation == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution
            // ファンクションのPOU定義情報をModel側に適用する
            string operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGEVARNAMEATPOUBODYKANRIPOU);
            // Same pattern as ChangeFBDefineInfo, without an instance label.
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // POU定義情報の変更
                    m_ladderModeler.ChangeFunDefineInfo(blockId, viewPos, funChangeInfomation);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        /// <summary>
        /// ファンクションブロックのインスタンス名の変更を行う
        /// </summary>
        /// <param name="blockId">対象になるラダーブロックのID</param>
        /// <param name="viewPos">対象になる操作の位置</param>
        /// <param name="fbLabel">新しいインスタンスラベル</param>
        /// <param name="originator"></param>
        internal void ChangeFBInstanceName(Id blockId, GridPos viewPos, Variable fbLabel, ILadderUndoRedoMementoOriginator originator)
        {
            #region chek

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if ((blockId == null) || (viewPos == null) || (fbLabel == null))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            #endregion

            #region pre-execution
            // FBのインスタンス名の変更をModel側に適用する
            string operation = this.m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_EDIT_CHANGEVARINLADDERKANRIPOU);
            // Renames the FB instance in one undoable step, loading only the block's top row.
            EditOperation(operation, originator, () =>
            {
                try
                {
                    Tuple<Int32, Int32> editRange = this.CreateEditRangeForVLineConnected(blockId, false);

                    // 編集範囲でモデルをロードする
                    m_ladderModeler.LoadLadderBlock(editRange.Item1, editRange.Item2, true);

                    // インスタンス名の変更
                    m_ladderModeler.ChangeFBInstanceName(blockId, viewPos, fbLabel);
                }
                finally
                {
                    // モデルをアンロードして、ビュー側の更新を掛ける
                    // この処理はmodelの値を書き換えた場合、エラーが発生しても必ず実行する
                    m_ladderModeler.UnloadLadderBlock();
                }
            });
            #endregion
        }

        #endregion

        #region utility

        /// <summary>
        /// 編集範囲を作る
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="isVLineConnected"></param>
        private Tuple<Int32, Int32> CreateEditRangeForVLineConnected(Id blockId, Boolean isVLineConnected = false)
        {
            // Returns (start row, row count). Without isVLineConnected it is (block top, 1). With
            // it, and a previous circuit, statement, FB, FUN or END block present, it becomes
            // (previous block bottom, 2); for example, top 10 and previous bottom 9 give (9, 2).
            // With no previous block it stays (top, 1).
            Int32 startBlockRow = m_ladderViewModel.GetLadderBlockRow(blockId).Top;
            Int32 loadRowCount = 1;

            if (isVLineConnected)
            {
                Id preBlockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.CIRCUIT | GridModelCommon.BlockType.SEC_STATEMENT | GridModelCommon.BlockType.FB | GridModelCommon.BlockType.FUN | GridModelCommon.BlockType.END);

                if (preBlockId != null)
                {
                    startBlockRow = m_ladderViewModel.GetLadderBlockRow(preBlockId).Bottom;
                    loadRowCount++;
                }
            }

            return Tuple.Create(startBlockRow, loadRowCount);
        }

        /// <summary>
        /// One entry gives (first block top, 1). Several entries give the span from the first
        /// block's bottom row to the last block's top row; for example, bottom 5 and top 12 give
        /// (5, 8).
        /// </summary>
        private Tuple<Int32, Int32> CreateEditRangeForSelectRange(List<Tuple<Id, List<GridPos>>> deleteElementInfo)
        {
            Int32 startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(deleteElementInfo.First().Item1).Top;
            Int32 loadRowCount = 1;

            if (1 != deleteElementInfo.Count)
            {
                startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(deleteElementInfo.First().Item1).Bottom;
                loadRowCount = this.m_ladderViewModel.GetLadderBlockRow(deleteElementInfo.Last().Item1).Top - startBlockRow + 1;
            }

            return Tuple.Create(startBlockRow, loadRowCount);
        }

        /// <summary>
        /// 選択範囲内のブロック一覧から、
        /// 編集範囲を作る
        /// </summary>
        /// <param name="deleteRowInfo"></param>
        private Tuple<Int32, Int32> CreateEditRangeForSelectRangeAndTopBlock(List<Tuple<Id, List<Int32>>> deleteRowInfo)
        {
            // The start defaults to row 0. When the first block is a circuit or statement block
            // and a previous block of those types exists, the start becomes the first block's
            // bottom row. The count runs up to the last block's top row; for example, start 0 and
            // last top 7 give (0, 8).
            Id editTopBlockId = deleteRowInfo.First().Item1;//選択範囲の一番上のブロックを参照しておく
            Int32 topBlockType = m_ladderViewModel.LadderModel.GetLadderBlockType(editTopBlockId);
            var startTopCopyBlockRow = 0;
            var copyBlockRow = this.m_ladderViewModel.GetLadderBlockRow(deleteRowInfo.Last().Item1).Top;
            if (topBlockType == (Int32)GridModelCommon.BlockType.CIRCUIT
             || topBlockType == (Int32)GridModelCommon.BlockType.SEC_STATEMENT)
            {
                var topCopyBlock = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(deleteRowInfo.First().Item1, GridModelCommon.BlockType.CIRCUIT | GridModelCommon.BlockType.SEC_STATEMENT);
                if (topCopyBlock != null)
                {
                    // The previous block only decides whether the start moves; the row used is the
                    // first selected block's own bottom row.
                    startTopCopyBlockRow = this.m_ladderViewModel.GetLadderBlockRow(editTopBlockId).Bottom;
                }
            }
            return Tuple.Create(startTopCopyBlockRow, copyBlockRow - startTopCopyBlockRow + 1);
        }

        private Tuple<Int32, Int32> CreateEditRangeForEditLine(Id blockId, GridPos viewPos, Int32 rowCount)
        {
            // Starts at the given row inside the block and loads rowCount + 1 rows; for example,
            // top 20, view row 1 and rowCount 6 give (21, 7).
            Int32 startBlockRow = (Int32)(this.m_ladderViewModel.GetLadderBlockRow(blockId).Top + viewPos.Row);
            Int32 loadRowCount = rowCount + 1;

            return Tuple.Create(startBlockRow, loadRowCount);
        }

        /// <summary>
        /// 垂線を変更する編集範囲を作る
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="connectDirection"></param>
        private Tuple<Int32, Int32> CreateEditRangeForChangeLine(Id blockId, GridPos viewPos, ConnectDirection connectDirection)
        {
            Int32 startBlockRow = (Int32)(this.m_ladderViewModel.GetLadderBlockRow(blockId).Top + viewPos.Row);
            Int32 loadRowCount = 1;

            // Down adds the row below the start. Up moves the start to the previous block's bottom
            // row and loads two rows. Any other direction, or Up without a previous block, keeps a
            // single row.
            if (ConnectDirection.Down == connectDirection)
            {
                loadRowCount++;
            }
            else if (ConnectDirection.Up == connectDirection)
            {
                Id preBlockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.CIRCUIT | GridModelCommon.BlockType.SEC_STATEMENT | GridModelCommon.BlockType.FB | GridModelCommon.BlockType.FUN | GridModelCommon.BlockType.END);

                if (preBlockId != null)
                {
                    startBlockRow = this.m_ladderViewModel.GetLadderBlockRow(preBlockId).Bottom;
                    loadRowCount++;
                }
            }

            return Tuple.Create(startBlockRow, loadRowCount);

        }

        #endregion
        #region MCUtility

        /// <summary>
        /// 引数のブロックIDの指定したRow上をある条件で
        /// MC接続列であるかどうかを判断する
        /// (MCセルからの入力が接続されているすべてのセルも含む)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        internal Boolean IsMCConnectRow(Id blockID, Int32 iRow)
        {
            // Pass-through to the modeler, outside EditOperation and without loading any rows.
            return m_ladderModeler.IsMCConnectRow(blockID, iRow);
        }

        /// <summary>
        /// 最後尾行のViewCellかどうか
        /// </summary>
        internal Boolean IsLastCommandViewCell(Id blockID, GridPos viewPos)
        {
            return m_ladderModeler.IsLastCommandViewCell(blockID, viewPos);
        }
        #endregion

        /// <summary>
        /// コピー位置一覧にステートメントのブロックを追加する
        /// </summary>
        internal void AddStatementBlockForCopyPos(ref List<Tuple<Id, List<GridPos>>> copyPosTupleList)
        {
            // The copy operator receives the list by ref and may replace it, so callers should
            // read their variable again after the call.
            m_copyOperator.AddStatementBlockForCopyPos(ref copyPosTupleList);
        }

        #region DoGenerateFB
        /// <summary>
        /// 自動ファンクションブロック定義処理を実施する
        /// </summary>
        /// <param name="copyPosTupleList">変換対象選択範囲</param>
        /// <param name="originator"></param>
        /// <returns>生成されるFBのブロックID</returns>
        internal Id DoGenerateFB(List<Tuple<Id, List<GridPos>>> copyPosTupleList, ILadderUndoRedoMementoOriginator originator)
        {
            #region チェック

            if (m_ladderModeler == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            if (copyPosTupleList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            #endregion

            Id fbBlockId = null;

            #region pre-execution
            String operation = m_resourceController.GetString(GXW3StringID.ID_LDLEDITOR_COMMON_EDIT_AUTOFBCONVERT); // 自動ファンクションブロック定義

            // Created before the check so that the check and the paste report through the same
            // progress object. The early-return paths below dispose of it, and the paste disposes
            // of it in its finally block.
            Mileria.GXW3.Standard.Managed.Progress progress = new Mileria.GXW3.Standard.Managed.Progress(); // プログレスバー設置

            // コピーブロックリスト
            System.Collections.Generic.List<Tuple<LadderBlockGrid, Int32>> copyBlockList
                = new System.Collections.Generic.List<Tuple<LadderBlockGrid, Int32>>();

            // 生成したFBのローカルラベル情報を保持したリスト
            List<GenerateFBLocalLabelInfo> stGenerateFBData = new List<GenerateFBLocalLabelInfo>();

            // 既存FBインスタンス使用時のPouIDを保持する変数を用意
            UInt64 newFbPouId = 0;
            // 既存FBインスタンス使用時のインスタンス名を保持する変数を用意
            String newFbInstanceName = String.Empty;

            // チェック処理
            switch (m_ladderModeler.DoGenerateFBOperation(copyPosTupleList, progress, copyBlockList, stGenerateFBData, ref newFbPouId, ref newFbInstanceName))
            {
                // Cancel and Stop end quietly, returning null with no undo step.
                case DataOperation.Result.Cancel:
                case DataOperation.Result.Stop:
                    if (progress != null)
                    {
                        progress.Dispose();
                        progress = null;
                    }
                    return null;

                // Failures of the check show the GENERATE_FB_FAIL message here and return null
                // without throwing, before any undo point exists.
                case DataOperation.Result.SystemError:
                case DataOperation.Result.ResistLabelError:
                case DataOperation.Result.ResistFbInstanceError:
                case DataOperation.Result.CreateFbError:
                case DataOperation.Result.ParameterError:
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.GENERATE_FB_FAIL));
                    if (progress != null)
                    {
                        progress.Dispose();
                        progress = null;
                    }
                    return null;

                // Success, and any result not listed, go on to the paste with the collected
                // blocks, label data and existing-instance values.
                case DataOperation.Result.Success:
                default:
                    break;

            }

            #endregion

            // Set only when DoGenerateFBPaste itself fails, which tells the outer catch that the
            // message has already been shown.
            bool pasteFailed = false;

            // 編集操作の開始
            try
            {
            // The check's results feed the paste, so the two calls must stay in this order and
            // share these lists.
            EditOperation(operation, originator, () =>
            {
                try
                {
                    // DoGenerateFBコマンドの実行
                    fbBlockId = m_ladderModeler.DoGenerateFBPaste(copyPosTupleList, progress,
                        copyBlockList, stGenerateFBData, newFbPouId, newFbInstanceName);
                }
                catch
                {
                    // The error is shown and passed on, so EditOperation rolls the edit back.
                    // fbBlockId stays null, and that null return is the only sign of failure for
                    // the caller.
                    pasteFailed = true;
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.GENERATE_FB_FAIL));
                    throw;
                }
                finally
                {
                    if (progress != null)
                    {
                        progress.Dispose();
                        progress = null;
                    }
                }
            });
            }
            catch
            {
                // Exceptions other than a paste failure, such as one from starting or ending the
                // edit, are rethrown. A paste failure is swallowed here and the null id returned.
                if (!pasteFailed)
                {
                    throw;
                }
            }

            // The block id of the generated FB, or null when the paste failed.
            return fbBlockId;
        }
        #endregion

        #endregion

        #region property
        /// <summary>
        /// Capacity of the undo history; once it is reached, CreateNewRestorePoint drops the oldest
        /// point for each new one.
        /// </summary>
        private const int m_restorePointMax = 100;
        /// <summary>
        /// Generated when the instance is created, and passed as the view id to both OpenModel and
        /// GetLadderViewModel.
        /// </summary>
        internal Id editViewId = PlatformAdapter.StaticGenerateId(); // 初期値は、独自ID
        /// <summary>
        /// Replaced each time the mode is set; every edit goes through whichever instance is
        /// current at that moment.
        /// </summary>
        private LadderModeler m_ladderModeler;

        /// <summary>
        /// The view model fetched in InitializeProcessor. Its LadderModel carries the notification
        /// reservation, the undo checkpoints and the delete flag used above.
        /// </summary>
        internal LadderViewModel m_ladderViewModel;
        internal PlatformAdapter m_platformAdapter;
        internal UInt64 m_bodyId;

        /// <summary>
        /// Rebuilt on every InitializeProcessor call.
        /// </summary>
        private CopyOperator m_copyOperator;
        private PasteOperator m_pasteOperator;

        /// <summary>
        /// Source of the localized operation names, which also decide the out-of-memory mapping in
        /// EditOperation.
        /// </summary>
        private StringTable m_resourceController;

        /// <summary>
        /// Set by CreateIST from the id the modeler returns; it holds 0 until the first IST is
        /// created.
        /// </summary>
        internal UInt64 CreatedIstElementId { get; set; }
        #endregion
    }
}
