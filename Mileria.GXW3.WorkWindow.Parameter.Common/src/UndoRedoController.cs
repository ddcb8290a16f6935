/*
 * Keeps undo and redo history for parameter editors. An EdittingData records one edit as before
 * and after strings or lists, and may hold a nested OperationData from a parts editor. An
 * OperationData groups the edits of one editor control and edit group. UndoRedoController uses two
 * LinkedLists as stacks. AddOperationData pushes onto the undo stack, keeps at most 100 entries
 * and empties the redo stack. Undo and Redo move the newest entry across and set IsUndo at every
 * nesting level, so the caller can replay the before or the after values. Cooperating-node edits
 * stocked in advance join the next operation that is added.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class EdittingData
    {
        private OperationData m_LinkOperationData = null;
        private List<object> m_BeforeListData = null;
        private List<object> m_AfterListData = null;
        /// <summary>
        /// Row and Col stay at -1 until a caller sets them.
        /// </summary>
        private int m_iRow = -1;
        private int m_iCol = -1;
        private string m_szBeforeString = "";
        private string m_szAfterString = "";
        private bool m_bValidate = true;
        /// <summary>
        /// False marks entries created only to carry a parts editor's history, and LastOperatedRow
        /// skips them.
        /// </summary>
        private bool m_bOwnValid = true;

        public int Row
        {
            get { return m_iRow; }
            set { m_iRow = value; }
        }

        public int Col
        {
            get { return m_iCol; }
            set { m_iCol = value; }
        }

        public string BeforeString
        {
            get { return m_szBeforeString; }
            set { m_szBeforeString = value; }
        }

        public string AfterString
        {
            get { return m_szAfterString; }
            set { m_szAfterString = value; }
        }

        public OperationData LinkOperationData
        {
            get { return m_LinkOperationData; }
            set { m_LinkOperationData = value; }
        }

        public List<object> BeforeListData
        {
            get { return m_BeforeListData; }
            set { m_BeforeListData = value; }
        }

        public List<object> AfterListData
        {
            get { return m_AfterListData; }
            set { m_AfterListData = value; }
        }

        public bool Validate
        {
            get { return m_bValidate; }
            set { m_bValidate = value; }
        }

        public bool OwnValid
        {
            get { return m_bOwnValid; }
            set { m_bOwnValid = value; }
        }

        /// <summary>
        /// True if either string is non-empty or any list or link is set. For example, an entry
        /// with Row set but empty strings and no lists gives false, and the list overload of
        /// AddData drops it.
        /// </summary>
        public bool IsEditting()
        {
            return (!String.IsNullOrEmpty(this.m_szBeforeString) || !String.IsNullOrEmpty(this.m_szAfterString) ||
                null != this.m_LinkOperationData ||
                null != this.m_BeforeListData || null != this.m_AfterListData);
        }

        /// <summary>
        /// Undo replays the value from before the edit and redo the value from after it.
        /// GetPasteList follows the same rule.
        /// </summary>
        public string GetPasteString(bool bIsUndo)
        {
            if (bIsUndo)
            {
                return m_szBeforeString;
            }

            return m_szAfterString;
        }

        public List<object> GetPasteList(bool bIsUndo)
        {
            if (bIsUndo)
            {
                return m_BeforeListData;
            }

            return m_AfterListData;
        }
    }

    /// <summary>
    /// One undoable step: the edit entries plus the editor control, edit group and direction they
    /// apply to.
    /// </summary>
    public class OperationData : List<EdittingData>
    {
        private Control m_EditorCtrl = null;
        /// <summary>
        /// ClearViewCtrlData matches this value to drop a group's history.
        /// </summary>
        private ushort m_wGroupID = 0;
        /// <summary>
        /// Set by SetExecutionType during Undo and Redo, and left at true before either has run.
        /// </summary>
        private bool m_bIsUndo = true;

        public Control EditorControl
        {
            get { return m_EditorCtrl; }
            set { m_EditorCtrl = value; }
        }

        public ushort EditGroup
        {
            get { return m_wGroupID; }
            set { m_wGroupID = value; }
        }

        public bool IsUndo
        {
            get { return m_bIsUndo; }
            set { m_bIsUndo = value; }
        }

        public int LastOperatedRow
        {
            get
            {
                // Gives the Row of the last OwnValid entry, or 0 if there is none. For example,
                // entries with rows 3 (own), 7 (own) and 5 (not own) give 7.
                int iRetRow = 0;

                foreach (EdittingData Data in this)
                {
                    if (Data.OwnValid)
                    {
                        iRetRow = Data.Row;
                    }
                }

                return iRetRow;
            }
        }

        /// <summary>
        /// Adds the entry unconditionally, unlike the list overload, which keeps only entries that
        /// report IsEditting.
        /// </summary>
        public void AddData(EdittingData EditData)
        {
            Add(EditData);
        }

        public void AddData(List<EdittingData> EditDataList)
        {
            foreach (EdittingData Data in EditDataList)
            {
                if (Data.IsEditting())
                {
                    Add(Data);
                }
            }
        }
    }

    public class UndoRedoController
    {
        private LinkedList<OperationData> m_UndoStack;
        private LinkedList<OperationData> m_RedoStack;
        /// <summary>
        /// Holds cooperating-node entries until the next AddOperationData merges them into that
        /// operation.
        /// </summary>
        private OperationData m_StockUndoRedoForCooperateNode;

        /// <summary>
        /// The undo history length; pushing the 101st operation drops the oldest one.
        /// </summary>
        private readonly int MaxRegistCount = 100;

        public UndoRedoController()
        {
            m_UndoStack = new LinkedList<OperationData>();
            m_RedoStack = new LinkedList<OperationData>();
            m_StockUndoRedoForCooperateNode = new OperationData();
        }

        public void ClearAllData()
        {
            // クリアしきれないので念入りにクリアを掛ける
            m_UndoStack.Clear();
            m_RedoStack.Clear();
        }

        public void AddOperationData(OperationData operationData)
        {
            // 連携ノードのアンドゥ・リドゥ情報を予めストック
            foreach (EdittingData editData in m_StockUndoRedoForCooperateNode)
            {
                // Stocked entries are appended after the operation's own entries. The stock is
                // then cleared, so each entry is merged only once.
                operationData.AddData(editData);
            }
            m_StockUndoRedoForCooperateNode.Clear();

            m_UndoStack.AddLast(operationData);

            // アンドゥできる履歴数を超えたら、古い履歴から消す
            if (this.MaxRegistCount < m_UndoStack.Count)
            {
                m_UndoStack.RemoveFirst();
            }

            // A new operation makes the old redo history unreachable, so it is discarded.
            m_RedoStack.Clear();
        }

        public bool CanUndo()
        {
            return (0 < m_UndoStack.Count);
        }

        public bool CanRedo()
        {
            return (0 < m_RedoStack.Count);
        }

        public void Undo(ref OperationData operationData)
        {
            if (this.CanUndo())
            {
                // The newest undo entry is handed back through ref. When nothing can be undone,
                // operationData is left untouched.
                operationData = m_UndoStack.Last.Value;

                this.SetExecutionType(true, operationData);

                // Moving the entry onto the redo stack lets Redo re-apply the same object.
                m_RedoStack.AddLast(operationData);
                m_UndoStack.RemoveLast();
            }
        }

        public void Redo(ref OperationData operationData)
        {
            if (this.CanRedo())
            {
                // Mirrors Undo: the newest redo entry is returned and moved back onto the undo
                // stack.
                operationData = m_RedoStack.Last.Value;

                this.SetExecutionType(false, operationData);

                m_UndoStack.AddLast(operationData);
                m_RedoStack.RemoveLast();
            }
        }

        /// <summary>
        /// 選択ノードに関連するアンドゥ・リドゥ情報をクリアする
        /// </summary>
        /// <param name="EditGroup">実行するエディットGroup</param>
        public void ClearViewCtrlData(ushort EditGroup)
        {
            // Rebuilds both stacks without the given group while keeping their order. For example,
            // undo groups [1, 2, 1, 3] cleared for group 1 become [2, 3].
            LinkedList<OperationData> undoStack = new LinkedList<OperationData>();
            LinkedList<OperationData> redoStack = new LinkedList<OperationData>();

            // 対象以外のアンドゥ情報を退避する
            foreach (OperationData data in m_UndoStack)
            {
                if (!data.EditGroup.Equals(EditGroup))
                    undoStack.AddLast(data);
            }

            // 退避データをアンドゥスタックへ反映する
            m_UndoStack.Clear();
            if (0 < undoStack.Count)
            {
                foreach (OperationData data in undoStack)
                {
                    m_UndoStack.AddLast(data);
                }
            }

            // 対象以外のリドゥ情報を退避する
            foreach (OperationData data in m_RedoStack)
            {
                if (!data.EditGroup.Equals(EditGroup))
                    redoStack.AddLast(data);
            }

            // 退避データをリドゥスタックへ反映する
            m_RedoStack.Clear();
            if (0 < redoStack.Count)
            {
                foreach (OperationData data in redoStack)
                {
                    m_RedoStack.AddLast(data);
                }
            }
        }

        /// <summary>
        /// 連携ノードの編集情報をストックする
        /// <param name="baseControl">対象NIDエディタコントロール</param>
        /// <param name="itemInfoLink">編集情報</param>
        /// <param name="partsOperation">対象エディタのアンドゥ・リドゥ情報</param>
        /// </summary>
        public void StockCooperateNodeOperationData(IBaseEditorControl baseControl, ParameterItemInfoLink itemInfoLink, OperationData partsOperation)
        {
            // Nothing is stocked unless both a base control and a parts operation exist and that
            // operation's editor is an IPartsEditorControl.
            if (baseControl == null || partsOperation == null || !(partsOperation.EditorControl is IPartsEditorControl))
            {
                return;
            }

            OperationData operationData = new OperationData();
            operationData.EditorControl = baseControl as Control;
            operationData.EditGroup = itemInfoLink.GroupID;

            EdittingData editData = new EdittingData();
            editData.Row = itemInfoLink.DispRow;
            editData.Col = itemInfoLink.DispCol;
            editData.LinkOperationData = partsOperation;
            // Marked as not the editor's own edit, so LastOperatedRow ignores this wrapper row.
            editData.OwnValid = false;

            operationData.Add(editData);

            // The list overload of AddData keeps just the entries that report IsEditting. That
            // check always holds here, because LinkOperationData is set.
            m_StockUndoRedoForCooperateNode.AddData(operationData);
        }

        private void SetExecutionType(bool isUndo, OperationData operationData)
        {
            operationData.IsUndo = isUndo;
            foreach (EdittingData editData in operationData)
            {
                // パーツエディタのアンドゥ・リドゥ情報を持っているかどうか
                if (null != editData.LinkOperationData)
                {
                    // Recursion sets the same direction on every nested parts-editor operation at
                    // any depth.
                    SetExecutionType(isUndo, editData.LinkOperationData);
                }
            }
        }

    }
}
