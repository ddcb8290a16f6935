/*
 * Gives PaperSize a Clone extension that builds a separate PaperSize carrying the same name,
 * width, height and RawKind.
 */
using System.Drawing.Printing;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// PaperSizeクラスのための拡張メソッド
    /// </summary>
    static class PaperSizeExtensions
    {
        /// <summary>
        /// インスタンスの複製を作成する
        /// </summary>
        public static PaperSize Clone(this PaperSize paperSize)
        {
            // RawKind is not a constructor argument, so the initializer copies it afterwards; a
            // null paperSize throws NullReferenceException on the first property read.
            return new PaperSize(paperSize.PaperName, paperSize.Width, paperSize.Height) { RawKind = paperSize.RawKind };
        }
    }
}
