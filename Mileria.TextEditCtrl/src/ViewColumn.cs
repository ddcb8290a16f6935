using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace Mileria.TextEditCtrl {
  #region TextViewType

  /// <summary>
  /// Indicates the type of targeted text view.
  /// </summary>
  public enum ViewColumn {
    /// <summary>
    /// The main text view.
    /// </summary>
    MainView = 0,

    /// <summary>
    /// The sub text view.
    /// </summary>
    SubView,

    /// <summary>
    /// The left column of the dual view (the main text view).
    /// </summary>
    Left = MainView,

    /// <summary>
    /// The right column of the dual view (the sub text view).
    /// </summary>
    Right = SubView,
  }
  #endregion
}
