/*
 * Contract for a component that exposes a settable editor indent mode.
 */
namespace Mileria.TextEditCtrl {
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

  public interface ISTIndentProvider {
    IndentMode IndentMode { get; set; }
  }
}
