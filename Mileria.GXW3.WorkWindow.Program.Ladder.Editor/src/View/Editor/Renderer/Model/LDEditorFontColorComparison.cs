/*
 * Font-color set for a comparison view. The base constructor runs first and sets every default,
 * then this constructor overwrites a subset: labels, insert mode, statements and round lines
 * become black, the uncompiled background becomes light gray, and the selection block becomes
 * transparent. Properties not reassigned keep base values, for example SafetyCommonGvlColor stays
 * DeepPink and NopTemporaryBackColor stays LightGreen.
 */
using System.Drawing;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// 任意フォント色クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    public class LDEditorFontColorComparison : LDEditorFontColor
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LDEditorFontColorComparison()
        {
            this.CurrentBlockBackColor = Color.Transparent;

            LineColor = Color.Black;
            LineWidth = 1;
            DeviceColor = Color.Black;
            // SystemFontName is used here where the base constructor uses Name.
            StringFontName = System.Windows.Forms.Control.DefaultFont.SystemFontName;
            StringFontSize = System.Windows.Forms.Control.DefaultFont.Size;
            StringFontStyle = FontStyle.Regular;
            LocalLabelColor = Color.Black;
            GlobalLabelColor = Color.Black;
 
            InsertModeColor = Color.Black;
            OverWriteMode = Color.Black;
            StatementColor = Color.Black;
            StatementBackColor = Color.FromArgb(204, 255, 204);
            StatementColor_NaviWindow = Color.Black;
            StatementBackColor_NaviWindow = Color.FromArgb(160, 255, 255);
            RoundLineColor = Color.Black;
            ShadowLineColor = Color.LightGray;
            FoldBackColor = Color.White;
            FoldTextColor = Color.Black;
            // The alpha of 255 makes this light gray fully opaque.
            UnCompileBackColor = Color.FromArgb(255,221,221,221);
            NormalBackColor = Color.White;
            OutLineBackColor = Color.White;
            IconBackColor = Color.White;
            CurrentBlockBackColor = Color.Transparent;
            JumpCellBackColor = Color.White;

        }
    }
}
