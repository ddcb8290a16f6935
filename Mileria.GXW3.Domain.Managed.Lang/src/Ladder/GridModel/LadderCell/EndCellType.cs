namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    /// <summary>
    /// EndCell が持つビットパターンの定義クラス
    /// </summary>
	public enum EndCellType
	{
		//---------- 定義,表示用パターン
		/// <summary>「End」型Ｂｌｏｃｋの終端用記号</summary>
		End = 0,
	}
}
