namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
  
    /// <summary>
    /// Write Monitor State  LDIR}h
    /// </summary>
    internal class WriteMonitorStateLDICellCommand : WriteStateLDICellCommand {
        /// <summary>
        /// WriteMonitorStateLDICellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateLDICellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
