/*
 * Gives ladder views a fixed column-header band 20 pixels high at 100 % and zero wide, which then
 * grows with the zoom.
 */
using System.Drawing;

namespace Mileria.Taldero.VerifyData
{
    public partial class LadderVerifyImageManager
    {
        /// <summary>列番号の見出し（LadderDrawing.DrawColumnHeader）の 100 % の高さ。行番号は内容の左端にある。</summary>
        protected override Size BaseFixedHeaderSize
        {
            get { return new Size(0, 20); }
        }
    }
}
