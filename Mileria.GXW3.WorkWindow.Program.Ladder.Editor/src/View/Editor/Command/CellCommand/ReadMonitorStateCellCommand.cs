namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// モニタ読み出し状態品命令
    /// </summary>
    internal class ReadMonitorStateCellCommand : CellCommandBase {
        /// <summary>
        /// moRead Statsmd^
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^</param>
        internal ReadMonitorStateCellCommand( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }

        /// <summary>
        /// R}h_CXz~
        /// </summary>
        /// <param name="commandParam">writeRs</param>
        protected override void ShowCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝÌêA
            base.ShowSearchDlg( commandParam );
        }

        /// <summary>
        /// VKR}h_CXz~
        /// </summary>
        /// <param name="commandParam">writeRs</param>
        protected override void ShowNewCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝÌêA
            base.ShowSearchDlg( commandParam );
        }
    }
}
