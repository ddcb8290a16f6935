/*
 * A blank cell type that adds no drawing beyond DrawBlankCell.
 */
namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawDisableCell : DrawBlankCell
    {
        public DrawDisableCell() : base()
        {
        }
    }
}
