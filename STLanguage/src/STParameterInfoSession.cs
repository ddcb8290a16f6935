/*
 * Customizes the parameter-info session. The pointer-press override has an empty body, so a click
 * in the view runs no session code here. The popup content fills its host and embeds the session's
 * Content when that is a WinForms Control.
 */
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives;
using ActiproSoftware.UI.WinForms.Input;
using System.Windows.Forms;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    public class STParameterInfoSession : ParameterInfoSession
    {
        protected override void OnViewPointerPressed(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IEditorView view, ActiproSoftware.UI.WinForms.Input.InputPointerButtonEventArgs e)
        {
        }

        protected override ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Primitives.IntelliPromptParameterInfo CreatePopupContent()
        {
            IntelliPromptParameterInfo popupContent = new IntelliPromptParameterInfo(this);
            popupContent.Dock = DockStyle.Fill ;
            // Content that is not a Control is not added, leaving the popup empty.
            Control content = this.Content as Control;

            if (content != null)
            {
                content.Dock = DockStyle.Fill;
                popupContent.Controls.Add(content);
            }

            return popupContent;
        }
    }
}
