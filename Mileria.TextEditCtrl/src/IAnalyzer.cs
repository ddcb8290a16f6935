/*
 * Contract for a component that receives an owner control and raises queries for error messages,
 * tooltip hints, templates and parameter info, which handlers answer by filling in the event data.
 */
namespace Mileria.TextEditCtrl {
  using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
  using ActiproSoftware.Text.Lexing;
  using ActiproSoftware.Text;
  using ActiproSoftware.Text.Parsing;
  using System.Windows.Forms;

  public interface IAnalyzer {
    Control Owner { set; }

    event QueryErrorMessageEventHandler QueryErrorMessage;
    event QueryTooltipHintEventHandler QueryTooltipHint;
    event QueryTemplateEventHandler QueryTemplate;
    event QueryParameterInfoEventHandler QueryParameterInfo;

  }
}
