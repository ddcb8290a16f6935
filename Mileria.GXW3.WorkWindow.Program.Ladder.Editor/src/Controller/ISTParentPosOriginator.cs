/*
 * Captures and restores one body's IstParentPos dictionary for undo/redo through the
 * PlatformAdapter. The constructor fixes the adapter and the body id. CreateUndoRedoMemento reads
 * that body's current value into a fresh ISTParetntPosMemento, and SetUndoRedoMemento hands a
 * memento's dictionary back to the adapter. Any exception in either step is replaced by an
 * LDSystemException with PROGRAMMING_ERROR, so callers see one error type and the original
 * exception is lost.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// 参照先変更オリジネータ
    /// </summary>
    class ISTParentPosOriginator : ILadderUndoRedoMementoOriginator
    {
        /// <summary>
        /// PlatformAdapter
        /// </summary>
        private PlatformAdapter m_plat = null;

        /// <summary>
        /// BODY ID
        /// </summary>
        private ulong m_bodyId = 0;

        /// <summary>
        /// 保持データ作成
        /// </summary>
        /// <param name="adapter">PlatformAdapter</param>
        /// <param name="bodyId">BODYID</param>
        internal ISTParentPosOriginator(PlatformAdapter adapter, ulong bodyId)
        {
            m_plat = adapter;
            m_bodyId = bodyId;
        }


        /// <summary>
        /// LadderUndoRedoMementoを生成
        /// </summary>
        /// <returns>
        /// 生成されたLadderUndoRedoMemento
        /// </returns>
        public LadderUndoRedoMemento CreateUndoRedoMemento()
        {
            // The memento starts with an empty dictionary, which the adapter's result replaces on
            // the next step.
            ISTParetntPosMemento returnMemento = new ISTParetntPosMemento();

            try 
            {
                // 元の値を格納
                returnMemento.IstParentPos = m_plat.GetIstParentPos(m_bodyId);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return returnMemento;
        }

        /// <summary>
        /// LadderUndoRedoMementoから状態を復元
        /// </summary>
        /// <param name="memento">状態を保持したLadderUndoRedoMemento</param>
        public void SetUndoRedoMemento(LadderUndoRedoMemento memento)
        {
            try
            {
                // A memento of any other type fails this cast, and that failure is also reported
                // as PROGRAMMING_ERROR.
                ISTParetntPosMemento castMemento = (ISTParetntPosMemento)memento;
                // The body id is not passed here, so only the stored dictionary reaches the
                // adapter.
                m_plat.RestoreIstParentPos(castMemento.IstParentPos);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
    }
}
