/*
 * Reuses DrawDstCell's arrow image and operator text with no changes.
 */
namespace Mileria.Taldero.VerifyData.LadderDraw
{
    internal class DrawRetCell : DrawDstCell
    {
        public DrawRetCell() : base() { }
    }
}
