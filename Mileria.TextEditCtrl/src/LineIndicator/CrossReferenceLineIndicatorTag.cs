/*
 * A line indicator tag that always draws the cross-reference icon in its glyph bounds. It
 * registers under the fixed name CrossReferenceLineIndicator and hands the given bitmap to the
 * base constructor, while drawing goes through DrawIcon with the CrossReference index.
 */
using System.Drawing;
using ActiproSoftware.UI.WinForms.Controls.Rendering;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Text.Tagging;


namespace Mileria.TextEditCtrl.LineIndicator {
  #region LineIndicatorTag
  public class CrossReferenceLineIndicatorTag : LineIndicatorTag {
    public CrossReferenceLineIndicatorTag(Bitmap image)
      : base(DefaultName, image) {
    }

    public override void DrawGlyph(TextViewDrawContext context, ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds) {
      DrawIcon(context, bounds, LineIndicatorTag.IconIndex.CrossReference);
    }

    public static string DefaultName {
      get {
        return ("CrossReferenceLineIndicator");
      }
    }

  }
  #endregion
}
