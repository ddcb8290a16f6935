using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Contract of the parameter special-tool dialogs (CalcGearDialogFXV, EIPCT, MCodeCommentEditorFXV,
    /// RecordingBufferSetting_CA, ...): the host hands the input data in by Initialize, shows the
    /// dialog, reads the result back by GetOutputData and ends it with Terminate.
    /// </summary>
    public interface ISpecialToolDialog
    {
        bool Initialize(Dictionary<string, List<string>> inDictData);

        Dictionary<string, List<string>> GetOutputData();

        void Terminate();
    }
}
