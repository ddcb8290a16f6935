namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// ÌÇÝÝ}oïÏXR}h
    /// </summary>
    internal class WriteMonitorStateArgumentCellCommand : WriteStateArgumentCellCommand {
        /// <summary>
        /// WriteMonitorStateArgumentCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateArgumentCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
