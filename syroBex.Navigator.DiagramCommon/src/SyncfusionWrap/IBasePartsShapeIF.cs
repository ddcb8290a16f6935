/*
 * Part-shape contract adding a paired node, a group name, an offset, a read-only base point, two
 * display-name setters and a default label offset to the shape members.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// パーツのシェイプタイプが持つインターフェース
	/// </summary>
	public interface IBasePartsShapeIF : IBaseShapeIF
	{
		Node Pair { get; set; }
		string GroupName { get; set; }
		SizeF Offset { get; set; }
		PointF BasePoint { get; }
		void SetDisplayName( string displayName );
		void SetDisplayName( string displayName, SizeF offset, int vertexIndex );
		SizeF GetLabelDefaultOffset ();
	}
}
