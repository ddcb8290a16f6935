namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand {
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;

    /// <summary>
    /// Read State Nmh[X
    /// </summary>
    internal class ReadStateCellCommandBase : CellCommandBase {
        /// <summary>
        /// Read State Nmh[XÌ\z
        /// </summary>
        /// <param name="ladderProcessor">SgvcXe[^[vZbTNXÌCX^X</param>
        internal ReadStateCellCommandBase( LadderProcessor ladderProcessor )
            : base( ladderProcessor ) {
        }

        /// <summary>
        /// R}h_CXz~
        /// </summary>
        /// <param name="commandParam">w¦ÌÝès</param>
        protected override void ShowCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝ@^RgÌêA
            base.ShowSearchDlg( commandParam );
        }

        /// <summary>
        /// VKR}h_CXz~
        /// </summary>
        /// <param name="commandParam">w¦ÌÝès</param>
        protected override void ShowNewCircuitDialog( CommandParamBase commandParam ) {
            // ÝèÏÝ@^RgÌêA
            base.ShowSearchDlg( commandParam );
        }
    }
}
