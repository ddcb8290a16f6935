/*
 * Parameters for the instruction dialog: the shared DialogParamBase data plus an optional
 * CommandParam and a HelpStart flag. Both extras default to null and false. UpdateParam replaces
 * them from a newer InstructionDialogParam.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param {
    /// <summary>
    /// Derives directly from DialogParamBase, so unlike most dialog params it carries no cell or
    /// program rectangles.
    /// </summary>
    internal class InstructionDialogParam : DialogParamBase {
        /// <summary>
        /// ダイアログ名とフォーカス位置
        /// </summary>
        internal CommandParam CommandParam { get; private set; }
        
        /// <summary>
        /// False unless the constructor or UpdateParam supplies true.
        /// </summary>
        internal bool HelpStart { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal InstructionDialogParam(
            LadderProcessor                             processor,
            LadderViewModel                             viewModel,
            PlatformAdapter                             platformAdapter,
            ulong                                       pouID,
            Id                                          blockID,
            GridPos                                     cellPos,
            ILadderUndoRedoMementoOriginator            originator,
            CommandParam                                commandParam=null            ,
            bool                                        helpStart=false) :
            base(
                processor,
                viewModel,
                platformAdapter,
                pouID,
                blockID,
                cellPos,
                originator) {
            CommandParam = commandParam;
            HelpStart = helpStart;
        }
        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="newParam"></param>
        internal override void UpdateParam(DialogParamBase newParam) {
            base.UpdateParam(newParam);
            if (newParam is InstructionDialogParam) {
                // CommandParam is copied even when it is null, so an update from an object without
                // one clears it here.
                CommandParam = (newParam as InstructionDialogParam).CommandParam;
                HelpStart = (newParam as InstructionDialogParam).HelpStart;
            }
        }
    }
}
