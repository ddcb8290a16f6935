namespace syroBex.Navigator.DiagramCommon.BizServices
{
	using System;
	using System.Runtime.Serialization;
    using Syncfusion.Windows.Forms.Diagram;
	using syroBex.Navigator.Config.Utility;
	using syroBex.Navigator.Config.Data;
	using syroBex.Navigator.Config.MSFData;
	using syroBex.Navigator.DiagramCommon;
	using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

	/// <summary>
	/// Business rules about text rectangle drawing related work
	/// </summary>
	[Serializable()]
	public class PartsRectangle : BasePartsFigure
	{
		#region .ctor

		/// <summary>
		/// Default constructor
		/// </summary>
		public PartsRectangle()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src">Copy of source</param>
		public PartsRectangle(PartsRectangle src)
			: base(src)
		{
		}

		/// <summary>
		/// Deserialize constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartsRectangle(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion


		#region class IF
		/// <summary>
		/// IBaseShapeIF.Clone
		/// </summary>
		/// <returns>Duplicated object</returns>
		public override object Clone()
		{
			return new PartsRectangle(this);
		}

		/// <summary>
		/// IPartsShapeIF.InitializeNode
		/// </summary>
		/// <param name="isReLoad">Is ReLoad ?</param>
		public override void InitializeNode(bool isReLoad)
		{
			// Only TextBlock objects are accepted. The check comes before base initialization, so
			// a mismatch leaves the node untouched.
			if (this.PartsAttributes.SCObject.ObjectType != ObjectType.TextBlock)
			{
				throw new InvalidOperationException();
			}
			// The z-order is copied into DrawOrder after initialization, so the stored object
			// keeps its stacking position.
			base.InitializeNodeForText(isReLoad);
			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}

		/// <summary>
		/// Change property
		/// </summary>
		public override void ChangeProperty()
		{
			base.ChangePropertyForText();
		}

		/// <summary>
		/// Update Node By SCObject
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			// Properties are applied first and the text is copied last. This assumes an SCText
			// object and a BaseRectangleText node.
			ChangeProperty();
			((BaseRectangleText)ShapeNode).Text = ((SCText)PartsAttributes.GetObject()).Text;
		} 
		#endregion
	}
}
