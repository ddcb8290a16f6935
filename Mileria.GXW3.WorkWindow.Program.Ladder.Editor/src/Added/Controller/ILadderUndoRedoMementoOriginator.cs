// Written from its callers: LadderProcessor takes a memento from each originator when it makes a restore point and hands it back on undo/redo; implemented by ISTParentPosOriginator and MoveCursorOriginator.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// アンドゥ/リドゥのメメントを作成・復元するオリジネータ
    /// </summary>
    internal interface ILadderUndoRedoMementoOriginator
    {
        /// <summary>
        /// 現在の状態を保持したLadderUndoRedoMementoを生成
        /// </summary>
        LadderUndoRedoMemento CreateUndoRedoMemento();

        /// <summary>
        /// LadderUndoRedoMementoから状態を復元
        /// </summary>
        void SetUndoRedoMemento(LadderUndoRedoMemento memento);
    }
}
