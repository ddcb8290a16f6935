namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    /// <summary>
	/// ENDセル・オペランド。
	/// This class is derived from the ViewCell class.
	/// Viewcell final model ENDcell
    /// </summary>
	[System.Serializable]
	public class EndViewCell : ViewCell
	{
        /// <summary> Initializes a new instance of the <see cref="EndViewCell" /> class. 
        /// This is a initialize function.</summary>
        internal EndViewCell()
			: base()
		{
			RendererKey = LadderViewCellCommon.ViewCellKey.EndCellKey;
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="EndViewCell" /> class. 
        /// Viewcell class's construct function
        /// </summary>
        /// <param name="cell">The cell.</param> 
		internal EndViewCell(EndCell cell)
			: base()
		{
			RendererKey = LadderViewCellCommon.ViewCellKey.EndCellKey;
		}
	}
}
