namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor StateR}hi@íâøÌÝÌêj
    /// </summary>
    internal class WriteMonitorStateCoilCellCommand : WriteStateCoilCellCommand {
        /// <summary>
        /// WriteMonitorStateCoilCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateCoilCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
