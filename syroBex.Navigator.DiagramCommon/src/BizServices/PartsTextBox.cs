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
	/// Business rules about text drawing
	/// </summary>
	[Serializable()]
	public class PartsTextBox : BasePartsFigure
	{
		#region .ctor
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public PartsTextBox()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src">Copy of source</param>
		public PartsTextBox(PartsTextBox src)
			: base(src)
		{
		}

		/// <summary>
		/// Deserialize constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartsTextBox(SerializationInfo info,StreamingContext context)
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
			// All copying is left to the base copy constructor, since this class declares no
			// fields of its own.
			return new PartsTextBox(this);
		}

		/// <summary>
		/// IPartsShapeIF.InitializeNode
		/// </summary>
		/// <param name="isReLoad">Is ReLoad ?</param>
		public override void InitializeNode(bool isReLoad)
		{
			// Unlike PartsRectangle, no object type is checked before text initialization.
			base.InitializeNodeForText(isReLoad);
			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
		}

		/// <summary>
		/// Change Property
		/// </summary>
		public override void ChangeProperty()
		{
			// Text boxes share the text property handling of the base figure.
			base.ChangePropertyForText();
		}

		/// <summary>
		/// Update Node By SCObject
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			// Properties are applied before the text is copied. This assumes an SCText object and
			// a BaseTextbox node.
			ChangeProperty();
			((BaseTextbox)ShapeNode).Text = ((SCText)PartsAttributes.GetObject()).Text;
		}
		#endregion
	}
}
