/*
 * Models a bus cable drawn as a branch line on the diagram, whose behaviour depends on the network
 * type of its SCNetworkCable object. AS cables skip Z-order alignment and get a hidden label,
 * MELSECNET cables are coloured by whether both ends are connected, and non-AS cables get a
 * tooltip built from unit list lookups. The Z-order handlers move the line to the front-most order
 * found at the units on its ends, then copy that order to the paired node through SetPairOrder.
 * Connection nodes are fetched once, cached, and added to the delete set when units are connected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// Most network-type checks here use an explicit cast to SCNetworkCable, so the part's object
	/// must be of that type or those overrides throw InvalidCastException.
	/// </summary>
	[Serializable]
	public class QnXPartsBusCable : AbstractQnXPartsBranchLine
	{
		//=========================================================
		// クラスフィールド
		//=========================================================
		/// <summary>接続している全ノードを保持する</summary>
		private NodeCollection? m_ConnectionNodes = null;
		/// <summary>コピーフラグ</summary>
		private bool m_bCopyFlag = false;

		//=========================================================
		// プロパティ
		//=========================================================
		//------------------------------------------------------------
		/// <summary>全Nodeコレクション取得</summary>
		/// <remarks>
		/// m_ConnectionNodesがnullの場合かないの場合、
		/// GetConnectionNodes()で、設定される
		/// </remarks>
		//------------------------------------------------------------
		public NodeCollection ConnectionNodes
		{
			get
			{
				// Lazy load: GetConnectionNodes is called only while the cache is null, so later
				// reads return the same collection even if connections change afterwards.
				if (this.m_ConnectionNodes == null)
				{
					m_ConnectionNodes = this.GetConnectionNodes();
				}
				return m_ConnectionNodes;
			}	//	↑run
		}	//	↑プロパティ

		//------------------------------------------------------------
		/// <summary>コピーフラグ プロパティ</summary>
		//------------------------------------------------------------
		public bool CopyFlag
		{
			get {	return this.m_bCopyFlag;	}	//	↑run
			set {	this.m_bCopyFlag = value;	}	//	↑run
		}	//	↑プロパティ

		//=========================================================
		// コンストラクタ
		//=========================================================
		public QnXPartsBusCable() : base() { }
		/// <summary>
		/// Only the base part is copied from src; in the new object the connection cache starts as
		/// null and CopyFlag as false.
		/// </summary>
		public QnXPartsBusCable(QnXPartsBusCable src): base(src) { }
		//---------------------------------------------------------
		/// <summary>クローンを作成する</summary>
		/// <returns>クローン</returns>
		//---------------------------------------------------------
		public override object Clone() { return new QnXPartsBusCable(this); }

		//---------------------------------------------------------
		/// <summary>削除したNodeCollectionを取得する</summary>
		/// <returns>削除Nodeコレクション</returns>
		//---------------------------------------------------------
		public override NodeCollection GetDeleteNodes()
		{
			// Starts from the base delete set and adds the cached connection nodes only when that
			// cache is non-empty and the shape's specific unit info lists at least one connected
			// unit; otherwise the base set is returned unchanged.
			NodeCollection nodes = base.GetDeleteNodes();
			// Node追加
			if (this.ConnectionNodes != null && this.ConnectionNodes.Count != 0)
			{
				List<uint> connectedUnitList = new List<uint>();
				connectedUnitList = (this.ShapeNode as IBaseShapeIF)!.BizService!.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;

				if (connectedUnitList != null && connectedUnitList.Count > 0)
				{
					nodes.AddRange(this.ConnectionNodes);
				}
			}

			return nodes;	//	↑run
		}	//	↑メソッド

		//---------------------------------------------------------
		/// <summary>ConnectorBase::ZOrderChangedのイベントハンドラ(AfterOperation)</summary>
		/// <remarks>
		/// 自身のオーダーが変わったら、接続しているノードと
		/// オーダーを合わせる。
		/// </remarks>
		/// <param name="evtArgs">イベント引数</param>
		//---------------------------------------------------------
		public override void EventSink_ZOrderChanged(ZOrderChangedEventArgs evtArgs)
		{
			// Null arguments are rejected before any Z-order work.
			if (evtArgs == null)
				throw new ArgumentNullException();

			// Z-order changes on text nodes are ignored, so moving a label never reorders the
			// cable.
			if (evtArgs.NodeAffected is BaseText)
			{
				return;	// テキストノードのときは何もしない
			}

			// ノードを接続している線を、前面に移動
			this.ConnectLineOrderChange();

		}	//	End of method  EventSink_ZOrderChanged

		//---------------------------------------------------------
		/// <summary>ツールチップ情報</summary>
		/// <returns>ツールチップに表示する文字列</returns>
		//---------------------------------------------------------
		public override string GetToolTipHint()
		{
			StringBuilder toolTipHintSB = new StringBuilder();
			SCNetworkCable scNetworkCable = (SCNetworkCable)this.PartsAttributes.SCObject;
			// For AS networks the result is the empty builder passed through
			// DeleteEndOfLineParagraph, so no details are shown.
			if (NetworkType.NET_AS == scNetworkCable.NetworkType)
			{
				return DeleteEndOfLineParagraph(toolTipHintSB.ToString());
			}
			// SE区分、Class、Class詳細、型式を生成
			UnitKey cableUnitKey = new UnitKey();
			// The cable's own series, class, class detail and type form the key for its unit list
			// entry, whose Text becomes the type name line.
			cableUnitKey.Series = scNetworkCable.UnitSeries;
			cableUnitKey.Class = scNetworkCable.UnitClass;
			cableUnitKey.ClassDetail = scNetworkCable.UnitClassDetail;
			cableUnitKey.Type = scNetworkCable.UnitType;
			SharedUnitListAllInfo cableUnitListInfo =
				this.Model.QnXControlDiagram.GetUnitListAllInfo(cableUnitKey, false);

			// 代表値取得
			UnitType cableTypeUnitType = new UnitType(MSFDefServiceMgr.OBJ_TY_X_BUSCABLE);
			// A second key built from the fixed OBJ_TY_X_BUSCABLE unit type yields the
			// representative cable type name, which is shown first.
			UnitKey cableTypeUnitKey = new UnitKey();
			cableTypeUnitKey.Series = cableTypeUnitType.Series;
			cableTypeUnitKey.Class = cableTypeUnitType.Class;
			cableTypeUnitKey.ClassDetail = cableTypeUnitType.ClassDetail;
			cableTypeUnitKey.Type = cableTypeUnitType.Type;
			SharedUnitListAllInfo cableTypeUnitListInfo =
				this.Model.QnXControlDiagram.GetUnitListAllInfo(cableTypeUnitKey ,false);	//	リストに該当するユニットが無くても、エラーにしない
			// A null result from either lookup ends the tooltip with a NullReferenceException
			// instead of showing partial text.
			if (cableUnitListInfo == null ||
				cableTypeUnitListInfo == null)
			{
				throw new NullReferenceException();
			}

			// Each entry is a caption and a value, each followed by IDS_ALL_PARAGRAPH; the
			// separator left after the last entry is handled by DeleteEndOfLineParagraph at the
			// end.
			toolTipHintSB.Append(MSGResources.IDS_TOOLTIP_CABLETYPENAME);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHintSB.Append(cableTypeUnitListInfo.Text);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHintSB.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHintSB.Append(cableUnitListInfo.Text);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// オブジェクト名、オブジェクト名接尾語
			String objName = this.PartsAttributes.GetObject().ObjectName;
			// The object ID is appended directly after the object name with no separator, so both
			// form one value line.
			String objID = this.GetObjectID();
			toolTipHintSB.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			toolTipHintSB.Append(objName);
			toolTipHintSB.Append(objID);
			toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			// 抵抗
			if( 0 < cableUnitListInfo.CableResistance)
			{
				// Resistance appears only when positive; zero or a negative value drops the whole
				// entry, caption included. For example, 12 gives the caption, then 12 followed by
				// the resistor unit text.
				toolTipHintSB.Append(MSGResources.IDS_TOOLTIP_RESISTANCE);
				toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
				toolTipHintSB.Append(cableUnitListInfo.CableResistance);
				toolTipHintSB.Append(MSGResources.IDS_BUSCABLE_RESISITOR_UNIT);
				toolTipHintSB.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}
			// コメント
			toolTipHintSB.Append(this.GetToolTipHintComment());


			return DeleteEndOfLineParagraph(toolTipHintSB.ToString());
		}  //	End of method GetToolTipHint

		//---------------------------------------------------------
		/// <summary>
		/// ConnectorBase::ConnectionCollectionChangedのイベントハンドラ(AfterOperation)
		/// 自身のオーダーが変わったら、接続しているノードと
		/// オーダーを合わせる。
		/// </summary>
		/// <param name="evtArgs">イベント引数</param>
		//---------------------------------------------------------
		public override void ConnectLineOrderChange(CollectionExEventArgs evtArgs)
		{
			// Null arguments are rejected before the network check.
			if (evtArgs == null)
				throw new ArgumentNullException();

			// AS cables keep their Z-order untouched by collection changes.
			if (((SCNetworkCable)PartsAttributes.GetObject()).NetworkType == NetworkType.NET_AS)
			{
				// ASネットワークの場合は、何もしない
				return;
			}

			ConnectorBase line = (ConnectorBase)this.ShapeNode;
			Node? fromNode = (Node?)line.FromNode;
			Node? toNode = (Node?)line.ToNode;

			// A line with neither end attached has nothing to align with.
			if (fromNode == null && toNode == null)
			{	// 両方のノードが null の時は何もしない
				return;
			}

			// Removing or clearing leaves the order as it is; only other change types go on to
			// reorder the line.
			if (CollectionExChangeType.Remove == evtArgs.ChangeType)
			{
				// オーダー変更以外の処理ではオーダーを変更しない
				return;
			}
			else if (CollectionExChangeType.Clear == evtArgs.ChangeType)
			{
				// SP-6320対応 ブランチライン：未設計：接続ドット有（青ドット）で図面比較後、ブランチラインの片側のみWN常時通信生存監視の時、
				// 「図面変更完了」ダイアログにてOKを押下すると、正しく次期バージョン図面情報が表示されず図区のZオーダーが未設計に上書きされる。
				return;
			}
			NodeCollection uniqueNodes = new NodeCollection();
			NodeCollection nodesFrom = new NodeCollection();
			NodeCollection nodesTo = new NodeCollection();

			// 接続しているユニットについているすべてのノードを取得
			if (fromNode != null)
			{
				// A unit bitmap end contributes all nodes of its unit in Z-order sequence; any
				// other from end contributes only itself, and the to end is gathered only when it
				// is a unit bitmap.
				if (fromNode is QnXBaseUnitBitmap)
				{
					nodesFrom = ((QnXPartsBaseUnit)
						((IBaseShapeIF)fromNode).BizService)!.GetAllNodeByOrderForZOrder();
				}
				else
				{
					nodesFrom.Add(fromNode);
				}

				uniqueNodes.AddRange(nodesFrom);
			}
			if (toNode != null && toNode is QnXBaseUnitBitmap)
			{
				nodesTo = ((QnXPartsBaseUnit)((IBaseShapeIF)toNode).BizService)!.GetAllNodeByOrderForZOrder();
				uniqueNodes.AddRange(nodesTo);
			}

			// 一番手前の値を取得して、オーダーを更新

			int order = 0;
			// The target is the largest ZOrder among the two end nodes and their paired nodes,
			// starting from 0.
			if (fromNode != null)
			{
				if (fromNode.ZOrder > order)
				{
					order = fromNode.ZOrder;
				}
				// Only parts implementing IBasePartsShapeIF have a Pair; for any other node the
				// pair is treated as absent.
				Node? fromNodePair = ((fromNode is IBasePartsShapeIF) ? ((IBasePartsShapeIF)fromNode).Pair : null);
				if (fromNodePair != null && fromNodePair.ZOrder > order)
				{
					order = fromNodePair.ZOrder;
				}
			}
			if (toNode != null)
			{
				if (toNode.ZOrder > order)
				{
					order = toNode.ZOrder;
				}
				Node? toNodePair = ((toNode is IBasePartsShapeIF) ? ((IBasePartsShapeIF)toNode).Pair : null);
				if (toNodePair != null && toNodePair.ZOrder > order)
				{
					order = toNodePair.ZOrder;
				}
			}

			// Example: with ends at 3 and 6 the order is 6. A line at 2 is raised to 6, while a
			// line at 9 in a root of 20 children gets 7, so it can move back to just in front of
			// the ends.
			if (this.ShapeNode.ZOrder < order)
			{
				// 対象ノードのZオーダーが取得したZオーダーより小さい場合は、
				// 取得したZオーダーその値でオーダーを更新する
				this.ShapeNode.ZOrder = order;
			}
			else
			{
				// 対象ノードのZオーダーが取得したZオーダーより大きいときは、
				// +1した値でオーダーを更新する
				if (order < (this.ShapeNode.Root.ChildCount - 1))
				{
					// The increment is capped at the last child index, ChildCount - 1; with 8
					// children and order 7 the line stays at 7.
					order++;
				}

				this.ShapeNode.ZOrder = order;
			}


			// 対象ノードのオーダーをペアに設定する
			this.SetPairOrder(this.ShapeNode.ZOrder);

		}	//	End of method  ConnectLineOrderChange

		//---------------------------------------------------------
		/// <summary>ラベル文字列を設定する</summary>
		/// <remarks>親クラスの引数を必ず同じくすること</remarks>
		/// <param name="labelString">ラベル文字列</param>
		//---------------------------------------------------------
		protected override void SetLabelString(string labelString)
		{
			// The network type is read through the shape's BizService rather than this part's own
			// PartsAttributes.
			NetworkType networkType =
				((SCNetworkCable)((IBasePartsShapeIF)this.ShapeNode)!.BizService.PartsAttributes.GetObject()).NetworkType;
			if (NetworkType.NET_AS == networkType)
			{
				// For AS cables nothing is done on reload, so the saved label stays as loaded;
				// otherwise the AS routine sets the text and then hides it.
				if (false == this.IsReLoad)
				{
					// ASネットワークの場合は、テキストは作成手順が他のものと違うので、専用メソッドに
					this.SetLabelStringASLINK(labelString);
				}
			}
			else
			{
				// それ以外はテキストは親クラスのメソッドを呼ぶ
				base.SetLabelString(labelString);	// SE613044	引数固定のため修正
			}
		}	//	End of method  SetLabelString

		//---------------------------------------------------------
		/// <summary>初期化を行う</summary>
		/// <param name="isReLoad">true：保存データの再読み込み、false：通常時</param>
		//---------------------------------------------------------
		public override void InitializeNode(bool isReLoad)
		{
			// Base initialization runs first; the remaining steps return quietly when the shape is
			// not a part shape, its object is not an SCNetworkCable, or the line is not a
			// BaseOrthogonalConnector.
			base.InitializeNode(isReLoad);

			IBasePartsShapeIF? shape = this.ShapeNode as IBasePartsShapeIF;
			if (shape == null)
			{
				return;
			}

			SCNetworkCable? scObject
				= shape.BizService.PartsAttributes.GetObject() as SCNetworkCable;
			if (scObject == null)
			{
				return;
			}
			// Only MELSECNET cables have their unit configuration type overridden; other network
			// types keep what the base set.
			if (NetworkType.NET_MELSECNET == scObject.NetworkType)
			{
				BaseOrthogonalConnector? connLine = this.ShapeNode as BaseOrthogonalConnector;
				if (connLine == null)
				{
					return;
				}

				// ネットワークタイプがMNである場合は、始点終点に接続ユニットがあるかで直線か矢印配置するので
				// 始点の下位系で矢印表示のルーチンに入らなくなるように、ユニット区分を配線に変更する
				connLine.iUnitConfigType = (int)UnitConfigType.PipingSubunit;
			}
		}	// ↑メソッド

		//---------------------------------------------------------
		/// <summary>線色を取得する</summary>
		/// <returns>線色(ColorInfo)</returns>
		//---------------------------------------------------------
		protected override ColorInfo GetLineColor()
		{
			// NONEIMAGE_EX is the colour for network types other than AS and MELSECNET.
			ColorInfo color = PartsAttributes.DataManager.GetColorInfo(ColorIndex.NONEIMAGE_EX);

			// プロパティびょう打ちから色を取得する
			SCNetworkCable scNetworkCable = (SCNetworkCable)this.PartsAttributes.SCObject;
			// AS cables use one fixed colour; MELSECNET cables use one colour with a single end
			// connected and another with both, recomputed on each call.
			if (scNetworkCable.NetworkType == NetworkType.NET_AS)
			{
				// ASネットワークの場合
				color = PartsAttributes.DataManager.GetColorInfo(ColorIndex.BUS_CABLE_AS_HIT);
			}
			else if (scNetworkCable.NetworkType == NetworkType.NET_MELSECNET)
			{
				// MNネットワークの場合
				if (false == this.IsBothConnected())
				{
					// 片側のみ接続の場合
					color = PartsAttributes.DataManager.GetColorInfo(ColorIndex.BUS_CABLE_MN_ONLY_ONE_CONNECT);
				}
				else
				{
					// 両者接続の場合
					color = PartsAttributes.DataManager.GetColorInfo(ColorIndex.BUS_CABLE_MN_BOTH_CONNECT);
				}
			}
			return color;
		}	//	End of method  GetLineColor

		//- 以下 内部メソッド(Navigator⇔WODiagramTools 間のみ) ---

		//---------------------------------------------------------
		/// <summary>
		/// ConnectorBase::ZOrderChanged のイベントハンドラから呼ばれる
		/// 自身のオーダーが変わったら、接続しているノードと
		/// オーダーを合わせる。
		/// </summary>
		//---------------------------------------------------------
		private void ConnectLineOrderChange()
		{
			// AS cables skip Z-order alignment on this path too.
			if (((SCNetworkCable)PartsAttributes.GetObject()).NetworkType == NetworkType.NET_AS)
			{
				// ASネットワークの場合は、何もしない
				return;
			}

			ConnectorBase line = (ConnectorBase)this.ShapeNode;
			// Only unit bitmap ends are used here; any other end node type is treated as absent.
			QnXBaseUnitBitmap? fromNode = line.FromNode as QnXBaseUnitBitmap;
			// Ends that are not unit bitmaps become null, so a line between two non-unit nodes
			// keeps its order.
			QnXBaseUnitBitmap? toNode = line.ToNode as QnXBaseUnitBitmap;

			if (fromNode == null && toNode == null)
			{	// 両方のノードが null の時は何もしない。
				return;
			}

			// 一番手前の値を取得して、オーダーを更新する。
			int order = 0;

			// 接続しているユニットについているすべてのノードを取得
			NodeCollection nodesFrom = new NodeCollection();
			NodeCollection nodesTo = new NodeCollection();
			NodeCollection uniqueNodes = new NodeCollection();
			if (fromNode != null)
			{
				nodesFrom =
					((QnXPartsBaseUnit)((IBaseShapeIF)fromNode).BizService)!
					.GetAllNodeByOrderForZOrder();
				uniqueNodes.AddRange(nodesFrom);
			}
			if (toNode != null)
			{
				nodesTo =
					((QnXPartsBaseUnit)((IBaseShapeIF)toNode).BizService)!
					.GetAllNodeByOrderForZOrder();
				uniqueNodes.AddRange(nodesTo);
			}

			// The line takes the largest ZOrder among all nodes of both end units, starting from
			// 0; for example, nodes at 2, 7 and 4 give 7. Unlike the collection-change handler,
			// there is no +1 step.
			foreach (Node node in uniqueNodes)
			{
				// 比較ノードのZオーダーが取得したZオーダーより大きい場合は、値を交換する
				order = Math.Max(order, node.ZOrder);
			}

			// The same order goes to the pair, so the line and its paired node share one Z-order.
			this.ShapeNode.ZOrder = order;

			// 対象ノードのオーダーをペアに設定
			this.SetPairOrder(order);

		}	// ↑メソッド




		//---------------------------------------------------------
		/// <summary>
		/// ASLINKのラベル文字列を設定する
		/// このメソッドをオーバーライドしたメソッドではbase.SetLabelString(labelString) の下で以下メソッドを必ず呼ぶこと
		/// this.SetLabelStringASLINK(labelString);
		/// </summary>
		/// <param name="labelString">ラベル文字列</param>
		//---------------------------------------------------------
		public void SetLabelStringASLINK(string labelString)
		{
			// SE613044	引数固定のため、変更不可。共通処理を呼ぶ。
			base.SetLabelString(labelString);

			// ASLINKの場合は、テキストは不要なので表示状態を解除する
			BaseText? aslinkText = (this.ShapeNode is IBasePartsShapeIF ?
			((IBasePartsShapeIF)this.ShapeNode).Pair : null) as BaseText;
			
			// After the base label is set, the paired text is hidden, leaving AS cables with no
			// visible label; text that is already hidden is left as it is.
			if (aslinkText!.Visible)
			{
				aslinkText.Visible = false; // テキストの表示を解除する
			}
		}	// ↑メソッド
	}	//	↑クラス
}	//	↑名前空間
