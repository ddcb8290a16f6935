/*
 * Contract for an undoable command that can reverse or reapply itself from a Memento and report
 * which objects it acts on.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Command
{
    public interface IUndoRedoCommand
    {
        /// <summary>
        /// Undo and redo both receive a Memento to work from.
        /// </summary>
        void UndoExecute(Memento memento);
        void RedoExecute(Memento memento);

        /// <summary>
        /// 操作対象となるオブジェクトを返却する
        /// </summary>
        /// <param name="selectedObjectList">選択されているオブジェクト</param>
        /// <returns>操作対象となるオブジェクト</returns>
        List<SCObject> GetTargetObject(List<UInt32> selectedObjectList);
    }
}
