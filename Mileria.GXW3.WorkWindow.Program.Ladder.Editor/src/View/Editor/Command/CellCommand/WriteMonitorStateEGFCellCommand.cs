namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor State EGFR}hiwèGbWiÉsoóÌÝÌêj
    /// </summary>
    internal class WriteMonitorStateEGFCellCommand : WriteStateEGFCellCommand {
        /// <summary>
        /// WriteMonitorStateEGFCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateEGFCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
