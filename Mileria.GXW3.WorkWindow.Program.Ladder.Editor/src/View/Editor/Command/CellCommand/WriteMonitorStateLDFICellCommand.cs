namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor State  LDFIR}h
    /// </summary>
    internal class WriteMonitorStateLDFICellCommand : WriteStateLDFICellCommand {
        /// <summary>
        /// WriteMonitorStateLDFICellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateLDFICellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
