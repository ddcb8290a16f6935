namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor State EGPR}hiwèGbWiÉsóÌÝÌêj
    /// </summary>
    internal class WriteMonitorStateEGPCellCommand : WriteStateEGPCellCommand {
        /// <summary>
        /// WriteMonitorStateEGPCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateEGPCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
