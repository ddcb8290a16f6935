/*
 * Keeps undo and redo history for tag FB setting rows as two lists used as stacks of row
 * snapshots. AddUpdateData pushes a new list holding the given rows, drops the oldest entry once
 * there are more than 100, and empties the redo stack. Undo takes the newest undo snapshot and
 * reads the element's current rows with the same row numbers. It pushes those rows onto the redo
 * stack, writes the snapshot back, removes the snapshot from the undo stack, and returns it as
 * extended rows for the view. Redo does the same in the other direction. Callers should check
 * CanUndo or CanRedo first, because an empty stack makes Last throw and the call returns an error
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// TagFB UndoRedo編集Controllerクラス
    /// </summary>
    public class TagFbUndoRedoController : IDisposable
    {
        #region 定数

        /// <summary>
        /// 最大記憶回数
        /// </summary>
        private readonly int MaxRegistCount = 100;

        #endregion 定数

        #region 変数

        /// <summary>
        /// リソース解放が済んでいるかどうか
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// TagFB機能のプラットフォームアダプタクラス
        /// </summary>
        private TagFbPlatformAdapter m_tagFbPlatformAdapter;

        /// <summary>
        /// TagFBオプション編集Controllerクラス
        /// </summary>
        private ITagFbOptionController m_tagFbOptionController;

        /// <summary>
        /// TagFB情報ビュー編集Controllerクラス
        /// </summary>
        private ITagFbInfoController m_tagFbInfoController;

        /// <summary>
        /// Undoスタック
        /// </summary>
        private List<OperationData> m_undoStack = new List<OperationData>();

        /// <summary>
        /// Redoスタック
        /// </summary>
        private List<OperationData> m_redoStack = new List<OperationData>();

        #endregion 変数

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// TagFB編集Undo/Redo編集Controllerクラスのコンストラクタ
        /// </summary>
        /// <param name="tagFbPlatformAdapter">TagFB機能のプラットフォームアダプタクラス</param>
        /// <param name="tagFbInfoController">TagFB情報ビュー編集Controllerクラス</param>
        /// <param name="tagFbOptionController">TagFBオプション編集Controllerクラス</param>
        internal TagFbUndoRedoController(TagFbPlatformAdapter tagFbPlatformAdapter, ITagFbInfoController tagFbInfoController, ITagFbOptionController tagFbOptionController)
        {
            //初期化処理
            m_tagFbPlatformAdapter = tagFbPlatformAdapter;
            // The info controller is used to turn restored rows back into extended rows.
            m_tagFbInfoController = tagFbInfoController;
            // The option controller supplies HeadPointFileRegisterZR for that conversion.
            m_tagFbOptionController = tagFbOptionController;
        }

        /// <summary>
        /// TagFB編集Undo/Redo編集Controllerクラスのコンストラクタ
        /// </summary>
        private TagFbUndoRedoController()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbUndoRedoController()
        {
            // The finalizer passes false, so it only sets the disposed flag.
            Dispose(false);
        }

        #endregion コンストラクタ/デストラクタ

        #region Dispose関連処理

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放するかどうかのフラグ</param>
        private void Dispose(bool disposing)
        {
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // The adapter and controllers are not owned, so they are only dropped here.
                m_tagFbPlatformAdapter = null;
                m_tagFbInfoController = null;
                m_tagFbOptionController = null;

                m_undoStack.Clear();
                // With the stacks set to null, ClearAllData and AddUpdateData would throw after
                // Dispose. CanUndo and CanRedo catch that and return false.
                m_undoStack = null;

                m_redoStack.Clear();
                m_redoStack = null;
            }

            // Any later Dispose call returns at the guard.
            m_disposed = true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                //TagFb設定プロジェクト要素取得処理
                if (m_tagFbPlatformAdapter.GetTagFbSettingElement() == null) return new TagFbResultModel().SetExceptionErrorData();

                // Success only means the setting element exists. Both stacks start empty.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion Dispose関連処理

        #region イベントハンドラ

        /// <summary>
        /// UndoRedo情報を全て削除
        /// </summary>
        internal void ClearAllData()
        {
            // This drops all history, so both CanUndo and CanRedo return false afterward.
            m_undoStack.Clear();
            m_redoStack.Clear();
        }

        /// <summary>
        /// Undo可能かどうか
        /// </summary>
        /// <returns>true:Undo可能, false:Undo不可</returns>
        internal bool CanUndo()
        {
            try
            {
                // This is true when at least one undo snapshot exists. An exception, such as a
                // null stack after Dispose, gives false.
                return (0 < m_undoStack.Count);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Redo可能かどうか
        /// </summary>
        /// <returns>true:Redo可能, false:Redo不可</returns>
        internal bool CanRedo()
        {
            try
            {
                // This works the same way as CanUndo, for the redo stack.
                return (0 < m_redoStack.Count);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Undo用の更新データの追加
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行Model</param>
        internal void AddUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            //UndoStackに更新データを記録する
            m_undoStack.Add(
               new OperationData()
               {
                   OperationDataDetailList = new List<TagFbRowModel>(tagFbExtendRowList),
               }
            );

            //最大値記憶制限処理
            if (MaxRegistCount < m_undoStack.Count)
            {
                // Example: adding the 101st entry gives count 101, which is more than 100, so
                // index 0 is removed and the count returns to 100. The redo stack is then cleared,
                // because a new edit ends the redo chain.
                m_undoStack.RemoveAt(0);
            }

            // RedoStackを空にする
            m_redoStack.Clear();
        }

        /// <summary>
        /// Undo実行
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行Model</param>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel Undo(out List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // The out list is set to null first, so it stays null on every error path.
            tagFbExtendRowList = null;

            try
            {
                // Last on an empty stack throws InvalidOperationException. The catch below turns
                // it into an error result, and neither stack changes.
                List<TagFbRowModel> tagFbRowList = m_undoStack.Last().OperationDataDetailList;

                //TagFb設定プロジェクト要素取得処理
                ITagFbSetting element = m_tagFbPlatformAdapter.GetTagFbSettingElement();
                // If the element is missing, the method returns before either stack is touched.
                if (element == null) return new TagFbResultModel().SetExceptionErrorData();

                //TagFB行Model → 行No変換処理
                List<uint> rowNos = TagFbUtilities.ExtractRowNo(tagFbRowList);

                //TagFB行リスト取得処理
                List<TagFbRowModel> applyTagFbSettingRows;
                // The current rows at the snapshot's row numbers are read before they are
                // overwritten, so Redo can restore them.
                if (!element.GetTagFbSettingRows(rowNos, out applyTagFbSettingRows)) return new TagFbResultModel().SetExceptionErrorData();

                //逆操作用の更新データの追加
                m_redoStack.Add(
                    new OperationData()
                    {
                        OperationDataDetailList = new List<TagFbRowModel>(applyTagFbSettingRows)
                    }
                );

                //Undoデータ更新処理
                element.SetTagFbSettingRows(tagFbRowList);

                //Undo実行したリストから除去
                m_undoStack.RemoveAt(m_undoStack.Count - 1);

                //TagFB拡張行リスト変換処理
                tagFbExtendRowList = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, tagFbRowList);
                // The returned rows come from the snapshot that was written, not from a fresh read
                // of the element.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                // An exception after the redo push leaves that push in place.
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        /// <summary>
        /// Redo実行
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行Model</param>
        /// <returns>実行結果Model</returns>

        internal TagFbResultModel Redo(out List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // The out list is set to null first, so it stays null on every error path.
            tagFbExtendRowList = null;

            try
            {
                // Last on an empty redo stack throws. That is caught and turned into an error
                // result.
                List<TagFbRowModel> tagFbRowList = m_redoStack.Last().OperationDataDetailList;

                //TagFb設定プロジェクト要素取得処理
                ITagFbSetting element = m_tagFbPlatformAdapter.GetTagFbSettingElement();
                // If the element is missing, the method returns before either stack is touched.
                if (element == null) return new TagFbResultModel().SetExceptionErrorData();

                //TagFB行Model → 行No変換処理
                List<uint> rowNos = TagFbUtilities.ExtractRowNo(tagFbRowList);

                //TagFB行リスト取得処理
                List<TagFbRowModel> applyTagFbSettingRows;
                // The current rows are read first and pushed onto the undo stack, so the redo can
                // itself be undone. This push does not apply the 100-entry limit.
                if (!element.GetTagFbSettingRows(rowNos, out applyTagFbSettingRows)) return new TagFbResultModel().SetExceptionErrorData();

                //逆操作用の更新データの追加
                m_undoStack.Add(
                    new OperationData()
                    {
                        OperationDataDetailList = new List<TagFbRowModel>(applyTagFbSettingRows)
                    }
                );

                //Redoデータ更新処理
                element.SetTagFbSettingRows(tagFbRowList);
                // The applied snapshot is removed only after the rows have been written.
                m_redoStack.RemoveAt(m_redoStack.Count - 1);

                //TagFB拡張行リスト変換処理
                tagFbExtendRowList = TagFbUtilities.ConvertRowListToExtendRowList(m_tagFbInfoController, m_tagFbOptionController.HeadPointFileRegisterZR, tagFbRowList);
                // The view gets the rows that were just written, converted to extended rows.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                // Any exception becomes an error result. Stack changes made before it are kept.
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion イベントハンドラ
    }
}
