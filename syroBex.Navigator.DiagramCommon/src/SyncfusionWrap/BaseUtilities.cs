/*
 * Provides the port, hit-test, drawing, disposal and unit-check helpers used by a diagram editor,
 * all working against the model held in `document`. Port searches walk `document.Nodes` and
 * descend into `BaseGroup` children. Each candidate port's position is mapped into model
 * coordinates through the parent transforms. Distances are rounded to one decimal, every port tied
 * at the current minimum is kept, and ties are settled by sorting with `PossiblePortOrder`.
 * Connector moves are recorded as clones in two steps: `AddMouseDownConnectNodes` stores the
 * "Prev" endpoints before the move, and `AddMouseUpConnectNodes` copies them and adds the "Next"
 * endpoints after it. Several unit checks read and lazily fill each node's
 * `ConnectedObjectIDArray` through `SetObjectID`, so those checks also change that dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.Config.MSFData;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// The base class of utilities
	/// </summary>
	public class BaseUtilities
	{
		#region Member variables

		/// <summary>
		/// Model object
		/// </summary>
		private BaseModel m_document;

		#endregion

		#region public access method

		/// <summary>
		/// Property of the document member
		/// </summary>
		public BaseModel document
		{
			// Most methods read `Nodes`, `Bounds`, `MeasurementUnits` or the highlight lists
			// through this property, so it must be assigned before they are called; nothing here
			// checks it for null.
			get { return m_document; }
			set { m_document = value; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// BaseUtilities Constructor
		/// </summary>
		public BaseUtilities() { }

		#endregion

		/// <summary>
		/// GetConnectionPointAtPoint
		/// </summary>
		/// <param name="ptTesting">ptTesting</param>
        /// <param name="excludePort">選択中のポートに対して処理を行うか</param>
		/// <returns></returns>
		public virtual ConnectionPoint GetConnectionPointAtPoint(PointF ptTesting, ConnectionPoint excludePort)
		{
			//get all nodes
			NodeCollection nodes = document.Nodes;
			// Starting at `double.MaxValue` means the first port measured always becomes the
			// current nearest one.
			double dblPrevDistance = double.MaxValue;
			// Holds every port tied at the current smallest rounded distance; `CompareDistance`
			// empties it whenever a strictly closer port turns up.
			List<ConnectionPoint> portList = new List<ConnectionPoint>();
			bool bGroup = false;

			// Top-level nodes are visited in collection order, but the order does not matter for
			// the result: ties are settled later by the sort, not by which port was seen first.
			foreach (Node node in nodes)
			{
                // A group is not tested for ports of its own; only its direct children are
                // searched.
                BaseGroup group = node as BaseGroup;

                // 単位群表示
                if (group != null)
                {
                    // The true flag makes `GetPortAtPoint` shift the child's pin point and map it
                    // through the parent transforms, because child coordinates are relative to the
                    // group.
                    bGroup = true;
                    // The child count is read once before the loop, so the loop assumes the
                    // group's children are not added or removed during the search.
                    for (int i = 0, count = group.ChildCount; i < count; i++)
                    {
                        // Children without ports are skipped, so `AddPort` never has to handle an
                        // empty `Ports` collection.
                        if (group.GetChild(i).Ports.Count > 0)
                        {
                            //get all ports of the node
                            //itarate all ports and get the nearest port
                            AddPort(group.GetChild(i), ptTesting, bGroup, excludePort,
                                    ref dblPrevDistance, ref portList);
                        }
                    }
                    // Skips the top-level port check below, which would otherwise test the group
                    // node itself.
                    continue;
                }

                //get only the nodes having ports
                if (node.Ports.Count > 0)
                {
                    //get all ports of the node
                    //itarate all ports and get the nearest port
                    bGroup = false;
                    // `bGroup` is reset for plain nodes so their pin point is used as-is, with no
                    // group offset.
                    AddPort(node, ptTesting, bGroup, excludePort,
                            ref dblPrevDistance, ref portList);
                }
			}
            // 同値の場合は、ソートして最大かどうかを判断し除外する
			return SortConnectionPoint(portList);
		}

		/// <summary>
		/// GetModelPosition
		/// </summary>
		/// <param name="Port">Port</param>
		/// <returns></returns>
		public virtual PointF GetModelPosition(ConnectionPoint Port)
		{
			// A null port throws `ArgumentNullException` with no parameter name; every caller in
			// this class passes ports taken from existing nodes.
			if (Port == null)
			{
				throw new ArgumentNullException();
			}

			// 絶対位置の取得
			PointF[] ptPosition = {Port.GetPosition()};

			// 親の移動方向（x,y）を取得
			HandlesHitTesting.GetParentsTransformations(Port.Container, true).TransformPoints(ptPosition);

			// `GetPosition` gives the port's position in its container's space; transforming it
			// with the matrix from `GetParentsTransformations` for that container yields the model
			// position used for distance tests and drawing.
			return ptPosition[0];
		}

		/// <summary>
		/// InitializeConnectionPoint
		/// </summary>
		public virtual void InitializeConnectionPoint()
		{
			// Resets validation on every node in the document, recursing into groups through the
			// protected overload, so every port starts unvalidated before a new validation pass.
			foreach (Node node in document.Nodes)
			{
				InitializeConnectionPoint(node);
			}
		}

		/// <summary>
		/// GetNearestConnectionPoint
		/// </summary>
		/// <param name="point1">point1</param>
		/// <param name="point2">point2</param>
		/// <returns></returns>
		public virtual ConnectionPoint GetNearestConnectionPoint(ConnectionPoint point1, ConnectionPoint point2)
		{
			// Both ports are required: a null in either throws, even though the sort itself could
			// cope with one entry.
			if (point1 == null || point2 == null)
			{
				throw new ArgumentNullException();
			}

			// Reuses `SortConnectionPoint`, so choosing between two equally distant ports follows
			// the same `PossiblePortOrder` rule as the full search; the result is whichever of the
			// two sorts first.
			List<ConnectionPoint> portList = new List<ConnectionPoint>();
			
			portList.Add(point1);
			portList.Add(point2);
			return SortConnectionPoint(portList);
		}

		/// <summary>
		/// DrawFrameAroundPort
		/// </summary>
		/// <param name="gfx">gfx</param>
		/// <param name="port">port</param>
		/// <param name="WorkRect">WorkRect</param>
		/// <param name="controller">controller</param>
		/// <returns></returns>
		public virtual System.Drawing.Rectangle DrawFrameAroundPort(Graphics gfx, ConnectionPoint port, System.Drawing.Rectangle WorkRect, DiagramController controller)
		{
			// Throws for a null port before any drawing is done.
			if (port == null)
			{
				throw new ArgumentNullException();
			}

			Color dwColor = ToolDefine.AROUNDPORT_LINE_COLOR;
			if (!port.IsValidatedByCustom)
			{
				dwColor = ToolDefine.AROUNDPORT_LINE_ERROR_COLOR;
			}

			// Position of the port
			PointF ptPostion = GetModelPosition(port);

			// Size of port
			SizeF size = SizeF.Empty;
			// The fill is 14×14 model units at the port's model position, a little larger than the
			// 13×13 area returned as the repaint region.
			size.Width = 14f;
			size.Height = 14f;
			RectangleF ptRect = Geometry.CreateRect(ptPostion, size);

			// The fill uses the brush of a pen built from `COLOR_POSSIBLE_PORT`; the `Pen` is
			// created on every call.
			Pen pen = new Pen(ToolDefine.COLOR_POSSIBLE_PORT);
			gfx.FillRectangle(pen.Brush, ptRect);

			// refresh
			System.Drawing.Rectangle rect = GetPortRefreshRect(port);
			// The repaint area is computed in model space and then converted to client coordinates
			// through the controller, so it matches what the control must invalidate.
			rect = controller.ConvertFromModelToClientCoordinates(rect);

			// Merges the caller's running `WorkRect` with this port's area through
			// `Geometry.UpdateRectWith`, so one region can be built up over several ports and
			// repainted once.
			return Syncfusion.Windows.Forms.Diagram.Geometry.UpdateRectWith(WorkRect, rect);
		}
	
		/// <summary>
		/// GetPortRefreshRect
		/// </summary>
		/// <param name="port">port</param>
		/// <returns></returns>
		public virtual System.Drawing.Rectangle GetPortRefreshRect(ConnectionPoint port)
		{
			// Throws for a null port.
			if (port == null)
			{
				throw new ArgumentNullException();
			}

			PointF ptPostion = GetModelPosition(port);

			// Size of port
			SizeF size = SizeF.Empty;
			// A 13×13 model-space square at the port's model position, converted to an integer
			// `Rectangle` by `Geometry.ConvertRectangle`.
			size.Width = 13f;
			size.Height = 13f;
			RectangleF rectModel = Geometry.CreateRect(ptPostion, size);

			return Geometry.ConvertRectangle(rectModel);
		}

		/// <summary>
		/// DrawFrameHighLightAroundPort
		/// </summary>
		/// <param name="gfx">gfx</param>
		/// <param name="port">port</param>
		/// <param name="portColor">portColor</param>
		public virtual void DrawFrameHighLightAroundPort(Graphics gfx, ConnectionPoint port, Color portColor)
		{
			// Throws for a null port.
			if (port == null)
			{
				throw new ArgumentNullException();
			}

			PointF ptPostion = GetModelPosition(port);
			// Only X is floored; Y keeps its fraction. A port at (10.7, 20.4) is drawn at (10,
			// 20.4).
			ptPostion.X = (float)Math.Floor(ptPostion.X);
			// port size
			SizeF size = SizeF.Empty;
			// The highlight is an 8×8 square, smaller than the 14×14 frame drawn by
			// `DrawFrameAroundPort`.
			size.Width = 8f;
			size.Height = 8f;
			RectangleF rect = Geometry.CreateRect(ptPostion, size);
			Pen pen = new Pen(ToolDefine.COLOR_HIGHTLIGHT_PORT);
			gfx.FillRectangle(pen.Brush, rect);
		}

		/// <summary>
		/// GroupNodeCollection
		/// </summary>
		/// <param name="nodes">nodes</param>
		public virtual void GroupNodeCollection(NodeCollection nodes)
		{
			// A null collection throws here, unlike the dispose helpers, which return quietly.
			if (nodes == null)
			{
				throw new ArgumentNullException();
			}

			// Only parts shapes that have a business service and no pair yet look for a partner,
			// so nodes that are already paired are not paired again.
			foreach (Node node in nodes)
			{
				IBasePartsShapeIF partsShapeIF = node as IBasePartsShapeIF;

				// The partner is the first other node whose `GroupName` matches and that has no
				// pair either; see `FindNodeByGroupName`.
				if (partsShapeIF != null && partsShapeIF.Pair == null
					&& partsShapeIF.BizService != null)
				{
					// Passing `node` as the source keeps the search from matching the node with
					// itself.
					Node pair = FindNodeByGroupName(nodes, partsShapeIF.GroupName, node);
					if (pair != null)
					{
						// The link is set on both sides, so later passes see both nodes as paired
						// and skip them; the partner is treated as a `BaseText` for its side of
						// the link.
						partsShapeIF.Pair = pair;
						(pair as BaseText).Pair = node;
					}
				}
			}
		}

		/// <summary>
		/// IsInsideOfModelAndDiagram
		/// </summary>
		/// <param name="rectBounds">rectBounds</param>
		/// <param name="ptMouse">ptMouse</param>
		/// <param name="controller">controller</param>
		/// <returns></returns>
		public virtual bool IsInsideOfModelAndDiagram(RectangleF rectBounds, PointF ptMouse, DiagramController controller)
		{
			// Throws when `controller` is null; `document` must also be set.
			if (controller == null)
			{
				throw new ArgumentNullException();
			}

			// x,y となり部分矩形
			bool bRet = IsInsideOfModelAndDiagram(ptMouse, controller);

			// 単位モデル矩形
			RectangleF rectModelBounds = MeasureUnitsConverter.ToPixels(document.Bounds, document.MeasurementUnits);

			// The rectangle is checked only when the mouse check passed. It must be non-empty and
			// lie entirely inside the model bounds converted to pixels; note that
			// `RectangleF.Contains` here uses the model rectangle's real location.
			if (bRet)
			{
				bRet = !rectBounds.IsEmpty && rectModelBounds.Contains(rectBounds);
			}

			return bRet;
		}

		/// <summary>
		/// IsInsideOfModelAndDiagram
		/// </summary>
		/// <param name="pointList">pointList</param>
		/// <param name="ptMouse">ptMouse</param>
		/// <param name="controller">controller</param>
		/// <returns></returns>
		public virtual bool IsInsideOfModelAndDiagram(List<PointF> pointList, PointF ptMouse, DiagramController controller)
		{
			// Throws when `controller` is null.
			if (controller == null)
			{
				throw new ArgumentNullException();
			}

			// Starts from the mouse-position check; each point in the list can then only turn the
			// result from true to false.
			bool bRet = IsInsideOfModelAndDiagram(ptMouse, controller);
			RectangleF rectModelBounds = MeasureUnitsConverter.ToPixels(document.Bounds, document.MeasurementUnits);
			// Once `bRet` is false the remaining points are skipped; an empty list leaves the
			// result equal to the mouse check.
			foreach (PointF ptTemp in pointList)
			{
				if (bRet)
				{
					// Uses the protected `Contains`, which compares against the model's width and
					// height measured from the origin and ignores the rectangle's own location.
					bRet = Contains(rectModelBounds, ptTemp);
				}
			}

			return bRet;
		}

		/// <summary>
		/// IsInsideOfModelAndDiagram
		/// </summary>
		/// <param name="ptMouse">ptMouse</param>
		/// <param name="controller">controller</param>
		/// <returns></returns>
		public virtual bool IsInsideOfModelAndDiagram(PointF ptMouse, DiagramController controller)
		{
			// Throws when `controller` is null.
			if (controller == null)
			{
				throw new ArgumentNullException();
			}

			bool bRet = false;
			// The parent control's `Bounds` are in its container's coordinates, and the mouse
			// point is compared against them as given, so the caller must pass a point in that
			// same space.
			RectangleF rectDiagramBounds = (RectangleF)controller.ParentControl.Bounds;
			// An empty control rectangle always gives false.
			bRet = !rectDiagramBounds.IsEmpty && rectDiagramBounds.Contains(ptMouse);
			// Only a point inside the control is converted and tested against the model, so points
			// outside the control never reach `ConvertToModelCoordinates`.
			if( bRet )
			{
				// モデル座標に変換
				PointF ptLocation = controller.ConvertToModelCoordinates(ptMouse);

				// 単位モデル矩形
				RectangleF rectModelBounds = MeasureUnitsConverter.ToPixels(document.Bounds, document.MeasurementUnits);

				// Edges are inclusive from zero. With a model of 1000×800 pixels, (1000, 5) gives
				// true and (-0.1, 5) gives false.
				bRet = Contains( rectModelBounds, ptLocation);
			}
			return bRet;
		}

		/// <summary>
		/// IsEqualConnectPointContainer
		/// </summary>
		/// <param name="ConnectPoint1">ConnectPoint1</param>
		/// <param name="ConnectPoint2">ConnectPoint2</param>
		/// <returns></returns>
		public virtual bool IsEqualConnectPointContainer(ConnectionPoint ConnectPoint1, ConnectionPoint ConnectPoint2)
		{
			// Two nulls count as equal containers; exactly one null counts as different; otherwise
			// the containers are compared with `Equals`.
			bool bRet = false;

			if(( ConnectPoint1 == null && ConnectPoint2 == null ) 
				|| ( ConnectPoint1 != null && ConnectPoint2 != null && ConnectPoint1.Container.Equals(ConnectPoint2.Container ) ))
			{
				bRet = true;
			}
			
			return bRet;
		}

		/// <summary>
		/// ClearHightLigthPortsAndRectDisplayPC
		/// </summary>
		public virtual void ClearHightLigthPortsAndRectDisplayPC()
		{
			// Empties the highlighted-port list in place rather than replacing it, so other
			// references to it see the change.
			if (document.HighLightPorts != null)
			{
				document.HighLightPorts.Clear();
			}
			// Drops the per-port rectangle array entirely; `SetHighLightPorts` builds a new one
			// sized to the new port list.
			if (document.RectDisplayPC != null)
			{
				document.RectDisplayPC = null;
			}
		}

		/// <summary>
		/// SetHighLightPorts
		/// </summary>
		/// <param name="Node">Node</param>
		public virtual void SetHighLightPorts(Node Node)
		{
			// `Node` must be non-null; the port list below is collected from every node in the
			// document.
			if (Node == null)
			{
				throw new ArgumentNullException();
			}

			// Collects every validated, connectable port on main nodes, including ports on group
			// children, through `GetHighLightPorts`.
			ArrayList portList = new ArrayList();

			foreach (Node node in document.Nodes)
			{

				GetHighLightPorts(node, ref portList);

			}
			if (portList != null)
			{
				// RectDisplayPC count change
				System.Drawing.Rectangle[] rectDPC = new System.Drawing.Rectangle[portList.Count];
				// The list and an array of empty rectangles of the same length are set together,
				// so index i in `RectDisplayPC` belongs to port i in `HighLightPorts`.
				document.HighLightPorts = portList;
				document.RectDisplayPC = rectDPC;
			}
		}

		/// <summary>
		/// 一番近いのポートを取得する
		/// </summary>
		/// <param name="ptMouse">座標</param>
		/// <returns>一番近くのポート</returns>
		public virtual ConnectionPoint GetAtuoConnectionPoint(PointF ptMouse)
		{
			//get all nodes
			double dblPrevDistance = double.MaxValue;
			// Holds the ports tied at the smallest rounded distance, as in
			// `GetConnectionPointAtPoint`.
			List<ConnectionPoint> portList = new List<ConnectionPoint>();			
			ConnectionPoint port = null;
			float fMeasuredLength = 0;

			//itarate all nodes
			foreach (Node node in document.Nodes)
			{
				// Only nodes implementing `IBaseConnectableIF` take part; each reports its own
				// nearest port and distance, so no transform or bounds work is done here.
				IBaseConnectableIF iConnector = node as IBaseConnectableIF;

				//get only the nodes having ports
				if (iConnector != null)
				{
					// Both out values are cleared before each call so that a result from the
					// previous node cannot be carried over.
					fMeasuredLength = 0;
					port = null;
					iConnector.GetPortShortestDistanceToPoint(ptMouse, out port, out fMeasuredLength);
					// A node that reports no port is ignored. Otherwise its distance is rounded
					// and merged into the running minimum, and ties are settled by
					// `SortConnectionPoint`.
					if (port != null)
					{
						CompareDistance(fMeasuredLength, port,
						                ref dblPrevDistance, ref portList);
					}
				}
			}
            // 同値の場合は、ソートして最大かどうかを判断し除外する
            return SortConnectionPoint( portList );
		}

		/// <summary>
		/// AddMouseUpConnectNodes
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="MouseDownNode">MouseDownNode</param>
		public virtual void AddMouseUpConnectNodes(Node node, IBaseConnectorIF MouseDownNode)
		{
			// ガード
			if (node == null)
			{
				// Throws for a null node.
				throw new ArgumentNullException();
			}

			// Non-connectors are ignored, and so is a move that has no mouse-down snapshot; only a
			// connector with a snapshot from `AddMouseDownConnectNodes` produces an entry.
			if (node is IBaseConnectorIF  && MouseDownNode != null)
			{
				// コネクタの移動そのものを記録
				IBaseConnectorIF connector = (IBaseConnectorIF)node.Clone();
				// Prev属性をそのままコピー
				connector.PrevFromNode = MouseDownNode.PrevFromNode;
				// The "Prev" values come from the mouse-down snapshot because the live connector
				// already reflects the new connection.
				connector.PrevToNode = MouseDownNode.PrevToNode;
				// Endpoint ports are stored through `as BaseConnectionPoint` elsewhere, but here
				// the snapshot's typed values are copied directly.
				connector.PrevTailConnectionPoint = MouseDownNode.PrevTailConnectionPoint;
				connector.PrevHeadConnectionPoint = MouseDownNode.PrevHeadConnectionPoint;
				
				// From側の端点を取得し、現在結合されているデータをセット
				ConnectionPoint tailPoint = ((ConnectorBase)node).TailEndPoint.Port;
				// A free tail end (no port) records no source node and no source point.
				if (tailPoint == null)
				{
					connector.NextFromNode = null;
					connector.NextTailConnectionPoint = null;
				}
				else
				{
					// The tail end's port container is the node the connector now starts from.
					connector.NextFromNode = tailPoint.Container;
					// Set to null if the tail port is not a `BaseConnectionPoint`, even though a
					// source node was recorded.
					connector.NextTailConnectionPoint = tailPoint as BaseConnectionPoint;
				}

				// From側の端点を取得し、現在結合されているデータをセット
				ConnectionPoint headPoint = ((ConnectorBase)node).HeadEndPoint.Port;
				// Same handling for the head end: a free end records no target.
				if (headPoint == null)
				{
					connector.NextToNode = null;
					connector.NextHeadConnectionPoint = null;
				}
				else
				{
					// The head end's port container is the node the connector now ends at.
					connector.NextToNode = headPoint.Container;
					connector.NextHeadConnectionPoint = headPoint as BaseConnectionPoint;
				}

				// A clone holding both the before and after connections is added, so the pair of
				// lists on the model describes each connector move.
				document.MouseUpConnectNodes.Add((Node)connector);
			}
		}

		/// <summary>
		/// AddMouseDownConnectNodes
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="MouseDownNode">MouseDownNode</param>
		public virtual void AddMouseDownConnectNodes(Node node, ref IBaseConnectorIF MouseDownNode)
		{
			// ガード
			if (node == null)
			{
				// Throws for a null node.
				throw new ArgumentNullException();
			}


            // Non-connectors leave `MouseDownNode` untouched, so the caller's earlier value
            // survives.
            if (node is IBaseConnectorIF)
            {
                // コネクタの移動そのものを記録
                MouseDownNode = (IBaseConnectorIF)node.Clone();
                // Prev属性のセット
                ConnectionPoint tailPoint = ((ConnectorBase)node).TailEndPoint.Port;
                // Both endpoint ports are read before any field is set, so the snapshot reflects
                // the connector's state before the move.
                ConnectionPoint headPoint = ((ConnectorBase)node).HeadEndPoint.Port;

                // From側の端点を取得し、結合されているデータをセット
                if (tailPoint == null)
                {
                    // A free tail end records no previous source.
                    MouseDownNode.PrevFromNode = null;
                    MouseDownNode.PrevTailConnectionPoint = null;
                }
                else
                {
                    // The previous source node is the container of the tail port.
                    MouseDownNode.PrevFromNode = tailPoint.Container;
                    MouseDownNode.PrevTailConnectionPoint = tailPoint as BaseConnectionPoint;
                }

                // From側の端点を取得し、結合されているデータをセット
                if (headPoint == null)
                {
                    // A free head end records no previous target.
                    MouseDownNode.PrevToNode = null;
                    MouseDownNode.PrevHeadConnectionPoint = null;
                }
                else
                {
                    // The previous target node is the container of the head port.
                    MouseDownNode.PrevToNode = headPoint.Container;
                    MouseDownNode.PrevHeadConnectionPoint = headPoint as BaseConnectionPoint;
                }

                // Next属性は、後でセットするため初期化しておく
                MouseDownNode.NextFromNode = null;
                // The "Next" fields are cleared here and filled in only on the mouse-up clone, so
                // a mouse-down entry never carries stale targets.
                MouseDownNode.NextToNode = null;
                MouseDownNode.NextTailConnectionPoint = null;
                MouseDownNode.NextHeadConnectionPoint = null;

                // The same clone is stored in the model list and returned through `ref`, so the
                // caller can pass it to `AddMouseUpConnectNodes`.
                document.MouseDownConnectNodes.Add((Node)MouseDownNode);
            }
		}

        /// <summary>
        /// IsMouseOnLabelRect
        /// </summary>
        /// <param name="group">group</param>
        /// <param name="mouseLocation">mouseLocation</param>
        /// <returns></returns>
        public virtual bool IsMouseOnLabelRect(BaseGroup group, PointF mouseLocation)
        {
            // ガード
            if (group == null)
            {
                // Throws for a null group.
                throw new ArgumentNullException();
            }

            bool bRet = false;

            // 初期位置のセット
            PointF[] ptLocation = { mouseLocation };

            // 面実装ユニットかのチェック
            foreach (Node node in group.Nodes)
            {
                // Any child that is not a `BaseBitmap`, or that cannot attach, makes the result
                // false at once; an empty group passes this check.
                BaseBitmap baseBitmap = node as BaseBitmap;
                if (baseBitmap == null)
                {
                    return bRet;
                }
                if (!baseBitmap.CanAttach)
                {
                    return bRet;
                }
            }

            // 位置の取得（単位群だけの分）
            Matrix mtxTransform = group.GetTransformations();
            // The group's own transforms, its flips and then its parents' transforms are combined,
            // and the matrix is inverted to map the model point back into the group's local space.
            group.AppendFlipTransforms(mtxTransform);
            mtxTransform.Multiply(HandlesHitTesting.GetParentsTransformations(group), MatrixOrder.Append);
            mtxTransform.Invert();
            // After the transform, `ptLocation[0]` is the mouse point in the group's own
            // coordinates.
            mtxTransform.TransformPoints(ptLocation);

            // y軸の比較
            if (ptLocation[0].Y <= 24f)
            {
                // A local Y at or above 24 from the top counts as the label strip: Y = 10 gives
                // true and Y = 30 gives false. Negative Y, above the top edge, also gives true.
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// IsMouseOnLabelRect
        /// </summary>
        /// <param name="bitmapNode">bitmapNode</param>
        /// <param name="mouseLocation">mouseLocation</param>
        /// <returns></returns>
        public virtual bool IsMouseOnLabelRect(BaseBitmap bitmapNode, PointF mouseLocation)
        {
            // ガード
            if (bitmapNode == null)
            {
                // Throws for a null node.
                throw new ArgumentNullException();
            }

            bool bRet = false;
            // 面実装ユニットかのチェック
            if (!bitmapNode.CanAttach)
            {
                // A node that cannot attach never reports a label hit.
                return bRet;                
            }
            // 初期位置のセット
            PointF[] ptLocation = {mouseLocation};

            // 位置の取得（ユニットだけの分）
            Matrix mtxTransform = bitmapNode.GetTransformations();
            // The same inverse transform as the group overload, built from this node's own
            // transforms, flips and parents.
            bitmapNode.AppendFlipTransforms(mtxTransform);
            mtxTransform.Multiply(
                HandlesHitTesting.GetParentsTransformations(bitmapNode), MatrixOrder.Append);
            mtxTransform.Invert();
            mtxTransform.TransformPoints(ptLocation);

            // y軸の比較
            if (ptLocation[0].Y <= 24f)
            {
                // Uses the same 24-unit threshold on local Y as the group overload.
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
		/// SCObjectDispose
		/// </summary>
		/// <param name="nodes">nodes</param>
		public virtual void SCObjectDispose(NodeCollection nodes)
		{
			// A null collection is ignored silently.
			if (nodes == null)
			{
				return;
			}

			// スコープを付けてSCオブジェクトをDISPOSEする為　foreach　でループする
			foreach (Node node in nodes)
			{
				//get only the nodes having underling iBaseShape
				IBaseShapeIF shapeIF = node as IBaseShapeIF;
				// Only one level of grouping is handled: each direct child of a group has its
				// business object disposed, without checking whether the child is a text node.
				if (shapeIF is BaseGroup)
				{
					BaseGroup group = shapeIF as BaseGroup;
					for (int i = 0; i < group.ChildCount; i++)
					{
						IBaseShapeIF item = group.GetChild(i) as IBaseShapeIF;
						if (item.BizService != null)
						{
							item.BizService.DisposeObject();
						}
					}
				}
				else if (shapeIF != null && !(node is BaseText)
					&& shapeIF.BizService != null)
				{
					// Text nodes outside groups are skipped, and their business objects are left
					// as they are.
					shapeIF.BizService.DisposeObject();
				}
			}
		}

		/// <summary>
		/// GetPortPosCon
		/// </summary>
		/// <param name="ptSnapping">ptSnapping</param>
		/// <param name="CurrentPort">CurrentPort</param>
		/// <param name="bCurrentPort">bCurrentPort</param>
		/// <param name="Port">Port</param>
		public virtual void GetPortPosCon(PointF ptSnapping, ConnectionPoint CurrentPort, ref bool bCurrentPort, ref ConnectionPoint Port)
		{
			// 現在のポート内にあるか
			bCurrentPort = IsInsideCurrentPointContainer(ptSnapping, CurrentPort);

			// スナップポイントのポートを取得する
			Port = GetConnectionPointAtPoint(ptSnapping, null);

			// 異なるポートの場合
			bool bIsDifferPort = IsDifferPort(CurrentPort, Port);

			// Runs only when the snap point lies within the current port's extended container area
			// and the nearest port found is a different, non-null port.
			if (bCurrentPort && bIsDifferPort)
			{
				// モデル上の位置
				PointF CurrentPortPos = GetModelPosition(CurrentPort);
				PointF PortPos = GetModelPosition(Port);
				double dblDistance = Geometry.PointDistance(ptSnapping, CurrentPortPos);
				double dblDistance2 = Geometry.PointDistance(ptSnapping, PortPos);

				// Raw distances are compared here without rounding, unlike `CompareDistance`. For
				// example, 5.0 to the current port against 7.2 to the new one keeps the current
				// port.
				if (dblDistance < dblDistance2)
				{
					Port = CurrentPort;
				}
				else if (dblDistance == dblDistance2)
				{
					// An exact tie is settled by `PossiblePortOrder`, the same rule used by the
					// port searches.
					Port = GetNearestConnectionPoint(CurrentPort, Port);
				}

				// When the chosen port is not the current one, `bCurrentPort` is cleared, so the
				// caller treats the drop as a new connection.
				if (!(Port.Equals(CurrentPort)))
				{
					// 同辺でないので再接続
					bCurrentPort = false;
				}
			}
			else if (bCurrentPort && Port == null)
			{
				// 現在接続されているポートのセット（現在接続されているポートがあり、スナップポートがない場合）
				Port = CurrentPort;
			}
		}

		/// <summary>
		/// IsInsideCurrentPointContainer
		/// </summary>
		/// <param name="ptSnapping">ptSnapping</param>
		/// <param name="CurrentConnectionPoint">CurrentConnectionPoint</param>
		/// <returns></returns>
		public virtual bool IsInsideCurrentPointContainer(PointF ptSnapping, ConnectionPoint CurrentConnectionPoint)
		{
			// A null current point gives false.
			bool bRet = false;

			if (null != CurrentConnectionPoint)
			{
				Node node = CurrentConnectionPoint.Container;
				// The container's unrotated pixel bounds supply the size of the search area.
				RectangleF boundingRectangle = node.GetBoundingRectangle(MeasureUnits.Pixel, false);
				PointF[] pinPoint = { node.PinPoint };

				// 親が単位群なら座標補正
				BaseGroup group = node.Parent as BaseGroup;
				// For a child of a `BaseGroup`, the pin point is shifted left by the truncated
				// bounds left and then mapped through the parent transforms into model space, the
				// same adjustment `GetPortAtPoint` makes.
				if (group != null)
				{
					Matrix mtxTransformations = HandlesHitTesting.GetParentsTransformations(node, true);
					pinPoint[0].X -= (int)boundingRectangle.Left;
					mtxTransformations.TransformPoints(pinPoint);
				}

				// The area is 64 larger in each dimension than the node: a 100×40 node gives a
				// 164×104 area placed at the pin point by `Geometry.CreateRect`.
				float recWidth = boundingRectangle.Width + 64f;
				float recHeight = boundingRectangle.Height + 64f;
				SizeF recSize = new SizeF(recWidth, recHeight);

				boundingRectangle = Geometry.CreateRect(pinPoint[0], recSize);

				// `RectangleF.Contains` includes the left and top edges and excludes the right and
				// bottom edges.
				if (boundingRectangle.Contains(ptSnapping))
				{
					bRet = true;
				}
			}

			return bRet;
		}

		/// <summary>
		/// IsAllDifferPort
		/// </summary>
		/// <param name="Port1">Port1</param>
		/// <param name="Port2">Port2</param>
		/// <returns></returns>
		public virtual bool IsAllDifferPort(ConnectionPoint Port1, ConnectionPoint Port2)
		{
			// True when exactly one port is null, or when both are non-null and not equal; false
			// when both are null or equal. `GetPortAtPoint` relies on this so that a null exclude
			// port excludes nothing.
			bool bRet = false;

			if ((Port1 != null && Port2 != null && !Port1.Equals(Port2))
				|| (Port1 == null && Port2 != null)
				|| (Port1 != null && Port2 == null))
			{
				bRet = true;
			}

			return bRet;
		}

		/// <summary>
		/// IsDifferPort
		/// </summary>
		/// <param name="Port1">Port1</param>
		/// <param name="Port2">Port2</param>
		/// <returns></returns>
		public virtual bool IsDifferPort(ConnectionPoint Port1, ConnectionPoint Port2)
		{
			// Unlike `IsAllDifferPort`, a null on either side gives false, so only two distinct
			// real ports count as different.
			bool bRet = false;

			if (Port1 != null && Port2 != null && !Port1.Equals(Port2))
			{
				bRet = true;
			}

			return bRet;
		}

		/// <summary>
		/// GetCurrentPortAtPoint
		/// </summary>
		/// <param name="ptTesting">ptTesting</param>
		/// <returns></returns>
		public ConnectionPoint GetCurrentPortAtPoint(PointF ptTesting)
		{
			// The node collection is cast to `CollectionEx` and sorted in place, so the document's
			// own node order is changed as a side effect.
			CollectionEx nodes = (CollectionEx)document.Nodes;
			ConnectionPoint port = null;
            List<ConnectionPoint> liPorts = new List<ConnectionPoint>();

            // ポート検索の新仕様で2番目に近いポートも取得する
            //  位置が100mmなど桁数が多いと座標が一致で接続済みと判断されてしまう
            nodes.Sort(new ReverseZOrderComparer());
			// The first validated port found in the sorted order is returned at once. Unvalidated
			// ports that still allow connections are kept as fallbacks.
			foreach (Node node in nodes)    
			{
				port = GetCurrentPortAtPoint(node, ptTesting);
				if (port != null && port.IsValidatedByCustom)
				{
					// ポート検索の新仕様で1番目と2番目に近いポートの座標を同値判定すると、
                    //    同値判定まで行えないので訂正
                    return port;
				}
                else if (null != port && 0 < port.ConnectionsLimit)
                {
                    // Fallback ports keep their sorted order.
                    liPorts.Add(port);
                }
            }
            // 取得したリストの1番目を初期値とする
            if (0 < liPorts.Count)
            {
                // With no validated port, the first fallback is returned; null means no node had a
                // port under the point.
                return liPorts[0];
            }

			return null;
		}

		/// <summary>
		/// CloneWithLightMode
		/// </summary>
		/// <param name="nodeOrg">nodeOrg</param>
		/// <returns></returns>
		public virtual Node CloneWithLightMode(Node nodeOrg)
		{
			// Only `BaseBitmapImage` nodes get the light clone; all other nodes use their normal
			// `Clone`.
			Node nodeRet = null;
			BaseBitmapImage partsBitmapImage = nodeOrg as BaseBitmapImage;
			if (partsBitmapImage != null)
			{
				bool bLgihtCloneMode = partsBitmapImage.LightCloneMode;

				// The flag is forced on just for the clone and then put back to its previous
				// value, so the original node's mode is unchanged afterwards.
				partsBitmapImage.LightCloneMode = true;
				nodeRet = partsBitmapImage.Clone() as Node;
				partsBitmapImage.LightCloneMode = bLgihtCloneMode;

			}
			else
			{
				nodeRet = nodeOrg.Clone() as Node;
			}
			return nodeRet;
		}

		/// <summary>
		/// GetBoundingRectGroupItems
		/// </summary>
		/// <param name="nodes">nodes</param>
		/// <returns></returns>
		public RectangleF GetBoundingRectGroupItems(NodeCollection nodes)
		{
			// Starts empty; the first node whose bounds have a non-empty size seeds the result,
			// and later bounds are merged into it.
			RectangleF rectangle = RectangleF.Empty;

			//bounding rectangle is computed with all the nodes in relation
			//to the diagrams coordinates system.
			foreach (Node node in nodes)
			{
				if (node != null)
				{
					RectangleF nodeBounds = node.BoundingRectangle;

					// A child's `BoundingRectangle` is relative to its group, so its location is
					// converted to model coordinates before merging; the size is left as it is.
					BaseGroup group = node.Parent as BaseGroup;
					if (group != null)
					{
						PointF pt = nodeBounds.Location;
						nodeBounds.Location = group.ConvertToModelCoordinates(pt);
					}

					// A zero-size result is replaced rather than merged. For example, (0,0,10,10)
					// and (20,5,10,10) give (0,0,30,15).
					if (rectangle.Size.IsEmpty)
					{
						rectangle = nodeBounds;
					}
					else
					{
						rectangle = RectangleF.Union(nodeBounds, rectangle);
					}
				}
			}//end of for

			return rectangle;
		}

		/// <summary>
		/// DisposeNodes
		/// </summary>
		/// <param name="nodes">nodes</param>
		public virtual void DisposeNodes(NodeCollection nodes)
		{
			// A null collection is ignored.
			if (nodes == null)
			{
				return;
			}
			foreach (Node node in nodes)
			{
				DisposeNode(node);
			}
		}

		/// <summary>
		/// DisposeNode
		/// </summary>
		/// <param name="node">node</param>
		public virtual void DisposeNode(Node node)
		{
			// A null node is ignored. A group disposes only its direct children; the group node
			// itself is not passed to `DisposeSingleNode`.
			if (node == null)
			{
				return;
			}
			BaseGroup group = node as BaseGroup;
			if (group != null)
			{
				for (int i = 0; i < group.ChildCount; i++)
				{
					DisposeSingleNode(group.GetChild(i));
				}
				return;
			}
			DisposeSingleNode(node);
		}

		/// <summary>
		/// DisposeSingleNode
		/// </summary>
		/// <param name="node">node</param>
		public virtual void DisposeSingleNode(Node node)
		{
			// Groups are skipped here so that only leaf nodes release resources; `DisposeNode`
			// handles the expansion.
			if (node == null || node is BaseGroup)
			{
				return;
			}

			// Text nodes keep their business object; only other shapes with a service have it
			// disposed.
			IBaseShapeIF shapeIF = node as IBaseShapeIF;
			if (shapeIF != null && !(node is BaseText) && shapeIF.BizService != null)
			{
				shapeIF.BizService.DisposeObject();
			}

			//for GraphicsPath
			if (node.GraphicsPath != null)
			{
				// The node's `GraphicsPath` is disposed but the property is not cleared.
				node.GraphicsPath.Dispose();
			}

			BaseBitmapImage partsBitmapImage = node as BaseBitmapImage;
			if (partsBitmapImage != null)
			{
				// Each image is passed to `DisposeBitmap` and then its reference is nulled, so it
				// is never drawn or disposed a second time.
				DisposeBitmap(partsBitmapImage.TextModeImage);
				partsBitmapImage.TextModeImage = null;
				DisposeBitmap(partsBitmapImage.FigureModeImage);
				partsBitmapImage.FigureModeImage = null;
				DisposeBitmap(partsBitmapImage.Image);
				partsBitmapImage.Image = null;
			}
		}

		/// <summary>
		/// DisposeBitmap
		/// </summary>
		/// <param name="image">image</param>
		public virtual void DisposeBitmap(Image image)
		{
			// Only `Bitmap` instances are handled; other `Image` types are left alone.
			Bitmap bitmap = image as Bitmap;
			if (bitmap == null)
			{
				return;
			}

			// Bitmaps held in `AbstractUnitInfo.BitmapResource` are shared, so they are not
			// disposed; only images outside that table are disposed.
			if (!AbstractUnitInfo.BitmapResource.ContainsValue(bitmap))
			{
				image.Dispose();
			}
		}

		/// <summary>
		/// IsEXE
		/// </summary>
		/// <param name="nodesEXE">nodesEXE</param>
		/// <returns></returns>
		public virtual bool IsEXE(NodeCollection nodesEXE)
		{
			bool ret = false;

			// Reads the first node of the selection; an empty selection returns false.
			Node selectedNodes = nodesEXE.First;

			Dictionary<uint, List<uint>> dicObjectID = new Dictionary<uint, List<uint>>();

			if (selectedNodes == null)
			{
				return ret;
			}

			// Reads the first node's connected-ID dictionary. When it exists, the result depends
			// only on that dictionary and the pattern check below is never reached.
			dicObjectID = ((IBaseShapeIF)selectedNodes).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;

			if (dicObjectID != null)
			{
				// A missing entry for the first node's ObjectID is built on demand by
				// `SetObjectID`, which writes into this same dictionary.
				if (!dicObjectID.ContainsKey(((IBaseShapeIF)selectedNodes).BizService.PartsAttributes.GetObject().ObjectID))
				{
					NodeCollection nodesTemp = new NodeCollection();
					nodesTemp.Add(selectedNodes);
					SetObjectID(nodesTemp);
				}

				// Only the first ID in the connected list is tested, because both outcomes of the
				// comparison below return. An empty list falls through to the pattern check.
				foreach (uint objekey in dicObjectID[((IBaseShapeIF)selectedNodes).BizService.PartsAttributes.GetObject().ObjectID])
				{
					int iObjectCount = 0;
					int iOtherCount = 0;

					foreach (Node nodeTemp in nodesEXE)
					{
						// Connectors are counted separately so that only non-connector nodes must
						// match.
						if ((nodeTemp) is IBaseConnectorIF)
						{
							iOtherCount += 1;
							continue;
						}

						uint iKey = ((IBaseShapeIF)nodeTemp).BizService.PartsAttributes.GetObject().ObjectID;

						if (objekey == iKey)
						{
							iObjectCount += 1;
						}
					}

					// True only when every non-connector node has that ObjectID. For example, with
					// 3 nodes of which 1 is a connector, both remaining nodes must match.
					if (iObjectCount == nodesEXE.Count - iOtherCount)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			// Without a connected-ID dictionary, the selection must have 3 or 4 nodes.
			if (nodesEXE == null
				|| nodesEXE.Count > 4
				|| nodesEXE.Count < 3)
			{
				return false;
			}

			// EXE変換可能な組み合わせは
			// AY42 + AY41
			// AY42 + AY81
			// EXE-CABLEの3つを選択したときのみ

			BaseBitmap Unit1 = nodesEXE.First as BaseBitmap;
			// Only the first three positions are checked: two units, then a cable; a fourth node,
			// if present, is not examined.
			BaseBitmap Unit2 = nodesEXE[1] as BaseBitmap;
			BaseOrthogonalConnector Cable = nodesEXE[2] as BaseOrthogonalConnector;

			if (Unit1 == null
				|| Unit2 == null
				|| Cable == null)
			{
				return false;
			}

			// The units may be AY42 and AY41 in either order, and the cable must be of the EXE
			// network type.
			if ((ObjectType.AY42 == Unit1.UserObjectType && ObjectType.AY41 == Unit2.UserObjectType && NetworkType.EXE == Cable.UserNetworkType)
				|| (ObjectType.AY41 == Unit1.UserObjectType && ObjectType.AY42 == Unit2.UserObjectType && NetworkType.EXE == Cable.UserNetworkType))
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// IsEBus
		/// </summary>
		/// <param name="nodeBus">nodeBus</param>
		/// <returns></returns>
		public virtual bool IsEBus(Node nodeBus)
		{
			// True only for an orthogonal connector whose network type is `EBUS`.
			bool ret = false;

			BaseOrthogonalConnector ebus = nodeBus as BaseOrthogonalConnector;

			if (ebus != null && NetworkType.EBUS == ebus.UserNetworkType)
			{
				ret = true;
			}

			return ret;
		}
        /// <summary>
        /// 1次元化のグループ化削除形式のデータ取得
        /// </summary>
        /// <param name="nodes">1列化対象のデータ</param>
        /// <returns>1次元化のグループ化削除形式のデータ</returns>
        public virtual BaseNodeCollection ToOneDimenNoCollection(NodeCollection nodes)
        {
            // Flattens one level: a group is replaced by its direct children, while groups nested
            // inside groups stay as single entries.
            BaseNodeCollection nodesNew = new BaseNodeCollection();
            foreach (Node node in nodes)
            {
                if (node is BaseGroup)
                {
                    //1次元配列に変換されたグループを追加
                    nodesNew.AddRange((node as BaseGroup).Nodes);
                }
                else
                {
                    //1次元化のグループ化削除形式のデータ作成
                    nodesNew.Add(node);
                }
            }
            return nodesNew;
        }

        /// <summary>
        /// Trinityペアリング対象ノード再検索
        /// </summary>
        /// <param name="selectedNodes">ペアリング対象のノード</param>
		/// <param name="btext">チェック名のインスタンス</param>
        /// <returns></returns>
		public NodeCollection GetTrinityNodes(Node selectedNodes, bool btext)
		{
			// Builds a flat list from the selection, looking one extra level into groups nested
			// inside a group.
			Dictionary<uint, List<uint>> dicObjectID = new Dictionary<uint, List<uint>>();
			NodeCollection nodesCol = new NodeCollection();
			NodeCollection nodesRet = null;

			if (selectedNodes is BaseGroup)
			{
				BaseGroup groupTemp = selectedNodes as BaseGroup;

				foreach (Node node in groupTemp.Nodes)
				{
					if (node is BaseGroup)
					{
						nodesCol.AddRange((node as BaseGroup).Nodes);
					}
					else
					{
						nodesCol.Add(node);
					}
				}
			}
			else
			{
				nodesCol.Add(selectedNodes);
			}

			// Stays null when no node has a connected-ID dictionary, so callers get null rather
			// than an empty collection in that case.
			nodesRet = null;
			foreach (Node node in nodesCol)
			{
				Node selectedNode;
				// A text node stands in for its paired part, so the part's business data is used.
				if (node is BaseText)
				{
					selectedNode = (node as BaseText).Pair;
				}
				else
				{
					selectedNode = node;
				}

				dicObjectID = ((IBaseShapeIF)selectedNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
				if (dicObjectID != null)
				{
					// A fresh result collection is created for each node that has a dictionary, so
					// the returned collection reflects the last such node processed.
					nodesRet = new NodeCollection();
					List<uint> connectObjidList;

					// A missing entry for the node's ObjectID is built by `SetObjectID` before it
					// is read.
					if (!dicObjectID.ContainsKey(((IBaseShapeIF)selectedNode).BizService.PartsAttributes.GetObject().ObjectID))
					{
						NodeCollection nodesTemp = new NodeCollection();
						nodesTemp.Add(selectedNode);
						SetObjectID(nodesTemp);
						nodesTemp.Clear();
					}
					connectObjidList = dicObjectID[((IBaseShapeIF)selectedNode).BizService.PartsAttributes.GetObject().ObjectID];

					uint uiFstKey = 0;
					Node fromNode = null;
					uint uiSecKey = 0;
					Node toNode = null;

					// コネクタの場合
					if (selectedNode is IBaseConnectorIF)
					{
						// For a connector, the "from" and "to" keys are the ObjectIDs of the nodes
						// at its tail and head ports.
						fromNode = ((ConnectorBase)selectedNode).TailEndPoint.Port.Container;
						toNode = ((ConnectorBase)selectedNode).HeadEndPoint.Port.Container;

						if (fromNode != null && toNode != null)
						{
							uiFstKey = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.GetObject().ObjectID;
							uiSecKey = ((IBaseShapeIF)toNode).BizService.PartsAttributes.GetObject().ObjectID;
						}
					}
					else
					{
						// For a unit, each connection is inspected: `toNode` is the cable itself,
						// and `fromNode` is the node at the cable's opposite end. The keys from
						// the last connection visited are the ones kept.
						foreach (ConnectionPoint port in selectedNode.Ports)
						{
							foreach (EndPoint point in port.Connections)
							{
								toNode = point.Container;

								if (toNode != null)
								{
									ConnectionPoint ffromPoint = ((ConnectorBase)toNode).TailEndPoint.Port;
									ConnectionPoint fromPoint = ((ConnectorBase)toNode).HeadEndPoint.Port;
									// When this unit is attached at the cable's tail, the far node
									// is at the head, and the other way round.
									if (point is TailEndPoint)
									{
										fromNode = (fromPoint as AnchoringPrimitive).Container;
									}
									else
									{
										fromNode = (ffromPoint as AnchoringPrimitive).Container;
									}

									if (fromNode != null)
									{
										uiFstKey = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.GetObject().ObjectID;
										uiSecKey = ((IBaseShapeIF)toNode).BizService.PartsAttributes.GetObject().ObjectID;
									}
								}
							}
						}
					}//foreach

					// Each connected ID that matches one of the two keys adds that node, so a node
					// can be added more than once if its ID appears more than once in the list.
					for (int j = 0; j < connectObjidList.Count; j++)
					{
						IBasePartsShapeIF partsShapeIF = null;
						if (connectObjidList[j] == uiFstKey)
						{
							nodesRet.Add(fromNode);
							partsShapeIF = fromNode as IBasePartsShapeIF;
						}
						else if (connectObjidList[j] == uiSecKey)
						{
							nodesRet.Add(toNode);
							partsShapeIF = toNode as IBasePartsShapeIF;
						}

						if (partsShapeIF != null && partsShapeIF.Pair != null)
						{
							// Paired text nodes are included only when the caller asks for them
							// through `btext`.
							if (btext)
							{
								nodesRet.Add(partsShapeIF.Pair);
							}
						}
					}//for
				}
			}//foreach
            return nodesRet;
		}

		/// <summary>
		/// IsASlinkCable
		/// </summary>
		/// <param name="node">node</param>
		/// <returns></returns>
		public virtual bool IsASlinkCable(Node node)
		{
			bool ret = false;

			// True only for an orthogonal connector whose network type is `CABLE_B`.
			BaseOrthogonalConnector aslink = node as BaseOrthogonalConnector;
			if (aslink == null)
			{
				return ret;
			}

			if (NetworkType.CABLE_B == aslink.UserNetworkType)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// GetExistNodes
		/// </summary>
		/// <param name="selectedNodes">selectedNodes</param>
		/// <param name="bexist">bexist</param>
		/// <returns></returns>
		public int GetExistNodes(ArrayList selectedNodes, ref bool bexist)
		{
			bool isPass = false;
			// Stays -1 when no entry holds a unit whose connected-unit list begins with the
			// AnyWire ASLINK unit followed by its CABLE_B cable.
			int idx = -1;				// インデックスを格納する変数
			// Each entry can be a `NodeCollection`, a `BaseGroup` or a single shape; `idx` ends up
			// as the index of the last matching entry.
			for (int i = 0; i < selectedNodes.Count; i++)
			{
				List<uint> connectedUnitIDsList = null;
				//case Diagram nodes
				if (selectedNodes[i] is NodeCollection)
				{
					foreach (Node node in (NodeCollection)selectedNodes[i])
					{
						//単位群に対する処理
						if (node is BaseGroup)
						{
							bool isEXE = false;
							foreach (Node item in (node as BaseGroup).Nodes)
							{
								// `ConnectedUnitList` is indexed at 0 and 1, so any list present
								// is expected to hold at least two IDs.
								connectedUnitIDsList = ((IBaseShapeIF)item).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
								if (connectedUnitIDsList != null)
								{
									if (connectedUnitIDsList[0] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK
										&& connectedUnitIDsList[1] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK_CABLE_B)
									{
										idx = i;
									}
								}
								else
								{
									isEXE = true;
								}
							}
							// A group with a member that has no connected-unit list sets `bexist`
							// only if a plain unit with a list appeared earlier, so order matters:
							// a [unit, group] selection sets it, while [group, unit] does not.
							if (isPass)
							{
								if (isEXE)
								{
									bexist = true;
								}
							}

						}
						else
						{
							//単位に対する処理
							connectedUnitIDsList = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
							if (connectedUnitIDsList != null)
							{
								if (connectedUnitIDsList[0] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK
										&& connectedUnitIDsList[1] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK_CABLE_B)
								{
									idx = i;
								}
								// Any plain unit that has a connected-unit list marks `isPass`,
								// whether or not it is the ASLINK pair.
								isPass = true;
							}
						}
					}
				}
				//case group
				else if (selectedNodes[i] is BaseGroup)
				{
					bool isEXE = false;
					foreach (Node item in (selectedNodes[i] as BaseGroup).Nodes)
					{

						connectedUnitIDsList = ((IBaseShapeIF)item).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
						if (connectedUnitIDsList != null)
						{
							if (connectedUnitIDsList[0] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK
									&& connectedUnitIDsList[1] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK_CABLE_B)
							{
								idx = i;
							}
						}
						else
						{
							isEXE = true;
						}
					}
					// Same order rule for a top-level group entry: it sets `bexist` only after
					// `isPass`.
					if (isPass)
					{
						if (isEXE)
						{
							bexist = true;
						}
					}
				}
				else
				{
					//単位に対する処理
					connectedUnitIDsList = ((IBaseShapeIF)selectedNodes[i]).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
					if (connectedUnitIDsList != null)
					{
						if (connectedUnitIDsList[0] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK
									&& connectedUnitIDsList[1] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK_CABLE_B)
						{
							idx = i;
						}
						isPass = true;
					}
					else
					{
						// A single shape without a connected-unit list sets `bexist` regardless of
						// order. `bexist` is only ever set to true here, so the caller must start
						// it as false.
						bexist = true;
					}
				}
			}
			return idx;
		}

		/// <summary>
		/// IsChecUnit
		/// </summary>
		/// <param name="nodesEXE">nodesEXE</param>
		/// <returns></returns>
		public bool IsChecUnit(NodeCollection nodesEXE)
		{
			bool ret = false;

			// An empty selection returns false.
			Node selectedNodes = nodesEXE.First;
			if (selectedNodes == null)
			{
				return false;
			}

			List<uint> connectedUnitIDsList = new List<uint>();
			connectedUnitIDsList = ((IBaseShapeIF)selectedNodes).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;

			// Any connected-unit list on the first node is enough for true; its contents are not
			// checked.
			if (connectedUnitIDsList != null)
			{
				return true;
			}

			// Otherwise the same fixed pattern as `IsEXE` applies: 3 or 4 nodes, AY42 and AY41 in
			// either order, then an EXE cable.
			if (nodesEXE == null
				|| nodesEXE.Count > 4
				|| nodesEXE.Count < 3)
			{
				return false;
			}

			// EXE変換可能な組み合わせは
			// AY42 + AY41
			// AY42 + AY81
			// EXE-CABLEの3つを選択したときのみ

			BaseBitmap Unit1 = nodesEXE.First as BaseBitmap;
			BaseBitmap Unit2 = nodesEXE[1] as BaseBitmap;
			BaseOrthogonalConnector Cable = nodesEXE[2] as BaseOrthogonalConnector;
			if (Unit1 == null
				|| Unit2 == null
				|| Cable == null)
			{
				return false;
			}

			if ((ObjectType.AY42 == Unit1.UserObjectType && ObjectType.AY41 == Unit2.UserObjectType && NetworkType.EXE == Cable.UserNetworkType)
				|| (ObjectType.AY41 == Unit1.UserObjectType && ObjectType.AY42 == Unit2.UserObjectType && NetworkType.EXE == Cable.UserNetworkType))
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// CheckGroupUnit
		/// </summary>
		/// <param name="selectedNode">selectedNode</param>
		/// <param name="Nodes">Nodes</param>
		/// <returns></returns>
        public bool CheckGroupUnit(Node selectedNode, NodeCollection Nodes)
		{
			Dictionary<uint, List<uint>> dicObjectID = new Dictionary<uint, List<uint>>();
			NodeCollection checkNodes = new  NodeCollection();
            
			// A selected text node always gives false.
			if (selectedNode is BaseText)
			{
				return false;
			}

			// Flattens one level. Top-level text nodes are skipped, but text nodes inside groups
			// are kept.
			foreach (Node node in Nodes)
			{
				if (node is BaseGroup)
				{
					checkNodes.AddRange((node as BaseGroup).Nodes);
				}
				else
				{
                    if (node is BaseText)
                    {
                        continue;
                    }
					checkNodes.Add(node);
				}
			}

			IBaseShapeIF baseNodes = selectedNode as IBaseShapeIF;

			// Without a connected-ID dictionary on the selected node, the check cannot be made and
			// gives false.
			dicObjectID = baseNodes.BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
			// 前回 IsFlatMount で、ConnectedObjectIDList が初めて作成されるので保険として記載
			if (dicObjectID == null)
			{
				return false;
			}

			// Fills in the selected node's entry through `SetObjectID` if it is missing.
			if (!dicObjectID.ContainsKey(baseNodes.BizService.PartsAttributes.GetObject().ObjectID))
			{
				NodeCollection nodesTemp = new NodeCollection();
				nodesTemp.Add(selectedNode);
				SetObjectID(nodesTemp);
			}

			// True as soon as any connected ID matches the ObjectID of any node in the flattened
			// collection; false when nothing matches.
			foreach (uint connectid in dicObjectID[baseNodes.BizService.PartsAttributes.GetObject().ObjectID])
			{
				foreach (Node tempnodes in checkNodes)
				{
					uint iKey = ((IBaseShapeIF)tempnodes).BizService.PartsAttributes.GetObject().ObjectID;
					if (connectid == iKey)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// SetObjectID
		/// </summary>
		/// <param name="selectedNodes">selectedNodes</param>
		public void SetObjectID(NodeCollection selectedNodes)
		{
			// Builds, for each node that has a connected-unit list, the list of ObjectIDs it is
			// connected to, and stores it in that node's `ConnectedObjectIDArray` under its own
			// ObjectID.
			List<uint> idList = null;
			NodeCollection checkNodes = new NodeCollection();
			NodeCollection Nodes = selectedNodes;

			// グループの場合解除して格納
			foreach (Node node in Nodes)
			{
				if (node is BaseGroup)
				{
					checkNodes.AddRange((node as BaseGroup).Nodes);
				}
				else
				{
					checkNodes.Add(node);
				}
			}

			foreach (Node node in checkNodes)
			{
				idList = new List<uint>();
				// Nodes without a connected-unit list are skipped, and no entry is built for them.
				List<uint> objList = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
				// 関連付けられているリビジョンを「ConnectionIDList」から取得取得時に判定
				// それ以外は「ConnectedUnitList」から取得時に判定
				if (objList != null)
				{
					// A connector's list is the ObjectID of its tail node followed by that of its
					// head node.
					if (node is IBaseConnectorIF)
					{
						uint uiID = 0;
						// ポートからContainer情報を取得し単位情報の取得
						// from側の取得
						Node atPorts = ((ConnectorBase)(node)).TailEndPoint.Port.Container;
						// A null container adds nothing, so the list can hold fewer than two IDs.
						if (atPorts != null)
						{
							uiID = ((IBaseShapeIF)atPorts).BizService.PartsAttributes.GetObject().ObjectID;
							idList.Add(uiID);
						}

						// to側の取得
						atPorts = ((ConnectorBase)(node)).HeadEndPoint.Port.Container;
						if (atPorts != null)
						{
							uiID = ((IBaseShapeIF)atPorts).BizService.PartsAttributes.GetObject().ObjectID;
							idList.Add(uiID);
						}

						// 追加（見えにくいので登場順番を変更）
                        if (!((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.ContainsKey(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID))
                        {
                            ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID, idList);
                        }
					}
					else
					{
						// ポートの取得
						foreach (ConnectionPoint port in node.Ports)
						{
							// For a unit, each connection adds the ObjectID of the node at the far
							// end of the cable, then the cable's own ObjectID.
							foreach (EndPoint point in port.Connections)
							{
								// ケーブルの導線の取得
								PathNode atCable = point.Container;

								if (atCable != null)
								{
									uint fromKey = 0;

									// orthonode の両端部分の取得(ケーブルを抜くのに使用)
									ConnectionPoint fromPoint = ((ConnectorBase)(atCable)).TailEndPoint.Port;
									ConnectionPoint toPoint = ((ConnectorBase)(atCable)).HeadEndPoint.Port;

									// 対象ノードの取得
									Node fromNode = ((point is TailEndPoint) ? toPoint : fromPoint).Container as Node;
									if (fromNode != null)
									{
										fromKey = ((IBaseShapeIF)fromNode).BizService.PartsAttributes.GetObject().ObjectID;
										idList.Add(fromKey);
									}

									// 追加分の取得
									fromKey = ((IBaseShapeIF)atCable).BizService.PartsAttributes.GetObject().ObjectID;
									idList.Add(fromKey);

                                    // The list is stored on the first connection and the same
                                    // instance keeps growing afterwards. Two connections therefore
                                    // give [far1, cable1, far2, cable2]. An entry that already
                                    // exists is never replaced.
                                    if (!((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.ContainsKey(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID))
                                    {
                                        ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID, idList);
                                    }
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ShowMessageBox
		/// </summary>
		/// <param name="message">message</param>
		/// <param name="buttons">buttons</param>
		/// <param name="icon">icon</param>
		/// <param name="defaultButton">defaultButton</param>
		/// <returns></returns>
		public DialogResult ShowMessageBox(string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// The caption is always the fixed error caption from `MSGResources`; only the text,
			// buttons, icon and default button vary.
			return MessageBox.Show(message, MSGResources.IDS_ERR_CAPTION, buttons, icon, defaultButton);
		}

		/// <summary>
		/// IsRedundantUnit
		/// </summary>
		/// <param name="nodes">nodes</param>
		/// <returns></returns>
		public bool IsRedundantUnit(NodeCollection nodes)
		{
			// Only the first node is examined; an empty selection or a node without the shape
			// interface gives false.
			IBaseShapeIF drawUnitInfo = nodes.First as IBaseShapeIF;
			if (drawUnitInfo == null)
			{
				return false;
			}

			// Anything other than a `ProfileQnXConfigUnitInfo` profile gives false.
			ProfileQnXConfigUnitInfo cpuProfileInfo = drawUnitInfo.BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
			if (cpuProfileInfo == null)
			{
				return false;
			}
			// True only when the profile's `PairingSameModule` equals `NEED_SAME_MODULE`.
			if (ToolDefine.NEED_SAME_MODULE != cpuProfileInfo.PairingSameModule)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// IsSoftGOT
		/// </summary>
		/// <param name="iUnitSeries">iUnitSeries</param>
		/// <param name="iUnitClasss">iUnitClasss</param>
		/// <param name="iUnitClassDetails">iUnitClassDetails</param>
		/// <param name="iUnitTypes">iUnitTypes</param>
		/// <returns></returns>
		public bool IsSoftGOT(int iUnitSeries, int iUnitClasss, int iUnitClassDetails, int iUnitTypes)
		{
			// GOT系のソフト（特殊名が規格に存在しない為、オブジェクトKeyを直に設定）
			List<uint> softGotLists = new List<uint>
				{
					MSFDefServiceMgr.OBJ_TY_L_SOFTGOT2000,
					MSFDefServiceMgr.OBJ_TY_X_SOFTGOT2000,
					MSFDefServiceMgr.OBJ_TY_FX_SOFTGOT2000,
					MSFDefServiceMgr.OBJ_TY_FXV_SOFTGOT2000
				};

			bool isSoftGot = false;
			// The four numbers are combined into a unit key by `UnitType.GetUnitKey`, and that key
			// is compared with the four listed object keys.
			UnitType checkUnitKey = new UnitType(iUnitSeries, iUnitClasss, iUnitClassDetails, iUnitTypes);
			for (int i = 0; i < softGotLists.Count; i++)
			{
				if (checkUnitKey.GetUnitKey() == softGotLists[i])
				{
					isSoftGot = true;
					break;
				}
			}

			return isSoftGot;
		}

		#region Private Method

		/// <summary>
		/// AddPort
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="ptTesting">ptTesting</param>
		/// <param name="bGroup">bGroup</param>
		/// <param name="excludePort">excludePort</param>
		/// <param name="dblPrevDistance">dblPrevDistance</param>
		/// <param name="portList">portList</param>
		protected virtual void AddPort(Node node, PointF ptTesting, bool bGroup, ConnectionPoint excludePort,
		                     ref double dblPrevDistance,
		                     ref List<ConnectionPoint> portList)
		{
			// The matrix carries the node's parent transforms; `GetPortAtPoint` uses it to place
			// the ports of group children in model space.
			Matrix mtxTransformations = HandlesHitTesting.GetParentsTransformations(node, true);
			ConnectionPoint port = GetPortAtPoint(node, mtxTransformations, excludePort,
			                                      ptTesting, bGroup);
			// Nodes that have no eligible port within reach of the point add nothing.
			if (port != null)
			{
				// The distance is measured again from the port's model position, so every node is
				// compared on the same basis before merging.
				PointF ptPositon = GetModelPosition(port);
				//distance between nearest point and the connection point
				double dblDistance = Geometry.PointDistance(ptTesting, ptPositon);
				// Merges into the running minimum shared across all nodes in the search.
				CompareDistance(dblDistance, port,
						ref dblPrevDistance, ref portList);
			}
		}

        /// <summary>
        /// CompareDistance
        /// </summary>
        /// <param name="dblDistance">dblDistance</param>
        /// <param name="port">port</param>
        /// <param name="dblPrevDistance">dblPrevDistance</param>
        /// <param name="portList">portList</param>
        protected virtual void CompareDistance(double dblDistance, ConnectionPoint port,
            ref double dblPrevDistance,
			ref List<ConnectionPoint> portList)
		{
			// ShapeConnectionToolの処理と比較して小数点以下を丸めることで値が等しくなるようにする
			dblDistance = Math.Round(dblDistance, 1, MidpointRounding.AwayFromZero);

			// Rounding to one decimal, away from zero, makes near-equal distances compare as ties:
			// 3.25 becomes 3.3 and 3.24 becomes 3.2. A strictly smaller value restarts the list; a
			// larger one is ignored.
			if (dblDistance < dblPrevDistance)
			{
				dblPrevDistance = dblDistance;
				//clear the port list
				portList.Clear();
				portList.Add(port);
			}
			else if (dblDistance == dblPrevDistance)
			{
				// same distance, then add port to the port list
				portList.Add(port);
			}
		}

        /// <summary>
        /// ポートのソート
        /// </summary>
		/// <param name="portList">ポートリスト</param>
        /// <returns>一番有効性のあるポート</returns>
		protected virtual ConnectionPoint SortConnectionPoint(List<ConnectionPoint> portList)
		{
			// Returns null for an empty list.
			ConnectionPoint port = null;
			// Sorting happens only when there is a tie. `List.Sort` is not stable, so
			// `PossiblePortOrder` alone decides the order among the tied ports.
			if (portList.Count > 1)
			{
				// catch the nearest possible port
				IComparer<ConnectionPoint> compare = new PossiblePortOrder();

				portList.Sort(compare);
			}
			
            // 0番目の取得
			if (portList.Count > 0)
			{
				// The first port after sorting wins.
				port = portList[0];
			}
			
            return port;
		}

		/// <summary>
		/// GetPortAtPoint
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="mtxTransformations">mtxTransformations</param>
		/// <param name="excludePort">excludePort</param>
		/// <param name="ptTesting">ptTesting</param>
		/// <param name="bGroup">bGroup</param>
		/// <returns></returns>
		protected virtual ConnectionPoint GetPortAtPoint(Node node, Matrix mtxTransformations, ConnectionPoint excludePort, PointF ptTesting, bool bGroup)
		{
			// Throws for a null node.
			if (node == null)
			{
				throw new ArgumentNullException();
			}
            QnXBitmap qnXBitmap = node as QnXBitmap;
            // Ports on non-main `QnXBitmap` units are never offered, so ports inside a unit group
            // are reached only through its main node.
            if (qnXBitmap != null && !qnXBitmap.bIsMainNode)
            {
                // 単位群内でメインノードではないユニットのポートは検索しない
                return null;
            }
			ConnectionPoint foundPort = null;
			//the smallest distance required
			double dblRequiredDistance = double.MaxValue;
			//minimum distance between the all ports
			double dblDistance = 0.0;

			//get the node bounding rectangle
			RectangleF boundingRect = node.GetBoundingRectangle(MeasureUnits.Pixel, false);

			// The pin point is used directly for top-level nodes, and adjusted and transformed for
			// group children.
			PointF[] ptPinPoint = { node.PinPoint };

			if (bGroup)
			{
				// For group children, the X coordinate is shifted by the truncated bounds left
				// before the parent transform, matching the adjustment in
				// `IsInsideCurrentPointContainer`.
				ptPinPoint[0].X -= (int)boundingRect.Left;
				mtxTransformations.TransformPoints(ptPinPoint);
			}

			//area containing only ports
			float recWidth = boundingRect.Width + 64f;
			float recHeight = boundingRect.Height + 64f;

			SizeF recSize = new SizeF(recWidth, recHeight);

			boundingRect = Geometry.CreateRect(ptPinPoint[0], recSize);

			//get all ports of the node
			foreach (ConnectionPoint port in node.Ports)
			{
				// With a null exclude port every port counts as different, so nothing is excluded.
				bool IsDifferPort = IsAllDifferPort(port, excludePort);

				//security check
				//slave : not validated && not selected
				//master : validated && not selected
				if (((port.IsValidatedByCustom && port.ConnectionsLimit > 0)) && (IsDifferPort))
				{
					// `ptPinPoint` is reused to hold each port's transformed position; the reach
					// area was already built from the pin point.
					ptPinPoint[0] = ((AnchoringPrimitive)port).GetPosition();
					mtxTransformations.TransformPoints(ptPinPoint);

					//check whether the point is inside of the port rectangle
					if (boundingRect.Contains(ptTesting))
					{
						dblDistance = Geometry.PointDistance(ptTesting, ptPinPoint[0]);
						// Rounded the same way as in `CompareDistance`, so equal results within
						// one node and across nodes are settled the same way.
						dblDistance = Math.Round(dblDistance, 1, MidpointRounding.AwayFromZero);

						//real test of distance
						if (dblDistance < dblRequiredDistance
							|| (dblDistance == dblRequiredDistance
							&& foundPort == null))
						{
							//get the nearest port
							dblRequiredDistance = dblDistance;
							// A strictly closer port replaces the current choice.
							foundPort = port;
						}
						else if (dblDistance == dblRequiredDistance)
						{
							//get the nearest connection point
							foundPort = GetNearestConnectionPoint(foundPort, port);
						}
					}
				}
			}

			return foundPort;
		}

		/// <summary>
		/// InitializeConnectionPoint
		/// </summary>
		/// <param name="node">node</param>
		protected virtual void InitializeConnectionPoint(Node node)
		{
			// Groups are recursed through all levels, so ports on nested children are reset too.
			BaseGroup group = node as BaseGroup;
			if (group != null)
			{
				for (int i = 0, count = group.ChildCount; i < count; i++)
				{
					InitializeConnectionPoint(group.GetChild(i));
				}
				return;
			}
			foreach (ConnectionPoint port in node.Ports)
			{
				// Each port is marked unvalidated; `BaseConnectionPoint` ports also get their
				// result code reset to 1.
				port.IsValidatedByCustom = false;
				if (port is BaseConnectionPoint)
				{
					((BaseConnectionPoint)port).ResultCode = 1u;
				}
			}
		}

		/// <summary>
		/// FindNodeByGroupName
		/// </summary>
		/// <param name="nodes">nodes</param>
		/// <param name="groupName">groupName</param>
		/// <param name="nodeSource">nodeSource</param>
		/// <returns></returns>
		protected virtual Node FindNodeByGroupName(NodeCollection nodes, string groupName, Node nodeSource)
		{
			Node found = null;

			foreach (Node node in nodes)
			{
				// The source node is skipped by reference.
				if (node != nodeSource)	// Itself
				{
					// Decide whether required Node
					string strGN = string.Empty;
					Node NodePair = null;
					// Only text nodes and parts shapes can be partners. `BaseText` is tested
					// first, so its own `Pair` and `GroupName` are used when a node is both.
					if (node is BaseText)
					{
						NodePair = (node as BaseText).Pair;
						strGN = (node as BaseText).GroupName;
					}
					else if (node is IBasePartsShapeIF)
					{
						NodePair = (node as IBasePartsShapeIF).Pair;
						strGN = (node as IBasePartsShapeIF).GroupName;
					}
					else
					{
						continue;
					}
					// The case where still existing no Pair by GroupName whose it is equal,
					// it considers as item obtaining direction.
					if (NodePair == null
						&& strGN == groupName)
					{
						found = node;
						break;
					}
				}
			}
			return found;
		}

		/// <summary>
		/// GetHighLightPorts
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="HighLightPorts">HighLightPorts</param>
		protected virtual void GetHighLightPorts(Node node, ref ArrayList HighLightPorts)
		{
            QnXBitmap QnXCommon = node as QnXBitmap;

            // Non-main `QnXBitmap` units contribute no highlighted ports.
            if (QnXCommon != null && !QnXCommon.bIsMainNode)
            {
                return;
            }

            // 単位群表示
            if (node is BaseGroup)
            {
                // Groups are walked recursively, so every non-main child is filtered by the check
                // above.
                for (int i = 0, count = (node as BaseGroup).ChildCount; i < count; i++)
                {
                    GetHighLightPorts((node as BaseGroup).GetChild(i), ref HighLightPorts);
                }
                return;
            }
            
            if (node.Ports.Count > 0)
			{
				foreach (ConnectionPoint port in node.Ports)
				{
					if (port is BaseConnectionPoint)
					{
						// Only `BaseConnectionPoint` ports that are validated and still allow
						// connections are highlighted.
						if (port.IsValidatedByCustom && port.ConnectionsLimit > 0)
						{
							HighLightPorts.Add(port);
						}
					}
				}
			}
		}

		/// <summary>
		/// GetCurrentPortAtPoint
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="ptTesting">ptTesting</param>
		/// <returns></returns>
		protected virtual ConnectionPoint GetCurrentPortAtPoint(Node node, PointF ptTesting)
		{
			ConnectionPoint port = null;

			//calculates all transformations of parents and itself
			Matrix mtxParents = HandlesHitTesting.GetParentsTransformations(node);

			// Searches the node and its group children, with the parent transforms applied.
			port = GetCurrentPortAtPoint(node, mtxParents, ptTesting);
            if( port != null && port.Container != null )
            {
                // 単位群内にあるユニットポートを検出は除外する
                QnXBitmap qnXBitmap = port.Container as QnXBitmap;
                // A hit on a port of a non-main unit inside a group is discarded, matching how the
                // other searches skip those units.
                if (qnXBitmap != null && !qnXBitmap.bIsMainNode)
                {
                    port = null;
                }
            }
			return port;
		}

		/// <summary>
		/// GetCurrentPortAtPoint
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="matrixParent">matrixParent</param>
		/// <param name="ptTesting">ptTesting</param>
		/// <returns></returns>
		protected virtual ConnectionPoint GetCurrentPortAtPoint(Node node, Matrix matrixParent, PointF ptTesting)
		{
			ConnectionPoint port = null;

			//calculates all transformations of parents and itself
			Matrix mtxTransformations = node.GetTransformations();
			// The node's own transforms and flips are combined and its parents' matrix is
			// appended, so the same matrix can be passed down to children as their parent matrix.
			node.AppendFlipTransforms(mtxTransformations);
			mtxTransformations.Multiply(matrixParent, MatrixOrder.Append);

			//if it's a group so let it check with the children nodes
			BaseGroup group = node as BaseGroup;
			if (group != null)
			{
				// Children are tested first and the first child hit wins, so a child's port takes
				// priority over the group's own ports.
				for (int i = 0, count = group.ChildCount; i < count; i++)
				{
					port = GetCurrentPortAtPoint(group.GetChild(i), mtxTransformations, ptTesting);
					if (port != null)
					{
						break;
					}
				}
			}

			//if it's not [Group] or the [Group] did not have the port,
			//let it get a port at point by oneself
			if (node.Ports.Count > 0 && port == null)
			{
				// The node's own ports are tried only when no child matched.
				port = GetPortAtPoint(node, mtxTransformations, ptTesting);
			}

			return port;
		}

		/// <summary>
		/// GetPortAtPoint
		/// </summary>
		/// <param name="node">node</param>
		/// <param name="mtxTransformations">mtxTransformations</param>
		/// <param name="ptTesting">ptTesting</param>
		/// <returns></returns>
		protected virtual ConnectionPoint GetPortAtPoint(Node node, Matrix mtxTransformations, PointF ptTesting)
		{
			ConnectionPoint port = null;
			RectangleF boundingRect;
			PointF[] ptPoint = new PointF[1];
			//for the testing point
			SizeF size = new SizeF(3, 3);
			// The test point is widened to a 3×3 square, and each port to a 14×14 square, so a hit
			// only needs the two squares to overlap.
			RectangleF testRect = Geometry.CreateRect(ptTesting, size);
			//for the connection point
			size = new SizeF(14f, 14f);

			//get all ports of the node
			foreach (ConnectionPoint tempPort in node.Ports)
			{
				//get the port region
				ptPoint[0] = ((AnchoringPrimitive)tempPort).GetPosition();
				// Each port's position is mapped into model space with the combined matrix before
				// the overlap test.
				mtxTransformations.TransformPoints(ptPoint);

				boundingRect = Geometry.CreateRect(ptPoint[0], size);

				if (boundingRect.IntersectsWith(testRect))
				{
					// The first overlapping port in `Ports` order is returned, not the nearest
					// one.
					port = tempPort;

					break;
				}
			}

			return port;
		}

		/// <summary>
		/// Contains
		/// </summary>
		/// <param name="rec">rec</param>
		/// <param name="pt">pt</param>
		/// <returns></returns>
		protected virtual bool Contains(RectangleF rec, PointF pt)
		{
			// The check is against width and height from the origin and ignores `rec.X` and
			// `rec.Y`; edges are inclusive. With a 200×100 rectangle, (200, 0) is inside and
			// (200.5, 0) is not.
			bool bRet = true;

			if (pt.X < 0 || pt.X > rec.Width
				|| pt.Y < 0 || pt.Y > rec.Height)
			{
				bRet = false;
			}

			return bRet;
		}

        #endregion

        /// <summary>
        /// IsExistLHeadUnit
        /// </summary>
        /// <param name="unitNodes">unitNodes</param>
        /// <returns></returns>
        public bool IsExistLHeadUnit(NodeCollection unitNodes)
        {
            // Groups are expanded one level; true as soon as any unit is an L-head CPU.
            foreach (Node node in unitNodes)
            {
                NodeCollection unitData = new NodeCollection();

                if (node is BaseGroup)
                {
                    unitData.AddRange((node as BaseGroup).Nodes);
                }
                else
                {
                    unitData.Add(node);
                }

                foreach (Node item in unitData)
                {
                    if (IsLHeadUnit(item))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// IsLHeadConnectableGroup
        /// </summary>
        /// <param name="unitNodes">unitNodes</param>
        /// <returns></returns>
        public bool IsLHeadConnectableGroup(NodeCollection unitNodes)
        {
            // Every unit, including those inside groups, must be connectable; an empty collection
            // gives true.
            foreach (Node node in unitNodes)
            {
                NodeCollection unitData = new NodeCollection();

                if (node is BaseGroup)
                {
                    unitData.AddRange((node as BaseGroup).Nodes);
                }
                else
                {
                    unitData.Add(node);
                }

                foreach (Node item in unitData)
                {
                    if (!IsLHeadConnectableUnit(item))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 先頭装着ユニットの確認
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool IsLHeadUnit(Node node)
        {
            bool ret = false;

            // Only an `SCLCPUUnit` with CPU type `LHEAD` counts; any other object gives false.
            SCLCPUUnit scData = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCLCPUUnit;
            if (scData != null)
            {
                if (ParamCPUType.LHEAD == scData.CPUType)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// IsLHeadConnectableUnit
        /// </summary>
        /// <param name="node">node</param>
        /// <returns></returns>
        public bool IsLHeadConnectableUnit(Node node)
        {
            // Only baseless units are tested; any node that is not an `SCBaselessUnit` counts as
            // connectable.
            SCBaselessUnit scBaseless = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCBaselessUnit;
            if (scBaseless != null)
            {
                // A match with any of the listed object keys makes the unit not connectable.
                if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_L6EXB, scBaseless))
                {
                    return false;
                }
                else if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_L6EXE, scBaseless))
                {
                    return false;
                }
                else if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_L6ADP_R2, scBaseless) ||
                    IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_L6ADP_R4, scBaseless))
                {
                    return false;
                }
                else if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_L6DSPU, scBaseless))
                {
                    return false;
                }
                else if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_LJ71GF11_T2, scBaseless))
                {
                    return false;
                }
                else if (IsMatchObjectKey(MSFDefServiceMgr.OBJ_TY_L_LJ71E71_100, scBaseless))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IsMatchObjectKey
        /// </summary>
        /// <param name="uiObjectKey">uiObjectKey</param>
        /// <param name="scObj">scObj</param>
        /// <returns></returns>
        public bool IsMatchObjectKey(uint uiObjectKey, SCObject scObj)
        {
            uint uiSeries, uiClass, uiClassDetail, uiType;
            // Splits the packed object key into series, class, class detail and type, and requires
            // all four to match the object.
            MSFDefServiceMgr.GetObjectKey(uiObjectKey, out uiSeries, out uiClass, out uiClassDetail, out uiType);

            if (scObj.UnitSeries == uiSeries &&
                scObj.UnitClass == uiClass &&
                scObj.UnitClassDetail == uiClassDetail &&
                scObj.UnitType == uiType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// マウスカーソルの座標がSlot上にあるかの確認
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="ptPoint"></param>
        /// <returns>
        /// true:Slot上にある、false:Slot上にない
        /// </returns>
        public bool IsInsideSlot(BaseSlot slot, PointF ptPoint, bool bFlag , bool bHasErrMessage)
        {
            bool ret = false;
            // The slot's own `Bounds` size is always used; only the rectangle's location varies
            // between the three cases below.
            RectangleF slotRect = slot.Bounds;
            if (bHasErrMessage)
            {
                // When an error message is involved, the slot is placed by converting its offsets
                // through the container, and the caller's point is replaced by the controller's
                // current mouse location.
                slotRect.Location = slot.Container.ConvertToModelCoordinates(new PointF(slot.OffsetX, slot.OffsetY));

                // 1つのContainer内に複数のユニットがモデル座標に存在しているので修正を実施！！（MainFormの座標を取得してあげます）
                ptPoint = document.DiagramIF.Controller.MouseLocation;
            }
            else
            {
                if (!bFlag)
                {
                    // Otherwise, with `bFlag` false, the slot is placed the same way, using the
                    // caller's point.
                    slotRect.Location = slot.Container.ConvertToModelCoordinates(new PointF(slot.OffsetX, slot.OffsetY));
                }
                else
                { 
                    PointF cp = new PointF();
                    cp=slot.GetPosition();
                
                    // With `bFlag` true, `cp` ends up as the container-converted offset position.
                    cp = slot.Container.ConvertToModelCoordinates(new PointF(slot.OffsetX, slot.OffsetY));

                    SizeF size = slot.Bounds.Size;

                    // The slot is moved to `cp` only if the point lies inside the rectangle at
                    // `cp` (edges inclusive); otherwise it keeps its original `Bounds` location.
                    if (cp.X + size.Width >= ptPoint.X
                        && cp.X <= ptPoint.X
                        && cp.Y + size.Height >= ptPoint.Y
                        && cp.Y <= ptPoint.Y)
                    {
                        slotRect.Location = new PointF(cp.X, cp.Y);
                    }
                }
            }
            // Left and top are inclusive, right and bottom exclusive: for a slot from X 100 to
            // 140, X = 140 is outside.
            if (ptPoint.X >= slotRect.Left
                && ptPoint.X < slotRect.Right
                && ptPoint.Y >= slotRect.Top
                && ptPoint.Y < slotRect.Bottom)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// マウスカーソルの座標がスロット内にあるかの確認
        /// </summary>
        /// <param name="baseUnit"></param>
        /// <param name="ptPoint"></param>
        /// <returns>
        ///  true:スロット外、false:スロット内
        /// </returns>
        public bool IsInsideBaseUnit(QnXBaseUnitBitmap baseUnit, PointF ptPoint)
        {
            bool ret = false;
            //20150805 変更後イメージの上部座標がスロット内に潜っても交点無しとみなす為に、下方向にポジションを位置調整
            RectangleF bounding = baseUnit.BoundingRectangle;
            // Only the position moves, 32 units up; the size stays the same. Bounds (0,100,200,80)
            // are tested as (0,68) to (200,148).
            PointF pt = new PointF(bounding.Left, bounding.Top-32);
            bounding.Location = pt;
            // All four edges are inclusive here, unlike `IsInsideSlot`.
            if (ptPoint.X >= bounding.Left
                && ptPoint.X <= bounding.Right
                && ptPoint.Y >= bounding.Top
                && ptPoint.Y <= bounding.Bottom)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// マウスカーソルの座標からスロットを取得
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public BaseSlot GetSlotAtNode(Node node, out bool bflag)
        {
            BaseSlot retSlot = null;
			bflag = false;
            // A null node or a node that is not a `QnXBitmap` returns null, with `bflag` left
            // false.
            if (node == null)
            {
                return retSlot;
            }

            QnXBitmap qnxBitMap = node as QnXBitmap;
            if (qnxBitMap == null)
            {
                return retSlot;
            }

            // Base units are scanned from the last child to the first, and the first base unit
            // that overlaps the unit and yields a slot ends the search.
            for (int i = document.ChildCount - 1; i >= 0; i--)
            {
                QnXBaseUnitBitmap baseUnit = document.Nodes[i] as QnXBaseUnitBitmap;
                if (baseUnit != null)
                {
                    bool isFound = false;
                    if (baseUnit.BoundingRectangle.IntersectsWith(qnxBitMap.BoundingRectangle))
                    {
                        //スロットを判定を行う時のX位置調整移動時にCONTAINER込みで移動量を考慮する
                        RectangleF rectSlot = RectangleF.Empty;
                        BaseSlot foundSlot = null;
                        int foundCount = 0;
                        // The unit's `SlotOccupation` decides which branch applies: more than 1
                        // uses the multi-slot path, otherwise the single-slot path below.
                        SCUnit unitInfo = qnxBitMap.BizService.PartsAttributes.GetObject() as SCUnit;

                        foreach (BaseSlot slot in baseUnit.Slots)
                        {
                            // Slot bounds are made absolute from the base unit's location plus the
                            // slot offsets.
                            RectangleF slotBounds = new RectangleF(baseUnit.BoundingRectangle.X + slot.OffsetX
                                , baseUnit.BoundingRectangle.Y + slot.OffsetY, slot.Bounds.Width, slot.Bounds.Height);
                            //20150730 ROUNDED対応により幾つかのスロット占有を含む場合はROUNDEDの座標が一番左上にある事を確認後
                            //20150801 一番左上にあるスロット又は選択されているスロット順に並べてROUNSEDの横幅、縦幅を算出する様に対応
                            if (1 < unitInfo.SlotOccupation)
                            {
                                //20150801
                                if (RectangleF.Empty == rectSlot)
                                {
                                    // The first slot of a multi-slot unit is the one holding the
                                    // unit's top-left corner (pin point minus half its size), with
                                    // 1 unit of tolerance on the left, top and bottom.
                                    if (qnxBitMap.PinPoint.X - qnxBitMap.Size.Width / 2f >= slotBounds.X - 1f
                                        && qnxBitMap.PinPoint.Y - qnxBitMap.Size.Height / 2f >= slotBounds.Y - 1f
                                        //20150801
                                        && qnxBitMap.PinPoint.X - qnxBitMap.Size.Width / 2f < slotBounds.X + slotBounds.Width
                                        && qnxBitMap.PinPoint.Y - qnxBitMap.Size.Height / 2f <= slotBounds.Y + 1f + slotBounds.Height)
                                    {
                                        rectSlot = slotBounds;
                                        foundSlot = slot;
                                        ++foundCount;
                                    }
                                    else
                                    {
                                        // Slots before that starting slot are skipped.
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Each further slot counts toward the occupation.
                                    // `RectangleF.Inflate` grows the combined rectangle by the
                                    // slot width on both the left and right.
                                    rectSlot.Inflate(slotBounds.Width, 0);
                                    ++foundCount;
                                }

                                //20150731 表裏判定の為、2つのSlotを跨ぐ場合以外は、誤って包含判定OKとなる事があるので、注釈を外す
                                if (!IsSlotCoordinatesPermissibleRange(baseUnit, slot, qnxBitMap, foundCount))
                                {
                                    // When the position is not within tolerance, either the unit
                                    // or the slot span must contain the other; otherwise the slot
                                    // is skipped.
                                    if (!qnxBitMap.BoundingRectangle.Contains(rectSlot)
                                    && !rectSlot.Contains(qnxBitMap.BoundingRectangle))
                                    {
                                        continue;
                                    }
                                }
                                // For example, with `SlotOccupation` 2, the starting slot sets the
                                // count to 1 and is skipped, and the next slot brings it to 2 and
                                // completes the match.
                                if (foundCount != unitInfo.SlotOccupation)
                                {
                                    continue;
                                }

                                if(IsSlotCoordinatesPermissibleRange(baseUnit, slot, qnxBitMap, foundCount))
                                {
                                    // `bflag` is set only when the unit also lines up with the
                                    // last slot within tolerance.
                                    bflag = true;
                                }
                                // The returned slot is the starting slot, not the last one
                                // counted.
                                retSlot = foundSlot;
                                isFound = true;

                                break;
                            }

                            // For single-slot units, the slot is accepted if the unit's top-left
                            // is within 1 unit of it, or if either rectangle contains the other;
                            // `bflag` is set in both cases.
                            if (!IsSlotCoordinatesPermissibleRange(baseUnit,slot, qnxBitMap,foundCount))
                            {
                                if (!qnxBitMap.BoundingRectangle.Contains(slotBounds)
                                    && !slotBounds.Contains(qnxBitMap.BoundingRectangle))
                                {
                                    continue;
                                }
                            }
                            
                            retSlot = slot;
                            isFound = true;
                            bflag = true;
                            break;
                        }

                        // A slot found on this base unit ends the scan of all base units.
                        if (isFound)
                        {
                            break;
                        }
                    }
                }
            }
            return retSlot;
        }

        /// <summary>
        /// スロット占有数2以上の座標値の条件を確認
        /// （注）
        /// 細かい制限を掛けると例外が出るのでこれ位が妥当
        /// </summary>
        /// <param name="baseUnit"></param>
        /// <param name="baseSlot"></param>
        /// <param name="unit"></param>
        /// <param name="iSlotCount"></param>
        /// <returns>範囲内：true/範囲外：false</returns>
        protected virtual bool IsSlotCoordinatesPermissibleRange(QnXBaseUnitBitmap baseUnit,
            BaseSlot baseSlot,
            QnXBitmap unit,
            int iSlotCount)
        {
             bool ret = false;

             // Accepts a unit whose top-left lies within ±1 of this slot's absolute top-left.
             float xLower = baseUnit.BoundingRectangle.X + baseSlot.OffsetX - 1;
             float yLower = baseUnit.BoundingRectangle.Y + baseSlot.OffsetY - 1;

             float xUpper = baseUnit.BoundingRectangle.X + baseSlot.OffsetX + 1;
             float yUpper = baseUnit.BoundingRectangle.Y + baseSlot.OffsetY + 1;

             float xUnitPoint = unit.BoundingRectangle.X;
             float yUnitPoint = unit.BoundingRectangle.Y;

             float distance = 0;

             // スロット占有数の情報をベースに再度確認
             SCUnit scData = unit.BizService.PartsAttributes.GetObject() as SCUnit;
             if (scData != null && iSlotCount > 1)
             {
                 // For later slots of a multi-slot unit, the unit's X is moved right by the share
                 // of its width already covered. For example, width 80, occupation 2 and count 2
                 // give a shift of 40, so a unit at X 200 matches a slot at 240±1.
                 distance = (iSlotCount - 1) * (unit.Size.Width / scData.SlotOccupation);
             }
             xUnitPoint = xUnitPoint + distance;

             if (xUnitPoint >= xLower
                 && xUnitPoint <= xUpper
                 && yUnitPoint >= yLower
                 && yUnitPoint <= yUpper)
             {
                 ret = true;
             }

             return ret;
        }

        /// <summary>
        /// ベースユニットの取得
        /// </summary>
        /// <returns></returns>
        public QnXBaseUnitBitmap GetBasicBaseUnit()
        {
            QnXBaseUnitBitmap retBaseUnit = null;
            // Returns the first base unit whose business service reports base unit type 0; other
            // base units are passed over, and null means none was found.
            foreach (Node node in document.Nodes)
            {
                if (node is QnXBaseUnitBitmap)
                {
                    retBaseUnit = node as QnXBaseUnitBitmap;
                    // The business service is cast to `QnXPartsBaseUnit` without a check.
                    if (((QnXPartsBaseUnit)retBaseUnit.BizService).GetBaseUnitType() == 0)
                    {
                        break;
                    }

                    retBaseUnit = null;
                }
            }

            return retBaseUnit;
        }

        /// <summary>
        /// スロットの座標を割り出して、Slotの表裏対応を実施
        /// </summary>
        /// <param name="moveNode"></param>
        /// <param name="destSlot"></param>
        public void SetPinPointToSlot(Node moveNode, BaseSlot destSlot)
        {
            // Throws if either argument is null.
            if (moveNode ==null || destSlot == null)
	        {
		        throw new ArgumentNullException();
	        }

            QnXBaseUnitBitmap qnxBaseUnitBitmap = destSlot.Container as QnXBaseUnitBitmap;

            // A slot whose container is not a `QnXBaseUnitBitmap` leaves the node where it is.
            if (qnxBaseUnitBitmap == null)
            {
                return;
            }

            // スロットPositionのセット
            PointF slotPos = qnxBaseUnitBitmap.BoundingRectangle.Location;       
            
            // Pin（位置情報）のセット
            float fUnitWidth = moveNode.BoundingRectangle.Width / 2;
            float fUnitHeignt = moveNode.BoundingRectangle.Height / 2;

            // The pin point is set to the base unit's location plus the slot offset plus half the
            // node's size. For example, base (100,50), offset (40,0) and a 40×80 node give
            // (160,90).
            moveNode.PinPoint = new PointF(slotPos.X + destSlot.OffsetX + fUnitWidth, slotPos.Y + destSlot.OffsetY + fUnitHeignt);
        }

        /// <summary>
        /// トリニティCPU向けのペアリング作業(SCLとDCNの情報)
        /// </summary>
        /// <param name="unitListData">オブジェクトリスト</param>
        public void TrinityCommon(ref UnitResult unitListData)
        {
            // Only a `QnXModel` performs the pairing; with any other model, `unitListData` is
            // returned unchanged.
            QnXModel model = m_document as QnXModel;
            if (model == null)
            {
                return;
            }
            model.TrinityCommon(ref unitListData);
        }

        /// <summary>
        /// RobotCableか確認
        /// </summary>
        public bool IsRobotCable(Node node)
        {
            // True only for an orthogonal connector whose network type is `SETYOU`.
            BaseOrthogonalConnector cable = node as BaseOrthogonalConnector;
            if (cable != null && NetworkType.SETYOU == cable.UserNetworkType)
            {
                return true;
            }
            return false;
        }
    }
}
