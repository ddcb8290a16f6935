/*
 * Connector contract that adds to the part and shape members a vertex index, possible head and
 * tail connection points, previous and next connection points and nodes for each end, and an
 * IsEqualConnectObject flag. Every one of these can be both read and set.
 */
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// Connectorを実装する場合のインターフェースを定義
	/// </summary>
	public interface IBaseConnectorIF : IBasePartsShapeIF, IBaseShapeIF
	{
		int VertexIndex { get; set; }

		ConnectionPoint HeadPossibleConnection { get; set; }

		ConnectionPoint TailPossibleConnection { get; set; }

		BaseConnectionPoint PrevTailConnectionPoint { get; set; }
		BaseConnectionPoint PrevHeadConnectionPoint { get; set; }
		BaseConnectionPoint NextTailConnectionPoint { get; set; }
		BaseConnectionPoint NextHeadConnectionPoint { get; set; }

		bool IsEqualConnectObject { get; set; }

		Node PrevFromNode { get; set; }

		Node PrevToNode { get; set; }

		Node NextFromNode { get; set; }

		Node NextToNode { get; set; }
	}
}
