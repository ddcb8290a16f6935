/*
 * Declares the checks a diagram model runs on nodes and connections. The count and attachment
 * checks return int codes. The auto-connect, cable, unit and logical-error members return nothing,
 * so their effects must come through the implementer's own state.
 */
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 空き容量チェック処理をするための親インターフェース
	/// バリエーションの部品管理しない場合もあるので、作成
	/// </summary>
	public interface IBaseCheckConnection
	{
		Model Model { get; set; }

		int CheckUnitCountOver( Syncfusion.Windows.Forms.Diagram.NodeCollection node );

		/// <summary>
		/// nodeFrom is checked against one side of nodeTo, given by unitSide.
		/// </summary>
		int CheckUnitAttach( 
			Syncfusion.Windows.Forms.Diagram.Node nodeTo, 
			UnitSide unitSide, 
			Syncfusion.Windows.Forms.Diagram.Node nodeFrom
			);
		
		/// <summary>
		/// Checks a whole collection of source nodes at once, and dragflag is passed along with it.
		/// </summary>
		int CheckUnitAttachCount( 
			Syncfusion.Windows.Forms.Diagram.Node nodeTo, 
			Syncfusion.Windows.Forms.Diagram.NodeCollection nodesFrom, 
			bool dragflag );

		void CheckAutoConnect( Node addNode );

		void CheckCableConnection( Node nodeBranch, bool isNoNetworkType, bool isNullObjectID );

		void CheckUnitConnection( Node nodeBranch, BaseConnectionPoint fromPort, BaseConnectionPoint toPort, bool isNoNetworkType, bool isNullObjectID, EndPoint operationPoint );

		void SetLogicalCheckErrorData( Node node, ConnectionPoint p1, ConnectionPoint p2 );

		// コンフィグレーション時にIPアドレスを自動生成した場合、IP最大アドレス数の容量チェック実行
		int CheckAllocationCountOver(List<SCObject> objectsData);
	}
}
