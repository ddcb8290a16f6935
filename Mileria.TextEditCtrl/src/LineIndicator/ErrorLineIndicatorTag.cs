/*
 * Defines the error line indicator tag, keyed by LineIndicatorNames.Error, which draws the error
 * frame from the icon strip passed to its constructor.
 */
using System.Drawing;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;

namespace Mileria.TextEditCtrl.LineIndicator
{
    /// <summary>
    /// エラー用タグ
    /// </summary>
    public class ErrorLineIndicatorTag : LineIndicatorTag
    {
        #region Property
        /// <summary>
        /// 識別名
        /// </summary>
        public static string DefaultName { get { return LineIndicatorNames.Error; } }
        #endregion

        #region Constructor
        public ErrorLineIndicatorTag(Bitmap image) : base(DefaultName, image)
        {
        }
        #endregion

        #region DrawGlyph
        /// <summary>
        /// Ignores the line and tag range and draws frame 6 of the strip at the top-left corner of
        /// bounds, without scaling to the size of bounds.
        /// </summary>
        public  override void DrawGlyph(TextViewDrawContext context, ITextViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rectangle bounds)
        {
            DrawIcon(context, bounds, IconIndex.Error);
        }
        #endregion
    }
}
