using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// Syncfusion ＭoveToolを拡張するQWorksMoveToolを実装します。
	/// </summary>
	public class BaseMoveTool : MoveTool
	{
		/// <summary>
		/// Filled by the UtilitiesManager getter on its first read; the methods that use this field
		/// directly (MoveNodes, UpdateHighlightUnit, CheckAttachUnit and others) depend on the
		/// property having been read earlier in the same gesture.
		/// </summary>
		private BaseUtilities m_UtilitiesManager = null;
		/// <summary>
		/// Filled lazily by the CheckManager getter from the BaseModel and reused afterwards.
		/// </summary>
		private IBaseCheckConnection m_CheckManager = null;
		/// <summary>
		/// Nodes collected while Ctrl takes part in the gesture. GetCtrlKeyDownNodesToMoveEXE and
		/// ProcessMouseDownInifinity(false) rebuild it, and ProcessKeyUp copies it into NodesToMove
		/// when Ctrl is released after a Ctrl expansion.
		/// </summary>
		private NodeCollection m_KeyDownNodeCloolection = new NodeCollection();
		/// <summary>
		/// True from ProcessDragEnter until ProcessDragEnd. While it is true, ProcessMouseMove
		/// defers to the base handler, and it also changes how CheckConnectionPossibility, Connect,
		/// UpdateCursor and the attach checks behave.
		/// </summary>
		private bool m_bDragging = false;
		/// <summary>
		/// Copy cursor shown while Ctrl is held during a move; it stays null if the embedded
		/// resource cannot be loaded.
		/// </summary>
		private Cursor m_Cursor;
		/// <summary>
		/// When true, UpdateSelection returns without touching the selection. It is set from
		/// outside through the SelectedInMouseDown property and is reset at the end of every mouse
		/// up.
		/// </summary>
		private bool m_bSelectedInMouseDown;
		/// <summary>
		/// Ctrl state captured at mouse down and mouse up. CheckConnectionPossibility compares it
		/// with the live key state so that the cable check runs again only when Ctrl actually
		/// changes.
		/// </summary>
		private bool m_bPrevCtrlKeys;
		/// <summary>
		/// False until the first KeyDown of a Ctrl press has been handled, so the first-press
		/// highlight refresh in ProcessKeyDown runs once and not on every auto-repeated KeyDown;
		/// KeyUp, mouse down and mouse-up cleanup clear it.
		/// </summary>
		private bool m_bFirstCtrlKeys;
		/// <summary>
		/// Connector nodes recorded at mouse down; ProcessMouseUpClear matches them to the moved
		/// connectors by object id.
		/// </summary>
		private NodeCollection m_MouseDownNodeCollection;
		/// <summary>
		/// True when GetPortPosCon keeps the head end on the port it is already attached to;
		/// Disconnect and DisconnectNode then leave that end connected, and the mouse-up check
		/// treats the end as satisfied.
		/// </summary>
		private bool m_bCurrentPortHead;
		/// <summary>
		/// Tail-end counterpart of m_bCurrentPortHead, set the same way in
		/// SetConnectionPointHighlight.
		/// </summary>
		private bool m_bCurrentPortTail;
		/// <summary>
		/// Set when a Ctrl expansion added related units. On Ctrl release ProcessKeyUp swaps
		/// NodesToMove for the key-down collection and clears it; CloneMoveNodes uses it to
		/// reselect NodesToMove before appending clones.
		/// </summary>
		private bool m_bKeyDownEXE;
		/// <summary>
		/// Clones of units taken in ProcessMouseDownInifinity that MoveNodesCombo uses as the
		/// reference for the placement offset; MoveNodesCombo sets it to null, and the getter then
		/// hands out a new empty collection.
		/// </summary>
		private NodeCollection m_DownSelectNode;

		#region constructor
		/// <summary>
		/// 初期化。
		/// </summary>
		/// <param name="controller">Controller</param>
		/// <param name="toolPrevious">Toll</param>
		/// <param name="nodeMoved">Node</param>
		public BaseMoveTool(DiagramController controller, Tool toolPrevious, Node nodeMoved)
			: base(controller, toolPrevious, nodeMoved)
		{

            // The base constructor has already received controller when this check runs.
            if (controller == null)
            {
                throw new ArgumentNullException();
            }

			try
			{
				// Any failure while building the cursor from the resource bytes is swallowed,
				// leaving m_Cursor null.
				m_Cursor = new Cursor(new MemoryStream(Resources.copy));
				
			}
			catch
			{
			}
			m_bSelectedInMouseDown = false;
			// CloneMoveNodes copies only once the offset reaches this value in at least one axis:
			// an offset of (0.5, 0.8) pixels makes no copy, (1, 0) does.
			this.DragCopyOffset = 1f;
		}
		#endregion

		#region property
		/// <summary>
		/// Ctrlキー押下時の移動対象ノード
		/// </summary>
		public NodeCollection KeyDownNodeCloolection
		{
			get
			{
				// A null assigned through the setter is replaced by an empty collection on the
				// next read, so callers of the getter get a collection.
				if (m_KeyDownNodeCloolection == null)
				{
					m_KeyDownNodeCloolection = new NodeCollection();
				}
				return m_KeyDownNodeCloolection;
			}
			set
			{
				m_KeyDownNodeCloolection = value;
			}
		}

		/// <summary>
		/// ドラッグ中かどうか
		/// </summary>
		public bool Dragging
		{
			get
			{
				return m_bDragging;
			}
			set
			{
				m_bDragging = value;
			}
		}

		/// <summary>
		/// 前回のCtrlキー状態
		/// </summary>
		public bool PrevCtrlKeys
		{
			get
			{
				return m_bPrevCtrlKeys;
			}
			set
			{
				m_bPrevCtrlKeys = value;
			}
		}

		/// <summary>
		/// 描画用のヘルパービットマップ
		/// </summary>
		public Image bmpHelper
		{
			// Wraps the base bitmap field; ProcessDragEnd disposes the bitmap and sets it to null.
			get
			{
				return m_bmpHelper;
			}
			set
			{
				m_bmpHelper = value;
			}
		}

		/// <summary>
		/// HEAD側の接続候補ポート
		/// </summary>
		public ConnectionPoint PortHeadEndPointPossibleConnection
		{
			get
			{
				return m_portHeadEndPointPossibleConnection;
			}
			set
			{
				m_portHeadEndPointPossibleConnection = value;
			}
		}

		/// <summary>
		/// TAIL側の接続候補ポート
		/// </summary>
		public ConnectionPoint PortTailEndPointPossibleConnection
		{
			get
			{
				return m_portTailEndPointPossibleConnection;
			}
			set
			{
				m_portTailEndPointPossibleConnection = value;
			}
		}

		/// <summary>
		/// 接続チェックマネージャ
		/// </summary>
		public IBaseCheckConnection CheckManager
		{
			get
			{
				// Returns null when the model is not a BaseModel and nothing was cached before;
				// once cached, the model is not consulted again.
				BaseModel model = Controller.Model as BaseModel;
				if (model != null && m_CheckManager == null)
				{
					m_CheckManager = model.CheckManager;
				}
				return m_CheckManager;
			}
		}

		/// <summary>
		/// ユーティリティマネージャ
		/// </summary>
		public BaseUtilities UtilitiesManager
		{
			get
			{
				// Same lazy caching as CheckManager; this getter is what fills m_UtilitiesManager.
				BaseModel model = Controller.Model as BaseModel;
				if (model != null && m_UtilitiesManager == null)
				{
					m_UtilitiesManager = model.UtilitiesManager;
				}
				return m_UtilitiesManager;
			}
		}

		/// <summary>
		/// MouseDownで選択済みかどうか
		/// </summary>
		public bool SelectedInMouseDown
		{
			get
			{
				return m_bSelectedInMouseDown;
			}
			set
			{
				m_bSelectedInMouseDown = value;
			}
		}

		/// <summary>
		/// MouseDown時の接続ノード
		/// </summary>
		public NodeCollection MouseDownNodeCollection
		{
			get
			{
				// Created on first read; entries are added at each mouse down on connector nodes.
				if (m_MouseDownNodeCollection == null)
				{
					m_MouseDownNodeCollection = new NodeCollection();
				}
				return m_MouseDownNodeCollection;
			}
		}

		/// <summary>
		/// MouseDown時に選択されたノードの複製
		/// </summary>
		public NodeCollection DownSelectNode
		{
			get
			{
				// MoveNodesCombo sets the field to null after use, and this getter then creates a
				// fresh empty collection.
				if (m_DownSelectNode == null)
				{
					m_DownSelectNode = new NodeCollection();
				}
				return m_DownSelectNode;
			}
			set
			{
				m_DownSelectNode = value;
			}
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessDragEnter.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessDragEnter(DragEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			// The base handler runs first; the NodesToMove it leaves is then replaced with nodes
			// from the model's temporary collection.
			Tool result = base.ProcessDragEnter(evtArgs);
			NodeCollection nodeCollection = null;
			BaseModel model = Controller.Model as BaseModel;
			if (model != null)
			{
				// Only the first node of the temporary collection seeds the drag. If the model is
				// a BaseModel but that collection is null or empty, nodeCollection stays null when
				// handed to GetAllowedNodes.
				if (null != model.TempNodeCollection && 0 < model.TempNodeCollection.Count)
				{
					nodeCollection = new NodeCollection();
					nodeCollection.Add(model.TempNodeCollection.First);
				}
			}
			else
			{
				// A model that is not a BaseModel starts the drag from an empty collection.
				nodeCollection = new NodeCollection();
			}
			NodesToMove = GetAllowedNodes(nodeCollection);
			Point p = new Point(evtArgs.X, evtArgs.Y);
			PtPrevious = p;

			m_bDragging = true;
			if (0 < NodesToMove.Count)
			{
				// The mouse offset is cleared so that SmartSnap in SetCurrentPoint snaps without a
				// cursor-to-node offset during the drag.
				m_szMouseOffset = SizeF.Empty;

				// TryEnhanceRendering is overridden with an empty body in this class, so this call
				// has an effect only in a subclass.
				TryEnhanceRendering();

				// WorkRect starts as the bounds of the moved nodes in client coordinates;
				// UpdateWorkRect later moves and widens it as the pointer moves.
				RectangleF maxRect = RenderingHelper.GetBoundingRectangle(NodesToMove, MeasureUnits.Pixel, false);
				maxRect = Controller.ConvertFromModelToClientCoordinates(maxRect);
				WorkRect = Geometry.ConvertRectangle(maxRect);

			    // The first moved node must implement IBaseShapeIF; its own snap flag decides grid
			    // snapping for the whole drag.
			    IBaseShapeIF shape = (IBaseShapeIF) NodesToMove.First;

				Controller.View.Grid.SnapToGrid = shape.IsSnapToGridForMove;
				InAction = true;

				// Auto-connect, the cable check and the attach check run only when the unit-count
				// check returns 0; any other code skips them but still runs the EXE handling
				// below.
				if (0 == CheckManager.CheckUnitCountOver(nodeCollection))
				{
					CheckManager.CheckAutoConnect(NodesToMove.First);
					CheckManager.CheckCableConnection(NodesToMove.First, false, false);

					CheckAttachUnit();
				}
				// May replace NodesToMove with the whole temporary collection minus the paired
				// texts and recompute WorkRect.
				ProcessDragEnterToEXE(model.TempNodeCollection);
			}
			return result;
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessDragDrop.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessDragDrop(DragEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			// Assumes at least one node is moving. Ends whose LockConnect is set lose their
			// candidate port, and a node that is not an IEndPointContainer keeps none.
			IEndPointContainer ec = NodesToMove[0] as IEndPointContainer;
			if (ec != null)
			{
				m_portHeadEndPointPossibleConnection = ec.HeadEndPoint.LockConnect ? null : m_portHeadEndPointPossibleConnection;
				m_portTailEndPointPossibleConnection = ec.TailEndPoint.LockConnect ? null : m_portTailEndPointPossibleConnection;
			}
			else
			{
				m_portHeadEndPointPossibleConnection = null;
				m_portTailEndPointPossibleConnection = null;
			}

			// Only when both ends have a BaseConnectionPoint candidate is the unit connection
			// check run; if neither port was validated by the custom check, error data is recorded
			// for the moved node.
			if (CanConnect(m_portTailEndPointPossibleConnection) == true && CanConnect(m_portHeadEndPointPossibleConnection) == true)
			{
				CheckManager.CheckUnitConnection(NodesToMove.First, m_portTailEndPointPossibleConnection as BaseConnectionPoint, m_portHeadEndPointPossibleConnection as BaseConnectionPoint, false, false, null);

				if ((m_portTailEndPointPossibleConnection.IsValidatedByCustom == false) && (m_portHeadEndPointPossibleConnection.IsValidatedByCustom == false))
				{
					CheckManager.SetLogicalCheckErrorData(NodesToMove.First, m_portTailEndPointPossibleConnection, m_portHeadEndPointPossibleConnection);
				}
			}

			// Each end whose candidate is a BaseConnectionPoint is handed to the controller; an
			// end without one leaves the controller's value as it was.
			if (CanConnect(m_portHeadEndPointPossibleConnection) == true)
			{
				Controller.PortHeadConnection = m_portHeadEndPointPossibleConnection;
			}

			if (CanConnect(m_portTailEndPointPossibleConnection) == true)
			{
				Controller.PortTailConnection = m_portTailEndPointPossibleConnection;
			}

			// Clears dragging and in-action state and port highlights before control goes back to
			// the preceding tool.
			ProcessDragEnd();

			return m_toolPreceding;
		}


		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessDragLeave.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessDragLeave(EventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			// Leaving the view ends the drag the same way a drop does, but no ports are handed to
			// the controller.
			ProcessDragEnd();

            // The cast result is used without a null check, so this path requires a BaseModel.
            BaseModel Model = Controller.Model as BaseModel;
            Model.InitHighlightUnitInfo();
			return m_toolPreceding;
		}
		#endregion

		#region method
		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessMouseUp.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
		{
			// Mouse up is split into prepare, base handling, complete and clear so subclasses can
			// override each phase while keeping this order.
			if (evtArgs == null)
			{
				throw new ArgumentNullException();
			}

			BaseModel model = Controller.Model as BaseModel;
			// Rendering is stopped while the model changes between BeginUpdate and EndUpdate.
			CanRender = false;
			model.BeginUpdate();

			// Ctrl is read once here and passed to all three phases, so they agree even if the key
			// changes during processing.
			m_bPrevCtrlKeys = IsPushingControlKey();
			List<object> beforeUnitList = null;
			List<object> afterUnitList = null;

			// Runs before the base handler so that the connection checks and the attach/detach of
			// units happen before the base handler runs.
			ProcessMouseUpPrepare(model, m_bPrevCtrlKeys, out beforeUnitList, out afterUnitList);

			// CurrentPoint is set to the release point before the base handler, so CanMove and
			// CloneMoveNodes see where the button was released.
			CurrentPoint = new Point(evtArgs.X, evtArgs.Y);

			Tool tool = base.ProcessMouseUp(evtArgs);

			// Runs before EndUpdate so group changes and selection fixes join the same model
			// update.
			ProcessMouseUpComplete(model, m_bPrevCtrlKeys, beforeUnitList, afterUnitList);

			model.EndUpdate();

			// Cleanup of highlights and per-gesture flags happens after EndUpdate.
			ProcessMouseUpClear(model, m_bPrevCtrlKeys);

			return tool;
		}

		/// <summary>
		/// Validates the candidate ports for a move and, for a plain move that CanMove allows,
		/// detaches and attaches units and places them with MoveNodesCombo. beforeUnitList and
		/// afterUnitList are set on every path, including early returns.
		/// </summary>
		protected virtual void ProcessMouseUpPrepare(BaseModel model, bool bPrevCtrlKeys, out List<object> beforeUnitList, out List<object> afterUnitList)
		{
			// The lock handling matches ProcessDragDrop: a locked end drops its candidate, and a
			// node without end points keeps no candidates.
			if (null != NodesToMove && 1 <= NodesToMove.Count)
            {
                IEndPointContainer ec = NodesToMove[0] as IEndPointContainer;
                if (ec != null)
                {
                    m_portHeadEndPointPossibleConnection = ec.HeadEndPoint.LockConnect ? null : m_portHeadEndPointPossibleConnection;
                    m_portTailEndPointPossibleConnection = ec.TailEndPoint.LockConnect ? null : m_portTailEndPointPossibleConnection;
                }
                else
                {
                    m_portHeadEndPointPossibleConnection = null;
                    m_portTailEndPointPossibleConnection = null;
                }

				//Find Branch that highlight 
				SetMoveBranchInfo();

				// SetMoveBranchInfo, just above, runs first so each moving branch holds its
				// previous and next ports. The unit connection check runs unless both ends stay on
				// their current ports, and then only if each end either has a BaseConnectionPoint
				// candidate or stays put; for example, tail staying and head candidate found runs
				// the check.
				if ((!m_bCurrentPortTail) || (!m_bCurrentPortHead))
				{
					if (CanConnect(m_portTailEndPointPossibleConnection) == true || m_bCurrentPortTail)
					{
						if (CanConnect(m_portHeadEndPointPossibleConnection) == true || m_bCurrentPortHead)
						{
							CheckManager.CheckUnitConnection(NodesToMove.First, m_portTailEndPointPossibleConnection as BaseConnectionPoint, m_portHeadEndPointPossibleConnection as BaseConnectionPoint, true, bPrevCtrlKeys, null);

							// Both candidates present and neither validated by the custom check:
							// error data is recorded and Moved is cleared, which keeps the
							// plain-move block below from running.
							if ((m_portTailEndPointPossibleConnection != null) && (m_portTailEndPointPossibleConnection.IsValidatedByCustom == false) && (m_portHeadEndPointPossibleConnection != null) && (m_portHeadEndPointPossibleConnection.IsValidatedByCustom == false))
							{
								CheckManager.SetLogicalCheckErrorData(NodesToMove.First, m_portTailEndPointPossibleConnection, m_portHeadEndPointPossibleConnection);
								Moved = false;
							}
						}
					}
				}
			}

			// Allocated before the early returns so the caller always receives two lists.
			beforeUnitList = new List<object>();
			afterUnitList = new List<object>();

			// The bitwise & on two bools is a logical AND without short-circuit; this block runs
			// only for a move without Ctrl that CanMove still allows.
			if ((Moved & !bPrevCtrlKeys) == true && CanMove() == true)
			{
				// A nonzero result from CheckAllocateUnitNode ends the preparation without moving
				// units.
				if (model.CheckAllocateUnitNode() != 0)
				{
					return;
				}

				// When MoveNodesComboCheck finds that a node would leave the logical size, error
				// code 4107 is stored on the model and nothing is detached or attached.
				if (MoveNodesComboCheck(NodesToMove) == false)
				{
					model.ErrorCode = new LogicalCheckErrorData();
					model.ErrorCode.ErrorCode = 4107;
					return;
				}
				// QuietMode stays on while units are detached, attached and placed, and is
				// switched off afterwards.
				Controller.SelectionList.QuietMode = true;

				// The before list is taken ahead of detach and attach so ProcessMouseUpComplete
				// can compare it with the after list.
				beforeUnitList = model.GetBeforeUnitList();
				// IsDetach returns false when a group appears twice or a moving group's child also
				// moves on its own; detach is skipped then, but attach still runs.
				if (IsDetach() == true)
				{
					model.DetachNode();
				}
				model.AttachNode();

				// The same collection serves as both the nodes to translate and the selection
				// reference.
				MoveNodesCombo(NodesToMove, NodesToMove);

				Controller.SelectionList.QuietMode = false;
			}
		}

		/// <summary>
		/// Restores grouping and selection after the base handler, raises the group change event
		/// and extends the selection with paired parts and texts.
		/// </summary>
		protected virtual void ProcessMouseUpComplete(BaseModel model, bool bPrevCtrlKeys, List<object> beforeUnitList, List<object> afterUnitList)
		{
			// mouse down node was disconnect
			if (model.HighlightNode == null && model.ParentGroupList != null && model.ParentGroupList.Count > 0 && model.ChangeAttachUnit == false && bPrevCtrlKeys == false)
			{
				// With no highlight unit, parent groups recorded, no attach change and no Ctrl,
				// the moved nodes' grouping state is updated and the selection becomes exactly
				// NodesToMove.
				Controller.SelectionList.QuietMode = true;
				model.UpdateMovedNodeGroupingState(false);
				Controller.SelectionList.Clear();
				Controller.SelectionList.AddRange(NodesToMove);
				Controller.SelectionList.QuietMode = false;
			}

			// after send command 
			afterUnitList = model.GetAfterUnitList(beforeUnitList);

			// Send group changed event
			model.OnGroupChanged(beforeUnitList, afterUnitList);
			// Only when more than one node is selected, each selected part or text whose Pair is
			// not yet selected adds that Pair; a part and its label moved together therefore both
			// end up selected.
			NodeCollection list = Controller.SelectionList;

			// Add the pairs of the selected nodes to the selection
			if (1 < list.Count)
			{
				NodeCollection newList = new NodeCollection();
				foreach (Node node in list)
				{
					if (node is IBasePartsShapeIF || node is BaseText)
					{
						if (node is IBasePartsShapeIF)
						{
							if (((IBasePartsShapeIF)node).Pair != null && !list.Contains(((IBasePartsShapeIF)node).Pair))
							{
                                newList.Add(((IBasePartsShapeIF)node).Pair);
							}
						}
						else if (node is BaseText)
						{
							if ((node as BaseText).Pair != null && !list.Contains((node as BaseText).Pair))
							{
                                newList.Add((node as BaseText).Pair);
							}
						}
					}
				}
				Controller.SelectionList.AddRange(newList);
			}
		}

		/// <summary>
		/// Resets per-gesture state after the model update: highlights, snapping, connector
		/// pairing, controller ports for Ctrl copies and the tool flags.
		/// </summary>
		protected virtual void ProcessMouseUpClear(BaseModel model, bool bPrevCtrlKeys)
        {
			// Clears the highlighted ports and their display rectangles.
			UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();

			// Snapping returns to on so the next gesture starts from the default.
			Controller.View.Grid.SnapToGrid = true;

			// For each moved connector, the first mouse-down connector with the same object id is
			// registered as its pair through AddMouseUpConnectNodes.
			for (int i = 0; i < NodesToMove.Count; i++)
			{
				IBaseConnectorIF connector = NodesToMove[i] as IBaseConnectorIF;

				if (connector != null)
				{
					foreach (Node node in MouseDownNodeCollection)
					{
						IBaseConnectorIF connectorNode = (IBaseConnectorIF)node;
						// Entries come from AddMouseDownConnectNodes and may be null, which the
						// check skips.
						if (connectorNode != null && connector.BizService.PartsAttributes.SCObject.ObjectID == connectorNode.BizService.PartsAttributes.SCObject.ObjectID)
						{
                            UtilitiesManager.AddMouseUpConnectNodes((Node)connector, connectorNode);
							break;
						}
					}
				}
			}

			// With Ctrl, the controller's head and tail ports are set to the candidates or cleared
			// to null, so no stale port remains from an earlier gesture.
			if (bPrevCtrlKeys == true)
			{
				if (CanConnect(m_portHeadEndPointPossibleConnection) == true)
				{
					Controller.PortHeadConnection = m_portHeadEndPointPossibleConnection;
				}
				else
				{
					Controller.PortHeadConnection = null;
				}

				if (CanConnect(m_portTailEndPointPossibleConnection) == true)
				{
					Controller.PortTailConnection = m_portTailEndPointPossibleConnection;
				}
				else
				{
					Controller.PortTailConnection = null;
				}
			}

			// The remaining flags are cleared so the next gesture starts fresh.
			m_bSelectedInMouseDown = false;
			UtilitiesManager.DisposeNodes(m_RenderingHelpers);
			UtilitiesManager.InitializeConnectionPoint();
			model.InitHighlightUnitInfo();
			m_bFirstCtrlKeys = false;
			m_bCurrentPortHead = false;
			m_bCurrentPortTail = false;
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessKeyDown.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessKeyDown(KeyEventArgs evtArgs)
		{
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			// The base handler runs first; the extra work below applies only when Ctrl is pressed
			// while the mouse button holds nodes outside a drag-and-drop.
			Tool tool = base.ProcessKeyDown(evtArgs);

			if (!m_bDragging && IsPushingControlKey() &&
				InAction && NodesToMove != null && 0 < NodesToMove.Count)
			{
				// The Ctrl variants of the EXE and trinity expansions add the related units to
				// NodesToMove before ports, WorkRect and attach results are recomputed.
				ProcessMouseDownToEXE(true);
				ProcessMouseDownInifinity(true);

				CheckConnectionPossibility();
				UpdateWorkRect();
				CheckAttachUnit();

				// A lone text node shows the No cursor; any other set shows the copy cursor loaded
				// in the constructor.
				if (1 == NodesToMove.Count && NodesToMove.First is BaseText)
				{
					Cursor.Current = CurrentCursor = Cursors.No;
				}
				else
				{
					Cursor.Current = CurrentCursor = m_Cursor;
					// The first-press refresh is limited to the first KeyDown of a press, since
					// m_bFirstCtrlKeys is set below.
					if (m_bFirstCtrlKeys == false && IsNeededUnitHighlight() == true)
					{
						UpdateHighlightUnit();
						Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
					}

					// Runs on every KeyDown, auto-repeats included, when any moving node has
					// trinity nodes, is an extended unit or is an EBUS connector.
					if(IsUpdateEXEToKeyDown() == true)
					{
						UpdateHighlightUnit();
						Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
					}
				}
			}
			// Set on every call, whether or not the Ctrl branch ran.
			m_bFirstCtrlKeys = true;
			return tool;
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessKeyUp.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessKeyUp(KeyEventArgs evtArgs)
		{
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			Tool tool = base.ProcessKeyUp(evtArgs);

			// Key release is handled only while the button holds nodes outside a drag-and-drop.
			if (!m_bDragging && InAction && NodesToMove != null && 0 < NodesToMove.Count)
			{
				// Applies only after a Ctrl expansion and once Ctrl is up: NodesToMove is replaced
				// by the key-down collection gathered while Ctrl was down.
				if (m_bKeyDownEXE && IsPushingControlKey() == false)
				{
					// Ctrl + mouse down " Text + Branch 
					if(1 == m_KeyDownNodeCloolection.Count && m_KeyDownNodeCloolection[0] is BaseText)
					{
						// A lone text whose pair's object is an SCASLINKUnitConfig turns grid
						// snapping off for the rest of the move.
						SCObject pairObj = ((IBaseShapeIF)((BaseText)m_KeyDownNodeCloolection[0]).Pair).BizService.PartsAttributes.GetObject();

						if ((pairObj is syroBex.Navigator.Config.MSFData.SCASLINKUnitConfig))
						{
							Controller.View.Grid.SnapToGrid = false;
						}
					}


					// If any node in the flattened key-down collection has a ConnectedUnitList,
					// the collection is sorted once with SCObjectCompareUnit before it becomes
					// NodesToMove.
					NodeCollection allNodes = UtilitiesManager.ToOneDimenNoCollection(m_KeyDownNodeCloolection);

					foreach (Node node in allNodes)
					{
						// QWorks Grouping 정렬 처리
						List<uint> idList = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
						if (idList != null)
						{
							IComparer comparer = new SCObjectCompareUnit();
							m_KeyDownNodeCloolection.Sort(comparer);
							break;
						}
					}
					NodesToMove.Clear();
					NodesToMove.AddRange(m_KeyDownNodeCloolection);

					// The return value of GetAllowedNodes is not used here.
					GetAllowedNodes(NodesToMove);

					// Clearing the collection and the flag means the next Ctrl press gathers the
					// related units again.
					m_KeyDownNodeCloolection.Clear();

					m_bKeyDownEXE = false;
				}
				CheckConnectionPossibility();
				UpdateWorkRect();

				BaseModel model = Controller.Model as BaseModel;
				// Highlight info is reset before CheckAttachUnit so results from the Ctrl state do
				// not carry over.
				model.InitHighlightUnitInfo();
				CheckAttachUnit();

				// Back to a plain move: the action cursor returns, and the highlight is refreshed
				// when needed or when any moving node has a ConnectedUnitList.
				if (IsPushingControlKey() == false && CanMove() == true)
				{
					Cursor.Current = CurrentCursor = ActionCursor;
					if (IsNeededUnitHighlight() == true)
					{
						UpdateHighlightUnit();
						Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
					}
					else
					{
						NodeCollection allNodes = UtilitiesManager.ToOneDimenNoCollection(NodesToMove);

						foreach (Node node in allNodes)
						{
							// QWorks Grouping 정렬 처리
							List<uint> idList = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
							if (idList != null)
							{
								UpdateHighlightUnit();
								Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
								break;
							}
						}
					}
				}
			}
			// Reset so the next Ctrl press counts as a first press again.
			m_bFirstCtrlKeys = false;
			return tool;
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessMouseDown.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
		{
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			// The base handler fills NodesToMove; Ctrl state is sampled right after it.
			Tool tool = base.ProcessMouseDown(evtArgs);
			m_bPrevCtrlKeys = IsPushingControlKey();

			// An empty hit leaves the base result untouched.
			if (NodesToMove.Count == 0)
			{
				return tool;
			}

			// Because highlight port，so highlight port initialization 
			foreach (Node node in NodesToMove)
			{
				// Each connector's counterpart is recorded for the matching in
				// ProcessMouseUpClear; a null counterpart is added as well.
				if (node is IBaseConnectorIF)
				{
					IBaseConnectorIF addNode = null;
					UtilitiesManager.AddMouseDownConnectNodes(node, ref addNode);

					MouseDownNodeCollection.Add((Node)addNode);
				}
			}

			// Set Snap to Grid
			if (NodesToMove.Count == 1)
			{
				// One text turns snapping off, one group turns it on, any other single node uses
				// its own IsSnapToGridForMove, and connectors also get a cable check; several
				// nodes turn snapping on.
				Node node = NodesToMove.First;
				if (node is BaseText)
				{
					Controller.View.Grid.SnapToGrid = false;
				}
				else if(node is BaseGroup)
				{
					Controller.View.Grid.SnapToGrid = true;
				}
				else
				{
					Controller.View.Grid.SnapToGrid = ((IBaseShapeIF)node).IsSnapToGridForMove;

					if (node is IBaseConnectorIF)
					{
						CheckManager.CheckCableConnection(node, true, m_bPrevCtrlKeys);
					}
				}
			}
			else
			{
				Controller.View.Grid.SnapToGrid = true;
			}

			// The mouse-down expansion always runs, and the Ctrl variant then builds on its result
			// when Ctrl is already held at mouse down.
			ProcessMouseDownToEXE(false);
			if (IsPushingControlKey() == true)
			{
				ProcessMouseDownToEXE(true);
			}

			// Same two-step order for trinity units, so the Ctrl pass sees the nodes already added
			// by the first pass.
			ProcessMouseDownInifinity(false);
			if (IsPushingControlKey() == true)
			{
				ProcessMouseDownInifinity(true);
			}

			// Attach results are computed for the final NodesToMove so the first mouse move can
			// highlight at once.
			if (0 < NodesToMove.Count)
			{
				CheckAttachUnit();
			}
			m_bFirstCtrlKeys = false;

			return tool;
		}

		/// <summary>
		/// Overrides Syncfusion.Windows.Forms.Diagram.MoveTool::ProcessMouseMove.
		/// </summary>
		/// <param name="evtArgs">Event information</param>
		/// <returns>Tool</returns>
		public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

			Tool tool = null;

			// During drag-and-drop the base handler moves the nodes; otherwise this method drives
			// the move itself.
			if (m_bDragging)
			{
				tool = base.ProcessMouseMove(evtArgs);
			}
			else
			{
				// The tool stays active by returning itself; rendering is off unless the offset
				// changes below.
				tool = this;

				CurrentPoint = new Point(evtArgs.X, evtArgs.Y);
			    CanRender = false;
				if (InAction && NodesToMove != null && 0 < NodesToMove.Count)
				{
					PointF ptCur = new PointF(evtArgs.X, evtArgs.Y);
					// Snapping is skipped only on the first event at the start point, so an
					// unmoved press keeps the raw point.
					if (Moved || ptCur != PtPrevious)
					{
						ptCur = SetCurrentPoint(ptCur);
					}

					// The step from the last snapped point is added to the running offset; with
					// PtPrevious (100,100) and a snapped point (108,100) the step is (8,0) and the
					// offset grows by 8 in X.
					SizeF diff = new SizeF(ptCur.X - PtPrevious.X, ptCur.Y - PtPrevious.Y);
					if (!diff.IsEmpty)
					{
						m_currentOffset += diff;
						CheckConnectionPossibility();
						UpdateWorkRect();
						CanRender = true;
						Moved = true;
					}
					// The cursor reflects whether the new position is allowed.
					UpdateCursor(CanMove());
					// PtPrevious stores the snapped point, so the next step is measured from a
					// snapped position.
					PtPrevious = ptCur;
				}
			}
			// The highlight unit is refreshed on every move, in both branches.
			UpdateHighlightUnit();
			return tool;
		}

		/// <summary>
		/// Syncfusion.Windows.Forms.Diagram.MoveToolを中止します。
		/// </summary>
		/// <returns>Tool</returns>
		public override Tool Abort()
		{
			// Rendering helpers are released before the base abort, then candidates, highlighted
			// ports and highlight info are cleared so nothing from the aborted gesture remains.
			UtilitiesManager.DisposeNodes(m_RenderingHelpers);
			Tool tool = base.Abort();
			m_portHeadEndPointPossibleConnection = null;
			m_portTailEndPointPossibleConnection = null;

			UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();
			UtilitiesManager.InitializeConnectionPoint();

			BaseModel model = Controller.Model as BaseModel;
			model.InitHighlightUnitInfo();

			return tool;
		}

		/// <summary>
		/// BaseMoveTool非アクティブにします。
		/// </summary>
		public override void DeactivateTool()
		{
			// Rendering helpers are released before the base deactivation.
			UtilitiesManager.DisposeNodes(m_RenderingHelpers);
			base.DeactivateTool();
		}

		/// <summary>
		/// 移動動作が接続点の接続が可能であるかを判別します。
		/// </summary>
		protected override void CheckConnectionPossibility()
		{
			// The base result is discarded at once; only the candidates found below are kept.
			base.CheckConnectionPossibility();
            m_portHeadEndPointPossibleConnection = null;
            m_portTailEndPointPossibleConnection = null;
			// && binds tighter than ||, so this leaves when there are no helpers, when outside a
			// drag there is not exactly one helper, or when the first helper is a text.
			if (m_RenderingHelpers == null || (m_bDragging == false && 1 != m_RenderingHelpers.Count || m_RenderingHelpers[0] is BaseText))
			{
				return;
			}

			// The first moved node must implement IBaseShapeIF.
			Node node = NodesToMove[0];
			BaseModel model = Controller.Model as BaseModel;
			IBaseShapeIF shape = (IBaseShapeIF)node;

			// Candidates are searched for a single helper, or for a part moving together with its
			// own Pair.
			if (1 == m_RenderingHelpers.Count ||
				(NodesToMove != null && NodesToMove.Count == 2 &&
				NodesToMove.First is IBasePartsShapeIF && ((IBasePartsShapeIF)NodesToMove.First).Pair != null && ((IBasePartsShapeIF)NodesToMove.First).Pair.Equals(NodesToMove.Last)))
			{
				IEndPointContainer connectedEndPoint = m_RenderingHelpers[0] as IEndPointContainer;

				// The client offset is converted to model units because port positions are
				// compared in model coordinates.
				SizeF offset = Controller.ConvertToModelCoordinates(GetCurrentOffset());

				if (connectedEndPoint != null)
				{
					// A connector locked at both ends gets no candidates.
					if (connectedEndPoint.HeadEndPoint.LockConnect && connectedEndPoint.TailEndPoint.LockConnect)
					{
						return;
					}

					// The cable check is redone only when Ctrl has changed since the last sample.
					if (m_bPrevCtrlKeys != IsPushingControlKey())
					{
						m_bPrevCtrlKeys = IsPushingControlKey();
						CheckManager.CheckCableConnection(NodesToMove.First, true, m_bPrevCtrlKeys);
					}	
	
					// SetConnectionPointHighlight sets these flags again through GetPortPosCon.
					m_bCurrentPortHead = false;
					m_bCurrentPortTail = false;

					ConnectionPoint headPossibleConnection = null;
					ConnectionPoint tailPossibleConnection = null;

					//Check connection head & tail meet the condition
					SetConnectionPointHighlight(connectedEndPoint, offset, out headPossibleConnection, out tailPossibleConnection);
					
					// Both candidates come from one search, so their tie-breaking (such as both
					// ends on one port) stays consistent.
					m_portHeadEndPointPossibleConnection = headPossibleConnection;
					m_portTailEndPointPossibleConnection = tailPossibleConnection;
				}

				// Ports are highlighted for orthogonal connectors always, and for other nodes only
				// during a drag with auto-connect.
				if (NodesToMove.First is BaseOrthogonalConnector || (m_bDragging && shape.CanAutoConnect))
				{
					UtilitiesManager.SetHighLightPorts(NodesToMove.First);
				}
	
				if (m_bDragging && shape.CanAutoConnect)
				{
					// The pin point is mapped through the parent transforms and shifted by the
					// offset to find an auto-connect port at the node's new position.
					Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(node, false);
					PointF[] points = new PointF[] { node.PinPoint };
					mtxParentTransformations.TransformPoints(points);

					ConnectionPoint cp = UtilitiesManager.GetAtuoConnectionPoint(points[0] + offset);
					// Without a custom-validated port the model's main line point is cleared and
					// the method ends; the tail candidate keeps whatever the search above found.
					if (cp == null || !cp.IsValidatedByCustom)
					{
						model.MainLinePoint = null;
						return;
					}
					else
					{
						// A validated auto-connect port replaces the tail candidate and is also
						// published as the model's main line point.
						m_portTailEndPointPossibleConnection = cp;
						model.MainLinePoint = m_portTailEndPointPossibleConnection;
					}
				}
			}
		}

		/// <summary>
		/// ポートの周囲を囲んで描画します。
		/// (Syncfusionの処理要約：This member overrides Syncfusion.Windows.Forms.Diagram.MoveTool.DrawFrameAroundPort(System.Drawing.Graphics,Syncfusion.Windows.Forms.Diagram.ConnectionPoint).)
		/// </summary>
		/// <param name="gfx">Graphic の上で引くオブジェクト</param>
		/// <param name="port">ポート状</param>
		protected override void DrawFrameAroundPort(Graphics gfx, ConnectionPoint port)
		{
			// Drawing is delegated to the utilities, which also receive WorkRect and the
			// controller.
			UtilitiesManager.DrawFrameAroundPort(gfx, port, WorkRect, Controller);
		}

		/// <summary>
		/// 移動動作中のオブジェクトを接続します。
		/// </summary>
		/// <remarks>
		/// 参照元: MoveToolのNodesToMoveの最初が、IEndPointContainerのとき接続処理を実施。
		/// </remarks>
		protected override void Connect()
		{
			// Outside a drag-and-drop only a single moved node is connected.
			if (!m_bDragging && 1 != NodesToMove.Count)
			{
				return;
			}

			// Connects a single node, or a part moving with its own Pair; in that case only the
			// first node's ends are considered.
			if (1 == NodesToMove.Count ||
				(NodesToMove.Count == 2 &&
				NodesToMove.First is IBasePartsShapeIF && ((IBasePartsShapeIF)NodesToMove.First).Pair != null && ((IBasePartsShapeIF)NodesToMove.First).Pair.Equals(NodesToMove.Last)))
			{
				IEndPointContainer connectedEndPoint = NodesToMove[0] as IEndPointContainer;
				if (connectedEndPoint != null)
				{
					// Each end connects only if its candidate is a BaseConnectionPoint; a
					// connector also records the candidate as its possible connection before
					// TryConnect.
					if (CanConnect(m_portTailEndPointPossibleConnection) == true)
					{
						if (NodesToMove[0] is IBaseConnectorIF)
						{
							((IBaseConnectorIF)NodesToMove[0]).TailPossibleConnection = m_portTailEndPointPossibleConnection;
						}
						m_portTailEndPointPossibleConnection.TryConnect(connectedEndPoint.TailEndPoint);
					}
					if (CanConnect(m_portHeadEndPointPossibleConnection) == true)
					{
						if (NodesToMove[0] is IBaseConnectorIF)
						{
							((IBaseConnectorIF)NodesToMove[0]).HeadPossibleConnection = m_portHeadEndPointPossibleConnection;
						}
						m_portHeadEndPointPossibleConnection.TryConnect(connectedEndPoint.HeadEndPoint);
					}
				}
			}
		}

		/// <summary>
		/// 移動動作中のオブジェクトを切断します。
		/// </summary>
		/// <remarks>
		/// 参照元: MoveToolのNodesToMoveの最初が、IEndPointContainerのとき切断処理を実施。
		/// </remarks>
		protected override void Disconnect()
		{
			// If e.g. a group of connectors was moving
			for (int i = 0; i < NodesToMove.Count; i++)
			{
				// Each moved end-point container may be cut loose from ports outside the moving
				// set.
				IEndPointContainer connectedEndPoint = NodesToMove[i] as IEndPointContainer;

				if (connectedEndPoint != null)
				{
					// otherwise disconnect the connector from the port it is connected to
					EndPoint end = connectedEndPoint.TailEndPoint;
					// The tail stays connected if it keeps its current port, has no port, or its
					// port belongs to a node (or to the parent of a node) that moves too, so links
					// inside the moved set survive.
					if (!m_bCurrentPortTail && end.Port != null && !NodesToMove.Contains(end.Port.Container) && !NodesToMove.Contains(end.Port.Container.Parent as Node))
					{
						if (NodesToMove[i] is IBaseConnectorIF)
						{
							((IBaseConnectorIF)NodesToMove[i]).TailPossibleConnection = null;
						}
						end.Port.Disconnect(end);
					}
					end = connectedEndPoint.HeadEndPoint;
					// Same rule for the head end, using m_bCurrentPortHead.
					if (!m_bCurrentPortHead && end.Port != null && !NodesToMove.Contains(end.Port.Container) && !NodesToMove.Contains(end.Port.Container.Parent as Node))
					{
						if (NodesToMove[i] is IBaseConnectorIF)
						{
							((IBaseConnectorIF)NodesToMove[i]).HeadPossibleConnection = null;
						}
						end.Port.Disconnect(end);
					}
				}
			}
		}

		/// <summary>
		/// m_PortsToHighlight 上で各ポートを取愛機します。
		/// </summary>
		/// <param name="gfx">Graphics</param>
		protected override void HighlightPorts(Graphics gfx)
        {
			// Nothing is highlighted when the current position is not allowed.
			if (!CanMove())
			{
				return;
			}

			// Assumes at least one rendering helper; a connector locked at both ends gets no
			// highlights.
			IEndPointContainer connectedEndPoint = m_RenderingHelpers[0] as IEndPointContainer;
			if (connectedEndPoint != null && connectedEndPoint.HeadEndPoint.LockConnect && connectedEndPoint.TailEndPoint.LockConnect)
			{
				return;
			}
           
			// The ports to highlight come from the model, not from the base tool.
			ArrayList ports = ((BaseModel)Controller.Model).HighLightPorts;
			
			if (ports == null)
			{
				return;
			}

			for (int j = 0; j < ports.Count; j++)
			{
				ConnectionPoint port = (ConnectionPoint)ports[j];

				// The current candidates are skipped here and the remaining ports are framed in
				// the around-port colour before the base drawing runs.
				if (port != null && !port.Equals(m_portHeadEndPointPossibleConnection) && !port.Equals(m_portTailEndPointPossibleConnection))
				{
					UtilitiesManager.DrawFrameHighLightAroundPort(gfx, port, ToolDefine.AROUNDPORT_LINE_COLOR);
				}
			}
			base.HighlightPorts(gfx);
		}

		/// <summary>
		/// 現在の移動動作の作業区域を更新します。
		/// </summary>
		protected override void UpdateWorkRect()
		{
			// WorkRect is moved to the nodes' bounds plus the current offset, then widened with
			// port and highlight-unit areas.
			SizeF szCurrentOffset = GetCurrentOffset();

			// The previous rectangle is kept before WorkRect changes.
			WorkRectPrev = WorkRect;
			RectangleF r = RenderingHelper.GetBoundingRectangle(NodesToMove, MeasureUnits.Pixel, false);
			r = Controller.ConvertFromModelToClientCoordinates(r);
			// The location is truncated to whole pixels; the size is kept from the existing
			// WorkRect, not from the new bounds.
			Point pt = Point.Truncate(r.Location + szCurrentOffset);
			Size sz = WorkRect.Size;

			// The new rectangle is merged into WorkRect through Geometry.UpdateRectWith.
			WorkRect = Geometry.UpdateRectWith(WorkRect, new System.Drawing.Rectangle(pt, sz));

			// Each candidate port's frame rectangle is refreshed, which also widens WorkRect
			// through UpdatePortRefreshRect.
			UpdatePortRefreshRect(m_portHeadEndPointPossibleConnection, ref m_rectHeadPC);
			UpdatePortRefreshRect(m_portTailEndPointPossibleConnection, ref m_rectTailPC);

			ArrayList portsHighlight = ((BaseModel)Controller.Model).HighLightPorts;
			System.Drawing.Rectangle[] rcHighlightPorts = ((BaseModel)Controller.Model).RectDisplayPC;

			// Highlighted ports are refreshed only when their count equals the number of display
			// rectangles, so the two arrays stay paired by index.
			if ((null != portsHighlight && 0 < portsHighlight.Count) &&
				portsHighlight.Count == rcHighlightPorts.Length)
			{
				for (int j = 0; j < portsHighlight.Count; j++)
				{
					UpdatePortRefreshRect((ConnectionPoint)portsHighlight[j], ref rcHighlightPorts[j]);
				}
			}

			// Extend the work area with the highlight unit area
			BaseModel model = Controller.Model as BaseModel;
			
			// The attach highlight region from CheckAttachUnit is included so its marks are
			// redrawn as well.
			System.Drawing.Rectangle rc = Controller.ConvertFromModelToClientCoordinates(model.HighlightUnitRect);
			WorkRect = Geometry.UpdateRectWith(WorkRect, rc);
		}

		/// <summary>
		/// Callback used to indicate whether the object provided can be moved.
		/// (Syncfusion ProcessSummary: 方法論で移動が可能なオブジェクトを指し示すのに使われるコールバックはオーバーライドします。)
		/// </summary>
		/// <returns></returns>
		protected override bool CanMove()
        {
			// Adds two checks to the base result: the moved bounds must stay inside the model, and
			// with Ctrl certain network nodes may not be copied.
			bool bResult = base.CanMove();

			// CurrentPoint is in client pixels and is compared with the parent control's size
			// below.
			Point nCurrentPoint = CurrentPoint;
					
			if (bResult)	
			{
				Size viewSize = Controller.ParentControl.Size;

				// node weather exceed model range
				SizeF offset = Controller.ConvertToModelCoordinates(GetCurrentOffset());
				// Bounds of the moved items shifted by the offset in model units; for example,
				// with a model width of 1000, bounds at X 950 with width 80 end at 1030 and the
				// move is refused.
				RectangleF bounds = UtilitiesManager.GetBoundingRectGroupItems(NodesToMove);
				bounds.X += offset.Width;
				bounds.Y += offset.Height;

				// The cursor must also lie inside the parent control; both limits are inclusive,
				// so a cursor exactly on the edge passes.
				if ((Controller.Model.Size.Width < (bounds.X + bounds.Width)) ||
					(Controller.Model.Size.Height < (bounds.Y + bounds.Height)) ||
					bounds.X < 0 || bounds.Y < 0 ||
					nCurrentPoint.X < 0 || viewSize.Width < nCurrentPoint.X ||
					nCurrentPoint.Y < 0 || viewSize.Height < nCurrentPoint.Y )
				{
					bResult = false;
				}
			}

			// Bus and Field could control when Ctrl key pressed
			if (bResult && NodesToMove != null && IsPushingControlKey())
			{
				// With Ctrl, a lone bus line or field network cannot be copied.
				if(1 == NodesToMove.Count)
				{
					if (NodesToMove.First is BaseBusLine)
					{
						bResult = false;
					}
					else if (NodesToMove.First is BaseFieldNetwork)
					{
						bResult = false;
					}
				}
				else if (1 < NodesToMove.Count)
				{
					// With several nodes, any bus line or bus-line text blocks the copy; a field
					// network or its text is allowed only when its shape's object type is
					// UNIT_TRANS, and the first blocker ends the loop.
					foreach (Node node in NodesToMove)
					{
						if (node is BaseBusLine || (node is BaseText && (node as BaseText).BizService.ShapeNode is BaseBusLine))
						{
							bResult = false;
							break;						
						}
						else if (node is BaseFieldNetwork || (node is BaseText && (node as BaseText).BizService.ShapeNode is BaseFieldNetwork))
						{
							ObjectType type = ObjectType.UNDEFINED;

							if (node is BaseText)
							{
								type = ((IBaseShapeIF)((BaseText)node).BizService.ShapeNode).BizService.PartsAttributes.GetObject().ObjectType;
							}
							else
							{
								type = ((IBaseShapeIF)((BaseFieldNetwork)node).BizService.ShapeNode).BizService.PartsAttributes.GetObject().ObjectType;
							}

							if (ObjectType.UNIT_TRANS == type)
							{
								bResult = true;
							}
							else
							{
								bResult = false;
								break;
							}
						}
					}
				}
			}
			// Once a node has blocked the copy, the loop has ended, so a later UNIT_TRANS node
			// cannot set the result back to true.
			return bResult;
		}

		/// <summary>
		/// 選択した状態を更新する。
		/// </summary>
		/// <param name="bOverway">当メソッドでは無視</param>
		protected override void UpdateSelection(bool bOverway)
		{
			// If node was selected in MouseDown, we don't need to select the node again.
			if (SelectedInMouseDown)
			{
				return;
			}

			// The node under the mouse is looked up in client coordinates; an empty hit leaves the
			// selection as it is.
			PointF pointClient = Controller.ConvertFromModelToClientCoordinates(Controller.MouseLocation);
			NodeCollection col = Controller.GetNodesAtPoint(Geometry.ConvertPoint(pointClient));

			if (0 == col.Count)
			{
				return;
			}

			// inverseList holds the nodes to deselect; the last line removes all of them from the
			// selection.
			NodeCollection inverseList = new NodeCollection();
			NodeCollection selectList = Controller.SelectionList;
			Syncfusion.Windows.Forms.Diagram.Node node = col.First;
			bool bPushingCtrl = IsPushingControlKey();

            node = col.First;
			// A click on a group's body (not its label) targets the child under the pointer, or no
			// node if no child is there.
			if (node is BaseGroup && false == UtilitiesManager.IsMouseOnLabelRect(node as BaseGroup, Controller.MouseLocation))
			{
				BaseGroup group = node as BaseGroup;
				NodeCollection childNodes = new NodeCollection();
				childNodes.AddRange(group.Nodes);
				int nodeIndex = group.GetChildrenAtPoint(childNodes, Controller.MouseLocation);
				node = -1 < nodeIndex ? group.Nodes[nodeIndex] : null;
			}

			// Without Ctrl every selected node starts out marked for removal, so a plain click
			// ends with only the clicked node selected: selection {A, B} and a click on A leaves
			// {A}.
			if (bPushingCtrl == false)
			{
				inverseList.AddRange(selectList);
			}

			if (null == node)
			{
				return;
			}

			// A selectable node that is either unselected or marked for removal is selected or
			// kept.
			if ((inverseList.Contains(node) == true || selectList.Contains(node) == false) && node.EditStyle.AllowSelect)
			{
				// With one node or none selected and the clicked node among them, no change is
				// made.
				if (1 >= selectList.Count && selectList.Contains(node))
				{
                    // Even though single select , no change
				}
				else if (node.Parent is BaseGroup && selectList.Contains(node.Parent as BaseGroup) && bPushingCtrl)
				{
					// Ctrl on a child of a selected group deselects the group and selects its
					// other children instead.
					inverseList.Add(node.Parent as BaseGroup);
					foreach (Node child in (node.Parent as BaseGroup).Nodes)
					{
						if (false == child.Equals(node))
						{
							selectList.Add(child);
						}
					}
				}
				else
				{
					// Taking the node out of inverseList keeps it selected; otherwise it is added.
					if (inverseList.Contains(node))
					{
						inverseList.Remove(node);
					}
					else
					{
						selectList.Add(node);
					}
				}
			}
			else
			{
				// Ctrl on an already selected node deselects it together with its Pair, if that
				// Pair is selected.
				if (bPushingCtrl == true)
				{
					inverseList.Add(node);
					if (node is IBasePartsShapeIF && ((IBasePartsShapeIF)node).Pair != null && selectList.Contains(((IBasePartsShapeIF)node).Pair))
					{
						inverseList.Add(((IBasePartsShapeIF)node).Pair);
					}
					else if (node is BaseText && ((BaseText)node).Pair != null && selectList.Contains(((BaseText)node).Pair))
					{
						inverseList.Add(((BaseText)node).Pair);
					}
				}
			}
			// All marked nodes leave the selection in one call.
			selectList.Remove(inverseList);
		}

		/// <summary>
		/// Callback used to actually move the nodes.
		/// (Syncfusion ProcessSummary: 実際にオブジェクトを移動するのに使用されるコールバックはオーバーライドします。)
		/// </summary>
		protected override void MoveNodes()
		{
			// Performs the actual move or Ctrl copy: drops duplicates from NodesToMove, then
			// either translates and reconnects the nodes or hands them to CloneMoveNodes.
			BaseModel model = Controller.Model as BaseModel;

			// Nothing happens with no nodes, with a highlight unit while Ctrl is up (placement
			// then goes through MoveNodesCombo in ProcessMouseUpPrepare), or with a nonzero error
			// on the model.
			if (0 >= NodesToMove.Count || (model.HighlightNode != null && m_bPrevCtrlKeys == false || !(model.ErrorCode == null || model.ErrorCode.ErrorCode == 0)))
			{
				return;
			}
			
			// When bring branch , discinnect asign type
			if (!IsPushingControlKey())
			{
				NodeCollection nodes = new NodeCollection();
				// DisconnectNode collects the connectors whose ends would change on this move.
				DisconnectNode(nodes);
				if (0 < nodes.Count)
				{
					List<ObjectID> objIDIP = new List<ObjectID>();
					((BaseModel)Controller.Model).UserControlDiagram.CompositionEthernetStatus(nodes, true, false, ref objIDIP);

					List<ObjectID> objIDCC = new List<ObjectID>();
					((BaseModel)Controller.Model).UserControlDiagram.CompositionCCIEFBasicStatus(nodes, true, false, ref objIDCC);

					// When the connectors affect the Ethernet or CCIEFBasic composition, a warning
					// with No as default is shown; No abandons the whole move, Yes notifies the
					// diagram with the affected object ids.
					if (0<objIDIP.Count && objIDCC.Count == 0)
					{
						// Uses the cached field, which the UtilitiesManager getter has filled
						// earlier in the gesture.
						DialogResult reslut = m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHERNET, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

						if (reslut == DialogResult.No)
						{
							return;
						}

						ConfigInfoEventArgs e = new ConfigInfoEventArgs();
						e.ObjectListInfo = objIDIP;
						((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(e);
					}
					else if (0 < objIDCC.Count && objIDIP.Count == 0)
					{
						DialogResult reslut = m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_CCIEFBASIC, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

						if (reslut == DialogResult.No)
						{
							return;
						}

						ConfigInfoEventArgs e = new ConfigInfoEventArgs();
						e.ObjectListInfo = objIDCC;
						((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(e);
					}
					else if (0 < objIDIP.Count && 0 < objIDCC.Count)
					{
						// When both kinds are affected one warning covers both, and the same event
						// args are sent twice, first with the Ethernet ids and then with the
						// CCIEFBasic ids.
						DialogResult reslut = m_UtilitiesManager.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

						if (reslut == DialogResult.No)
						{
							return;
						}

						ConfigInfoEventArgs e = new ConfigInfoEventArgs();
						e.ObjectListInfo = objIDIP;
						((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(e);

						e.ObjectListInfo = objIDCC;
						((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(e);
					}
				}
			}

			// Groups and loose nodes are split so duplicates can be dropped and children of moving
			// groups left out.
			NodeCollection groups = new NodeCollection();
			NodeCollection normals = new NodeCollection();
			NodeCollection moveRoots = new NodeCollection();
			NodeCollection moveLeafs = new NodeCollection();
			NodeCollection outleftGroups = new NodeCollection();
			NodeCollection outrightnodes = new NodeCollection();

			// Sort Group & Normal Node
			foreach (Node node in NodesToMove)
			{
				if (node is BaseGroup)
				{
					groups.Add(node);
				}
				else
				{
					normals.Add(node);
				}
			}

			// Find Nodes link with unit on left side!
			int i = 0;
			// A group is skipped when the same group appears again at another position and has
			// already been seen, so the first occurrence of each group is kept.
			foreach (Node nodeRoot in groups)
			{
				i++;
				int j = 0;
				bool bSkip = false;
				foreach (Node nodeLeaf in groups)
				{
					j++;
					if (i != j && nodeRoot == nodeLeaf && outleftGroups.Contains(nodeLeaf))
					{
						bSkip = true;
					}
				}

				if (false == bSkip)
				{
					// Add the Nodes link with unit on left side
					moveRoots.Add(nodeRoot);
				}

				outleftGroups.Add(nodeRoot);
			}
			// outleftGroups is reused below for the loose nodes.
			outleftGroups.Clear();

			// Remove nodes that are linked with a certain unit when changing the position of the Move is a unit on the left side!
			foreach (Node nodeRoot in normals)
			{
				bool bExist = false;

				foreach (BaseGroup group in groups)
				{
					if (group.Nodes.Contains(nodeRoot))
					{
						bExist = true;
						break;
					}
				}

				// Loose nodes already inside a moving group are left out, since moving the group
				// moves them.
				if (bExist == false)
				{
					outleftGroups.Add(nodeRoot);
				}
			}

			// The loose nodes get the same duplicate removal as the groups.
			i = 0;
			foreach (Node nodeRoot in outleftGroups)
			{
				i++;
				int j = 0;
				bool bSkip = false;
				foreach (Node nodeLeaf in outleftGroups)
				{
					j++;
					if (i != j && nodeRoot == nodeLeaf && outrightnodes.Contains(nodeLeaf))
					{
						bSkip = true;
					}
				}

				if (false == bSkip)
				{
					// Add the Nodes link with unit on right side
					moveLeafs.Add(nodeRoot);
				}
				outrightnodes.Add(nodeRoot);
			}

			// NodesToMove becomes unique groups first, then unique loose nodes; for example {G, a
			// (child of G), b, G} becomes {G, b}.
			NodesToMove.Clear();
			NodesToMove.AddRange(moveRoots); // Nodes link with unit on left side
			NodesToMove.AddRange(moveLeafs);  // Nodes link with unit on right side

			if(IsPushingControlKey() == true)
			{
				// With Ctrl, a lone text is only translated, not copied.
				if (1 == NodesToMove.Count && NodesToMove.First is BaseText)
				{
					SizeF moffset = Controller.ConvertToModelCoordinates(GetCurrentOffset());
					// The inverted parent matrix turns the model offset into the parent's local
					// space before Translate.
					Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(NodesToMove.First);
					mtxParentTransformations.Invert();

					SizeF offset = CalcMoveOffset(mtxParentTransformations, NodesToMove.First, moffset);

					NodesToMove.First.Translate(offset.Width, offset.Height);
					return;
				}
				else
				{
					// nodesMoving starts as a copy of NodesToMove; the Pairs of moving parts and
					// texts are collected in forAdd so copies include them.
					NodeCollection nodesMoving = new NodeCollection(NodesToMove, false);
					bool bTaskUnit = false;

					NodeCollection forAdd = new NodeCollection();

					foreach (Node node in nodesMoving)
					{
						// Bus lines and shapes without a BizService add no Pair; a field network
						// whose shape's object type is not UNIT_TRANS is skipped too.
						if (node is IBaseShapeIF && ((IBaseShapeIF)node).BizService != null && !(node is BaseBusLine))
						{
							// Other objects Case Cancel selection
							if (!(node is IBaseShapeIF) || ((IBaseShapeIF)node).BizService == null || node is BaseFieldNetwork)
							{
								ObjectType type = ObjectType.UNDEFINED;

								if (node is BaseText)
								{
									type = ((IBaseShapeIF)((BaseText)node).BizService.ShapeNode).BizService.PartsAttributes.GetObject().ObjectType;
								}
								else
								{
									type = ((IBaseShapeIF)((BaseFieldNetwork)node).BizService.ShapeNode).BizService.PartsAttributes.GetObject().ObjectType;
								}

								if (ObjectType.UNIT_TRANS != type)
								{
									continue;
								}
							}


							// A part's missing Pair is added to the copy set.
							if (node is IBasePartsShapeIF && ((IBasePartsShapeIF)node).Pair != null && !NodesToMove.Contains(((IBasePartsShapeIF)node).Pair))
							{
								forAdd.Add(((IBasePartsShapeIF)node).Pair);
							}
							else if (node is BaseText && ((BaseText)node).Pair != null && !NodesToMove.Contains(((BaseText)node).Pair))
							{
								// For a text, its Pair's trinity nodes are looked up in Ctrl mode.
								Node pairNode = ((BaseText)node).Pair;
								NodeCollection trinity = null;
                                
								trinity = m_UtilitiesManager.GetTrinityNodes(pairNode,true);

                                // An EBus Pair is added to NodesToMove and the EXE expansion runs,
                                // which also sets m_bKeyDownEXE.
                                if (UtilitiesManager.IsEBus(pairNode))
								{
									bTaskUnit = true;

									m_bKeyDownEXE = true;
									NodesToMove.Add(pairNode);
									ProcessMouseDownToEXE(false);
								}
								else if (null != trinity)
								{
									// A Pair with trinity nodes is added and the Ctrl trinity
									// expansion pulls in its related units.
									bTaskUnit = true;

									m_bKeyDownEXE = true;
									NodesToMove.Add(pairNode);
									ProcessMouseDownInifinity(true);
								}
								else
								{
									// Any other Pair is simply copied along.
									forAdd.Add(((BaseText)node).Pair);
								}
							}
						}
					}

					// After an expansion, the copy set is rebuilt from the expanded NodesToMove
					// plus the collected Pairs.
					if (bTaskUnit)
					{
						nodesMoving.Clear();
						nodesMoving.AddRange(NodesToMove);
						nodesMoving.AddRange(forAdd);
					}
					else
					{
						nodesMoving.AddRange(forAdd);
					}	

					// CopyMode is true only while CloneMoveNodes runs.
					model.CopyMode = true;
					CloneMoveNodes(nodesMoving);
					model.CopyMode = false; // if copymode true then isclick false base on rule

					// Model error 4098 after cloning is stored as a connection check error with no
					// source type and upper bound 0.
					if (model.ModelErrorCode == 4098)
					{
						LogicalCheckErrorData logicalCheckErrorData = new LogicalCheckErrorData();
						logicalCheckErrorData.CheckType = LogicalCheckErrorData.LogicalCheckType.CHECK_CONNECT;
						logicalCheckErrorData.ErrorCode = 4098;
						logicalCheckErrorData.SourceObjectType = ObjectType.UNDEFINED;
                        logicalCheckErrorData.UpperBoundValue = 0;
						model.ErrorCode = logicalCheckErrorData;
						return;
					}
				}
			}
			else
			{
				// A plain move runs inside one model update: disconnect, translate, reselect,
				// connect.
				model.BeginUpdate();

				// Ends are cut before translating so links to nodes outside the moving set do not
				// follow the move.
				Disconnect();

				SizeF moffset = Controller.ConvertToModelCoordinates(GetCurrentOffset());
				// mtxParentTransformations is a Transformation Matrix of Children in Container
				Matrix mtxParentTransformations;
				
				SizeF offset = SizeF.Empty;

				Controller.SelectionList.Clear();

				foreach (Node node in NodesToMove)
				{
					// Each node gets its own inverted parent matrix, so children of rotated or
					// scaled groups receive the offset in local coordinates.
					mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(node);
					mtxParentTransformations.Invert();
				
					offset = CalcMoveOffset(mtxParentTransformations, node, moffset);

					node.Translate(offset.Width, offset.Height);
				}

				// After the move the selection becomes exactly the moved nodes.
				Controller.SelectionList.AddRange(NodesToMove);

				// Connect runs after the nodes are in place, so the candidate ports attach at the
				// new positions.
				Connect();

				model.EndUpdate();
			}
		}

		/// <summary>
		/// Callback used to group the nodes that are cloned while moving.
		/// (Syncfusion Processing summary :移動中に複製されているノードを分類するのに使われるコールバックはオーバーライドします。)
		/// </summary>
		/// <param name="nodes">複製されたノード</param>
		protected override void GroupNodeCollection(NodeCollection nodes)
		{
			// After the utilities group the clones, they are also added to the model's
			// ConnectNodes.
			UtilitiesManager.GroupNodeCollection(nodes);

			((BaseModel)Controller.Model).ConnectNodes.AddRange(nodes);
		}

		/// <summary>
		/// Checks whether a node passes the boundary constraints
		/// （Syncfusion 処理概要:ノードが境界規制を通過するかどうかをチェックします。）
		/// </summary>
		/// <param name="node">モデル上のノード</param>
		/// <param name="mtxParentTransformations">親の変換Matrix</param>
		/// <returns>境界規制を超えた場合、falseを戻す。</returns>
		protected override bool CheckBoundaryConstraints(Node node, Matrix mtxParentTransformations)
		{
			// Checks that the node's transformed corners and pin point, after any parent
			// transform, fit inside the model's logical size in pixels.
			bool bOk = true;
			Model mod = Controller.Model;

			// With no model or with constraints disabled the node passes.
			if (mod != null && mod.BoundaryConstraintsEnabled)
			{
				PointF position = ((IUnitIndependent)node).GetPinPoint(MeasureUnits.Pixel);
				SizeF sz = ((IUnitIndependent)node).GetSize(MeasureUnits.Pixel);

				RectangleF rc = new RectangleF(PointF.Empty, sz);
				// The node's own transforms plus flips map its size rectangle to four corners.
				Matrix mtxTransform = node.GetTransformations();
				node.AppendFlipTransforms(mtxTransform);

				PointF[] ptsCorners = new PointF[] { rc.Location,
													 new PointF(rc.Right, rc.Top),
													 new PointF(rc.Left, rc.Bottom),
													 new PointF(rc.Right, rc.Bottom)};

				PointF[] ptsNodePosition = new PointF[] { position };

				mtxTransform.TransformPoints(ptsCorners);

				if (mtxParentTransformations != null)
				{
					mtxParentTransformations.TransformPoints(ptsNodePosition);
					mtxParentTransformations.TransformPoints(ptsCorners);
				}

				// Corner and pin point bounds together make up the rectangle that is tested.
				rc = Geometry.CreateRect(ptsCorners);

				rc = RectangleF.Union(rc, new RectangleF(ptsNodePosition[0], SizeF.Empty));

				// Left and top are rounded up and right and bottom down, so sub-pixel overhang
				// passes: X -0.4 becomes 0 and Right 1000.6 becomes 1000, which a model 1000 wide
				// contains.
				PointF ptLeftTop = new PointF((float)System.Math.Ceiling(rc.X), (float)System.Math.Ceiling(rc.Y));
				PointF ptRightBotton = new PointF((float)System.Math.Floor(rc.Right), (float)System.Math.Floor(rc.Bottom));

				rc = Geometry.CreateRect(ptLeftTop, ptRightBotton);

				RectangleF rcModel = RectangleF.Empty;

				rcModel.Size = MeasureUnitsConverter.Convert(mod.LogicalSize, mod.MeasurementUnits, MeasureUnits.Pixel);

				// RectangleF.Contains treats the right and bottom edges as inclusive.
				bOk = rcModel.Contains(rc);
			}
			return bOk;
		}

		/// <summary>
        /// Callback used to move a clone of the nodes.
		/// （Syncfusion ProcessSummary: コールバックはオーバーライドするのに使用されるノードのクローンを移動する。）
        /// </summary>
        /// <remarks>
		/// <para>コピー処理が行われています。</para>
        /// </remarks>
		protected override void CloneMoveNodes(NodeCollection nodesMoving)
		{
			// Creates the Ctrl copies: positions one clone per moved node, appends them to the
			// model, reselects and reports originals and clones to the diagram.
			SizeF szCurrentOffset = GetCurrentOffset();
			// A move under DragCopyOffset in both axes copies nothing and only refreshes WorkRect.
			if (Math.Abs(szCurrentOffset.Width) < DragCopyOffset && Math.Abs(szCurrentOffset.Height) < DragCopyOffset)
			{
				Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
				return;
			}

			// The release point is snapped and converted to model units before the offset is
			// derived.
			PointF ptCur = SetCurrentPoint(CurrentPoint);
			ptCur = Controller.ConvertToModelCoordinates(ptCur);
			PointF ptStart = (PointF)Controller.ConvertToModelCoordinates(StartPoint);
			SizeF originOffset = GetOriginOffset();
			// Offset = snapped current minus start minus origin offset, floored; with start
			// (100,100), current (137.6,120.2) and origin (0,0) it becomes (37,20), and -2.3 would
			// become -3.
			originOffset.Width = ptCur.X - ptStart.X - originOffset.Width;
			originOffset.Height = ptCur.Y - ptStart.Y - originOffset.Height;
			originOffset.Width = (float)Math.Floor(originOffset.Width);
			originOffset.Height = (float)Math.Floor(originOffset.Height);
			
			PointF posNew = PointF.Empty;
            SizeF offset = SizeF.Empty;

			Node node = null;

			// A single PseudoGroup is replaced by its children.
			if (1 == nodesMoving.Count && nodesMoving.First is PseudoGroup)
			{
				nodesMoving = GetGroupChildren(nodesMoving.First as PseudoGroup);
			}

			// Sorting by parent z-order fixes the order in which clones are created and appended.
			IComparer comparerrx = new ParentZOrderComparer();
			nodesMoving.Sort(comparerrx);

			NodeCollection nodesClone = null;
			bool bCanAttachOnly = false;

			// Clones are made in the sorted order, one per distinct node, so nodesClone[i] belongs
			// to nodesMoving[i].
			ArrayList moveUnitNodes = CreateMoveUnitNodes(nodesMoving, true, out nodesClone, out bCanAttachOnly);

			for (int i = 0, n = nodesClone.Count; i < n; ++i)
			{
				// When MoveNodesCombo places the clones next to the highlight unit it returns
				// true, and the per-clone placement below stops.
				if (DownSelectNode != null && (((BaseModel)(Controller.Model)).HighlightNode != null) && MoveNodesCombo(nodesClone, nodesMoving) == true)
				{
					// If you handle it when without Control keys, besides go here.
					break;
				}

				node = nodesMoving[i];
				Node clone = nodesClone[i];                

				// Each clone goes to its original's pin point in model coordinates plus the
				// floored offset.
				offset = ((IUnitIndependent)node).GetPinPointOffset(MeasureUnits.Pixel);

				posNew = node.ConvertToModelCoordinates(new PointF(offset.Width, offset.Height));
				posNew = posNew + originOffset;

				// Parent rotation and flips are baked into the clone because it is appended
				// without the original's parent.
				clone.RotationAngle += HandlesHitTesting.GetParentsRotation(node);
				clone.FlipX = HandlesHitTesting.GetParentsFlipX(node);
				clone.FlipY = HandlesHitTesting.GetParentsFlipY(node);
				((IUnitIndependent)clone).SetPinPoint(posNew, MeasureUnits.Pixel);
			}

			BaseModel model = Controller.Model as BaseModel;

			// The model's moved-unit grouping now refers to the clones.
			model.MoveUnitNodes = moveUnitNodes;

			Controller.Model.BeginUpdate();

			// After a Ctrl expansion the selection is set to NodesToMove quietly, before the
			// clones are appended.
			if (m_bKeyDownEXE)
			{
				Controller.SelectionList.QuietMode = true;
				Controller.SelectionList.Clear();
				foreach (Node nodetoMove in NodesToMove)
				{
					Controller.SelectionList.Add(nodetoMove);
				}
				Controller.SelectionList.QuietMode = false;
			}
			
			foreach (Node nodeCopy in nodesMoving)
			{
				// Connections between originals are carried over to the matching clones.
				Controller.PreserveNodeConnections(nodeCopy, nodesClone);
			}

			// Also adds the clones to the model's ConnectNodes.
			GroupNodeCollection(nodesClone);

			foreach (object nodeTemp in nodesClone)
			{
				// An orthogonal branch clone whose Pair is hidden gets an offset of negative
				// infinity, and its Pair's pin point is set from its pin point offset.
				IBaseConnectorIF branch = nodeTemp as IBaseConnectorIF;
				if (branch != null && branch.Pair != null && !branch.Pair.Visible && branch is BaseOrthogonalConnector)
				{
					branch.Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
					Node tempNode = branch.Pair;
					SizeF pinPointOffset = branch.Pair.PinPointOffset;
					((IUnitIndependent)tempNode).SetPinPoint(pinPointOffset.ToPointF(), MeasureUnits.Pixel);
				}
			}

			// Snapshot of the model's top-level nodes before appending, used to tell new groups
			// from existing ones.
			NodeCollection newSelectNodes = new NodeCollection(model.Nodes, false); // original nodes
            NodeCollection oneDimenNoCloneNodes = UtilitiesManager.ToOneDimenNoCollection(nodesClone);
			int nIndex = 0;
			// Returns how many clones were appended; the selection is replaced only when it is
			// positive.
			int nAppendCount = Controller.Model.AppendChildren(nodesClone, out nIndex);

			// Connections are synchronised for every original after the clones exist.
			foreach (Node addNode in nodesMoving)
			{
				// If node has been parent/child relationship, teamwork can only implement first link
				Controller.Model.LinkManager.SynchronizeNodeConnections(addNode);
			}

			// Select the appended clones
			if (0 < nAppendCount)
			{
				// Selects the appended clones; with exactly two clones the text is left out, so a
				// part copied with its label selects only the part.
				BaseNodeCollection selectNodes = new BaseNodeCollection();
				foreach (Node cloneNode in nodesClone)
				{
					if (nodesClone.Count != 2 || !(cloneNode is BaseText))
					{
						BaseGroup parentGroup = cloneNode.Parent as BaseGroup;
						BaseGroup cloneGroup = cloneNode as BaseGroup;
						// A clone inside a group that is new selects the whole group when none of
						// that group's children was in the snapshot, and the clone itself
						// otherwise.
						if (parentGroup != null && !newSelectNodes.Contains(parentGroup))
						{
							NodeCollection childNodes = new NodeCollection(parentGroup.Nodes, false);
							bool bNewGroup = true;
							foreach (Node childNode in childNodes)
							{
								if (newSelectNodes.Contains(childNode))
								{
									bNewGroup = false;
									break;
								}
							}
							Node selectNode = bNewGroup ? parentGroup : cloneNode;
							selectNodes.Add(selectNode);
						}
						else if (cloneGroup != null && !newSelectNodes.Contains(cloneGroup) && model.HighlightNode != null)
						{
							// A new top-level group with a highlight unit keeps the current
							// selection instead of the clone.
							selectNodes.AddRange(Controller.SelectionList);
						}
						else
						{
							selectNodes.Add(cloneNode);
						}
					}
				}
				// The new selection replaces the old one before the model update ends.
				Controller.SelectionList.Clear();
				Controller.SelectionList.AddRange(selectNodes);
			}
			Controller.Model.EndUpdate();

			// Exclude the original nodes whose clones were added
			NodeCollection oneDimenNoMoveOrCopyNodes = UtilitiesManager.ToOneDimenNoCollection(nodesMoving);
			// Originals that share an object id with a clone are removed from the list, and the
			// remaining originals are reported together with the clones to AfterDragDropUnitPaste.
			foreach (object node1 in oneDimenNoCloneNodes)
			{
				uint objID = ((IBaseShapeIF)(Node)node1).BizService.PartsAttributes.GetObject().ObjectID;
				foreach (Node node2 in oneDimenNoMoveOrCopyNodes)
				{
					if (((IBaseShapeIF)node2).BizService.PartsAttributes.GetObject().ObjectID == objID)
					{
						oneDimenNoMoveOrCopyNodes.Remove(node2);
						break;
					}
				}
			}

			((BaseModel)Controller.Model).UserControlDiagram.AfterDragDropUnitPaste(oneDimenNoMoveOrCopyNodes, oneDimenNoCloneNodes);
		}

        /// <summary>
        /// 接続点の接続が可能であるかを判別します。
        /// </summary>
        /// <param name="endPointContainer">Syncfusion IEndPointContainer</param>
        /// <param name="szCurrentOffset">Offset</param>
        /// <param name="comHeadTemp">判定後　各ポート(HEAD)</param>
        /// <param name="comTailTemp">判定後　各ポート(TAIL)</param>
        protected virtual void SetConnectionPointHighlight(IEndPointContainer endPointContainer, SizeF szCurrentOffset,
															out ConnectionPoint comHeadTemp, out ConnectionPoint comTailTemp)
		{
			// Find head port
			EndPoint end = (EndPoint)((PropertyContainer)endPointContainer.HeadEndPoint).Clone();
			// The head end point is cloned so its location can be shifted by the offset without
			// moving the real end.
			end.Location = end.Location + szCurrentOffset;
            // The port at the shifted head location is the first candidate.
            comHeadTemp = UtilitiesManager.GetConnectionPointAtPoint(end.Location, null);

			// The first moved node is used as an orthogonal branch; its attached ports are
			// searched as alternatives.
			BaseOrthogonalConnector branch = NodesToMove.First as BaseOrthogonalConnector;
			BaseConnectionPoint otherBranchPoint = null;
			float otherBranchPointDistance = float.MaxValue;
			// Without Ctrl, GetPortPosCon may keep the head on its current port (setting
			// m_bCurrentPortHead); otherwise the nearer port the branch is attached to is looked
			// up.
			if (!IsPushingControlKey())
			{
				UtilitiesManager.GetPortPosCon(end.Location, branch.HeadEndPoint.Port, ref m_bCurrentPortHead, ref comHeadTemp);

				if (!m_bCurrentPortHead)
				{
					otherBranchPoint = GetNearConnectedPoint(end.Location, branch, comHeadTemp, out otherBranchPointDistance);
				}
			}
			// Find tail port
			EndPoint endTail = (EndPoint)((PropertyContainer)endPointContainer.TailEndPoint).Clone();
			// The tail end goes through the same search with its own clone and flag.
			endTail.Location = endTail.Location + szCurrentOffset;
            comTailTemp = UtilitiesManager.GetConnectionPointAtPoint(endTail.Location, null);

			BaseConnectionPoint otherBranchPointB = null;
			float otherBranchPointDistanceB = float.MaxValue;
			if (!IsPushingControlKey())
			{
				UtilitiesManager.GetPortPosCon(endTail.Location, branch.TailEndPoint.Port, ref m_bCurrentPortTail, ref comTailTemp);

				if (!m_bCurrentPortTail)
				{
					otherBranchPointB = GetNearConnectedPoint(endTail.Location, branch, comTailTemp, out otherBranchPointDistanceB);
				}
			}

			// If the two alternatives differ, only the closer one replaces its end's candidate:
			// head at 12 and tail at 5 changes only the tail; equal distances change neither.
			if (UtilitiesManager.IsDifferPort(otherBranchPointB, otherBranchPoint))
			{
				if (otherBranchPointDistanceB > otherBranchPointDistance)
				{
					comHeadTemp = otherBranchPoint;
				}
				else if (otherBranchPointDistanceB < otherBranchPointDistance)
				{
					comTailTemp = otherBranchPointB;
				}
			}
			else
			{
				// If the alternatives do not differ, every non-null one replaces its end's
				// candidate.
				if (otherBranchPointB != null && otherBranchPoint != null)
				{
					comHeadTemp = otherBranchPoint;
					comTailTemp = otherBranchPointB;
				}
				else if (otherBranchPointB != null)
				{
					comTailTemp = otherBranchPointB;
				}
				else if (otherBranchPoint != null)
				{
					comHeadTemp = otherBranchPoint;
				}
			}

			// When both ends resolved to the same port, the farther end searches again without
			// that port.
			if (comHeadTemp != null && comTailTemp != null && (comHeadTemp).Equals(comTailTemp))
			{
				// Both positions use the matrix of the head port's container, since both ends
				// refer to the same port here.
				Matrix matrix = HandlesHitTesting.GetParentsTransformations(comHeadTemp.Container, true);
				PointF[] values = new PointF[] { comHeadTemp.GetPosition() };
				matrix.TransformPoints(values);
				PointF[] values2 = new PointF[] { comTailTemp.GetPosition() };
				matrix.TransformPoints(values2);

				// Distances are rounded to one decimal away from zero before comparing, so 4.04
				// and 4.01 both become 4.0 and count as a tie.
				double headDiatance = Geometry.PointDistance(end.Location, values[0]);
				headDiatance = Math.Round(headDiatance, 1, MidpointRounding.AwayFromZero);

				double tailDistance = Geometry.PointDistance(endTail.Location, values2[0]);
				tailDistance = Math.Round(tailDistance, 1, MidpointRounding.AwayFromZero);

				// The nearer end keeps the port: a closer head sends the tail to search again.
				if (headDiatance < tailDistance)
				{
					comTailTemp = ReSearchNearPoint(endTail.Location, branch, comHeadTemp);
				}
				else if (headDiatance == tailDistance)
				{
					// On a tie the higher port (smaller Y) sends the head to search again; with
					// equal Y, a tail X at or left of the head X sends the head, otherwise the
					// tail.
					PointF headModelPosition = UtilitiesManager.GetModelPosition(comHeadTemp);
					PointF tailModelPosition = UtilitiesManager.GetModelPosition(comTailTemp);

					if (headModelPosition.Y < tailModelPosition.Y)
					{
						comHeadTemp = ReSearchNearPoint(end.Location, branch, comTailTemp);
					}
					else if (headModelPosition.Y == tailModelPosition.Y)
					{
						if (tailModelPosition.X < headModelPosition.X || tailModelPosition.X == headModelPosition.X)
						{
							comHeadTemp = ReSearchNearPoint(end.Location, branch, comTailTemp);
						}
						else
						{
							comTailTemp = ReSearchNearPoint(endTail.Location, branch, comHeadTemp);
						}
					}
					else
					{
						comTailTemp = ReSearchNearPoint(endTail.Location, branch, comHeadTemp);
					}
				}
				else
				{
					comHeadTemp = ReSearchNearPoint(end.Location, branch, comTailTemp);
				}
			}
		}

        /// <summary>
        /// ドラッグ状態を終了する。
        /// </summary>
		protected virtual void ProcessDragEnd()
		{
			// Ends a drag or gesture: rendering off, dragging off, and when in action either
			// refreshes the changed areas or treats an unmoved press as a click.
			CanRender = false;
			m_bDragging = false;
			if (InAction)
			{
				InAction = false;
				// A movement that is allowed, or any nonzero offset, refreshes WorkRect and both
				// port frames.
				if ((Moved && CanMove()) || m_currentOffset.Width != 0 || m_currentOffset.Height != 0)
				{
					Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
					Controller.UpdateInfo.UpdateRefreshRect(m_rectHeadPC);
					Controller.UpdateInfo.UpdateRefreshRect(m_rectTailPC);
				}
				else if (!Moved && m_nodeAdded == null)
				{
					// An unmoved press that added no node updates the selection like a click.
					UpdateSelection(true);
				}
					
				// The helper bitmap is disposed and cleared so it is not reused by the next drag.
				if (m_bmpHelper != null)
				{
					m_bmpHelper.Dispose();
					m_bmpHelper= null;
				}
				Moved = false;
			}
			// Snapping goes back to on and port highlights are cleared whether or not the tool was
			// in action.
			Controller.View.Grid.SnapToGrid = true;

			UtilitiesManager.ClearHightLigthPortsAndRectDisplayPC();
			UtilitiesManager.InitializeConnectionPoint();          
		}

       
		/// <summary>
		/// マウスカーソルを状態に応じて変更します。
		/// (Syncfusion Processing Summary :状態に応じてマウスカーソルを変更します。)
		/// </summary>
		/// <param name="bCanDo">状態</param>
		protected override void UpdateCursor(bool bCanDo)
		{
            // During drag-and-drop the cursor is left alone.
            if (!m_bDragging)
            {
                // When the position is allowed and Ctrl is held (and not for a lone text), the
                // base update is skipped so the copy cursor set in ProcessKeyDown stays.
                if (false == bCanDo || false == IsPushingControlKey() || (1 == NodesToMove.Count && NodesToMove.First is BaseText))
                {
                    base.UpdateCursor(bCanDo);
                }
            }
		}

		/// <summary>
		/// 移動対象のNodeTmpがImageの場合は小数点桁数を小さくします。
		/// ImageではPinPointの座標がずれ重なる原因となるため、スナップ機能の座標と比率計算用に小数点を調整してます。
		/// </summary>
		/// <param name="nodes">移動中のノード</param>		
		/// <returns>移動中の全ノードが囲む矩形</returns>
		protected virtual RectangleF GetRectAllNodes(NodeCollection nodes)
		{
			// Bounds are rounded to one decimal, away from zero, so snapping math works on stable
			// values: 12.25 becomes 12.3 and -12.25 becomes -12.3.
			RectangleF result = Geometry.GetAggregateBounds(nodes);

			float x = (float)Math.Round(result.X, 1, MidpointRounding.AwayFromZero);
            float y = (float)Math.Round(result.Y, 1, MidpointRounding.AwayFromZero);
            float width = (float)Math.Round(result.Width, 1, MidpointRounding.AwayFromZero);
            float height = (float)Math.Round(result.Height, 1, MidpointRounding.AwayFromZero);

			result = new RectangleF(x, y, width, height);

			return result;
		}

		/// <summary>
		/// 表示位置を設定します。
		/// </summary>
		/// <param name="ptCur">現在位置</param>
		/// <returns>SmartSnapを適用した表示位置</returns>
		protected virtual PointF SetCurrentPoint(PointF ptCur)
		{
			// Snaps the cursor so that a representative node, not the cursor itself, lands on the
			// grid.
			PointF ptCurNew = ptCur;

			bool bNode = false;

			// The selection bounds give the top-left against which each node's pin point offset is
			// measured.
			RectangleF maxRectF = GetRectAllNodes(Controller.SelectionList);

		    RectangleF maxRect = Controller.ConvertFromModelToClientCoordinates(maxRectF);

			// Only the first rendering helper that is a group, or a non-text with
			// IsSnapToGridForMove, drives the snap.
			foreach (Node node in m_RenderingHelpers)
			{
				if (node is BaseGroup || node is BaseText == false && ((IBaseShapeIF)node).IsSnapToGridForMove)
				{
					// The node's pin point offset and pin point are converted to client pixels.
					SizeF pinPointOffset = Controller.ConvertFromModelToClientCoordinates(node.PinPointOffset);
					PointF pointF = Controller.ConvertFromModelToClientCoordinates(node.PinPoint);

					// Where the node's pin point would be if the selection's top-left followed the
					// cursor.
					PointF pointT = new PointF(ptCurNew.X + (pointF.X - maxRect.X), ptCurNew.Y + (pointF.Y - maxRect.Y));
					
					//RoatationAngle
					if (node is BaseBusLine && node.RotationAngle != 0)
					{
						// A rotated bus line uses its pin point offset with width and height
						// swapped.
						pointT.X -= pinPointOffset.Height;
						pointT.Y -= pinPointOffset.Width;
					}
					else
					{
						// The snap position is computed for the node's origin.
						pointT -= pinPointOffset;
					}

					//Original base.SmartSnap
					PointF ptProc = SmartSnap(pointT, m_szMouseOffset);

					// Magnetic Method base.SmartSnap
					ptCurNew.X += ptProc.X - pointT.X;
					// The cursor is shifted by the snap delta: if the node position (103,98) snaps
					// to (100,100), the cursor moves by (-3,+2).
					ptCurNew.Y += ptProc.Y - pointT.Y;

					// One node is enough; the loop stops after the first match.
					bNode = true;
					break;
				}
			}

			//Grid 가 활성화 되지 않았을 경우
			if (!bNode)
			{
				// With no qualifying node the cursor itself is snapped.
				PointF ptProc = SmartSnap(ptCur, m_szMouseOffset);
				ptCurNew.X = ptProc.X;
				ptCurNew.Y = ptProc.Y;
			}

			return ptCurNew;
		}

		/// <summary>
		/// 指定したポートの更新矩形を更新します。
		/// </summary>
		/// <param name="port">更新を表示する対象ポート</param>
		/// <param name="rectPortFrame">ポートの矩形</param>
		protected void UpdatePortRefreshRect(ConnectionPoint port, ref System.Drawing.Rectangle rectPortFrame)
		{
			// After the base update, the port's own refresh area is merged into WorkRect.
			base.UpdatePortRefreshRect(port, ref rectPortFrame);

			if (port != null)
			{
				WorkRect = Geometry.UpdateRectWith(WorkRect, Controller.ConvertFromModelToClientCoordinates(UtilitiesManager.GetPortRefreshRect(port)));
			}
		}

		/// <summary>
		/// 移動動作中のオブジェクトの描画処理を実施します。
		/// </summary>
		/// <param name="gfx">Graphics上で引くオブジェクト</param>
		public override void Draw(Graphics gfx)
		{
			if (gfx == null)
			{
				throw new ArgumentNullException();
			}

			// Bitmap colours are set before the base drawing; the attach highlight is drawn over
			// it only after movement.
			SetBitmapColorOption();
			base.Draw(gfx);
			if (Moved == true)
			{
				HighlightUnit(gfx);
			}
		}

		/// <summary>
		/// AlterStyleします。
		/// </summary>
		/// <param name="node">node</param>
		protected override void AlterStyle(Node node)
		{
			// Every rendered node draws its ports.
			base.AlterStyle(node);
			node.DrawPorts = true;
			// Only a node that is both a bus line and a field network reaches the port line
			// styling.
			if (!(node is BaseBusLine))
			{
				return;
			}

			if (!(node is BaseFieldNetwork))
			{
				return;
			}

			foreach (ConnectionPoint port in node.Ports)
			{
				AlterLineStyle(port.LineStyle);
			}
		}

		/// <summary>
		/// HighlightUnitを更新する
		/// </summary>
		protected virtual void UpdateHighlightUnit()
		{
			// Chooses the unit side that the moving units overlap most and stores the unit, the
			// side and the moving rectangle on the model for HighlightUnit and MoveNodesCombo.
			BaseModel model = Controller.Model as BaseModel;

			// Nothing changes when no highlight is needed.
			if (false == IsNeededUnitHighlight())
			{
				return;
			}

			Node highlightNode = null;
			UnitSide highlightUnitSide = UnitSide.UnKnown;
			RectangleF moveUnitNodeRect = RectangleF.Empty;

			bool bCheckMoveFieldCable = false;
			// During drag-and-drop, IsChecUnit decides whether only certain units count toward the
			// moving rectangle.
			if (m_bDragging == true)
			{
				bCheckMoveFieldCable = UtilitiesManager.IsChecUnit(NodesToMove);
			}
			
			bool bMouseDownFlag = false;
			int nMouseDownIndex = -1;
			ArrayList mouseDownList = new ArrayList();
			mouseDownList.Add(NodesToMove);
			// Index of the mouse-down node within a list that holds NodesToMove as its only entry.
			nMouseDownIndex = m_UtilitiesManager.GetExistNodes(mouseDownList, ref bMouseDownFlag);

			RectangleF r = RectangleF.Empty;
			// Builds the moving rectangle from the moved nodes' bounds after parent transforms.
			foreach (Node node in NodesToMove)
			{
				NodeCollection nodeCollection = null;
				nodeCollection = UtilitiesManager.GetTrinityNodes(node, false);

				uint unitConfigName = 0;
				if (bCheckMoveFieldCable == true)
				{
					// In that drag mode, non-bitmaps do not count.
					BaseBitmap bitmap = node as BaseBitmap;
					if (bitmap == null)
					{
						// if the movie is not unit you do not do anything
						continue;
					}

					// A node with trinity nodes counts only when its first or second
					// ConnectedUnitList entry matches the listed object types.
					if (nodeCollection != null)
					{
						unitConfigName = 0;
						List<uint> idList = new List<uint>();
						idList = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;

						// if the wire cable you can not have any units
						if (idList[0] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK ||
							idList[1] == MSFDefServiceMgr.OBJ_TY_L_AnyWireASLINK_CABLE_B)
						{
							unitConfigName = MSFDefServiceMgr.OBJ_TY_L_LJ51AW12AL;
						}

						if (MSFDefServiceMgr.OBJ_TY_L_LJ51AW12AL != unitConfigName)
						{
							continue;
						}
					}
					else if (ObjectType.LOCAL_EXTENDEDUNIT != bitmap.UserObjectType)
					{
						// A node without trinity nodes counts only if it is a local extended unit.
						continue;
					}
				}

				PointF[] points = new PointF[1];
				SizeF sizeNode = node.Size;

				points[0] = node.BoundingRectangle.Location;
				Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(node, false);
				mtxParentTransformations.TransformPoints(points);

				// The rectangle takes the node's position after transforms and its untransformed
				// size.
				RectangleF rectUnit = new RectangleF(points[0], sizeNode);

				// The first node sets the rectangle; later nodes widen it only when no mouse-down
				// node was found or when they share a group parent with the mouse-down node.
				if (moveUnitNodeRect == RectangleF.Empty)
				{
					moveUnitNodeRect = rectUnit;
				}
				else if (-1 == nMouseDownIndex)
				{
					moveUnitNodeRect = RectangleF.Union(moveUnitNodeRect, rectUnit);
				}
				else if (NodesToMove[nMouseDownIndex].Parent is BaseGroup && node.Parent is BaseGroup &&
						NodesToMove[nMouseDownIndex].Parent == node.Parent)
				{
					moveUnitNodeRect = RectangleF.Union(moveUnitNodeRect, rectUnit);
				}
			}
			SizeF currentOffset = Controller.ConvertToModelCoordinates(GetCurrentOffset());
			// The offset in model units moves the rectangle to the current drag position.
			moveUnitNodeRect.Location += currentOffset;

			RectangleF maxRect = RectangleF.Empty;

			bool bControlKey = IsPushingControlKey();

			// Without Ctrl, units that are moving themselves or through their parent group are not
			// candidates; with Ctrl all are.
			foreach (BaseBitmap bitmap in model.AttacCheckResults.Keys)
			{
				// The result
				UnitAttachCheckResult result = model.AttacCheckResults[bitmap];

				// Whether to use Ctrl key only when you can select yourself does not move units were not selected
				if (bControlKey || (!NodesToMove.Contains(bitmap) &&
					!(bitmap.Parent is BaseGroup && NodesToMove.Contains(bitmap.Parent as BaseGroup))))
				{
					// if you can bond
					if (result.m_UpperLimitResultCode == 0)
					{
						// The left side is a candidate when it is free and its check passed, or
						// when its neighbour is moving away with this drag and its check passed.
						Node leftNode = bitmap.GetAttachedNode(UnitSide.Left);

						// if Left is null or View passed the conditions
						if (leftNode == null && result.m_LeftResultCode == 0)
						{
							// If it is null, the distance on the left side of the unit bitmap to be processed
							PointF left = new PointF(bitmap.BoundingRectangle.Left - 16, bitmap.BoundingRectangle.Top - 32);
							// The test zone is 32 units wide around the left edge and reaches 32
							// units above and below the unit.
							RectangleF overlapRect = GetAttachUnitOverlapRectangle(bitmap, moveUnitNodeRect, left);
							// CheckUpdateHighlightNode keeps the largest overlap seen so far in
							// maxRect.
							if (CheckUpdateHighlightNode(highlightNode, ref maxRect, bitmap, overlapRect))
							{
								highlightNode = bitmap;
								highlightUnitSide = UnitSide.Left;
							}
						}
						else if (result.m_LeftResultCode == 0 && NodesToMove.Contains(leftNode))
						{
							PointF left = new PointF(bitmap.BoundingRectangle.Left - 16, bitmap.BoundingRectangle.Top - 32);
							RectangleF overlapRect = GetAttachUnitOverlapRectangle(bitmap, moveUnitNodeRect, left);
							if (CheckUpdateHighlightNode(highlightNode, ref maxRect, bitmap, overlapRect))
							{
								highlightNode = bitmap;
								highlightUnitSide = UnitSide.Left;
							}
						}

						// The right side is a candidate when it is free, when its neighbour's own
						// left check passed, or when that neighbour is moving; its right check
						// must pass in every case.
						Node rightNode = bitmap.GetAttachedNode(UnitSide.Right);

						// if Right is null or View passed the conditions
						if (rightNode == null && result.m_RightResultCode == 0 ||
							(rightNode != null && result.m_RightResultCode == 0 &&
							model.AttacCheckResults[rightNode].m_LeftResultCode == 0) ||
							(rightNode != null && result.m_RightResultCode == 0 && NodesToMove.Contains(rightNode)))
						{
							PointF right = new PointF(bitmap.BoundingRectangle.Right - 16, bitmap.BoundingRectangle.Top - 32);
							RectangleF overlapRect = GetAttachUnitOverlapRectangle(bitmap, moveUnitNodeRect, right);
							if (CheckUpdateHighlightNode(highlightNode, ref maxRect, bitmap, overlapRect))
							{
								highlightNode = bitmap;
								highlightUnitSide = UnitSide.Right;
							}

						}
					}
				}
			}

			// No overlap leaves HighlightNode null and the side UnKnown.
			model.HighlightNode = highlightNode;
			model.HighlightNodeUnitSide = highlightUnitSide;
			model.MoveUnitNodeRect = moveUnitNodeRect;
		}

        /// <summary>
        /// アタチュメントユニットの可能性を確認することができます
        /// </summary>
		protected virtual void CheckAttachUnit()
		{
			// Checks, for every attachable unit in the model, whether the moving units could
			// attach on its right and left and within the count limit, and stores the results and
			// their display region on the model.
			BaseModel model = Controller.Model as BaseModel;

			Dictionary<Node, UnitAttachCheckResult> attacCheckResults = new Dictionary<Node, UnitAttachCheckResult>();

			Node rightEnd = null;
			Node leftEnd = null;
			bool bCanAttachOnly = false;

			// Create moved unit list
            ArrayList nodeMoveUnitList = CreateMoveUnitNodes(NodesToMove, out bCanAttachOnly);
			// The moved units are grouped into chains before checking; the model keeps this
			// grouping.
			model.MoveUnitNodes = nodeMoveUnitList;

            bool bMouseDownFlag = false;
			int nMouseDownIndex = -1;
			// Without a mouse-down node, an empty list falls through to the clear below, more than
			// one entry returns at once (leaving any earlier results), and exactly one entry is
			// used as index 0.
			nMouseDownIndex = m_UtilitiesManager.GetExistNodes(nodeMoveUnitList, ref bMouseDownFlag);
			if(-1 == nMouseDownIndex)
			{
				if(0 != nodeMoveUnitList.Count)
				{
					if(1 != nodeMoveUnitList.Count)
					{
						return;
					}
					nMouseDownIndex = 0;
				}
			}
			else if(1 == nodeMoveUnitList.Count)
			{
				// A mouse-down node inside a single group of units counts as attachable on its
				// own.
				bCanAttachOnly = true;
			}

			// With nothing to move, or with non-attachable nodes mixed in, earlier results are
			// cleared and no check runs.
			if (nodeMoveUnitList.Count < 1 || bCanAttachOnly == false)
			{
				if (model.AttacCheckResults != null)
				{
					model.AttacCheckResults.Clear();
				}
				return;
			}

			// The chain is sorted by ascending X, so its first node is the one that would meet a
			// target's right side and its last node the one that would meet a target's left side.
			NodeCollection group = nodeMoveUnitList[nMouseDownIndex] as NodeCollection;
			if (null != group)
			{
				rightEnd = group[0];
				leftEnd = group[group.Count - 1];
			}
			else
			{
				// A single group uses its own first and last children the same way; a single unit
				// serves both sides.
				if (NodesToMove.First is BaseGroup)
				{
					BaseGroup bg = NodesToMove.First as BaseGroup;
					rightEnd = bg.Nodes[0];
					leftEnd = bg.Nodes[bg.ChildCount - 1];
				}
				else
				{
					rightEnd = leftEnd = NodesToMove.First;
				}
			}

			// The display region grows from these starting values; the right-bottom starts at
			// (0,0).
			PointF ptLeftTop = new PointF(float.MaxValue, float.MaxValue);
			PointF ptRightBottom = PointF.Empty;

			// Each attachable top-level node contributes all its bitmaps, collected through
			// AddAllNodes.
			foreach (Node node in model.Nodes)
			{
				if (NodeCanAttach(node))
				{
					BaseNodeCollection allCloneNodes = new BaseNodeCollection();
					allCloneNodes.AddAllNodes(node);

					foreach (BaseBitmap bitmap in allCloneNodes)
					{

						// You need to create a new instance of a structure AttachCheckResult， 
						// The original data will be lost due to common reference			
						UnitAttachCheckResult result;
						result = new UnitAttachCheckResult();

						FXVCheckConnection manager = CheckManager as FXVCheckConnection;
						// For units with iUnitConfigName 1, FlagCtrl is on only around the two
						// side checks and is switched off right after.
						if(1 == bitmap.iUnitConfigName)
						{
							manager.FlagCtrl = m_bDragging || IsPushingControlKey();
						}
						
						// Result codes of 0 mean that side may be used; HighlightUnit and
						// UpdateHighlightUnit test them against 0.
						int nResultCodeR = CheckManager.CheckUnitAttach(bitmap, UnitSide.Right, rightEnd);
						result.m_RightResultCode = nResultCodeR;
						result.m_RightObjectType = ((IBaseShapeIF)rightEnd).BizService.GetObjectType();

						int nResultCodeL = CheckManager.CheckUnitAttach(bitmap, UnitSide.Left, leftEnd);
						result.m_LeftResultCode = nResultCodeL;
						result.m_LeftObjectType = ((IBaseShapeIF)leftEnd).BizService.GetObjectType();

						if (1 == bitmap.iUnitConfigName)
						{
							manager.FlagCtrl = false;
						}
						// The count check covers the whole chain, or just the first moved node
						// when no chain exists.
						NodeCollection attachNodes = new NodeCollection();

						if (null == group)
						{
							attachNodes.Add(NodesToMove.First);
						}
						else
						{
							attachNodes.AddRange(group);
						}

						int nResultCode = CheckManager.CheckUnitAttachCount(bitmap, attachNodes, m_bDragging || IsPushingControlKey());

						// With Ctrl, a power supply or end cover already present at the target
						// changes a passing count check to 1, which blocks the highlight.
						if (0 == nResultCode && IsPushingControlKey() && 1 != bitmap.iUnitConfigName && HasPowerAndEndCover(bitmap, attachNodes))
						{
							nResultCode = 1;
						}

						// When both sides return 62208, the count result is also set to 1.
						if ((62208 == result.m_RightResultCode) && 
						    (62208 == result.m_LeftResultCode))
						{
							nResultCode = 1;
						}

						result.m_UpperLimitResultCode = nResultCode;
						attacCheckResults.Add(bitmap, result);

						// store the maximum and minimum values to update the display area of the coordinates
						PointF ptLeftTop4Bitmap = new PointF(bitmap.BoundingRectangle.Left - 16, bitmap.BoundingRectangle.Top - 32);
						// Each unit's region extends 16 units sideways and 32 vertically; after
						// parent transforms the extremes are collected.
						PointF ptRightBottom4Bitmap = new PointF(bitmap.BoundingRectangle.Right + 16, bitmap.BoundingRectangle.Bottom + 32);
						PointF[] points4Bitmap = new PointF[] { ptLeftTop4Bitmap, ptRightBottom4Bitmap };
						Matrix mtx4Bitmap = HandlesHitTesting.GetParentsTransformations(bitmap, false);
						mtx4Bitmap.TransformPoints(points4Bitmap);

						ptLeftTop.X = Math.Min(ptLeftTop.X, points4Bitmap[0].X);
						ptLeftTop.Y = Math.Min(ptLeftTop.Y, points4Bitmap[0].Y);

						ptRightBottom.X = Math.Max(ptRightBottom.X, points4Bitmap[1].X);
						ptRightBottom.Y = Math.Max(ptRightBottom.Y, points4Bitmap[1].Y);
					}
				}
			}

			// Results replace the model's previous dictionary in one assignment.
			model.AttacCheckResults = attacCheckResults;

			// this is a value that is displayed when the rectangle region is a collective
			if (0 < attacCheckResults.Count)
			{
				// Rounded outward to whole pixels and stored so UpdateWorkRect can refresh the
				// highlight area.
				RectangleF rectDisplayRegion = new RectangleF(ptLeftTop.X, ptLeftTop.Y, ptRightBottom.X - ptLeftTop.X, ptRightBottom.Y - ptLeftTop.Y);
				model.HighlightUnitRect = System.Drawing.Rectangle.Ceiling(rectDisplayRegion);
			}
		}

		/// <summary>
		/// nodeがアタチャ対象になりうるか否か
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		protected virtual bool NodeCanAttach(Node node)
		{
			// Only groups and bitmaps can be attach targets, and only when their own CanAttach is
			// true.
			bool bResult = false;

			if (node is BaseGroup)
			{
				bResult = (node as BaseGroup).CanAttach;
			}
			else if (node is BaseBitmap)
			{
				bResult = (node as BaseBitmap).CanAttach;
			}
			return bResult;
		}

		/// <summary>
		/// Create clone nodes when dragging nodes
		/// </summary>
		/// <param name="moveorcopyNodes">移動するノード郡</param>
		/// <param name="bClone">Cloneノードを結果に使用するか否か</param>
		/// <param name="allCloneNodes">全体のCloneノード</param>
		/// <param name="bCanAttachOnly">Attachノードは単なる1でであるか否か</param>
		/// <returns></returns>
		protected virtual ArrayList CreateMoveUnitNodes(NodeCollection moveorcopyNodes, bool bClone, out NodeCollection allCloneNodes, out bool bCanAttachOnly)
		{
			// Builds the chain grouping from CreateMoveUnitNodes(nodes, out bool) and also clones
			// every distinct node; with bClone the result holds clones instead of originals.
			ArrayList result = new ArrayList();
            allCloneNodes = new NodeCollection();

			bCanAttachOnly = true;

			// mapInfo makes sure each original is cloned only once, even if it appears twice in
			// the input.
			Dictionary<Node, Node> mapInfo = new Dictionary<Node, Node>();
			foreach (Node node in moveorcopyNodes)
			{
				if (!mapInfo.ContainsKey(node))
				{
					Node newNode = node.Clone() as Node;
					mapInfo.Add(node, newNode);

					BaseModel model = Controller.Model as BaseModel;
					if (model != null)
					{
						// When the diagram control implements IFXVUserControlDiagram, extra
						// parameters and ECAD label info are saved on the clone or on each child
						// of a cloned group; the calls take the node by ref.
						IFXVUserControlDiagram ucd = model.UserControlDiagram as IFXVUserControlDiagram;
						if (ucd != null)
						{
							if (newNode is BaseGroup)
							{
								BaseGroup newGroup = newNode as BaseGroup;
								for (int nCount=0; nCount < newGroup.Nodes.Count; ++nCount)
								{
									Node otherNode = newGroup.Nodes[nCount];
									ucd.SaveOtherPara(ref otherNode);
									ucd.SaveECADLabelInfo(ref otherNode);
								}
							}
							else
							{
								ucd.SaveOtherPara(ref newNode);
								ucd.SaveECADLabelInfo(ref newNode);
							}
						}
					}
					// allCloneNodes keeps the input order, which CloneMoveNodes relies on to pair
					// clones with originals.
					allCloneNodes.Add(newNode);
				}
			}

			CollectionEx nodesTemp = new NodeCollection(moveorcopyNodes, false) as CollectionEx;
			// Sorting by parent X puts attached units in left-to-right order.
			IComparer comparerrx = new ComparerParentNodeXCoordinateAsc();
			nodesTemp.Sort(comparerrx);

			NodeCollection nodeToMove = new NodeCollection();
			NodeCollection nodeClone = new NodeCollection();

			foreach (Node node in nodesTemp)
			{
				// Non-attachable nodes are left out of the chains and make bCanAttachOnly false.
				if (NodeCanAttach(node))
				{
					nodeToMove.Add(node);
					nodeClone.Add(mapInfo[node]);
				}
				else
				{
					bCanAttachOnly = false;
				}
			}

			NodeCollection bundleUnit = new NodeCollection();
			bool bBundle = false;   // Group flag
			// Neighbours in the same group where the current unit's right side holds the next unit
			// form one chain. For sorted A, B, C, D with A-B-C chained and D alone, the result is
			// [{A, B, C}, D]; a chain becomes a NodeCollection and a lone unit a Node.
			for (int j = 0; j < nodeToMove.Count; ++j)
			{
				// The last node closes an open chain or stands alone.
				if (j + 1 == nodeToMove.Count)
				{
					if (bBundle)
					{
						if (bClone)
						{
							bundleUnit.Add(nodeClone[j]);
						}
						else
						{
							bundleUnit.Add(nodeToMove[j]);
						}
						
						NodeCollection bundleNodes = new NodeCollection(bundleUnit, false);
						result.Add(bundleNodes);
					}
					else
					{
						if (bClone)
						{
							result.Add(nodeClone[j]);
						}
						else
						{
							result.Add(nodeToMove[j]);
						}
						
					}
				}
				else
				{
					Node curr = nodeToMove[j];
					Node next = nodeToMove[j + 1];
					if (bClone)
					{
						bundleUnit.Add(nodeClone[j]);
					}
					else
					{
						bundleUnit.Add(nodeToMove[j]);
					}
					bool bC = false;

					// Chaining is decided on the originals even when clones go into the result.
					if (curr.Parent is BaseGroup && next.Parent is BaseGroup && curr.Parent.Equals(next.Parent))
					{
						BaseBitmap currBase = curr as BaseBitmap;
						BaseBitmap nextBase = next as BaseBitmap;
						if (currBase.GetAttachedNode(UnitSide.Right) == nextBase)
						{
							bC = true;
						}
					}

					// A break in the chain flushes the current bundle as a single node or as a
					// collection.
					if (false == bC)
					{
						if (1 == bundleUnit.Count)
						{
							result.Add(bundleUnit.First);
						}
						else
						{
							NodeCollection bunchUnit0 = new NodeCollection(bundleUnit, false);
							result.Add(bunchUnit0);
						}
						bundleUnit.Clear();
					}
					bBundle = bC;
				}
			}
			// Entries are either a Node or a NodeCollection, and callers must check which.
			return result;
		}

        /// <summary>
        /// Paint HighlightUnit
        /// </summary>
        /// <param name="gfx"></param>
		protected virtual void HighlightUnit(Graphics gfx)
		{
			// You have to stop drawing Highlite Unit When it is attach unit on unit , 
			if (false == CanMove() || false == IsNeededUnitHighlight())
			{
				// No highlight is drawn when the position is not allowed or no highlight is
				// needed.
				return;
			}

			bool bControlKey = IsPushingControlKey();
			BaseModel model = Controller.Model as BaseModel;
	
			// The unit, side and moving rectangle are the ones stored by UpdateHighlightUnit.
			Node highlightNode = model.HighlightNode;
			UnitSide highlightUnitSide = model.HighlightNodeUnitSide;
			RectangleF moveUnitNodeRect = model.MoveUnitNodeRect;

			// Move other connection line to backside
			GraphicsState gs = gfx.Save();
			// Xor clipping keeps highlight marks from being drawn under the moving units.
			gfx.SetClip(moveUnitNodeRect, CombineMode.Xor);
			// Every usable side gets the normal mark except the chosen highlight side, which is
			// drawn last in the accent colour.
			foreach (BaseBitmap bitmap in model.AttacCheckResults.Keys)
			{
				// The result 
				UnitAttachCheckResult result = model.AttacCheckResults[bitmap];

				// Whether to use Ctrl key only when you can select yourself does not move units were not selected
				if (bControlKey || (!NodesToMove.Contains(bitmap) &&
					!(bitmap.Parent is BaseGroup && NodesToMove.Contains(bitmap.Parent as BaseGroup))))
				{
					// if you can bond
					if (result.m_UpperLimitResultCode == 0)
					{
						Node leftNode = bitmap.GetAttachedNode(UnitSide.Left);

						// if Left is null or View passed the conditions
						if (leftNode == null && result.m_LeftResultCode == 0)
						{
							// A free left side is marked unless it is the chosen side; a left side
							// whose neighbour is moving is marked as well.
							if(bitmap != highlightNode || highlightUnitSide != UnitSide.Left)
							{
								DrawHighlightUnit(gfx, bitmap, UnitSide.Left, false);
							}
						}
						else if (NodesToMove.Contains(leftNode))
						{
							DrawHighlightUnit(gfx, bitmap, UnitSide.Left, false);
						}

						Node rightNode = bitmap.GetAttachedNode(UnitSide.Right);

						// if Right is null or View passed the conditions
						if (rightNode == null && result.m_RightResultCode == 0)
						{
							if (bitmap != highlightNode || highlightUnitSide != UnitSide.Right)
							{
								DrawHighlightUnit(gfx, bitmap, UnitSide.Right, false);
							}
						}
						else if (result.m_RightResultCode == 0)
						{
							if (bitmap != highlightNode || highlightUnitSide != UnitSide.Right)
							{
								// An occupied right side whose neighbour stays and fails its left
								// check is not marked, and the rest of this unit is skipped.
								if (!NodesToMove.Contains(rightNode) && model.AttacCheckResults[rightNode].m_LeftResultCode != 0)
								{
									continue;
								}

								DrawHighlightUnit(gfx, bitmap, UnitSide.Right, false);
							}
							else if (NodesToMove.Contains(rightNode))
							{
								DrawHighlightUnit(gfx, bitmap, UnitSide.Right, false);
							}
						}
					}
				}
			}

			// The chosen side is drawn last so it shows on top.
			if (highlightNode != null)
			{
				DrawHighlightUnit(gfx, highlightNode, highlightUnitSide, true);
			}
			// Restores the clip that was changed for this drawing.
			gfx.Restore(gs);
		}

        /// <summary>
        /// HighlightUnitを描画する
        /// </summary>
        /// <param name="gfx">Graphics</param>
        /// <param name="node"></param>
        /// <param name="unitSide"></param>
        /// <param name="bHighlight"></param>
		protected virtual void DrawHighlightUnit(Graphics gfx, Node node, UnitSide unitSide, bool bHighlight)
		{
			// Draws a 5-pixel vertical bar on the chosen edge of the unit, and for the chosen side
			// also two filled triangles pointing at the bar's ends.
			if (gfx == null || node == null)
			{
				return;
			}

			Color clHighlight = bHighlight ? ToolDefine.UNIT_HIGHLIGHT_ACCENT_COLOR : ToolDefine.UNIT_HIGHLIGHT_COLOR;
			Pen penUnitConnect = new Pen(clHighlight, 5);
			RectangleF rectBound = node.BoundingRectangle;

			// The rectangle is shifted right and made taller by the line width so the bar sits
			// outside the unit's outline.
			rectBound.Size += new SizeF(0, node.LineStyle.LineWidth);
			rectBound.Location += new SizeF(node.LineStyle.LineWidth, 0);

			float fLeft = 0;
			// The bar is on the left edge unless the right side is requested.
			if (unitSide == UnitSide.Right)
			{
				fLeft = rectBound.Width;
			}

			// The bar reaches 10 units above and below the unit.
			PointF ptTopLine = new PointF(rectBound.X + fLeft, rectBound.Top - 10);
			PointF ptBottomLine = new PointF(rectBound.X + fLeft, rectBound.Bottom + 10);

			PointF ptTopTrianleTip = new PointF(ptTopLine.X, ptTopLine.Y - 2);
			// Each triangle has sides of 13 and a height of 6.5·√3, about 11.26, rounded: a tip at
			// Y 88 gets its base at round(76.74) = 77, so the top triangle points down at the bar
			// with a 2-unit gap.
			PointF ptTopTrianleLeft = new PointF((float)Math.Floor(ptTopTrianleTip.X - 6.5f), (float)Math.Round((ptTopTrianleTip.Y - 6.5f * (float)Math.Sqrt(3))));
			PointF ptTopTrianleRight = new PointF(ptTopTrianleLeft.X + 13, ptTopTrianleLeft.Y);

			PointF ptBottomTrianleTip = new PointF(ptBottomLine.X, ptBottomLine.Y + 2);
			PointF ptBottomTrianleLeft = new PointF((float)Math.Floor(ptBottomTrianleTip.X - 6.5f), (float)Math.Round(ptBottomTrianleTip.Y + 6.5f * (float)Math.Sqrt(3)));
			PointF ptBottomTrianleRight = new PointF(ptBottomTrianleLeft.X + 13, ptBottomTrianleLeft.Y);

			PointF[] arrTopTrianle = new PointF[] { ptTopTrianleTip, ptTopTrianleRight, ptTopTrianleLeft };
			PointF[] arrBottomTrianle = new PointF[] { ptBottomTrianleTip, ptBottomTrianleLeft, ptBottomTrianleRight };
			PointF[] arrLine = new PointF[] { ptTopLine, ptBottomLine };

			// Points are mapped through the parent transforms so the marks follow grouped or
			// rotated units.
			Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(node, false);
			mtxParentTransformations.TransformPoints(arrTopTrianle);
			mtxParentTransformations.TransformPoints(arrBottomTrianle);
			mtxParentTransformations.TransformPoints(arrLine);

			GraphicsState gs = gfx.Save();
			// High-quality pixel offset is set only for these shapes; the graphics state is
			// restored at the end.
			gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
			gfx.DrawLine(penUnitConnect, arrLine[0], arrLine[1]);
			if (bHighlight)
			{
				Pen pen = new Pen(clHighlight);
				GraphicsPath gpTopTrianle = new GraphicsPath();
				gpTopTrianle.AddLine(arrTopTrianle[2], arrTopTrianle[1]);
				gpTopTrianle.AddLine(arrTopTrianle[1], arrTopTrianle[0]);
				gpTopTrianle.CloseFigure();
				gfx.DrawPath(pen, gpTopTrianle);
				gfx.FillPath(penUnitConnect.Brush, gpTopTrianle);

				GraphicsPath gpBottomTrianle = new GraphicsPath();
				gpBottomTrianle.AddLine(arrBottomTrianle[2], arrBottomTrianle[1]);
				gpBottomTrianle.AddLine(arrBottomTrianle[1], arrBottomTrianle[0]);
				gpBottomTrianle.CloseFigure();
				gfx.DrawPath(pen, gpBottomTrianle);
				gfx.FillPath(penUnitConnect.Brush, gpBottomTrianle);
			}
			gfx.Restore(gs);
		}

		/// <summary>
		/// Check whether overlap with the node range
		/// </summary>
		/// <param name="targetNode">対象のnode</param>
		/// <param name="moveNodeRect">移動させているノードの矩形</param>
		/// <param name="leftTop">移動させているノードの矩形の左上の座標</param>
		/// <returns>移動させているノードの矩形を分析</returns>
		protected virtual RectangleF GetAttachUnitOverlapRectangle(Node targetNode, RectangleF moveNodeRect, PointF leftTop)
		{
			// Returns the overlap between the moving rectangle and a band around one edge of the
			// target, or RectangleF.Empty if they do not meet.
			RectangleF overlapRect = RectangleF.Empty;
			PointF[] points = new PointF[1];
			SizeF size = SizeF.Empty;

			points[0] = leftTop;
			Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(targetNode, false);
			mtxParentTransformations.TransformPoints(points);

			// The band is 32 wide and 64 taller than the target; a target 40 high gives a 32 × 104
			// band starting at the given corner.
			size.Width = 32;
			size.Height = 64f + targetNode.BoundingRectangle.Height;

			RectangleF checkRect = new RectangleF(points[0], size);

			overlapRect = RectangleF.Intersect(moveNodeRect, checkRect);

			return overlapRect;
		}

		/// <summary>
		/// HighlighNodeと同様に他のunitにもこの矩形で移動することが可能かどうかの判断を行う.
		/// </summary>
		/// <returns>次のHighlightNodeの追加の可否</returns>
		public virtual bool CheckUpdateHighlightNode(Node highlightNode, ref RectangleF maxRect, Node curNode, RectangleF curRect)
		{
			// Decides whether the new overlap replaces the best one so far: larger area wins, then
			// smaller Y, then smaller X, then higher z-order of the unit or its parent group.
			bool bUpdate = false;

			// An empty overlap never wins; the first non-empty one wins against the initial empty
			// best, whose area is 0.
			if (RectangleF.Empty != curRect)
			{
				// Equal areas, such as 20 × 30 and 25 × 24 (both 600), go on to the position
				// checks.
				if (maxRect.Width * maxRect.Height < curRect.Width * curRect.Height)
				{
					maxRect = curRect;
					bUpdate = true;
				}
				else if (maxRect.Width * maxRect.Height == curRect.Width * curRect.Height)
				{
					if (maxRect.Y > curRect.Y)
					{
						maxRect = curRect;
						bUpdate = true;
					}
					else if (maxRect.Y == curRect.Y)
					{
						if (maxRect.X > curRect.X)
						{
							maxRect = curRect;
							bUpdate = true;
						}
						else if (maxRect.X == curRect.X)
						{
							// is similar Case , check zorder on newGroup
							int highlightNodeZOrder = highlightNode.Parent is BaseGroup ? (highlightNode.Parent as BaseGroup).ZOrder : highlightNode.ZOrder;
							// For equal rectangles the z-order of each unit's parent group, or of
							// the unit itself, decides.
							int curNodeZOrder = curNode.Parent is BaseGroup ? (curNode.Parent as BaseGroup).ZOrder : curNode.ZOrder;
							if (highlightNode != null && highlightNodeZOrder < curNodeZOrder)
							{
								maxRect = curRect;
								bUpdate = true;
							}
						}
					}
				}
			}
			return bUpdate;
		}

		/// <summary>
		/// whether the HighlightUnit do you need display.
		/// </summary>
		/// <returns></returns>
		protected virtual bool IsNeededUnitHighlight()
		{
			// Reports whether attach highlighting applies to the current set of moving nodes.
			bool result = false;
			BaseModel model = Controller.Model as BaseModel;
			bool bControlKey = IsPushingControlKey();


			// No highlight without attach results or without moved units.
			if(null == model.AttacCheckResults ||
				(null != model.AttacCheckResults && 0 == model.AttacCheckResults.Count) ||
				(null == model.MoveUnitNodes || (null != model.MoveUnitNodes && 0 == model.MoveUnitNodes.Count)))
			{
				return result;
			}

			// Same mouse-down lookup and single-chain rule as CheckAttachUnit.
			bool bMouseDownFlag = false;
			int nMouseDownIndex = -1;
			nMouseDownIndex = m_UtilitiesManager.GetExistNodes(model.MoveUnitNodes, ref bMouseDownFlag);

			if(-1 == nMouseDownIndex)
			{
				// Several units with no mouse-down node get no highlight.
				if(1 < model.MoveUnitNodes.Count)
				{
					return result;
				}
				nMouseDownIndex = 0;
			}
			else
			{
				// With a mouse-down node, more than one chain gets no highlight.
				if(1 != model.MoveUnitNodes.Count)
				{
					return result;
				}
				else
				{
					// With one chain but several moved nodes and no connector among them, all
					// nodes must share the first node's parent.
					if (1 != NodesToMove.Count)
					{
						bool bConnectLine = false;
						foreach (object temp in NodesToMove)
						{
							if (temp as IBaseConnectorIF != null)
							{
								bConnectLine = true;
								break;
							}
						}

						if (bConnectLine == false)
						{
							// Any node with a different parent ends the check, and a set made only
							// of the first node gets no highlight.
							Node firstNode = NodesToMove.First;
							bool bGroup = false;
							foreach (Node node in NodesToMove)
							{
								if (node != firstNode)
								{
									if(node.Parent != firstNode.Parent)
									{
										return result;
									}
									else
									{
										bGroup = true;
									}
								}
							}

							if (bGroup == false)
							{
								return result;
							}
						}
					}
				}
			}

			// Ctrl キー押下の場合、常に描画する
			if (bControlKey)
			{
				// With Ctrl the highlight is always wanted; otherwise only if the model holds at
				// least one attachable node.
				result = true;
			}
			else
			{
				foreach (Node node in model.Nodes)
				{
					if (NodeCanAttach(node))
					{
						result = true;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Sets the previous and next connection points of the moving branches.
		/// </summary>
		protected virtual void SetMoveBranchInfo()
		{
			// Stores on every moving orthogonal branch the ports it is attached to now and the
			// candidate ports it moves to.
			BaseConnectionPoint endPoint = null;
			BaseConnectionPoint startPoint = null;

			for (int i = 0; i < NodesToMove.Count; i++)
			{
				// Only nodes that are both end-point containers and orthogonal connectors are
				// updated.
				if (NodesToMove[i] is IEndPointContainer && NodesToMove[i] is BaseOrthogonalConnector)
				{
					bool head = false;
					bool tail = false;

					endPoint = ((ConnectorBase)NodesToMove[i]).TailEndPoint.Port as BaseConnectionPoint;
					startPoint = ((ConnectorBase)NodesToMove[i]).HeadEndPoint.Port as BaseConnectionPoint;

					// The candidate ports serve as the next connection points.
					BaseConnectionPoint nextEndPoint = m_portTailEndPointPossibleConnection as BaseConnectionPoint;
					BaseConnectionPoint nextStartPoint = m_portHeadEndPointPossibleConnection as BaseConnectionPoint;

					BaseOrthogonalConnector tempConnector = NodesToMove[i] as BaseOrthogonalConnector;

					//Remove absolut highlight item
					if (nextEndPoint != null)
					{
						// Candidates not validated by the custom check are dropped from the next
						// points.
						if (nextEndPoint.IsValidatedByCustom == false)
						{
							nextEndPoint = null;
						}
					}

					if (nextStartPoint != null)
					{
						if (nextStartPoint.IsValidatedByCustom == false)
						{
							nextStartPoint = null;
						}
					}

					// IsEqualConnectObject is true only when both the tail and the head
					// comparisons find the same container.
					if (UtilitiesManager.IsEqualConnectPointContainer(endPoint, nextEndPoint))
					{
						head = true;
					}

					if (UtilitiesManager.IsEqualConnectPointContainer(startPoint, nextStartPoint))
					{
						tail = true;
					}

					if (head && tail)
					{
						tempConnector.IsEqualConnectObject = true;
					}
					else
					{
						tempConnector.IsEqualConnectObject = false;
					}

					// A missing port stores null.
					tempConnector.PrevTailConnectionPoint = endPoint != null ? endPoint : null;
					tempConnector.PrevHeadConnectionPoint = startPoint != null ? startPoint : null;

					tempConnector.NextTailConnectionPoint = nextEndPoint != null ? nextEndPoint : null;
					tempConnector.NextHeadConnectionPoint = nextStartPoint != null ? nextStartPoint : null;
				}
			}
		}

		protected virtual bool IsPushingControlKey()
		{
			// Reads the live keyboard state rather than an event argument, so the answer reflects
			// the moment of the call.
			return (Control.ModifierKeys & Keys.Control) == Keys.Control;
		}

		private bool CanConnect(ConnectionPoint cp)
		{
			// Only a BaseConnectionPoint counts as connectable; null gives false.
			return (cp is BaseConnectionPoint);
		}

		#region The processing to select a red bitmap.
		/// <summary>
		/// 赤選択Bitmapの処理を選択します。
		/// </summary>
		protected virtual void SetBitmapColorOption()
		{
			// Sets NormalColor on the bitmaps among the rendering helpers, and on the bitmap
			// children of groups, once per helper set.
			if (m_RenderingHelpers != null)
			{
				if (m_RenderingHelpers.Count > 0)
				{
					if (m_RenderingHelpers.Owner == null)
					{
						// if one Node
						foreach (Node node in m_RenderingHelpers)
						{
							if (node is BaseBitmap || node is BaseGroup)
							{
								// if group
								if (node is BaseGroup)
								{
									// Group node to get child node
									foreach (Node childNode in ((BaseGroup)node).Nodes)
									{
										if (childNode is BaseBitmap)
										{
											// Save value
											((BaseBitmap)childNode).NormalColor = true;
										}
									}
								}
								else
								{
									((BaseBitmap)node).NormalColor = true;									
								}
							}
						}
						// Setting Owner to the tool name marks the helpers as processed so later
						// draws skip this pass.
						m_RenderingHelpers.Owner = Name;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// 描画の強化処理を行いません。
		/// </summary>
		protected override void TryEnhanceRendering()
		{
		}

        /// <summary>
        /// 他のポートの検索処理を行います。
        /// </summary>
        /// <param name="endPointLocation">マウス座標</param>
        /// <param name="branch">分岐</param>
        /// <param name="excludePoint">除き対象のポート</param>
        /// <returns>検索したポート</returns>
        protected virtual Syncfusion.Windows.Forms.Diagram.ConnectionPoint ReSearchNearPoint(PointF endPointLocation, BaseOrthogonalConnector branch, ConnectionPoint excludePoint)
		{
			// Finds a port for one end while excluding the port the other end kept.
			ConnectionPoint comTemp = UtilitiesManager.GetConnectionPointAtPoint(endPointLocation, excludePoint);
			float distance = float.MaxValue;
			// The nearer port that the branch is attached to is the alternative.
			BaseConnectionPoint otherBranchPoint = GetNearConnectedPoint(endPointLocation, branch, comTemp, out distance);

			// Compares the distance between the distance other Port other branches and the other ports and branches

			float tempDistance = float.MaxValue;
			if (comTemp != null)
			{
				PointF endTempPoint = UtilitiesManager.GetModelPosition(comTemp);
				// Distance to the found port rounded to whole units; without a port it stays at
				// float.MaxValue.
				tempDistance = (float)Math.Round(Geometry.PointDistance(endPointLocation, endTempPoint));
			}

			// The attached port wins when it differs from the excluded one and is closer, or when
			// no other port was found: a port at 7.6 (rounded to 8) loses to an attached port at
			// 6.
			if (UtilitiesManager.IsDifferPort(otherBranchPoint, excludePoint) && (distance < tempDistance || (otherBranchPoint != null && comTemp == null && UtilitiesManager.IsDifferPort(otherBranchPoint, excludePoint))))
			{
				comTemp = otherBranchPoint;
			}
			return comTemp;
		}


        /// <summary>
        /// 他の分岐に接続が可能かな確認します。
        /// </summary>
        /// <param name="endPointLocation">マウス座標</param>
        /// <param name="branch">分岐</param>
        /// <param name="connectionPoint">対象のポート</param>
        /// <param name="distance">距離</param>
        /// <returns></returns>
        protected virtual BaseConnectionPoint GetNearConnectedPoint(PointF endPointLocation, BaseOrthogonalConnector branch, ConnectionPoint connectionPoint, out float distance)
		{
			// Picks whichever of the branch's own attached ports lies under the location and is
			// closer than the given port, or null.
			BaseConnectionPoint result = null;
			distance = float.MaxValue;
			BaseConnectionPoint branchHead = branch.HeadEndPoint.Port as BaseConnectionPoint;
			BaseConnectionPoint branchTail = branch.TailEndPoint.Port as BaseConnectionPoint;

			// Without a given port, its position is float.MaxValue, so any attached port under the
			// location is closer.
			PointF connectionModelPoint = (connectionPoint == null) ? new PointF(float.MaxValue, float.MaxValue) : UtilitiesManager.GetModelPosition(connectionPoint);

			// Compares the distance between the head branch point and the other branches
			float otherHeadDistance = float.MaxValue;
            // The head's port counts only if the location is inside its container and it is
            // strictly closer than the given port after rounding to whole units.
            if (branchHead != null &&
                UtilitiesManager.IsInsideCurrentPointContainer(endPointLocation, branchHead))
            {
                PointF otherBranchHead = UtilitiesManager.GetModelPosition(branchHead);
                float mouseDistance = (float)Math.Round(Geometry.PointDistance(endPointLocation, connectionModelPoint), MidpointRounding.AwayFromZero);
                float otherHeadTemp = (float)Math.Round(Geometry.PointDistance(endPointLocation, otherBranchHead), MidpointRounding.AwayFromZero);
                if (mouseDistance > otherHeadTemp)
                {
                    otherHeadDistance = otherHeadTemp;
                }

            }

			// Compares the distance between the tail branch point and the other branches
			float otherTailDistance = float.MaxValue;
			if (branchTail != null &&
                UtilitiesManager.IsInsideCurrentPointContainer(endPointLocation, branchTail))
			{
				PointF otherBranchTail = UtilitiesManager.GetModelPosition(branchTail);
				float mouseDistance = (float)Math.Round(Geometry.PointDistance(endPointLocation, connectionModelPoint), MidpointRounding.AwayFromZero);
				float otherTailTemp = (float)Math.Round(Geometry.PointDistance(endPointLocation, otherBranchTail), MidpointRounding.AwayFromZero);
				if (mouseDistance > otherTailTemp)
				{
					otherTailDistance = otherTailTemp;
				}
			}

			// The closer of the two wins: given port at 10, head port at 4 and tail port at 6
			// returns the head port. Equal distances, including both unset, return null.
			if (otherHeadDistance < otherTailDistance)
			{
				result = branchHead;
			}
			else if (otherHeadDistance > otherTailDistance)
			{
				result = branchTail;
			}

			return result;
		}

		/// <summary>
		/// CreateRenderNode：Cloneの作成時にLightモードのCloneを作成する。
		/// </summary>
		/// <param name="nodeOrg">原版のNode</param>
		/// <returns>原版のNode</returns>
		/// <remarks>上記以外は、MoveTool.CreateRenderNodeの動作と等しい</remarks>
		protected override Node CreateRenderNode(Node nodeOrg)
		{
			// Rendering helpers are made as light-mode clones.
			return UtilitiesManager.CloneWithLightMode(nodeOrg);
		}

        /// <summary>
        /// 移動するノードのクローンを作成します。
        /// </summary>
        /// <param name="moveorcopyNodes">移動するノード｜コピーするノード</param>
        /// <param name="bCanAttachOnly">AttachUnitのみ</param>
        /// <returns>移動するノードリスト</returns>
        /// <remarks>
        /// <para>最初に親から比べて属性によって分類を行います。Attachable であるかないかで先に分離を行う</para>
		/// <para>CreateMoveUnitNodesの動作も等しい</para>
        /// </remarks>
		protected virtual ArrayList CreateMoveUnitNodes(NodeCollection moveorcopyNodes, out bool bCanAttachOnly)
		{
			// Same sort and chaining as the cloning overload, but the result holds the original
			// nodes.
			ArrayList result = new ArrayList();
			bCanAttachOnly = true;
			CollectionEx nodesTemp = new NodeCollection(moveorcopyNodes, false) as CollectionEx;
			IComparer comparerrx = new ComparerParentNodeXCoordinateAsc();
			// Ascending parent X puts each chain in left-to-right order.
			nodesTemp.Sort(comparerrx);

			NodeCollection nodeToMove = new NodeCollection();

			foreach (Node node in nodesTemp)
			{
				if (NodeCanAttach(node))
				{
					nodeToMove.Add(node);
				}
				else
				{
					bCanAttachOnly = false;
				}

			}

			NodeCollection bundleUnit = new NodeCollection();
			bool bBundle = false;   // Group flag
			// Chains are built as in the cloning overload: [A, B, C, D] with A-B-C attached gives
			// [{A, B, C}, D].
			for (int j = 0; j < nodeToMove.Count; ++j)
			{
				if (j + 1 == nodeToMove.Count)
				{
					if (bBundle)
					{
						bundleUnit.Add(nodeToMove[j]);
						NodeCollection bundleNodes = new NodeCollection(bundleUnit, false);
						result.Add(bundleNodes);
					}
					else
					{
						result.Add(nodeToMove[j]);
					}
				}
				else
				{
					Node curr = nodeToMove[j];
					Node next = nodeToMove[j + 1];
					bundleUnit.Add(nodeToMove[j]);
					bool bC = false;

					if (curr.Parent is BaseGroup && next.Parent is BaseGroup && curr.Parent.Equals(next.Parent))
					{
						BaseBitmap currBase = curr as BaseBitmap;
						BaseBitmap nextBase = next as BaseBitmap;
						if (currBase.GetAttachedNode(UnitSide.Right) == nextBase)
						{
							bC = true;
						}
					}

					if (false == bC)
					{
						if (1 == bundleUnit.Count)
						{
							result.Add(bundleUnit.First);
						}
						else
						{
							NodeCollection bunchUnit0 = new NodeCollection(bundleUnit, false);
							result.Add(bunchUnit0);
						}
						bundleUnit.Clear();
					}
					bBundle = bC;
				}
			}
			return result;
		}

		/// <summary>
		/// ドラックで移動する際に、EXEとドラックノードの動作を整理します。
		/// </summary>
		/// <param name="nodesEXE">EXEユニット</param>
		protected virtual void ProcessDragEnterToEXE(NodeCollection nodesEXE)
		{
			// Only when IsChecUnit accepts the collection does the whole temporary collection
			// replace the single seed node from ProcessDragEnter.
			if (UtilitiesManager.IsChecUnit(nodesEXE) == true)
			{
				// The Pairs of parts are removed from the set, so labels do not move on their own.
				NodeCollection nodeCollectionEXE = new NodeCollection();
				nodeCollectionEXE.AddRange(nodesEXE);
				NodeCollection nodeTextCollection = new NodeCollection();
				foreach (object nodeTemp in nodesEXE)
				{
					IBasePartsShapeIF partsShape = nodeTemp as IBasePartsShapeIF;
					if (partsShape != null && partsShape.Pair != null)
					{
						nodeTextCollection.Add(partsShape.Pair);	
					}
				}

				foreach (Node node in nodeTextCollection)
				{
					if (nodeCollectionEXE.Contains(node))
					{
						nodeCollectionEXE.Remove(node);
					}
				}

				// WorkRect is recomputed for the new NodesToMove.
				NodesToMove = GetAllowedNodes(nodeCollectionEXE);
				TryEnhanceRendering();

				RectangleF maxRect = RenderingHelper.GetBoundingRectangle(NodesToMove, MeasureUnits.Pixel, false);
				maxRect = Controller.ConvertFromModelToClientCoordinates(maxRect);
				WorkRect = Geometry.ConvertRectangle(maxRect);
			}
		}

		/// <summary>
		/// マウスのダウン処理を行います。
		/// <para>高速スペースのエクスペリエンスが異なる実施セット可能なEXETrinityに高速スペースを追加する。</para>
		/// </summary>
		/// <param name="IsCtrlKeyDown">CtrlKeyが押されているかどうか</param>
		protected virtual void ProcessMouseDownToEXE(bool IsCtrlKeyDown)
		{
			// Adds EXE-related nodes to NodesToMove, merges fully covered groups and reorders
			// everything by parent z-order.
			BaseNodeCollection addNodes = null;
			if (false == IsCtrlKeyDown)
			{
				addNodes = GetMouseDownNodesToMoveEXE();
			}
			else
			 {
				addNodes = GetCtrlKeyDownNodesToMoveEXE();
			}

			// Nothing changes when no related nodes were found.
			if (1 > addNodes.Count)
			{
				 return;
			}

			// Nodes already moving, directly or inside a moving group, are removed from the
			// additions.
			BaseNodeCollection nodes = UtilitiesManager.ToOneDimenNoCollection( NodesToMove);
			for (int i = 0; i < addNodes.Count; i++)
			{
				Node node = addNodes[i];
				if (null != node && nodes.Contains(node))
				{
					addNodes.Remove(node);
					// The index steps back after each removal so the next node is not skipped.
					i--;
				}
			}

            // EXEが選択されたNodesToMove内のややゲループの中に入ってる場合、
			// 既存のEXEユニットを外して、新たなEXEコレクションを作る。
            UpdateNodesToMove(addNodes);

			// NodesToMove内EXEのGroupの中にいるNodeは削除してEXEのGroupを作る。
			foreach (Node node in addNodes)
			{
				// Moving nodes that sit inside a group being added are removed, since the group
				// carries them.
				BaseGroup tempA = node as BaseGroup;
				if (null != tempA)
				{
					for (int i =0; i < NodesToMove.Count; i++)
					{
						Node tempB = NodesToMove[i];
						if (null != tempB &&tempA.Nodes.Contains( tempB))
						{
							NodesToMove.Remove( tempB);
							i--;
						}
					}
				}
			}

			// Added nodes come first, then the existing ones, before sorting by parent z-order.
			addNodes.AddRange(NodesToMove);
			NodesToMove.Clear();
			NodesToMove.AddRange(addNodes);

			IComparer comparer = new ParentZOrderComparer();
			NodesToMove.Sort(comparer);

			// The return value of GetAllowedNodes is not used here.
			GetAllowedNodes(NodesToMove);
		}

		/// <summary>
		/// CtrlKeyを行き来する時にEXEの処理を行います。
		/// </summary>
		/// <returns>EXEとEXEのPairノード</returns>
		protected virtual BaseNodeCollection GetCtrlKeyDownNodesToMoveEXE()
		{
			// Returns the other node and bus cable of each moving extended unit; on the first Ctrl
			// pass it also rebuilds the key-down collection.
			BaseNodeCollection nodes = new BaseNodeCollection();
			BaseNodeCollection nodesToMove = UtilitiesManager.ToOneDimenNoCollection(NodesToMove);
			// The key-down collection is rebuilt only before a Ctrl expansion has taken place.
			if (false == m_bKeyDownEXE)
			{
				// Previous key-down nodes and the flattened moving nodes are merged without
				// duplicates.
				NodeCollection nodesKeyDown =  UtilitiesManager.ToOneDimenNoCollection(m_KeyDownNodeCloolection);
				m_KeyDownNodeCloolection.Clear();

				foreach (Node nodeTemp in nodesToMove)
				{
					if (!nodesKeyDown.Contains(nodeTemp))
					{
						nodesKeyDown.Add(nodeTemp);
					}
				}

				NodeCollection group = new NodeCollection();
				NodeCollection normal = new NodeCollection();
				// A moving group whose children are also in the merged set keeps the group and
				// drops the children.
				foreach (Node nodeTemp in NodesToMove)
				{
					if (nodeTemp is BaseGroup)
					{
						if (false == group.Contains(nodeTemp))
						{
							group.Add(nodeTemp);
						}

						foreach (Node node in nodesKeyDown)
						{
							if(nodeTemp == node.Parent && false == normal.Contains(node))
							{
								normal.Add(node);
							}
						}
					}
				}

				// In that case the groups are put first and the children removed; otherwise the
				// merged set is used as it is.
				if (0 != normal.Count && 0 != group.Count)
				{
					nodesKeyDown.Remove(normal);
					m_KeyDownNodeCloolection.AddRange(group);
					m_KeyDownNodeCloolection.AddRange(nodesKeyDown);
				}
				else
				{
					m_KeyDownNodeCloolection.AddRange(nodesKeyDown);
				}
			}

			// Each moving local or master extended unit whose BizService is a PartsExtendUnit adds
			// its other node and bus cable node where present.
			foreach (Node node in nodesToMove)
			{
				BaseBitmap bitmap = node as BaseBitmap;
				if (null != bitmap)
				{
					if (ObjectType.LOCAL_EXTENDEDUNIT == bitmap.UserObjectType ||ObjectType.MASTER_EXTENDEDUNIT == bitmap.UserObjectType)
					{
						PartsExtendUnit extendUnit = ((IBaseShapeIF)bitmap).BizService as PartsExtendUnit;
						if(null != extendUnit)
						{
							BaseNodeCollection collection = new BaseNodeCollection();
							if(null != extendUnit.OtherNode)
							{
								collection.Add(extendUnit.OtherNode);
							}

							if(null != extendUnit.BusCableNode)
							{
								collection.Add(extendUnit.BusCableNode);
							}

							if(null != collection)
							{
								// The flag is set for every such unit, even when neither node is
								// present.
								m_bKeyDownEXE = true;
								nodes.AddRange(collection);
							}
						}
					}
				}
			}
			return nodes;
		}

		/// <summary>
		/// マウスのダウンの場合、EXEの処理を行います。
		/// </summary>
		/// <returns>EXEとEXEのPairノード</returns>
		protected virtual BaseNodeCollection GetMouseDownNodesToMoveEXE()
		{
			// Returns the nodes a plain mouse down drags along with EBus connectors and extended
			// units.
			BaseNodeCollection nodes = new BaseNodeCollection();

			BaseNodeCollection nodesToMove = UtilitiesManager.ToOneDimenNoCollection(NodesToMove);

			BaseNodeCollection nodesSelection = UtilitiesManager.ToOneDimenNoCollection(Controller.SelectionList);

			bool bEthernetRedundancy = false;

			foreach (Node node in nodesToMove)
			{
				// An EBus connector with exactly two connect nodes brings both of them.
				if (UtilitiesManager.IsEBus(node))
				{
					BaseNodeCollection connectNode = ((BaseOrthogonalConnector)node).ConnectNodes;
					if(null != connectNode && 2 == connectNode.Count)
					{
						nodes.AddRange(connectNode);
						bEthernetRedundancy =true;
						continue;
					}
				}

				BaseBitmap bitmap = node as BaseBitmap;
				if (null != bitmap)
				{
					if (ObjectType.LOCAL_EXTENDEDUNIT == bitmap.UserObjectType || ObjectType.MASTER_EXTENDEDUNIT == bitmap.UserObjectType)
					{
						PartsExtendUnit extendUnit = ((IBaseShapeIF)bitmap).BizService as PartsExtendUnit;

						// An extended unit brings its bus cable only when its other node is also
						// selected.
						if (null != extendUnit.OtherNode && nodesSelection.Contains(extendUnit.OtherNode))
						{
							if (null != extendUnit.BusCableNode) // null の場合は終了
							{
								// Nodesはグループとなっている。
								nodes.Add(extendUnit.BusCableNode);
							}
						}
					}
				}
			}

			// For the EBus case, nodes that fill a whole group are replaced by the group.
			if (bEthernetRedundancy)
			{
				// UpdateNodesToMoveで処理実行
				PreserveGroup(nodes);
			}

			return nodes;
		}

		/// <summary>
		/// 電源ユニットまたはエンドカバーが移動先に既に存在するか判定します。
		/// </summary>
		/// <param name="nodeTo">移動先のノード</param>
		/// <param name="nodesFrom">移動するノード</param>
		/// <returns>同じ種類のユニットが存在する場合true</returns>
		private bool HasPowerAndEndCover(Node nodeTo, NodeCollection nodesFrom)
		{
			// Returns true when the moving set holds a power supply or end cover and the target's
			// group, or the target itself, already holds one of the same type.
			bool bResult = false;
			ObjectType type = ObjectType.UNDEFINED;

			// The first power supply or end cover in the moving set decides which type is searched
			// for.
			foreach (Node node in nodesFrom)
			{
				BaseBitmap bitmap = node as BaseBitmap;
				if (null != bitmap)
				{
					if (ObjectType.POWER_SUPPLY == bitmap.UserObjectType)
					{
						type = ObjectType.POWER_SUPPLY;
						break;
					}

					if (ObjectType.END_COVER == bitmap.UserObjectType)
					{
						type = ObjectType.END_COVER;
						break;
					}
				}
			}

			// A moving set with neither type passes.
			if (ObjectType.UNDEFINED == type)
			{
				return false;
			}

			// The target's whole parent group is searched; a target outside a group is checked
			// alone.
			NodeCollection targetNodes = new NodeCollection();
			if (nodeTo.Parent is BaseGroup)
			{
				targetNodes.AddRange(((BaseGroup)nodeTo.Parent).Nodes);
			}
			else
			{
				targetNodes.Add(nodeTo);
			}

			foreach (Node node in targetNodes)
			{
				BaseBitmap bitmap = node as BaseBitmap;
				if (null != bitmap && type == bitmap.UserObjectType)
				{
					return true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// CtrlKey押下時にEXEの更新が必要か判定します。
		/// </summary>
		/// <returns>更新が必要な場合true</returns>
		protected virtual bool IsUpdateEXEToKeyDown()
		{
			// True if any moving node has trinity nodes, is a local or master extended unit, or is
			// an EBUS connector.
			bool bResult = false;

			foreach (Node node in NodesToMove)
			{
				if (null != UtilitiesManager.GetTrinityNodes(node, true))
				{
					return true;
				}

				BaseBitmap bitmap = node as BaseBitmap;
				if (null != bitmap)
				{
					if (ObjectType.LOCAL_EXTENDEDUNIT == bitmap.UserObjectType || ObjectType.MASTER_EXTENDEDUNIT == bitmap.UserObjectType)
					{
						return true;
					}
				}

				BaseOrthogonalConnector connector = node as BaseOrthogonalConnector;
				if (null != connector && NetworkType.EBUS == connector.UserNetworkType)
				{
					return true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// EXEを追加する時にEXEがGroupの中にいるかチェックを実施します。
		/// <para>NodeCollectionが名称順になってない問題で、EXEとは別途で処理を行う。</para>
		/// </summary>
		/// <param name="NodesToMoveEXE">EXEのみを検出グループダ</param>
		protected virtual void PreserveGroup(BaseNodeCollection NodesToMoveEXE)
		{
			// Replaces children by their group when every child of that group is in the list,
			// putting the groups at the front in order.
			NodeCollection group = new NodeCollection();
			// NodesToMove 順にEXEが先にに追加されるように
			int nCount = 0;
			// For example, with group G of {a, b} and the list [a, b, x], G's children are all
			// listed and the list becomes [G, x].
			for (int i = 0; i < NodesToMoveEXE.Count; ++i)
			{
				// EXEがGroupの中にある場合、削除してEXEのGroupを作る。
				if (NodesToMoveEXE[i].Parent is BaseGroup)
				{
					BaseGroup parentGroup = NodesToMoveEXE[i].Parent as BaseGroup;
					NodeCollection nodeCollection = new NodeCollection();

					// Children found in the list are collected; the others go into group.
					foreach (Node node in (NodesToMoveEXE[i].Parent as BaseGroup).Nodes)
					{
						bool bExe = false;
						foreach (Node nodeEXE in NodesToMoveEXE)
						{
							if (nodeEXE.Parent is BaseGroup)
							{
								if (nodeEXE == node)
								{
									if (false==nodeCollection.Contains(node))
									{
										nodeCollection.Add(node);
									}
									bExe = true;
									break;
								}

								bExe = false;
							}
						}


						// group is shared across iterations, so a group is collapsed only while
						// every group examined so far has been fully listed.
						if (bExe == false)
						{
							group.Add(node);
						}
					}

					if (0 == group.Count)
					{
						// The listed children are removed and the group is inserted at the next
						// front position.
						NodesToMoveEXE.Remove(nodeCollection);
						NodesToMoveEXE.Insert(nCount, parentGroup);
						nCount++;
					}
				}
			}
		}

		/// <summary>
		/// NodesToMoveをNodesToMoveEXEによって更新を行います。
		/// <para>EXEと一緒に動いているNodesToMoveをチェックして、EXEとNodesToMoveを一緒に処理を行います。</para>
		/// </summary>
		/// <param name="NodesToMoveEXE"></param>
		protected virtual void UpdateNodesToMove(BaseNodeCollection NodesToMoveEXE)
		{
			// Where the added node and the moving nodes together make up a whole group, the group
			// moves instead of its parts.
			for (int i = 0; i < NodesToMoveEXE.Count; i++ )
			{
				Node nodeEXE = NodesToMoveEXE[i];
				BaseGroup parentGroup = nodeEXE.Parent as BaseGroup;
				if (null != parentGroup)
				{

					BaseNodeCollection removeInfo = new BaseNodeCollection();
					// Moving nodes with the same parent group as the added node are collected.
					foreach (Node node in NodesToMove)
					{
						BaseGroup group = node.Parent as BaseGroup;
						if(null != group && parentGroup == group)
						{
							removeInfo.Add(node);
						}
					}

					// EXE Groupに含める Node 数とEXEのGroup NODE数が同じ場合
					if (parentGroup.Nodes.Count == (removeInfo.Count + 1) && 1 <= removeInfo.Count)
					{
						// For group G of {a, b, c} with a and b moving and c being added, 2 + 1 =
						// 3, so a and b are replaced by G and c is dropped from the additions.
						NodesToMove.Remove(removeInfo);
						NodesToMove.Add(parentGroup);

						NodesToMoveEXE.Remove(nodeEXE);
						// The index steps back because the current entry was removed.
						i--;
					}
				}
			}

			// Whatever remains is appended to NodesToMove.
			if (0 < NodesToMoveEXE.Count)
			{
				NodesToMove.AddRange(NodesToMoveEXE);
			}
		}

		/// <summary>
		/// マウスのダウン処理を行います。
		/// Trinity Unitと他のUnitが異なる動作を行うため、 Trinity Unit のみ実施しても可能なように処理を行います。 	
		/// </summary>
		/// <param name="IsCtrlKeyDown">CtrlKeyが押されているかどうか</param>
		protected void ProcessMouseDownInifinity(bool IsCtrlKeyDown)
		{
			// Pulls the trinity nodes related to the moving units into NodesToMove, records the
			// key-down set and takes clones into DownSelectNode for MoveNodesCombo.
			BaseNodeCollection nodes = new BaseNodeCollection();
			NodeCollection nodesMove = new NodeCollection();
			// Groups are flattened so each child unit is examined.
			foreach (Node node in NodesToMove)
			{
				// Group is all Nodes
				if (node is BaseGroup)
				{
					nodesMove.AddRange((node as BaseGroup).Nodes);
				}
				else
				{
					nodesMove.Add(node);
				}
			}
            
			// if the movement target is the TransLine，eBus does not exist，
			// TransLine of the other side of the condition does not have common unit 
			bool bTrinityUnit = false;
			bool bTextMouseDown = false;

			foreach (Node node in nodesMove)
			{
                NodeCollection markNodes = null;

				// Each examined node must implement IBaseShapeIF with a BizService.
				ObjectType type = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectType;

				if (false == IsCtrlKeyDown)
				{
					// On plain mouse down, only TRINITY_UNIT nodes, or nodes that CheckGroupUnit
					// accepts, are expanded.
					if (ObjectType.TRINITY_UNIT != type)
					{
						if (false == UtilitiesManager.CheckGroupUnit(node, NodesToMove))
						{
							continue;
						}
					}
				}
				else
				{
					// With Ctrl, a text brings its Pair, and a lone moving text is flagged.
					if (node is BaseText)
					{
						nodes.Add((node as BaseText).Pair);
						if (1 == NodesToMove.Count)
						{
							bTextMouseDown = true;
						}
					}
				}
				// The node's trinity nodes that are not already moving or collected are added.
				markNodes = UtilitiesManager.GetTrinityNodes(node, false);

				if (null != markNodes)
				{
					bTrinityUnit = true;

					// A lone text with a trinity unit turns snapping on.
					if (bTextMouseDown)
					{
						Controller.View.Grid.SnapToGrid = true;
					}

					foreach (Node nodeTemp in markNodes)
					{
						if (!NodesToMove.Contains(nodeTemp) &&!nodes.Contains(nodeTemp))
						{
							nodes.Add(nodeTemp);
						}
					}
				}
			}

			// Without any trinity unit nothing changes.
			if (!bTrinityUnit)
			{
				return;
			}

			if (null != nodes)
			{
				// Collected nodes already inside a moving group or among the moving nodes are
				// dropped, and the rest follow the current NodesToMove.
				NodeCollection collection = new NodeCollection();
				foreach (Node node in nodes)
				{
					NodeCollection groupNodes = new NodeCollection();
					bool bContain = false;
					foreach (Node nodeTemp in NodesToMove)
					{
						if (nodeTemp is BaseGroup)
						{
							groupNodes.AddRange((nodeTemp as BaseGroup).Nodes);
						}
						else
						{
							groupNodes.Add(nodeTemp);
						}

						if (groupNodes.Contains(node))
						{
							bContain = true;
							break;
						}
					}

					if (false == bContain)
					{
						collection.Add(node);
					}
				}
				nodes.Clear();
				nodes.AddRange(NodesToMove);
				nodes.AddRange(collection);
			}
			else
			{
				nodes.AddRange(nodesMove);
			}

			// SCObjectCompareUnit fixes the final order of the set.
			IComparer comparer = new SCObjectCompareUnit();
			nodes.Sort(comparer);

			NodeCollection nodesOneDimension =  UtilitiesManager.ToOneDimenNoCollection(nodes);

			// With Ctrl, only the key-down flag is set; otherwise the key-down collection absorbs
			// the new set and fully covered groups are merged.
			if (IsCtrlKeyDown)
			{
				m_bKeyDownEXE = true;
			}
			else
			{
				NodeCollection nodesKeyDown =  UtilitiesManager.ToOneDimenNoCollection(m_KeyDownNodeCloolection);
				NodeCollection nodesDownSelectNode =  UtilitiesManager.ToOneDimenNoCollection(nodes);
				m_KeyDownNodeCloolection.Clear();
				foreach (Node node in nodesDownSelectNode)
				{
					if (!nodesKeyDown.Contains(node))
					{
						nodesKeyDown.Add(node);
					}
				}

				PreserveGroup((BaseNodeCollection)nodesKeyDown);
				m_KeyDownNodeCloolection.AddRange(nodesKeyDown);
			}
			
			// Fully covered groups in the new set are replaced by their groups too.
			PreserveGroup(nodes);

			// DownSelectNode is rebuilt for each expansion from clones, so later moves do not
			// change it.
			DownSelectNode.Clear();
			foreach (Node nodeTemp in nodesOneDimension)
			{
				// check is true when the first node of the set is a group.
				Node node = nodes[0];

				bool  check = false;
				if(node is BaseGroup)
				{
					check = true;
				}

				SCObject  scObject = ((IBaseShapeIF)nodeTemp).BizService.PartsAttributes.GetObject();
				// A baseless power supply inside a group clones the group when that group is in
				// the set, or else itself; at the top level it clones itself.
				if (ObjectType.BASELESSITEM == scObject.ObjectType)
				{
					BaselessUnitType unitType = ((SCBaselessUnit)scObject).BaselessUnitType;
					if (BaselessUnitType.PowerSupplyUnit == unitType)
					{
						NodeCollection down = new NodeCollection();
						if (null != nodeTemp.Parent && nodeTemp.Parent is BaseGroup)
						{
							foreach (Node nodeDown in nodes)
							{
								if (nodeDown is BaseGroup)
								{
									if (nodeTemp.Parent != nodeDown)
									{
										continue;
									}

									down.Add((Node)nodeDown.Clone());
									break;
								}

								if (null != nodeDown.Parent )
								{
									down = new NodeCollection();
									if (nodeTemp == nodeDown)
									{
										down.Add((Node)nodeDown.Clone());
									}

									if (0 != down.Count)
									{								
										break;
									}
								}
							}

							if (null == down)
							{
								down.Add((Node)nodeTemp.Clone());
							}
						}
						else
						{
							down.Add((Node)nodeTemp.Clone());
						}
						DownSelectNode.AddRange(down);
					}
					else if(false == check)
					{
						// Other baseless units and plain bitmaps clone themselves only when the
						// set does not start with a group.
						NodeCollection down = new NodeCollection();
						down.Add((Node)nodeTemp.Clone());
						DownSelectNode.AddRange(down);
					}
				}
				else if (nodeTemp is BaseBitmap && false == check)
				{
					NodeCollection down = new NodeCollection();
					down.Add((Node)nodeTemp.Clone());
					DownSelectNode.AddRange(down);
				}
			}

            // NodesToMove becomes the expanded, sorted set.
            NodesToMove.Clear();
			NodesToMove.AddRange(nodes);

			GetAllowedNodes(NodesToMove);
		}

		/// <summary>
		/// DownSelectNodeを使用し、USERUNIT グループをハイライトポートのノードに移動する判定を行う。
		/// </summary>
		/// <param name="nodeMove">ノードのコレクション</param>
		/// <param name="nodeSelection">ノードのコレクション</param>
		/// <returns></returns>
		protected bool MoveNodesCombo(NodeCollection nodeMove, NodeCollection nodeSelection)
		{
			// Moves the units so that the reference unit sits against the chosen side of the
			// highlight unit, and returns true once it has gone through the placement.
			BaseModel model = Controller.Model as BaseModel;
			bool bResult = false;
			// No highlight unit, an error on the model, or nothing to move returns false without
			// moving.
			if (0 >= NodesToMove.Count || (model.ErrorCode != null && model.ErrorCode.ErrorCode != 0) || ((Controller.Model as BaseModel).HighlightNode == null))
			{
				return bResult;
			}

			NodeCollection trinityNodes = null;
			Node nodetemp = nodeMove.First;

			bool markNodesGroup = false;

			// Without attach check results, the nodes are only moved
			if (null == model.AttacCheckResults || 0 == model.AttacCheckResults.Count)
			{
				// Without attach results each node is moved by the plain offset in its parent's
				// local space, and false is returned.
				foreach (Node node in nodeMove)
				{
					SizeF moffset = Controller.ConvertToModelCoordinates(GetCurrentOffset());
					Matrix mtxParentTransformations = HandlesHitTesting.GetParentsTransformations(node);
					mtxParentTransformations.Invert();

					SizeF offset = CalcMoveOffset(mtxParentTransformations, node, moffset);

					node.Translate(offset.Width, offset.Height);
				}
				// The placement below runs only when trinityNodes ends up non-null.
				return bResult;
			}

			// only target group
			if (nodetemp is BaseGroup && null == nodetemp.Parent)
			{
				// A top-level group proceeds only if an Ethernet network cable moves with it.
				foreach (Node node in nodeMove)
				{
					if (node is IBaseConnectorIF)
					{
						SCNetworkCable cable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
						if (null != cable)
						{
							NetworkType type = cable.NetworkType;
							if (NetworkType.EETHERNET == type)
							{
								trinityNodes = new NodeCollection();
							}
						}
					}
				}
			}
			else if(null != nodetemp.Parent)
			{
				// Add Otheer node
				foreach (Node node in nodeMove)
				{
					// A unit inside a group proceeds if a sibling has trinity nodes; the scan
					// stops at the first node without a parent.
					if(null == node.Parent)
					{
						break;
					}

					if (null != node.Parent && node.Parent == nodetemp.Parent)
					{
						trinityNodes = UtilitiesManager.GetTrinityNodes(node, false);
						if (null != trinityNodes)
						{
							markNodesGroup = true;
							break;
						}
					}
				}
			}
			else
			{
				// Any other first node proceeds only with an Ethernet cable among the moving
				// nodes.
				foreach (Node node in nodeMove)
				{
					if (node is IBaseConnectorIF)
					{
						SCNetworkCable cable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
						if (null != cable)
						{
							NetworkType type = cable.NetworkType;
							if (NetworkType.EETHERNET == type)
							{
								trinityNodes = new NodeCollection();
							}
						}
					}
				}
			}

			//if other is case that
			if (null == trinityNodes)
			{
				return bResult;
			}

			PointF highlightPoint = PointF.Empty;
			SizeF highlightSize;
			SizeF tSize = SizeF.Empty;

			uint textObjID, textObjIDOver;
			float highlightY, highlightXleft, highlightXright;
			float headY, headXleft, headXright;
			int downIndex = 0;
			uint downObjID = 0;
			bool useDownID = false;

			model.BeginUpdate();

			// The highlight unit's size and id come from its object.
			highlightSize = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectSize;
			textObjID = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectID;

			// A pending position in UpdateNodeCollection with the same id wins over the unit's
			// own.
			foreach (Node updateNodes in ((BaseModel)Controller.Model).UpdateNodeCollection)
			{
				textObjIDOver = ((IBaseShapeIF)updateNodes).BizService.PartsAttributes.GetObject().ObjectID;
				if (textObjID == textObjIDOver)
				{
					highlightPoint = ((IBaseShapeIF)updateNodes).BizService.PartsAttributes.GetObject().ObjectPoint;
					break;
				}
			}

			// A position of exactly (0,0) counts as not found.
			if (highlightPoint.X == 0 && highlightPoint.Y == 0)
			{
				highlightPoint = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectPoint;
			}

			// Edges come from the centre point: centre (200,100) and size (40,60) give top 70,
			// left 180 and right 220.
			highlightY = highlightPoint.Y - highlightSize.Height / 2;
			highlightXleft = highlightPoint.X - highlightSize.Width / 2;
			highlightXright = highlightPoint.X + highlightSize.Width / 2;

			// Swap the first unit and the last unit of the downloaded unit of a horizontal line.

			downIndex = DownSelectNode.Count;

			// When the down-select clones are units, they are reordered to follow the child order
			// of the first node's group, matched by object id.
			if (0 != DownSelectNode.Count && !(DownSelectNode[0] is BaseGroup))
			{
				BaseGroup tempGroup = nodeSelection[0].Parent as BaseGroup;

				if (null != tempGroup)
				{
					NodeCollection addDownSelNodes = new NodeCollection();

					foreach (object nodeTemp in tempGroup.Nodes)
					{
						uint tempnodeID = ((IBaseShapeIF)(Node)nodeTemp).BizService.PartsAttributes.ObjectID;

						foreach (Node nodeTemp2 in DownSelectNode)
						{
							if (!(nodeTemp2 is BaseGroup) && ((IBaseShapeIF)nodeTemp2).BizService.PartsAttributes.ObjectID == tempnodeID)
							{
								addDownSelNodes.Add(nodeTemp2);
								break;
							}
						}
					}

					if (0 != addDownSelNodes.Count)
					{
						DownSelectNode.Clear();
						DownSelectNode.AddRange(addDownSelNodes);
						addDownSelNodes.Clear();
						markNodesGroup = true;
					}
				}
			}


			// The first node that is neither a part nor a text is the reference; its top, left and
			// right edges come from a down-select clone when there is one, otherwise from the node
			// itself.
			foreach (Node node in nodeMove)
			{
			    if (!(node is IBasePartsShapeIF) && !(node is BaseText))
				{
					nodetemp = node;
					if (0 != downIndex)
					{
						Node compareNode = null;
						bool check = false;
						// A top-level group clone uses its own pin point and size; a group inside
						// another uses its first child's object data.
						if (DownSelectNode[0] is BaseGroup)
						{
							if (null == DownSelectNode[0].Parent)
							{
								compareNode = DownSelectNode[0];
								check = true;
							}
							else
							{
								compareNode = ((BaseGroup)DownSelectNode[0]).Nodes.First;
							}
						}
						else if (markNodesGroup)
						{
							// Case Group that can be contained only a 
							if (model.HighlightNodeUnitSide == UnitSide.Left)
							{
								compareNode = DownSelectNode[DownSelectNode.Count - 1];
							}
							else
							{
								compareNode = DownSelectNode[0];
							}
						}
						else
						{
							compareNode = DownSelectNode[0];
						}

						if (false == check)
						{
							headY = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.Y - ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Height / 2;
							headXleft = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.X - ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
							headXright = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.X + ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
						}
						else
						{
							headY = compareNode.PinPoint.Y - compareNode.Size.Height / 2;
							headXleft = compareNode.PinPoint.X - compareNode.Size.Width / 2;
							headXright = compareNode.PinPoint.X + compareNode.Size.Width / 2;
						}

					}
					else
					{
						if (nodetemp is BaseGroup)
						{
							headY = node.PinPoint.Y - node.Size.Height / 2;
							headXleft = node.PinPoint.X - node.Size.Width / 2;
							headXright = node.PinPoint.X + node.Size.Width / 2;

						}
						else
						{
							headY = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.Y - ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Height / 2;
							headXleft = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.X - ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
							headXright = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.X + ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
						}
					}

					// The vertical step aligns the tops.
					tSize.Height = highlightY - headY;

					// On the left side the reference's right edge meets the highlight's left edge:
					// left 180 and right 330 give -150. On the right side its left edge meets the
					// highlight's right edge.
					if (model.HighlightNodeUnitSide == UnitSide.Left)
					{
						tSize.Width = highlightXleft - headXright;
					}
					else
					{
						tSize.Width = highlightXright - headXleft;
					}

					nodetemp = node;
					break;
				}
			}

			// Duplicates are removed before translating.
			NodeCollection selectList = new NodeCollection();

			foreach (Node node in nodeMove)
			{
				if (false == selectList.Contains(node))
				{
					selectList.Add(node);
				}
			}

			// Check whether the down selected unit is already next to the highlight unit
			foreach (Node node in selectList)
			{
				// On the right side, if the first down-select unit's previous id is already the
				// highlight unit, nothing moves; the left side checks the next id of the last one.
				if (!(node is BaseGroup) && 0 != DownSelectNode.Count)
				{
					SCBaseless baseless;
					if (model.HighlightNodeUnitSide == UnitSide.Right && node is BaseBitmap)
					{
						uint downID = ((IBaseShapeIF)DownSelectNode[0]).BizService.PartsAttributes.ObjectID;
						baseless = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject as SCBaseless;
						if (downID == baseless.ObjectID)
						{
							downObjID = baseless.PrevObjectID;
							useDownID = true;
						}
					}
					else if (node is BaseBitmap)
					{
						uint downID = ((IBaseShapeIF)DownSelectNode.Last).BizService.PartsAttributes.ObjectID;
						baseless = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject as SCBaseless;
						if (downID == baseless.ObjectID)
						{
							downObjID = baseless.NextObjectID;
							useDownID = true;
						}
					}
				}

				if (useDownID)
				{
					// Only nonzero ids that match keep useDownID set.
					if (textObjID == downObjID && 0 != textObjID && 0 != downObjID)
					{
						useDownID = true;
					}
					else
					{
						useDownID = false;
					}
					break;
				}
			}

			bool flagOver = false;
			NodeCollection movedNodes = new NodeCollection();
			// Nodes in the reference's group and the reference itself are skipped; bitmaps move
			// only after a non-bitmap has moved, since flagOver then stays true.
			foreach (Node node in selectList)
			{
				if (useDownID)
				{
					break;
				}

				if (!((node.Parent is BaseGroup) && (nodetemp.Parent is BaseGroup) && node.Parent == nodetemp.Parent) && node != nodetemp)
				{
					if (!(node is BaseBitmap) || flagOver)
					{
						flagOver = true;
						node.Translate(tSize.Width, tSize.Height);
						movedNodes.Add(node);
					}
				}
			}

			// The down-select clones are dropped after use; the getter creates an empty set next
			// time.
			DownSelectNode = null;
			// Moved nodes are added to the selection; the method returns true even when nothing
			// was translated.
			Controller.SelectionList.AddRange(movedNodes);
			model.EndUpdate();

			bResult = true;
			return bResult;
		}

		/// <summary>
		/// DownSelectNodeを使用し、USERUNIT グループをハイライトポートのノードに移動する判定を行う。
		/// 移動の可否を検査するだけで、移動指定はしない。
		/// </summary>
		/// <param name="nodeMove">ノードのコレクション</param>
		/// <returns></returns>
		protected bool MoveNodesComboCheck(NodeCollection nodeMove)
		{
			// Computes the same placement offset as MoveNodesCombo without moving anything, and
			// returns false when a node would leave the logical size.
			BaseModel model = Controller.Model as BaseModel;
			bool bResult = true;
			// With no nodes, an error or no highlight unit, the check passes.
			if (0 < NodesToMove.Count && !(model.ErrorCode != null && model.ErrorCode.ErrorCode != 0) && ((Controller.Model as BaseModel).HighlightNode != null))
			{
				NodeCollection trinityNodes = null;
				Node nodetemp = nodeMove.First;

				bool markNodesGroup = false;
				// only target group
				if (nodetemp is BaseGroup && null == nodetemp.Parent)
				{
					foreach (Node node in nodeMove)
					{
						if (node is IBaseConnectorIF)
						{
							SCNetworkCable cable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
							if (null != cable)
							{
								NetworkType type = cable.NetworkType;
								if (NetworkType.EETHERNET == type)
								{
									trinityNodes = new NodeCollection();
								}
							}
						}
					}
				}
				else if (null != nodetemp.Parent)
				{
					// Add Otheer node
					foreach (Node node in nodeMove)
					{
						if (null == node.Parent)
						{
							break;
						}

						if (null != node.Parent && node.Parent == nodetemp.Parent)
						{
							trinityNodes = UtilitiesManager.GetTrinityNodes(node, false);
							if (null != trinityNodes)
							{
								markNodesGroup = true;
								break;
							}
						}
					}
				}
				else
				{
					foreach (Node node in nodeMove)
					{
						if (node is IBaseConnectorIF)
						{
							SCNetworkCable cable = ((IBaseConnectorIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
							if (null != cable)
							{
								NetworkType type = cable.NetworkType;
								if (NetworkType.EETHERNET == type)
								{
									trinityNodes = new NodeCollection();
								}
							}
						}
					}
				}

				//if other is case that
				if (null == trinityNodes)
				{
					// Cases that MoveNodesCombo would not place also pass.
					return bResult;
				}

				PointF highlightPoint = PointF.Empty;
				SizeF highlightSize;
				SizeF tSize = SizeF.Empty;

				uint textObjID, textObjIDOver;
				float highlightY, highlightXleft, highlightXright;
				float headY, headXleft, headXright;
				
				// Highlight size, id and position are resolved exactly as in MoveNodesCombo.
				highlightSize = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectSize;
				textObjID = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectID;

				foreach (Node updateNodes in ((BaseModel)Controller.Model).UpdateNodeCollection)
				{
					textObjIDOver = ((IBaseShapeIF)updateNodes).BizService.PartsAttributes.GetObject().ObjectID;
					if (textObjID == textObjIDOver)
					{
						highlightPoint = ((IBaseShapeIF)updateNodes).BizService.PartsAttributes.GetObject().ObjectPoint;
						break;
					}
				}

				if (highlightPoint.X == 0 && highlightPoint.Y == 0)
				{
					highlightPoint = ((IBaseShapeIF)((Controller.Model as BaseModel).HighlightNode)).BizService.PartsAttributes.GetObject().ObjectPoint;
				}

				highlightY = highlightPoint.Y - highlightSize.Height / 2;
				highlightXleft = highlightPoint.X - highlightSize.Width / 2;
				highlightXright = highlightPoint.X + highlightSize.Width / 2;

				int downIndex = 0;
				// In copy mode the down-select clones are ignored and each node serves as its own
				// reference.
				if (false == model.CopyMode)
				{
					downIndex = DownSelectNode.Count;
				}

				// The reference and the step are chosen as in MoveNodesCombo, but the down-select
				// clones are not reordered and no adjacency check is made.
				foreach (Node node in nodeMove)
				{
					if (!(node is IBasePartsShapeIF) && !(node is BaseText))
					{
						nodetemp = node;
						if (0 != downIndex)
						{
							Node compareNode = null;
							bool check = false;
							if (DownSelectNode[0] is BaseGroup)
							{
								if (null == DownSelectNode[0].Parent)
								{
									compareNode = DownSelectNode[0];
									check = true;
								}
								else
								{
									compareNode = ((BaseGroup)DownSelectNode[0]).Nodes.First;
								}
							}
							else if (markNodesGroup)
							{
								// Case Group that can be contained only a 
								if (model.HighlightNodeUnitSide == UnitSide.Left)
								{
									compareNode = DownSelectNode[DownSelectNode.Count - 1];
								}
								else
								{
									compareNode = DownSelectNode[0];
								}
							}
							else
							{
								compareNode = DownSelectNode[0];
							}

							if (false == check)
							{
								headY = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.Y - ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Height / 2;
								headXleft = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.X - ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
								headXright = ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectPoint.X + ((IBaseShapeIF)compareNode).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
							}
							else
							{
								headY = compareNode.PinPoint.Y - compareNode.Size.Height / 2;
								headXleft = compareNode.PinPoint.X - compareNode.Size.Width / 2;
								headXright = compareNode.PinPoint.X + compareNode.Size.Width / 2;
							}

						}
						else
						{
							if (nodetemp is BaseGroup)
							{
								headY = node.PinPoint.Y - node.Size.Height / 2;
								headXleft = node.PinPoint.X - node.Size.Width / 2;
								headXright = node.PinPoint.X + node.Size.Width / 2;

							}
							else
							{
								headY = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.Y - ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Height / 2;
								headXleft = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.X - ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
								headXright = ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectPoint.X + ((IBaseShapeIF)nodetemp).BizService.PartsAttributes.GetObject().ObjectSize.Width / 2;
							}
						}

						tSize.Height = highlightY - headY;

						if (model.HighlightNodeUnitSide == UnitSide.Left)
						{
							tSize.Width = highlightXleft - headXright;
						}
						else
						{
							tSize.Width = highlightXright - headXleft;
						}

						nodetemp = node;
						break;
					}
				}

				NodeCollection selectList = new NodeCollection();

				foreach (Node node in nodeMove)
				{
					if (false == selectList.Contains(node))
					{
						selectList.Add(node);
					}
				}

				// The same nodes MoveNodesCombo would translate are tested.
				bool flagOver = false;
				foreach (Node node in selectList)
				{
					if (!((node.Parent is BaseGroup) && (nodetemp.Parent is BaseGroup) && node.Parent == nodetemp.Parent) && node != nodetemp)
					{
						if (!(node is BaseBitmap) || flagOver)
						{
							flagOver = true;
							
							SizeF LogS = model.LogicalSize;
							// Half-size extents around the shifted pin point must stay within 0
							// and the logical size: pin X 990, width 40 and step 5 give 1015,
							// which fails against a width of 1000.
							if (node.PinPoint.X + tSize.Width + node.Size.Width / 2 > LogS.Width || node.PinPoint.X + tSize.Width - node.Size.Width / 2 < 0)
							{
								return false;
							}
							else if (node.PinPoint.Y + tSize.Height + node.Size.Height / 2 > LogS.Height || node.PinPoint.Y + tSize.Height - node.Size.Height / 2 < 0)
							{
								return false;
							}
						}
					}
				}
			}
			return bResult;
		}

        /// <summary>
        /// 分岐が分離動作がされるかどうか
        /// </summary>
        /// <returns></returns>
		protected bool IsDetach()
		{
			// Returns false when the same group appears more than once or when a moving group's
			// child is also moving on its own.
			NodeCollection groups = new NodeCollection();
			NodeCollection normals = new NodeCollection();
			bool bResult = true;
			foreach (Node node in NodesToMove)
			{
				if (node is BaseGroup)
				{
					groups.Add(node);
				}
				else
				{
					normals.Add(node);
				}
			}

			// Compares every pair of groups by position; any repeat ends the check.
			int i = 0;
			foreach (Node nodeRoot in groups)
			{
				BaseGroup rootGroup = nodeRoot as BaseGroup;
				i++;
				int j = 0;
				foreach (Node nodeLeaf in groups)
				{
					j++;
					if (i != j && nodeRoot == nodeLeaf)
					{
						return false;
					}
				}

				// A child of a moving group found among the loose nodes also ends it.
				foreach (Node nodeRootChild in rootGroup.Nodes)
				{
					foreach (Node nodeNormal in normals)
					{
						if (nodeRootChild == nodeNormal)
						{
							return false;
						}
					}
				}
			}
			return bResult;
		}

        /// <summary>
        /// ノードの切断処理を行います。
        /// </summary>
        /// <param name="disconnectNodes">切断対象ノード</param>
        /// <returns></returns>
		protected bool DisconnectNode(NodeCollection disconnectNodes)
		{
			// Collects the connectors whose ends would change on this move and returns whether any
			// were added.
			bool bResult = false;
			if (1 == NodesToMove.Count)
			{
				// A single text, a node without BizService, or a node that is not a network cable
				// adds nothing.
				if (NodesToMove[0] is BaseText)
				{
					return bResult;
				}

				if (null == ((IBaseShapeIF)NodesToMove[0]).BizService)
				{
					return bResult;
				}
				
				SCNetworkCable networkCable = ((IBaseShapeIF)NodesToMove[0]).BizService.PartsAttributes.GetObject() as SCNetworkCable;
				if (null == networkCable)
				{
					return bResult;
				}

				// Start Branch
				Node sNode = null;
				Node eNode = null;

				uint startID = 0;
				uint endID = 0;

				uint startIDRe = 0;
				uint endIDOver = 0;

				// The cable must also be a ConnectorBase with nodes at both ends.
				ConnectorBase startCnnectNode = NodesToMove[0] as ConnectorBase;
				if (null == startCnnectNode)
				{
					return bResult;
				}

				sNode = startCnnectNode.ToNode as Node;
				eNode = startCnnectNode.FromNode as Node;

				if (null == sNode || null == eNode)
				{
					return bResult;
				}

				// The object ids of the nodes the cable links now.
				startID = ((IBaseShapeIF)sNode).BizService.PartsAttributes.ObjectID;
				endID = ((IBaseShapeIF)eNode).BizService.PartsAttributes.ObjectID;

				// A missing head or tail candidate means the cable leaves its current nodes, so it
				// is added.
				if (null == m_portHeadEndPointPossibleConnection ||
					null == m_portTailEndPointPossibleConnection)
				{
					disconnectNodes.Add(NodesToMove[0]);
					bResult = true;
					return bResult;
				}

				// The candidates' containers are the nodes it would link after the move.
				sNode = m_portHeadEndPointPossibleConnection.Container;
				eNode = m_portTailEndPointPossibleConnection.Container;

				if (null == sNode || null == eNode)
				{
					disconnectNodes.Add(NodesToMove[0]);
					bResult = true;
					return bResult;
				}

				startIDRe = ((IBaseShapeIF)sNode).BizService.PartsAttributes.ObjectID;
				endIDOver = ((IBaseShapeIF)eNode).BizService.PartsAttributes.ObjectID;

				// An id of 0 on either side counts as a change.
				if (0 == startID || 0 == startIDRe || 0 == endID || 0 == endIDOver)
				{
					disconnectNodes.Add(NodesToMove[0]);
					bResult = true;
					return bResult;
				}

				// The same pair, in either direction, keeps the cable as it is; for ids (5,7) now
				// and (7,5) after, nothing is added.
				if ((startID == startIDRe) && (endID == endIDOver))
				{
					// OBJ_ID equals HeaderPoint and TailPoint same
					return bResult;
				}
				else if ((endID == startIDRe) && (startID == endIDOver))
				{
					// The header point and the tail point are connected in reverse
					return bResult;
				}

				// Any other pair means the cable is reconnected elsewhere.
				disconnectNodes.Add(NodesToMove[0]);
				bResult = true;
				return bResult;
			}
			else
			{
				// if there are multiple branch objects, cancel only the nodes that have not selected.
				foreach (Node node in NodesToMove)
				{
					// With several nodes, each connector whose tail, or failing that its head, is
					// attached outside the moving set and not kept on its current port is
					// collected.
					if (!(node is BaseText))
					{
						IEndPointContainer connectedEndPoint = node as IEndPointContainer;
						if (connectedEndPoint != null)
						{
							EndPoint end = connectedEndPoint.TailEndPoint;
							if (!m_bCurrentPortTail && end.Port != null && !NodesToMove.Contains(end.Port.Container) && !NodesToMove.Contains(end.Port.Container.Parent as Node) && node is IBaseConnectorIF)
							{
								disconnectNodes.Add(node);
								bResult = true;
							}
							else
							{
								end = connectedEndPoint.HeadEndPoint;
								if (!m_bCurrentPortHead && end.Port != null && !NodesToMove.Contains(end.Port.Container) && !NodesToMove.Contains(end.Port.Container.Parent as Node) && node is IBaseConnectorIF)
								{
									disconnectNodes.Add(node);
									bResult = true;
								}
							}
						}
					}
				}
			}
			return bResult;
		}
        #endregion
	}
}
