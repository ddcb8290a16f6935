using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// 単独パーツのサービスインターフェース
	/// </summary>
	public interface IBaseSinglePartsBizService : IBasePartsBizService
	{
		/// <summary>
		/// Attribute holder; the GOT2x part casts its GetObject() result to SCGOTUnit, so the
		/// stored object must match the part type.
		/// </summary>
		PartsAttributes PartsAttributes {get; set;}
		List<LogicalCheckResult> ConnectionInfo {get; set;}
		Node ShapeNode {get; set;}
		string LabelString {get; set;}
		ColorInfo SelectDrawHandleColor { get; }
		LabelBaseType LabelPosition { get; }
		float LabelOffset { get; }
		EBranchLineType BranchLineType	{ get; }
		/// <summary>
		/// Connection check results keyed by an int.
		/// </summary>
		Dictionary<int, LogicalCheckResult> ConnectionErrors { get; set; }
		bool CanCopy { get; }

		/// <summary>
		/// 表示用のNodeの各種初期化
		/// </summary>
		/// <param name="isReLoad">再読み込みか否か</param>
		void InitializeNode(bool isReLoad);
		
		ActionType GetInsertAction(InsertType type);

		/// <summary>
		/// On OpenProject, objInfo holds the project name and uiPackageType is set. On
		/// CreateProject the GOT2x part sets objInfo to null.
		/// </summary>
		ActionType GetDoubleClickAction(ref string objInfo, ref uint uiPackageType);
		
		NodeCollection GetDeleteNodes();

		string GetToolTipHint();

		void SetImage();
		
		/// <summary>
		/// プロパティ変更
		/// </summary>
		void ChangeProperty();

		/// <summary>
		/// カラー変更
		/// </summary>
		void ChangeColor();

		/// <summary>
		/// SCObjectの内容をNodeに適用する。
		/// </summary>
		void UpdateNodeBySCObject();

		NodeCollection GetConnectionNodes();

		/// <summary>
		/// シェイプサイズ変更処理
		/// </summary>
		/// <param name="args"></param>
		void EventSink_SizeChanged(SizeChangedEventArgs args);

		/// <summary>
		/// オブジェクトの表示順序変更後の処理
		/// </summary>
		/// <param name="args"></param>
		void EventSink_ZOrderChanged(ZOrderChangedEventArgs args);

		/// <summary>
		/// オブジェクトの表示順序変更前の処理
		/// </summary>
		/// <param name="evtArgs"></param>
		void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs);

		/// <summary>
		/// シェイプの基準点の変更時の処理
		/// </summary>
		/// <param name="args"></param>
		void EventSink_PinPointChanged(PinPointChangedEventArgs args);

		/// <summary>
		/// 変更後処理
		/// </summary>
		/// <param name="evtArgs"></param>
		void EventSink_VertexChanged(VertexChangedEventArgs evtArgs);

		/// <summary>
		/// Runs before the vertex change; EventSink_VertexChanged handles the change once it is
		/// done.
		/// </summary>
		void EventSink_VertexChanging(VertexChangingEventArgs evtArgs);

		/// <summary>
		/// 変更後処理
		/// </summary>
		/// <param name="evtArgs"></param>
		void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs);

		/// <summary>
		/// Runs before the connections change; EventSink_ConnectionsChanged runs after it.
		/// </summary>
		void EventSink_ConnectionsChanging(CollectionExEventArgs evtArgs);

		/// <summary>
		/// シェイプの属性情報が変更された時に行う処理
		/// </summary>
		/// <param name="evtArgs"></param>
		void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs);

		void SetDefoultPropertyFont();

		void SetOrder();

		/// <summary>
		/// Has an overload that takes the object to restore.
		/// </summary>
		void RecoverySCObject();

		/// <summary>
		/// SCObjectをクリアする。
		/// ツリー出現対象となっているオブジェクトは消さない。
		/// </summary>
		void DisposeObject();

		/// <summary>
		/// オブジェクトタイプを取得する。
		/// </summary>
		/// <returns></returns>
		ObjectType GetObjectType();

		/// <summary>
		/// 未接続線の色を返す。
		/// </summary>
		/// <returns></returns>
		ColorInfo GetNoConnectLineColor();

		/// <summary>
		/// Z-Orderを設定する処理
		/// </summary>
		void SetDrawOrder();

		void SetBasePointIndex();

		void ImageSizeBySCObject();

		/// <summary>
		/// Gives the action used to create a project for this part.
		/// </summary>
		ActionType GetCreateProjectAction();

		/// <summary>
		/// Finds a point that can auto-connect for the given network type.
		/// </summary>
		ConnectionPoint GetAutoConnetablePoint(NetworkType findNetworkType);

		void RecoverySCObject(SCObject recoveryObject);

	}
}
