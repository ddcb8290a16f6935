namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// Layoutで使用する定数を管理するクラスです。
	/// </summary>
	public static class LayoutConstants
	{
		/// <summary> 列間のデフォルトの間隔です。 </summary>
		public readonly static float HorizonalBlockInterval = 320f;
		/// <summary> 行間のデフォルトの間隔です。 </summary>
		public readonly static float VerticalBlockInterval = 32f;
		/// <summary> グリッドのx方向の長さ </summary>
		public static float GridWidth = 32f;
		/// <summary> グリッドのy方向の長さ </summary>
		public static float GridHeight = 32f;
		/// <summary> 左上の配置禁止エリアの横方向列数 </summary>
		public static int NonSelectableArea_HorizontalCellCount = 1;
		/// <summary> 左上の配置禁止エリアの縦方向列数 </summary>
		public static int NonSelectableArea_VerticalCellCount = 1;
	}
}
