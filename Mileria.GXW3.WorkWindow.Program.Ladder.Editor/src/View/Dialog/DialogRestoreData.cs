/*
 * Keeps per-program dialog state in one lazily created shared instance: three string histories
 * (instruction search, statement-note search, jump step numbers), plus a move direction and a
 * storage setting for statement notes, each keyed by program id, and one continuous-paste record
 * that is not keyed. Callers get the instance through GetDialogRestoreData, then read or replace
 * entries by program id. ProgHistoryClear drops all keyed entries for one program. A read for a
 * missing id inserts a default first, so every get also creates the entry.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog
{
    /// <summary>
    /// One instance for the whole process holds dialog settings keyed by program id, so they
    /// survive after the dialogs close.
    /// </summary>
    class DialogRestoreData
    {
        /// <summary>
        /// Null until GetDialogRestoreData is first called. After that it holds the same instance
        /// for the life of the process, because nothing here sets it back.
        /// </summary>
        static private DialogRestoreData m_dialogRestoreData = null;
        /// <summary>
        /// Each program id maps to its own list object. The getters return that stored list itself,
        /// not a copy.
        /// </summary>
        Dictionary<ulong, List<string>> m_InstructionSearchHistoryListDict;//<プログラムID, 検索履歴リスト>
        Dictionary<ulong, StatementNoteEditMoveType> m_statementNoteEditMoveTypeDict;   //<プログラムID,ステートメント注釈移動方向>
        Dictionary<ulong, CommentStorageType> m_statementNoteEditCommentTypeDict;       //<プログラムID,ステートメント注釈登録先設定>
        Dictionary<ulong, List<string>> m_statementNoteEditSearchHistoryDict;           //<プログラムID, 検索文字列リスト>
        Dictionary<ulong, List<string>> m_JumpStepNoHistoryDict;                        //<プログラムID, ジャンプステップNOリスト> ラダージャンプ専用

        private DialogRestoreData()
        {
            m_InstructionSearchHistoryListDict = new Dictionary<ulong, List<string>>();
            m_statementNoteEditMoveTypeDict = new Dictionary<ulong, StatementNoteEditMoveType>();
            m_statementNoteEditCommentTypeDict = new Dictionary<ulong, CommentStorageType>();
            m_statementNoteEditSearchHistoryDict = new Dictionary<ulong, List<string>>();
            // This one object is shared by all programs, and ProgHistoryClear leaves it untouched.
            ContinuePasteDialogData = new ContinuePasteInformation();
            m_JumpStepNoHistoryDict = new Dictionary<ulong, List<string>>();
        }

        /// <summary>
        /// Lazy creation with no locking, so the first call is expected to come from the UI thread.
        /// </summary>
        public static DialogRestoreData GetDialogRestoreData()
        {
            if (m_dialogRestoreData == null)
            {
                m_dialogRestoreData = new DialogRestoreData();
            }
            return m_dialogRestoreData;
        }

        //命令検索の履歴
        public List<string> InstructionSearchHistoryListGet(ulong progId)
        {
            // Because the stored list is returned, a caller that adds to it changes the saved
            // history without calling the setter.
            return HistoryListGet(m_InstructionSearchHistoryListDict, progId);
        }

        public void InstructionSearchHistoryListSet(ulong progId, List<string> setValue)
        {
            HistoryListSet(m_InstructionSearchHistoryListDict, progId, setValue);
        }

        //ステートメント注釈の移動方向
        public StatementNoteEditMoveType StatementNoteEditMoveTypeStateGet(ulong progId)
        {
            // A program with no stored entry gets ByLine recorded and returned. A get therefore
            // also adds to the dictionary.
            if (!m_statementNoteEditMoveTypeDict.ContainsKey(progId))
            {//登録がなければ新規に登録上行
                m_statementNoteEditMoveTypeDict.Add(progId, StatementNoteEditMoveType.ByLine);
            }
            // Example: the first call for program 5 stores ByLine and returns it. Later calls
            // return whatever was stored since then, which may be a value set through the setter.
            return m_statementNoteEditMoveTypeDict[progId];
        }

        public void StatementNoteEditMoveTypeStateSet(ulong progId, StatementNoteEditMoveType setValue)
        {
            if (!m_statementNoteEditMoveTypeDict.ContainsKey(progId))
            {//登録がなければ新規に登録
                m_statementNoteEditMoveTypeDict.Add(progId, setValue);
                return;
            }
            m_statementNoteEditMoveTypeDict[progId] = setValue;
        }

        //ステートメント注釈の登録先
        public CommentStorageType StatementNoteEditCommentTypeStateGet(ulong progId)
        {
            // The default storage target, Project, is stored on the first read for each program.
            if (!m_statementNoteEditCommentTypeDict.ContainsKey(progId))
            {//登録がなければ新規に登録
                m_statementNoteEditCommentTypeDict.Add(progId, CommentStorageType.Ittai);
            }
            return m_statementNoteEditCommentTypeDict[progId];
        }

        public void StatementNoteEditCommentTypeStateSet(ulong progId, CommentStorageType setValue)
        {
            if (!m_statementNoteEditCommentTypeDict.ContainsKey(progId))
            {//登録がなければ新規に登録
                m_statementNoteEditCommentTypeDict.Add(progId, setValue);
                return;
            }
            m_statementNoteEditCommentTypeDict[progId] = setValue;
        }

        //ステートメント注釈検索の履歴
        public List<string> StatementNoteEditSearchHistoryListGet(ulong progId)
        {
            return HistoryListGet(m_statementNoteEditSearchHistoryDict, progId);
        }

        public void StatementNoteEditSearchHistoryListSet(ulong progId, List<string> setValue)
        {
            HistoryListSet(m_statementNoteEditSearchHistoryDict, progId, setValue);
        }

        //連続貼り付けのデータ
        public ContinuePasteInformation ContinuePasteDialogData
        {
            // The setter lets a caller replace the shared record or set it to null. The
            // constructor leaves it non-null.
            get;
            set;
        }

        //ラダージャンプの履歴
        public List<string> JumpStepNoHistoryListGet(ulong progId)
        {
            return HistoryListGet(m_JumpStepNoHistoryDict, progId);
        }

        public void JumpStepNoHistoryListSet(ulong progId, List<string> setValue)
        {
            HistoryListSet(m_JumpStepNoHistoryDict, progId, setValue);
        }

        //プログラム識別IDごとに辞書データを取得する
        public List<string> HistoryListGet(Dictionary<ulong, List<string>> historyDict, ulong progId)
        {
            // Example: the first call for program 7 adds an empty list under 7 and returns it. A
            // second call returns that same list, so any items the caller added are still there.
            if (!historyDict.ContainsKey(progId))
            {
                historyDict.Add(progId, new List<string>());        //登録がなければ、空リストで作る
            }
            return historyDict[progId];
        }

        //プログラム識別IDごとに辞書データを設定する
        public void HistoryListSet(Dictionary<ulong, List<string>> historyDict, ulong progId, List<string> setValue)
        {
                // setValue is stored as given, including null. A later get then returns null,
                // because ContainsKey is true for a key whose value is null, so no empty list is
                // made.
                if (!historyDict.ContainsKey(progId))
                {//登録がなければ新規に登録
                    historyDict.Add(progId, setValue);
                    return;
                }
                historyDict[progId] = setValue;
        }

        //プログラム識別IDごとに辞書データをクリアする
        public void ProgHistoryClear(ulong progId)
        {
            // The ContainsKey checks are not required, because Dictionary.Remove returns false for
            // a missing key.
            if (m_JumpStepNoHistoryDict.ContainsKey(progId))
            {
                // After these removals, the next get for this program recreates defaults: empty
                // histories, ByLine for the move type and Ittai for the storage setting.
                m_JumpStepNoHistoryDict.Remove(progId);
            }

            if (m_statementNoteEditSearchHistoryDict.ContainsKey(progId))
            {
                m_statementNoteEditSearchHistoryDict.Remove(progId);
            }

            if (m_statementNoteEditCommentTypeDict.ContainsKey(progId))
            {
                m_statementNoteEditCommentTypeDict.Remove(progId);
            }

            if (m_statementNoteEditMoveTypeDict.ContainsKey(progId))
            {
                m_statementNoteEditMoveTypeDict.Remove(progId);
            }

            if (m_InstructionSearchHistoryListDict.ContainsKey(progId))
            {
                m_InstructionSearchHistoryListDict.Remove(progId);
            }
        }
    }//endof DialogRestoreData
}
