namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor State  LDPIR}h
    /// </summary>
    internal class WriteMonitorStateLDPICellCommand : WriteStateLDPICellCommand {
        /// <summary>
        /// WriteMonitorStateLDPICellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateLDPICellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
