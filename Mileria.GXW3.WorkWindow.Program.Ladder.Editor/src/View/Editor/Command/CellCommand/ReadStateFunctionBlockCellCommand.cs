namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// @\üÍÌÇÝoµ(Reads State/Read FCé ÌêÌä)
    /// </summary>
    internal class ReadStateFunctionBlockCellCommand : ReadStateCellCommandBase {
        /// <summary>
        /// ReadStateFunctionBlockCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal ReadStateFunctionBlockCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }

        /// <summary>
        /// R}h_CXz~
        /// </summary>
        /// <param name="commandParam">w¦ÌÝès</param>
        protected override void ShowCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝ@^RgÌêA
            DoShowProgramEditor( commandParam );
        }

        /// <summary>
        /// VKR}h_CXz~
        /// </summary>
        /// <param name="commandParam">w¦ÌÝès</param>
        protected override void ShowNewCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝ@^RgÌêA
            DoShowProgramEditor( commandParam );
        }

        /// <summary>
        /// v OGfB^ðNiXv bgÅÆÄ¯R}hÀsðs¤)
        /// </summary>
        /// <param name="commandParam">w¦ÌÝèsBn}Ì\ªÍGCWC1ÌÝj</param>
        protected override void ShowProgramEditor( CommandParamBase commandParam ) {
            // Unlike the circuit-dialog overrides above, which open the program editor through
            // DoShowProgramEditor, this path uses the split variant. A program-editor request on
            // this cell therefore takes a different route from a dialog request on the same cell.
            // Keep the two calls distinct when changing either override, or the two requests will
            // start behaving the same way.
            DoSplitShowProgramEditor( commandParam );
        }
    }
}
