namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

    /// <summary>
	/// Implementation cells operated disable cells.
	/// 非活性操作を実現するのセル。
    /// </summary>
    [Serializable]
	public class DisableEditViewCell : ViewCell
	{
        /// <summary> Initializes a new instance of the <see cref="DisableEditViewCell" /> class. </summary>
        internal DisableEditViewCell()
			: base()
		{
			// This cell only sets a renderer key that marks the spot as not editable; it holds no
			// model data.
			RendererKey = LadderViewCellCommon.ViewCellKey.DisableEditKey;
		}	
	}
}
