/*
 * Handles parts dropped onto the configuration diagram: it checks the drop position, computes
 * pinpoints from the controller's mouse location with optional grid snapping, and lays out and
 * connects EXE and trinity groups or a single node to the recorded main line. Drag state lives on
 * configModel (MainLinePoint, UpdateNodeCollection, TempNodeCollection, ErrorCode) and on the
 * diagram controller, and ClearDragDrop resets it. Work that needs other components is requested
 * by raising events whose handlers fill an ErrorCode, and a nonzero code normally becomes an
 * ExternalNotifyException. SetPinPoint leads to SetEXEPinPoint, which calls TryConnectEXE only on
 * drag-enter; AutoSettingIOPoint calls SetIOPoint and queues changed nodes for update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using size = System.Drawing.SizeF;
using PointF = System.Drawing.PointF;

namespace syroBex.Navigator.ConfigBase
{
	/// <summary>コンフィグレーションで使用するユーザーコントロールの基底クラスの定義で使用されます。</summary>
	public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify,
		IBaseMenuExternalNotify, IBaseEventExternalNotify
	{
		#region メンバメソッド：BaseControlUserControl.cs


		/// <summary>ドロップ位置がダイヤグラム内かどうかを判定します。</summary>
		protected bool TestDropNode(Node testNodeObject, System.Drawing.Bitmap bmpOject)
		{
			// The source bounds take only the bitmap's size at the origin; the position comes from
			// the controller's current mouse location, and InDiagaram decides from both.
			System.Drawing.RectangleF sourceNodeBounds = new System.Drawing.RectangleF(0, 0, bmpOject.Width, bmpOject.Height);
			System.Drawing.PointF maxMousePointerLocation = new System.Drawing.PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
			bool ret = InDiagaram(maxMousePointerLocation, sourceNodeBounds);
			return ret;
		}

		/// <summary>
		/// ネットワーク線に主線に接続されているオブジェクトを取得する
		/// </summary>
		/// <param name="lineNode">ネットワーク線</param>
		/// <returns>主線に接続されているオブジェクト</returns>
		protected Node GetConnectedMainLine(Node lineNode)
		{
			Node mainLine = null;
			// Precondition: lineNode is a ConnectorBase.
			ConnectorBase lineConnector = lineNode as ConnectorBase;

			Node fromNode = lineConnector.FromNode as Node;
			Node toNode = lineConnector.ToNode as Node;
			if (null == fromNode || null == toNode)
			{
				// Returns null when either end of the connector is unattached; if neither end is
				// an ENETWORKUNIT the result is also null, and the from end wins when both are.
				return mainLine;
			}
			if (this.IsEqualObjectType(fromNode, ObjectType.ENETWORKUNIT))
			{
				mainLine = fromNode;
			}
			else if (this.IsEqualObjectType(toNode, ObjectType.ENETWORKUNIT))
			{
				mainLine = toNode;
			}

			return mainLine;
		}

		/// <summary>訪問数影響オブジェクトの変更を通知します。</summary>
		/// <param name="nodes">画面ノードコレクション。</param>
		protected void ChangeEffectsObjectCount(NodeCollection nodes)
		{
			// Scans only top-level nodes, skipping groups, and stops at the first BATCH, so the
			// event is raised at most once and not at all without a BATCH.
			bool flag = false;
			ExternalEventArgs evtArg;
			foreach (Node node in nodes)
			{
				if (node is BaseGroup)
				{
					continue;
				}
				if (this.IsEqualObjectType(node, ObjectType.BATCH))
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				return;
			}
			evtArg = new ExternalEventArgs();
			OnChangeEffectsObjectCountEvent(evtArg);
			// A nonzero ErrorCode set by a handler becomes an ExternalNotifyException carrying
			// that code and the fixed message number.
			if (evtArg.ErrorCode != 0)
			{
				throw new ExternalNotifyException(evtArg.ErrorCode, 24850);
			}
		}

		/// <summary>挿入実行イベントを行います。</summary>
		/// <param name="insertNode">挿入ノード。</param>
		protected ActionType InsertUnitEvent(Node insertNode)
		{
			// Nodes without IBaseShapeIF get the below-picture insert default; others ask their
			// business service for the action after insertion.
			if (!(insertNode is IBaseShapeIF))
			{
				return ActionType.ACTION_BELOW_PIC_INSERT;
			}
			return ((IBaseShapeIF)insertNode).BizService.GetInsertAction(InsertType.AfterAction);
		}

		/// <summary>ピンポイントを設定します。</summary>
		/// <param name="nodes">画面ノードコレクション。</param>
		protected virtual void SetPinPoint(NodeCollection nodes)
		{
			// The first node's type selects the path: EXE_BASE or a trinity collection is placed
			// as a unit by SetEXEPinPoint, everything else node by node. Precondition: nodes is
			// non-empty and its first node implements IBaseShapeIF.
			ObjectType objType = ((IBaseShapeIF)nodes.First).BizService.PartsAttributes.GetObject().ObjectType;
			if (ObjectType.EXE_BASE != objType
				&& false == IsTrinityCollection(nodes))
			{
				foreach (Node onode in nodes)
				{
					// Text nodes are skipped, so they keep their existing pinpoint.
					if (onode is BaseText)
					{
						continue;
					}
					// Every node starts from the same mouse location and differs only through its
					// own grid snapping and GetNodePinpoint adjustment.
					PointF msPos = GetLocalPoint(onode);
					//修正版のPinPointをつける画面と同じように一律で値を設定する。
					((IUnitIndependent)onode).SetPinPoint(msPos, MeasureUnits.Pixel);
				}
			}
			else
			{
				// Passing false selects the drop path of SetEXEPinPoint: the mouse point is
				// snapped and no connection is attempted.
				PointF screenLocation = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
				SetEXEPinPoint(nodes, screenLocation, false);
			}
		}

		/// <summary>グリッド座標を取得します。</summary>
		/// <param name="node">画面ノード。</param>
		/// <returns>ローカル座標。</returns>
		protected PointF GetLocalPoint(Node node)
		{
			//グリッド座標を生成
			PointF msPos = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);

			// With zero offsets the result is the mouse point after snapping and GetNodePinpoint
			// only.
			return GetLocalPoint(node, msPos, 0, 0);
		}

		/// <summary>グリッド座標を取得します。</summary>
		/// <param name="node">画面ノード。</param>
		/// <param name="ptPosition">ドラッグドロップ座標。</param>
		/// <param name="fX">X座標の誤差。</param>
		/// <param name="fY">Y座標の誤差。</param>
		/// <returns>ローカル座標。</returns>
		protected PointF GetLocalPoint(Node node, PointF ptPosition, float fX, float fY)
		{
			PointF msPos = ptPosition;
			// Only units flagged MoveGridgUnit snap to the nearest grid point; other units use the
			// raw position.
			if (((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo.MoveGridgUnit)
			{
				msPos = GetNearestGridPoint(ptPosition, true, true);
			}
			// GetNodePinpoint adjusts msPos in place after snapping, and the offsets are added
			// last; e.g. position (100,50) with fX 2 and fY -3, unchanged by snapping and
			// adjustment, gives (102,47).
			GetNodePinpoint(node, ref msPos);
			msPos.X += fX;
			msPos.Y += fY;

			return msPos;
		}

		/// <summary>リンクファイルのプロパティ情報から、画面ノードのプロパティを更新します。</summary>
		/// <param name="node">画面ノード。</param>
		/// <param name="linkFileProperty">リンクファイルのプロパティ値。</param>
		protected void SetLinkFileProperty(Node node, SCPropertyLinkFileInfo linkFileProperty)
		{
			// The path and import flag are written onto the LINK_FILE property object obtained
			// from the node's SC object.
			SCPropertyLinkFileInfo objProperty = (SCPropertyLinkFileInfo)GetSCObject(node).GetPropertyInfo(PropertyType.LINK_FILE);
			objProperty.LinkFilePath = linkFileProperty.LinkFilePath;
			objProperty.ImportFlg = linkFileProperty.ImportFlg;
			// With import off only the path and flag change; the linked file's properties are read
			// back into the node only when ImportFlg is true.
			if (!objProperty.ImportFlg)
			{
				return;
			}
			GetLinkFileProperty(node, objProperty);
		}

		/// <summary>主線とノードの接続を試みます。</summary>
		/// <param name="lineNode">主線ノード。</param>
		/// <param name="connectNode">接続ノード。</param>
		protected virtual void TryConnect(Node lineNode, Node connectNode)
		{
			// Nothing happens unless the line is an endpoint container, a main-line point is
			// recorded on configModel and connectNode offers an auto-connectable point for that
			// network type.
			IEndPointContainer objEndPoint = lineNode as IEndPointContainer;
			if (null != objEndPoint)
			{
				ConnectionPoint cp = configModel.MainLinePoint;
				if (null != cp)
				{
					// The network type comes from the SC object of the shape that owns the
					// main-line point and picks which port of connectNode can take the line.
					NetworkType eMainLineType
						= ((SCNetworkBase)((IBaseShapeIF)cp.Container).BizService.PartsAttributes.SCObject).NetworkType;
					ConnectionPoint pointTo = ((IBaseShapeIF)connectNode).BizService.GetAutoConnetablePoint(eMainLineType);
					if (null != pointTo)
					{
						((IBaseConnectorIF)lineNode).TailPossibleConnection = pointTo;
						pointTo.TryConnect(objEndPoint.TailEndPoint);
						((IBaseConnectorIF)lineNode).HeadPossibleConnection = configModel.MainLinePoint;
						configModel.MainLinePoint.TryConnect(objEndPoint.HeadEndPoint);
					}
				}
			}
		}

		/// <summary>IO先頭点を自動設定を行います</summary>
		/// <param name="node">画面ノード。</param>
		protected virtual void AutoSettingIOPoint(Node node)
		{
			// Only baseless objects take part; others return without change.
			SCBaseless objectData = GetSCObject(node) as SCBaseless;
			if (null == objectData)
			{
				return;
			}
			bool isUpdateObject = false;
			SetIOPoint(objectData, ref isUpdateObject);
			if (!isUpdateObject)
			{
				return;
			}
			// Nodes whose StartIO changed are queued on UpdateNodeCollection, which ClearDragDrop
			// empties.
			configModel.UpdateNodeCollection.Add(node);
		}
		/// <summary>IO先頭点を自動設定で設定します。</summary>
		/// <param name="objectData">オブジェクトデータ。</param>
		/// <param name="isUpdateObject">オブジェクトの再設定を行うフラグ。</param>
		protected virtual void SetIOPoint(SCBaseless objectData, ref bool isUpdateObject)
		{
			// The flag is reset first so callers see false on every early return.
			isUpdateObject = false;
			// A PrevObjectID of zero means no preceding object, so no lookup event is raised.
			if (0 == objectData.PrevObjectID)
			{
				return;
			}
			GetIOPointOfAutoSettingEventArgs evtArg
				= new GetIOPointOfAutoSettingEventArgs();
			evtArg.ObjectID = objectData.PrevObjectID;
			UnitSpecificInfo unitInfo = new UnitSpecificInfo(objectData);
			evtArg.TartgetUnitInfo = unitInfo;
			// Handlers fill IOPoint for the previous object; a nonzero ErrorCode aborts with an
			// ExternalNotifyException.
			OnGetIOPointOfAutoSettingEvent(evtArg);
			if (0 != evtArg.ErrorCode)
			{
				throw new ExternalNotifyException(evtArg.ErrorCode, 24847);
			}
			uint beforeIOPoint = evtArg.IOPoint;
			SCParameterUnit objParam = objectData.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
			if (null == objParam)
			{
				return;
			}
			uint uiSetIoPoint = (uint)objParam.IOPoint;
			// uint.MaxValue takes its own path: it is written through the ushort cast, which in an
			// unchecked context truncates it to 65535, and the object is marked for update.
			if (uint.MaxValue == beforeIOPoint)  //前に設置に何もない場合
			{
				objParam.StartIO = (ushort)beforeIOPoint;
				isUpdateObject = true;
				return;
			}
			// Rejects a start at or past 4096 or a block ending past it; e.g. start 4000 with 128
			// points gives 4128, so an error box is shown and StartIO is reset to 0 without
			// marking an update.
			if (4096 < (beforeIOPoint + uiSetIoPoint)
				|| 4096 <= beforeIOPoint)
			{
				this.DataManager.ErrorMessageManager.ShowErrorMessageBox(4105);
				objParam.StartIO = 0;
				return;
			}
			// A start of 0 leaves StartIO unchanged and unmarked; e.g. start 32 with 16 points
			// passes the check and sets StartIO to 32.
			if (0 != beforeIOPoint)
			{
				objParam.StartIO = (ushort)beforeIOPoint;
				isUpdateObject = true;
			}
		}

		/// <summary>GOTドロップ時の処理。</summary>
		/// <param name="node">ドロップしてきたノード。</param>
		protected void DropGOTAction(Node node)
		{
			// The common dialog is requested through an event; FAIL means the user cancelled and
			// returns quietly, any other non-success throws.
			DialogEventArgs dialog = new DialogEventArgs();
			dialog.RequestType = DialogEventArgs.DialogType.DialogTypeCommonDiag;
			OnOpenDialogRequestEvent(dialog);
			if (dialog.ErrorCode != (int)ResultType.SUCCESS)
			{
				if (dialog.ErrorCode == (int)ResultType.FAIL)
				{
					//ユーザーキャンセルの場合
					return;
				}
				else
				{
					//通常のエラー
					throw new ExternalNotifyException(dialog.ErrorCode, 24838);
				}
			}
			//オプション情報設定
			if (dialog.OptionInfo != null && dialog.OptionInfo.ShowNewGOTMessage == false)
			{
				// Options are saved only when the dialog returned them and the new-GOT message was
				// turned off; a failed UpdateOption throws.
				int errorCode = UpdateOption(dialog.OptionInfo);
				if (errorCode != (int)ResultType.SUCCESS)
				{
					throw new ExternalNotifyException(errorCode, 25096);
				}
			}
		}

		/// <summary>通常ユニットドロップ時の処理。</summary>
		protected virtual void DropGeneralUnitAction()
		{
			// Unlike DropGOTAction, every non-success result, cancel included, throws here.
			DialogEventArgs dialog = new DialogEventArgs();
			dialog.RequestType = DialogEventArgs.DialogType.DialogTypeGeneralUnitDiag;
			OnOpenDialogRequestEvent(dialog);
			if (dialog.ErrorCode != (int)ResultType.SUCCESS)
			{
				//通常のエラー
				throw new ExternalNotifyException(dialog.ErrorCode, 24838);
			}
			//オプション情報設定
			if (dialog.OptionInfo != null
				&& dialog.OptionInfo.ShowNewGeneralUnitMessage == false)
			{
				// Options go straight to DataManager with no result code checked.
				DataManager.SetOptionInfo(dialog.OptionInfo);
			}
		}

		/// <summary>テキスト図形がドロップされた場合の修正処理</summary>
		/// <param name="node">テキスト図形</param>
		protected void DropTextAction(Node node)
		{
			// Only editable text boxes enter edit mode; read-only boxes and other text shapes stay
			// as dropped.
			if (node is BaseTextbox)
			{
				if (((BaseTextbox)node).ReadOnly)
				{
					//何もしない
				}
				else
				{
					//テキスト編集モードに移行する
					((BaseTextEditor)this.configDiagram.Controller.TextEditor).EnterMode = true;
					// EnterMode is set before BeginEdit so the editor opens the node in that mode.
					this.configDiagram.Controller.TextEditor.BeginEdit(node, false);
				}

			}
		}

		/// <summary>ドラッグ＆ドロップ情報のクリア。</summary>
		protected void ClearDragDrop()
		{
			//論理チェックのエラー結果をクリアする。
			this.configModel.ErrorCode = null;
			// Clears all per-drag state, so the next drag starts without a leftover main-line
			// point, port connections, project assignments or queued nodes.
			this.configModel.MainLinePoint = null;
			this.configDiagram.Controller.PortHeadConnection = null;
			this.configDiagram.Controller.PortTailConnection = null;
			this.AssignProjectList.Clear();
			configModel.TempNodeCollection.Clear();
			configModel.UpdateNodeCollection.Clear();
		}

		/// <summary>オブジェクトの変更を通知します。</summary>
		/// <param name="nodeCollection">更新ノードコレクション。</param>
		protected void ModifyObjects(NodeCollection nodeCollection)
		{
			// Null is rejected, but an empty collection raises no event.
			if (null == nodeCollection)
			{
				throw new ArgumentNullException();
			}
			if (0 < nodeCollection.Count)
			{
				SCObjectEventArgs objectEvt = new SCObjectEventArgs();
				objectEvt.AddObjects(this.GetSCObjects(nodeCollection), OperationType.MODIFY);
				OnModObjectsEvent(objectEvt);
				// ERROR_MSF_MOD_CANCEL, the "No" answer, is accepted silently; any other nonzero
				// code throws.
				if (0 != objectEvt.ErrorCode && (int)ResultType.ERROR_MSF_MOD_CANCEL != objectEvt.ErrorCode) //「いいえ are clicked」場合
				{
					throw new ExternalNotifyException(objectEvt.ErrorCode, 24835);
				}
			}
		}

		/// <summary>EXENode作成
		/// </summary>
		/// <param name="factory">ノード生成FACTORY</param>
		/// <param name="addNodeCollection">NodeCollection</param>
		protected void CreateEXENodes(PartsFactory factory, NodeCollection addNodeCollection)
		{
			// Returns without change for a null or empty collection or a null factory.
			if (null == addNodeCollection || 0 == addNodeCollection.Count || null == factory)
			{
				return;
			}

			// An EXE_BASE first node gets nodes for the two fixed unit types created and appended
			// in that order.
			ObjectType mainType = ((IBaseShapeIF)addNodeCollection.First).BizService.PartsAttributes.GetObject().ObjectType;
			if (ObjectType.EXE_BASE == mainType)
			{
				List<UnitType> lstunitType = new List<UnitType>();
				lstunitType.Add(new UnitType(MSFDefServiceMgr.OBJ_TY_L_L6EXE));
				lstunitType.Add(new UnitType(MSFDefServiceMgr.OBJ_TY_L_LC06E));
				foreach (UnitType unitType in lstunitType)
				{
					NodeCollection nodeCol = factory.CreateNodes(unitType);
					if (null != addNodeCollection)
					{
						addNodeCollection.AddRange(nodeCol);
					}
				}
			}
			List<uint> ltConnectedUnitList;
			// 連結ユニットがある場合
			ltConnectedUnitList = new List<uint>();
			// Independently, each ID in the first node's ConnectedUnitList becomes a UnitType
			// whose nodes are appended; null results are skipped.
			ltConnectedUnitList = ((IBaseShapeIF)addNodeCollection.First).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;
			if (null != ltConnectedUnitList
				&& 0 < ltConnectedUnitList.Count)
			{
				foreach (uint childUiOID in ltConnectedUnitList)
				{

					UnitType unitType = new UnitType(childUiOID);
					NodeCollection childNodeCol = factory.CreateNodes(unitType);
					if (null != childNodeCol)
					{
						addNodeCollection.AddRange(childNodeCol);
					}
				}
			}
		}


		/// <summary>EXEのピンポイントを設定
		/// </summary>
		/// <param name="nodesEXE">NodeCollection</param>
		/// <param name="ptMousePosition">ドロップされる本体の座標</param>
		protected virtual void SetEXEPinPoint(NodeCollection nodesEXE, PointF ptMousePosition, bool bDragEnter)
		{
			// Only collections accepted by IsEXE or trinity collections are laid out.
			if (false == IsEXE(nodesEXE) && false == IsTrinityCollection(nodesEXE))
			{
				return;
			}

			Node nodeMain = null;        //ドロップしてくるの図形
			Node nodeEXE = null;         //EXE図形
			Node nodeLine = null;        //線

			//各ノードを取得しておく
			foreach (Node node in nodesEXE)
			{
				// Text nodes are ignored; the connector becomes nodeLine, the first node nodeMain
				// and any other node nodeEXE, so with several such nodes the last one wins.
				if (node is BaseText)
				{
					continue;
				}
				if (node is BaseOrthogonalConnector)
				{
					nodeLine = node;
				}
				else
				{
					if (node == nodesEXE.First)
					{
						nodeMain = node;
					}
					else
					{
						nodeEXE = node;
					}
				}
			}

			PointF ptPlaceingPosition = new PointF();
			//本体ピンポイント座標を決める
			if (bDragEnter)
			{
				// On drag-enter the raw mouse point is adjusted only by GetNodePinpoint; on drop
				// the main node gets the snapped local point and the mouse point is snapped before
				// it feeds the EXE Y.
				ptPlaceingPosition = ptMousePosition;
				GetNodePinpoint(nodeMain, ref ptPlaceingPosition);
			}
			else
			{
				ptPlaceingPosition = this.GetLocalPoint(nodeMain);
				ptMousePosition = this.GetNearestGridPoint(ptMousePosition, true, true);
			}
			((IUnitIndependent)nodeMain).SetPinPoint(ptPlaceingPosition, MeasureUnits.Pixel);

			//本体とEXEのピンポイントオフセットを取得
			size unitConvertedLength = ((IUnitIndependent)nodeMain).GetPinPointOffset(MeasureUnits.Pixel);
			// Both offsets are read after nodeMain is pinned; e.g. mouse Y 100, main offset height
			// 20 and EXE offset height 15 give rootY 100 + 40 + 48 + 15 = 203.
			size unitConvertedWidth = ((IUnitIndependent)nodeEXE).GetPinPointOffset(MeasureUnits.Pixel);
			decimal rootY = (decimal)ptMousePosition.Y //ドロップ時のポインターのY座標
							+ ((decimal)unitConvertedLength.Height * 2) //ドロップされる本体Nodeの高さ*２（新規ドロップで配置するのは本体LC05・6ところで、ピンポイントは座標の２；１の位置にある）
							+ (decimal)48                            //EXE---LC05ネットワーク線の高さ（48pxが固定）
							+ (decimal)unitConvertedWidth.Height //LC05Nodeの高さ（LC06E/LC05E同じから、どうちらのnodeを使っても良い）
							;
			//EXE本体ピンポイントY座標

			PointF ptEXEPlaceingPosition = new PointF(ptPlaceingPosition.X
					, (float)rootY  //EXEユニットのY座標をドロップ座標によって計算する
				);

			if (nodeEXE is BaseFieldNetwork)
			{
				// A BaseFieldNetwork EXE node sits 8 pixels right of the main node's X; other EXE
				// nodes share it.
				ptEXEPlaceingPosition = new PointF(ptEXEPlaceingPosition.X + 8.0F, (float)rootY);
			}
			((IUnitIndependent)nodeEXE).SetPinPoint(ptEXEPlaceingPosition, MeasureUnits.Pixel);

			//線を合わせる
			BaseConnectionPoint port0 = nodeMain.Ports[0] as BaseConnectionPoint;
			BaseConnectionPoint port1 = nodeEXE.Ports[0] as BaseConnectionPoint;
			// Port positions are converted to model coordinates and the line is pinned at their
			// midpoint; e.g. ports at (10,20) and (30,120) give (20,70).
			PointF point = port0.Container.ConvertToModelCoordinates(port0.GetPosition());
			PointF pointEXE = port1.Container.ConvertToModelCoordinates(port1.GetPosition());

			decimal MidY = (decimal)point.Y + ((decimal)pointEXE.Y - (decimal)point.Y) / (decimal)2.0;
			decimal MidX = ((decimal)point.X + (decimal)pointEXE.X) / (decimal)2.0;

			PointF ptLinePinpoint = new PointF((float)MidX, (float)MidY);
			((IUnitIndependent)nodeLine).SetPinPoint(ptLinePinpoint, MeasureUnits.Pixel);

			// Only drag-enter tries to connect; the order main, EXE, line is what TryConnectEXE
			// indexes by.
			if (bDragEnter)
			{
				// Connectできるかう試して見る
				NodeCollection Nodes = new NodeCollection();
				Nodes.Add(nodeMain);
				Nodes.Add(nodeEXE);
				Nodes.Add(nodeLine);
				TryConnectEXE(Nodes);
			}
		}

		/// <summary>NodeをConnectさせる
		/// </summary>
		/// <param name="nodesEXE">NodeCollection</param>
		protected void TryConnectEXE(NodeCollection nodesEXE)
		{
			// Precondition: index 0 is the main node, 1 the EXE node and 2 the orthogonal
			// connector, as SetEXEPinPoint builds it.
			Node nodeMain = nodesEXE.First;
			Node nodeEXE = nodesEXE[1];
			BaseOrthogonalConnector baseConnector = nodesEXE[2] as BaseOrthogonalConnector;

			// Node names are taken from the shared unit text before connecting.
			nodeMain.Name = ((IBaseShapeIF)nodeMain).BizService.PartsAttributes.SharedUnitInfo.Text;
			nodeEXE.Name = ((IBaseShapeIF)nodeEXE).BizService.PartsAttributes.SharedUnitInfo.Text;
			BaseConnectionPoint mainEndPoint = nodeMain.Ports[0] as BaseConnectionPoint;
			BaseConnectionPoint endEXEPoint = nodeEXE.Ports[0] as BaseConnectionPoint;
			// The tail attaches to the EXE node's first port and the head to the main node's first
			// port.
			endEXEPoint.TryConnect(baseConnector.TailEndPoint);
			mainEndPoint.TryConnect(baseConnector.HeadEndPoint);
		}

		/// <summary>判斷Node是否是EXE相關
		/// </summary>
		/// <param name="nodesEXE">NodeCollection</param>
		protected bool IsEXE(NodeCollection nodesEXE)
		{
			bool isEXE = false;
			// Null or fewer than three nodes is never an EXE set.
			if (null == nodesEXE || 3 > nodesEXE.Count)
			{
				return false;
			}

			// 1st Node is always with PortherType: IUnitIndependent, 2nd Node is maybe Line or EXE
			ObjectType first = ((IBaseShapeIF)nodesEXE.First).BizService.PartsAttributes.GetObject().ObjectType;
			ObjectType second = ((IBaseShapeIF)nodesEXE[1]).BizService.PartsAttributes.GetObject().ObjectType;
			// The last node's object is read as a network cable; any other object leaves
			// ENONETWORKTYPE, which fails the match.
			SCNetworkCable cableObject = ((IBaseShapeIF)nodesEXE.Last).BizService.PartsAttributes.GetObject() as SCNetworkCable;
			NetworkType lastNetWorkType = NetworkType.ENONETWORKTYPE;
			if (null != cableObject)
			{
				lastNetWorkType = cableObject.NetworkType;
			}
			// A match needs EXE_BASE first, EXE second and a CCIELINK cable last.
			if (ObjectType.EXE_BASE == first && ObjectType.EXE == second && NetworkType.CCIELINK == lastNetWorkType)
			{
				isEXE = true;
			}
			return isEXE;
		}

		/// <summary> 設置構成ID 。</summary>
		/// <param name="nodes">設置構成IDが設定するノードNodeCollection</param>
		/// <param name="configID">設置構成IDグループ</param>
		private int SetConfigID(NodeCollection nodes, List<ObjectID> configID, List<uint> uiObjectIdList)
		{
			int errorcode = (int)ResultType.ERROR_MSF_MOD_FAIL;
			NodeCollection nodeCollection = new NodeCollection();
			// Null nodes or an empty configID list count as success with nothing written.
			if ((nodes == null) || (configID.Count == 0))
			{
				return (int)ResultType.SUCCESS;
			}

			NodeCollection nodesBuf = new NodeCollection();
			// Groups are flattened one level so their child nodes are checked too.
			foreach (Node node in nodes)
			{
				if (node is BaseGroup)
				{
					nodesBuf.AddRange(((BaseGroup)node).Nodes);
				}
				else
				{
					nodesBuf.Add(node);
				}
			}

			foreach (Node objectNode in nodesBuf)
			{
				SCObject objectData = ((IBaseShapeIF)objectNode).BizService.PartsAttributes.GetObject();
				// Only baseless units of the CC_IE_FIELD_BASE kind get IDs; a unit whose own
				// ObjectID has no entry in ConnectedObjectIDArray aborts with ERROR_MSF_MOD_FAIL
				// before any modification is sent.
				if (((ObjectType.BASELESS == objectData.ObjectType)
						&& (BaselessUnitType.CC_IE_FIELD_BASE == ((SCBaselessUnit)objectData).BaselessUnitType)))
				{
					Dictionary<uint, List<uint>> dtConnectedData = new Dictionary<uint, List<uint>>();
					dtConnectedData = ((IBaseShapeIF)objectNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedObjectIDArray;
					if (!dtConnectedData.ContainsKey(((IBaseShapeIF)objectNode).BizService.PartsAttributes.GetObject().ObjectID))
					{
						//構成IDを設定できない。
						return (int)ResultType.ERROR_MSF_MOD_FAIL;
					}
					List<uint> listLine = dtConnectedData[((IBaseShapeIF)objectNode).BizService.PartsAttributes.GetObject().ObjectID];
					// configID and uiObjectIdList are paired by index: configID[i] is written
					// whenever either of the first two connected IDs equals uiObjectIdList[i].
					for (int i = 0; i < configID.Count; i++)
					{
						if (listLine[0] == uiObjectIdList[i] || listLine[1] == uiObjectIdList[i])
						{
							SCPropertyExtend extProperty = objectData.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;
							if (null == extProperty)
							{
								return errorcode;
							}
							//設置構成IDを設定
							extProperty.SetASLINKConfigID(configID[i]);

						}
					}
					// Each qualifying unit is queued for modification even when no ID matched.
					nodeCollection.Add(objectNode);
				}
			}

			// All queued units go out in one ModObjects call; a failure is logged and its code
			// returned, not thrown.
			errorcode = ModObjects(nodeCollection);
			if (errorcode != (int)ResultType.SUCCESS)
			{
				TraceLog.LogOutput(errorcode, TraceType.DebugLog);
			}
			return errorcode;
		}

		#endregion
	}
}
