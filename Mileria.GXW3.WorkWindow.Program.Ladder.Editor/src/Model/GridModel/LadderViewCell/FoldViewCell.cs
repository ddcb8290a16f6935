namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using System.Linq;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    /// <summary>
	/// 折返しセルオペランド、This class is derived from ViewCell class.
	/// 
	/// Viewcell final model foldcell
    /// </summary>
	[Serializable]
	public class FoldViewCell : ViewCell
	{
        /// <summary>Initializes a new instance of the <see cref="FoldViewCell" /> class. </summary>
        internal FoldViewCell()
			: base()
		{
			// A fold cell carries no model data; only its renderer key marks where a circuit line
			// wraps.
			RendererKey = LadderViewCellCommon.ViewCellKey.FoldCellKey;
		}
	}
}
