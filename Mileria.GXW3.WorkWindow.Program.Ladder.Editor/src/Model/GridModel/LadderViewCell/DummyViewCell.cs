namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using Mileria.GXW3.Domain.Managed.Grid;

    /// <summary>
	/// Defined a common base class for all cell type, 
	/// mainly derived from the Cell.
	/// Viewcell final model object
    /// すべてのセルタイプの共通の基底クラス。
    /// </summary>
    [Serializable]
	public class DummyViewCell : ViewCell
	{
        /// <summary>
        /// class constructor
        /// Viewcell class's construct function
        /// </summary>
		public DummyViewCell()
			: base()
		{
		}
	}
}
