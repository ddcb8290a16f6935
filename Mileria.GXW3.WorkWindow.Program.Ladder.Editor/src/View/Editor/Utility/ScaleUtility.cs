namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
	/// <summary>
	/// Scale-related utility class
	/// </summary>
	public abstract class ScaleUtility
	{
		/// <summary>
		/// Repeat 値
		/// </summary>
		private static readonly int SCROLL_QUANTITY = 15;

		/// <summary>
		/// Zoom 値を計算する
		/// </summary>
		/// <param name="defaultsize">既定サイズ</param>
		/// <param name="scale">倍率</param>
		/// <returns>計算した値</returns>
		public static int CalculateSize(int defaultsize, int scale)
		{
			// The scale is a percentage. For example, size 20 at 115 gives 23; the fraction is
			// dropped, not rounded.
			return (int)(((float)defaultsize) * ((float)scale) / 100);
		}

		/// <summary>
		/// 倍率を計算する
		/// </summary>
		/// <param name="scale">倍率</param>
		/// <param name="direction">拡縮</param>
		/// <returns>計算した値</returns>
		public static int CalculateScale(int scale, SCALING direction)
		{
			int retScale = scale;
			if (SCALING.UP == direction) {
				// Each step changes the scale by 15 points, with no upper or lower bound applied
				// here.
				retScale = scale + SCROLL_QUANTITY;
			}
			else if (SCALING.DOWN == direction) {
				retScale = scale - SCROLL_QUANTITY;
			}
			return retScale;
		}
	}
}
