namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor StateWrite Monitor StateR}h
    /// </summary>
    internal class WriteMonitorStateCellCommand : CellCommandBase {
        /// <summary>
        /// WriteMonitorStateCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
