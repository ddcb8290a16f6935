/*
 * Holds undo/redo snapshots: a memento carries only a serialized byte array, and an undo/redo
 * point groups a name, per-view mementos each paired with its originator, and an optional
 * ISTParentPos memento.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダーアンドゥ/リドゥのメメントクラス
    /// </summary>
    public class LadderUndoRedoMemento
    {
        public LadderUndoRedoMemento()
        {
        }

        /// <summary>
        /// Snapshot bytes, readable and settable only within this assembly.
        /// </summary>
        internal byte[] SerializedData { get; set; }
    }

    /// <summary>
    /// ラダーアンドゥ/リドゥのメメント管理クラス
    /// </summary>
    internal class LadderUndoRedoPoint
    {
        internal LadderUndoRedoPoint()
        {
            ViewMemento = new List<System.Tuple<ILadderUndoRedoMementoOriginator, LadderUndoRedoMemento>>();
            // Null means the point has no ISTParentPos snapshot, so readers must check it before
            // use.
            ISTParentPosMemento = null;
            Name = string.Empty;
        }

        /// <summary>
        /// Undo/Redoの名称
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// ビューのメメント
        /// </summary>
        internal List<System.Tuple<ILadderUndoRedoMementoOriginator, LadderUndoRedoMemento>> ViewMemento { get; set; }

        /// <summary>
        /// ISTParentPos（エラー位置情報）のメメント
        /// </summary>
        internal System.Tuple<ISTParentPosOriginator, LadderUndoRedoMemento> ISTParentPosMemento { get; set; }
    }
}
