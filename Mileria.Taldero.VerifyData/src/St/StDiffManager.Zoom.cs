/*
 * Sets the ST view's zoom percentage, clamped between MinScale and MaxScale; a value above
 * MaxScale becomes MaxScale.
 */
namespace Mileria.Taldero.VerifyData.St
{
    public partial class StDiffManager
    {
        /// <summary>
        /// 倍率指定の表示処理：ZoomIn / ZoomOut と同じ 10 〜 200 % に収める
        /// </summary>
        public override void Zoom(DrawingBase drawing, int scale)
        {
            this.Scale = System.Math.Max(MinScale, System.Math.Min(MaxScale, scale));
        }
    }
}
