/*
 * Shape contract for reporting line orientation at a point and finding the nearest connection
 * point along with its distance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// 接続ポイントを必要とするパーツが持つインターフェース
	/// </summary>
	public interface IBaseConnectableIF
	{
		Orientation GetConnectorLines( PointF connectionPoint );

		void GetPortShortestDistanceToPoint( 
			PointF point,
			out Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointNearest, 
			out float distanceShortest );
	}
}
