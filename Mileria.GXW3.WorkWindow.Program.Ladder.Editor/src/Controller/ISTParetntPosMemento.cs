/*
 * Holds the IstParentPos dictionary, keyed by ulong, that ISTParentPosOriginator saves and
 * restores.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// 参照先変更を実施した情報のUndo/Redo情報
    /// </summary>
    class ISTParetntPosMemento : LadderUndoRedoMemento
    {
        /// <summary>
        /// 保持データ生成
        /// </summary>
        internal ISTParetntPosMemento()
        {
            // It starts empty, so a new memento never exposes a null dictionary unless the setter
            // is later given null.
            IstParentPos = new Dictionary<ulong, string>();
        }

        /// <summary>
        /// 参照先リスト
        /// </summary>
        internal Dictionary<ulong, string> IstParentPos
        {
            get;
            set;
        }
    }
}
