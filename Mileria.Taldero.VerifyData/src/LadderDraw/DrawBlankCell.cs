/*
 * Renders a blank cell: the diff or blank-line colour first, then only the left-edge connector
 * chosen by SuffixDraw. It has no shapes or text of its own.
 */
using Mileria.Taldero.VerifyData.Ladder.IF;
using System.Drawing;


namespace Mileria.Taldero.VerifyData.LadderDraw
{
    /// <summary>
    ///     Blankセルのイメージを出力するクラス
    /// </summary>
    internal class DrawBlankCell : DrawBaseCell
    {
        public override void Draw(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            this.DrawDiffResult(manager, graphics, element);
            this.DrawPartsImage(manager, graphics, element);
        }

        protected override void DrawPartsImage(LadderVerifyImageManager manager, Graphics graphics, IHtmlElement element)
        {
            this.SuffixDraw(manager, graphics, element);
        }
    }
}
