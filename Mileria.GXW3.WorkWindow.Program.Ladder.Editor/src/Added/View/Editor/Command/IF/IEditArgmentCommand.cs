// Written from its callers: the editor's command parameters and the grid-side class that implements it.
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF
{
    /// <summary>Edits a device/label name and its comment in place on the grid (LDEditorEditArgment).</summary>
    internal interface IEditArgmentCommand
    {
        void ShowForm(string deviceLabelName, string deviceCommentName, EDIT_ARGMENT editarg, uint commentType = 0);

        DialogResult EditDeviceLabelName(string deviceLabelName, string deviceCommentName, EDIT_ARGMENT editarg);

        DialogResult EditDeviceComment(string deviceCommentName, uint commentType);

        string getDeviceCommentString();

        string getLabelDeviceString();

        void HideAutoComplete(bool bAutoComplete);

        LDArgmentEditBox.EditResult GetEditResult();

        int GetHLineHeight(bool isFolded);
    }
}
