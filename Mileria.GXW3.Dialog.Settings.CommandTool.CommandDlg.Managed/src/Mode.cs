namespace Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed
{
    /// <summary>
    /// Determines the mode for auto refresh settings control.
    /// </summary>
    enum Mode
    {
        Output,
        Input
    }
}
