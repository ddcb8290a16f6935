// Written from its callers (DialogController opens it modal for the easy search input and hands it an expert parameter when expert input is asked while it is open).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

    /// <summary>
    /// The easy input opened by typing on a cell: the same one-line input as the expert dialog,
    /// started with the typed text, which DialogController keeps open for expert requests.
    /// </summary>
    internal class EasySearchForm : ExpertEditForm
    {
        internal EasySearchForm(ExpertDialogParam param)
            : base(param)
        {
        }
    }
}
