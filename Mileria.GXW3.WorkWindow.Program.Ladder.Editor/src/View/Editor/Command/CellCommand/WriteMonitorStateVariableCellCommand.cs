    namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Write Monitor State VariableWrite Monitor State VariableiXe[g[änÌÝÌêj
    /// </summary>
    internal class WriteMonitorStateVariableCellCommand : WriteStateVariableCellCommand {
        /// <summary>
        /// WriteMonitorStateVariableCellCommand NX\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal WriteMonitorStateVariableCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }
    }
}
