namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    /// <summary>
	/// This class is implemented for each operand
    /// 空白セルオペランド。
    /// </summary>
	[Serializable]
	public class BlankViewCell : ViewCell
	{
        /// <summary>Specifies if comparison is available</summary>
		public bool Comparison;

        /// <summary>
        /// Class initialization
        /// クラス初期化
        /// </summary>
		internal BlankViewCell()
		{
			// A blank cell carries no model cell; only its renderer key sets how it is drawn.
			RendererKey = LadderViewCellCommon.ViewCellKey.BlankCellKey;
		}
	}
}
