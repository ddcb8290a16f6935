using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
	/// <summary>
	/// ~Tm[fB[VlbgNGY}`T[rXClX
	/// </summary>
	[System.Serializable]
	public class FXVPartsEllipse : AbstractFXVPartsFigure
	{
		/// <summary>
		/// Rstgo[nIuWFNgZbg
		/// </summary>
		public FXVPartsEllipse( )
			: base( )
		{
		}
		
		/// <summary>
		/// Rs[Rstw͂ꂽ
		/// </summary>
		public FXVPartsEllipse( FXVPartsEllipse src )
			: base( src )
		{
		}

		/// <summary>
		/// Ȉڂ
		/// </summary>
		/// <returns> ڐ </returns>
		public override object Clone( )
		{
			return new FXVPartsEllipse( this );
		}
		
		/// <summary>
		/// ЂƂȋ@\g񏉊
		/// </summary>
		public override void InitializeNode( bool isReLoad )
		{
			// Only the text initialisation is used for the ellipse; afterwards the object's draw
			// order is synced to the node's Z order so a saved layout keeps its stacking.
			this.InitializeNodeForText( isReLoad );

			(this.ShapeNode as IBaseShapeIF).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}
	}
}
