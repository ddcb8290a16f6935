/*
 * Hosts an editable diagram of QnX units and keeps the unit data, linked redundant units and other
 * configuration windows in step when units change. The constructor attaches QnX connection
 * checking and a back-reference to the shared model and sizes the canvas. UpdateParameter writes
 * externally supplied SCObjects into matching nodes, then refreshes redundant info and network
 * routes. ShowUnitProperty resolves the single selection to its edit target, runs the dialog,
 * copies results to a linked redundant unit and the CPU node, and raises notifications. Model
 * changes in both are bracketed by configModel.BeginUpdate/EndUpdate, and ShowUnitProperty commits
 * undo data only on its success path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.QnXUnitConfig {
	/// <summary>
	/// QnXユニット構成画面のクラスです。
	/// </summary>
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
	{
		/// <summary>背景グリッドサイズ</summary>
		private readonly Size GRID_AREA = new Size(150, 468);

		/// <summary>設定すると更新が必要な情報(ネットワーク構成の通信経路)があると設定されます</summary>
		private bool bIsNeedUpdateNetwork = false;

		/// <summary>コンポーネント</summary>
		private IContainer components;

		#region ユニットのサイズ
		/// <summary>ユニットの高さ</summary>
		public const int UNIT_HEIGHT = 111;
		/// <summary>ユニットの幅(1スロット目)</summary>
		public const int UNIT_WIDTH_1 = 31;
		/// <summary>ユニットの幅(2スロット目・冗長)</summary>
		public const int UNIT_WIDTH_2 = 63;
		/// <summary>ユニットの幅(3スロット目)</summary>
		public const int UNIT_WIDTH_3 = 95;
		/// <summary>ユニット画像の最大値(CX)</summary>
		public const int MAX_IMAGESIZE_CX = 1200;
		/// <summary>ユニット画像の最大値(CY)</summary>
		public const int MAX_IMAGESIZE_CY = 3744;
		#endregion

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public QnXUnitConfigControl()
		{
            // 表示モデルクラスのメンバを初期化
            QnXModel m = configModel as QnXModel;
            // One check object is stored under both its QnX type and the base interface, so base
            // and QnX code share a single instance; the cast result is used unchecked, so the
            // model must be a QnXModel.
            m.QnXCheckManager = new QnXCheckConnection();
            m.CheckManager = (IBaseCheckConnection)m.QnXCheckManager;
            // Back-reference that lets the model call into this control through the diagram
            // interface.
            m.QnXControlDiagram = this;
			
			// 背景グリッド
			this.configModel.LogicalSize = 
				new SizeF(GRID_AREA.Width * 8, GRID_AREA.Height * 8);
        }
		/// <summary>
		/// 指定されたオブジェクトのパラメータを更新します
		/// </summary>
		/// <param name="scObjectList">更新するオブジェクトのリスト</param>
		/// <returns>エラーコード</returns>
		public override int UpdateParameter(List<SCObject> scObjectList)
		{
			// The result is 0 on success; on any exception it becomes the value returned by the
			// error message manager.
			int errorCode = 1;
			try
			{
				// EndUpdate in finally pairs with this call, so the model leaves update mode even
				// when a step throws; a null or empty list throws inside the try and is reported
				// through the catch.
				configModel.BeginUpdate();
				//指定されたオブジェクトのパラメータのみを更新する
				//配置されたユニット情報の更新
				if (scObjectList == null || scObjectList.Count <= 0) throw new ExternalNotifyParameterException();
				//更新用構成情報をクリアする
				this.configModel.UpdateNodeCollection.Clear();
				//外部通知用リスト
				List<uint> liExternalNotifyInfo = new List<uint>();
				//オブジェクトリスト
				foreach (SCObject scObject in scObjectList)
				{
					//ノードを取得
					Node node = null;
					// Every SCObject must match an existing node by ObjectID; one unmatched ID
					// aborts the batch, but objects earlier in the list have already been written
					// to their nodes.
					if ((node = SCObjNodeCollection.SearchNode(configModel.Nodes, scObject.ObjectID)) == null)
					{
						throw new NullReferenceException();
					}
					//ノードのビジネスロジックをセット
					IBaseShapeIF shape = node as IBaseShapeIF;
					//SCObjectの更新
					shape.BizService.PartsAttributes.SCObject = scObject;
					// IDs needing external notification are only collected here and acted on after
					// every node and the redundant info are updated.
					shape.BizService.UpdateNodeBySCObject();
					liExternalNotifyInfo.AddRange(GetExternalNotifyObject(node));
				}
				// ユニットが持つ冗長情報の参照先オブジェクトの名称を求めて、ノードに設定する
				UpdateRedundantInfoToNode();

				//更新用構成情報に登録されているノード数分ノード属性を更新する
				ModifyObjects(this.configModel.UpdateNodeCollection);

				// One network update per collected ID, after ModifyObjects; an ID returned for
				// several nodes is processed each time it appears.
				foreach (uint id in liExternalNotifyInfo)
				{
					// ネットワーク構成更新
					UpdateNetworkConfigForConnect(id, ChangeConnectionEventArgs.ChangeMode.RemoveObject);
				}

				// Reached only when no step above threw.
				errorCode = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				// Shows the error under message ID 25099; the manager's return value becomes the
				// result.
				errorCode = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25099, 0);
			}
			finally
			{
				// Runs on success and failure alike, so the next call starts with an empty
				// UpdateNodeCollection and the control is redrawn.
				configModel.EndUpdate();
				this.Refresh();
				//更新用構成情報をクリアする
				this.configModel.UpdateNodeCollection.Clear();
			}
			return errorCode;
		}
		/// <summary>
		/// ユニットプロパティ
		/// </summary>
		/// <returns></returns>
		public override int ShowUnitProperty()
		{
			// The result is 0 on success or cancel; on an exception it is the value returned by
			// the error message manager.
			int errorCode = 1;
			try
			{
				// The early returns below still pass through the finally block, so EndUpdate is
				// always paired with this call.
				configModel.BeginUpdate();
				//選択ノード取得
				NodeCollection selNodes = GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
				// Only a single selected node can be edited; zero or several selected nodes return
				// 0 without opening a dialog.
				if (selNodes.Count != 1)
				{
					return 0;
				}
				Node selNode = selNodes.First;
				Node cpuTrinityNode = null;
				Node baseNode = null;
				QnXModel m = this.configModel as QnXModel;
				// 内部のコントローラーを使うことで選択ノードのみ差し戻してもらう↓はず。
				NodeCollection m_nSelectNodes = new NodeCollection();
				m_nSelectNodes.Add(selNode);
				UnitResult result = new UnitResult();
				result.m_eMode = KindMode.Selection;
				result.m_nSelectNodes = m_nSelectNodes;
				// Only result.m_nInNodes is read afterwards; when it is empty, selNode is edited
				// as is and cpuTrinityNode and baseNode stay null.
				m.UtilitiesManager.TrinityCommon(ref result);

				if (result.m_nInNodes.Count != 0)
				{
					// 選択したオブジェクトがベースレスユニットならば
					if (((IBaseShapeIF)selNode).BizService.PartsAttributes.SCObject.ObjectType == ObjectType.EBASELESSUNIT)
					{
						// A selected baseless unit is remembered so it is added to the update list
						// later.
						baseNode = selNode;
					}
					// 選択したオブジェクトがフィラー構成なら
					foreach (Node n1 in result.m_nInNodes)
					{
						SCObject scObject = ((IBaseShapeIF)n1).BizService.PartsAttributes.SCObject;
						if (ObjectType.CPUTrinity == scObject.ObjectType)
						{  // フィラー構成のノードを取得しておく
							// The first CPUTrinity node in the group replaces selNode, so the
							// dialog, snapshots and property updates apply to it, while the
							// original selection in selNodes is restored afterwards.
							selNode = n1;  //フィラー構成を選択しているのでプロパティを表示する対象をフィラーにする
                            break;
						}
					}
					// 対象のオブジェクト種別からCPUのノードを求める
					cpuTrinityNode = m_nSelectNodes.First;
					if (((IBaseShapeIF)cpuTrinityNode).BizService.PartsAttributes.SCObject.ObjectType != ObjectType.ECPUUNIT)
					{
						foreach (Node n1 in result.m_nInNodes)
						{
							// There is no break, so the last ECPUUNIT node in the group wins; with
							// none, the clicked node is kept. Example: clicked module, group
							// {trinity, CPU} gives the CPU node.
							if (((IBaseShapeIF)n1).BizService.PartsAttributes.SCObject.ObjectType == ObjectType.ECPUUNIT)
							{   //CPUの取得
								cpuTrinityNode = n1;
							}
						}
					}
				}

				// 設定された情報を取得する
				IBaseShapeIF shapeIF = selNode as IBaseShapeIF;
				SCObject scBeforeObject = shapeIF.BizService.PartsAttributes.SCObject;
				// The live object and a pre-dialog clone are both kept; later calls pass the clone
				// where pre-edit values are expected and the live object as the edited state.
				SCObject scCurrentObject = (SCObject)shapeIF.BizService.PartsAttributes.SCObject.Clone();
				// アンドゥリドゥ初期化
				m_UndoRedoManager.Begin();
				// 編集ダイアログ表示
				if ((DialogResult)OpenDialog(selNode) == DialogResult.Cancel)
				{
					// A cancelled dialog ends the edit with result 0 and makes no further changes.
					return 0;
				}

				// ユニットと連結しているノードのプロパティを変更
				// 更新要求のある構成情報
				NodeCollection updataProfileNode = new NodeCollection();
				// 削除する構成情報
				NodeCollection deleteProfileNodes = new NodeCollection();

				// Arguments are in (pre-edit, edited) order, matching the call in
				// ChangeLinkNodeProperty; the call fills the nodes to update and delete.
				ChengePropertyInfo(scCurrentObject, scBeforeObject, ref updataProfileNode, selNode, ref deleteProfileNodes);
				// 元プロパティで連結しているノードを取得
				updataProfileNode.Add(selNode);

				NodeCollection updataLinkRequestion = new NodeCollection();
				NodeCollection deletLinkNodes = new NodeCollection();

				SCObject scRedundantBeforeObject = null;
				SCObject scRedundantCurrentObject = null;
				IBaseShapeIF redundantShape = null;

				//リンクノードの変更
				bool isRedundant = ChangeLinkNodeProperty(selNode,
					ref updataLinkRequestion,
					ref deletLinkNodes,
					ref scRedundantBeforeObject,
					ref scRedundantCurrentObject,
					ref redundantShape);

				if (isRedundant)
				{
					// リンクノードと連結しているノードを取得
					updataProfileNode.AddRange(updataLinkRequestion);
					// Nodes gathered for the linked redundant unit are merged only when such a
					// unit exists.
					deleteProfileNodes.AddRange(deletLinkNodes);
				}

				if (cpuTrinityNode != null)
				{   //CPUトリニティで変更した場合は個別でCPUのプロパティを変更
					//個別設定の情報を取得する
					((IBaseShapeIF)cpuTrinityNode).BizService.PartsAttributes.SCObject.ObjectName =
						shapeIF.BizService.PartsAttributes.SCObject.ObjectName;
					((IBaseShapeIF)cpuTrinityNode).BizService.PartsAttributes.SCObject.Comment1 =
						shapeIF.BizService.PartsAttributes.SCObject.Comment1;
					((IBaseShapeIF)cpuTrinityNode).BizService.PartsAttributes.SCObject.Comment2 =
						shapeIF.BizService.PartsAttributes.SCObject.Comment2;
					((IBaseShapeIF)cpuTrinityNode).BizService.PartsAttributes.SCObject.Comment3 =
						shapeIF.BizService.PartsAttributes.SCObject.Comment3;
					// The edited name and comments are copied to the CPU node so it is notified
					// together with the group.
					updataProfileNode.Add(cpuTrinityNode);
				}
				if (baseNode != null)
				{
					// ベースレスユニットをネットワークに反映させる
					updataProfileNode.Add(baseNode);
				}

				// 通知情報作成
				SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();
				// First notification: request an update of every collected object.
				scObjectEventArgs.AddObjects(GetSCObjects(updataProfileNode), OperationType.UpdateObjectRequestion);
				scObjectEventArgs.ModifyKind = SCObjectEventArgs.ModifyType.Normal;

				// ユニット属性更新
				ModifyObjectsInfinity(scObjectEventArgs);
				// 以前の選択情報に更新
				SetSelectObject(selNodes);
				// オブジェクト名称変更
				if (cpuTrinityNode != null)
				{   //CPUトリニティの場合は選択オブジェクトの属性のオブジェクト名称を変更
					// The trinity path uses the CPU node's project name and ID for the rename
					// notification.
					ChangeObjectNameTrinity(scCurrentObject, scBeforeObject, shapeIF, cpuTrinityNode);
				}
				else
				{   //SCオブジェクトの名称変更
					ChangeObjectName(scCurrentObject, scBeforeObject, shapeIF);
				}

				SCObjectEventArgs scObjectEventArgs2 = new SCObjectEventArgs();
				// Second notification reads the objects back; a non-zero error code is raised with
				// message 24840 and reported by the catch.
				scObjectEventArgs2.AddObjects(GetSCObjects(updataProfileNode), OperationType.ReadObject);

				// オブジェクト取得イベント発行
				this.OnGetObjectsEvent(scObjectEventArgs2);
				if (scObjectEventArgs2.ErrorCode != 0)
				{
					// 外部通知エラー
					throw new ExternalNotifyException(scObjectEventArgs2.ErrorCode, 24840);
				}

				// ユニット画像サイズ更新
				shapeIF.BizService.ImageSizeBySCObject();
				// ユニット情報更新
				shapeIF.BizService.ChangeProperty();

				// 描画更新
				this.configDiagram.Invalidate(true);
				// 構成情報モデル更新
				ModUpdateNodes();
				// Deletions run only after the model has been updated, removing stored positions
				// and then notifying other components.
				if (0 < deleteProfileNodes.Count)
				{
					// 追加時の座標を削除する
					DeleteNodes(deleteProfileNodes);
					// 情報削除を各コンポーネントに通知
					DeleteObjectNotify(deleteProfileNodes);
				}

				// オブジェクトの確認
				SCPropertyConnectionPoint scpcp = scBeforeObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
				// RJ71EN71はＲJ71GF11-Ｔ２基本ユニットが２台接続された
				// ネットワークに接続すると自動でIPアドレスが入ってしまうので
				if (null != scpcp)
				{
					// ii is incremented before any continue, so ii - 1 is always the zero-based
					// index of the current port.
					int ii = 0;
					foreach (ConnectPointType connectionType in scpcp.ConnectionTypeArray)
					{
						ii++;
						// A duplex port counts when there is no second list or its entry at the
						// same index is Ethernet. Other duplex ports and all ports that are
						// neither kind are skipped.
						if (connectionType == ConnectPointType.DuplexEthernetInterface)
						{
							// SI側とプロパティ側のリストの数が一致していたら常設で判定
							if (scpcp.ConnectionType2ndArray.Count <= 0 ||
								scpcp.ConnectionType2ndArray[ii - 1] == ConnectPointType.Ethernet)
							{
							}
							else
							{   // オンデマンドなので未通信
								continue;
							}
						}
						else if (connectionType != ConnectPointType.Ethernet)
						{
							continue;
						}

						// Example: ports {USB, Ethernet} skip index 0 and check the parameter at
						// index 1; each linked port may refresh the network window again.
						SCParameterUnit eac = scBeforeObject.GetParameterInfo(ParameterType.EthernetAccessCPUParameter, ii - 1) as SCParameterUnit;
						// 通信ポートがEthernetの場合は、ネットワーク構成画面に対して、通知する
						if (null != eac && eac.RelatioinObjectID != 0)
						{
							UpdateNetworkConfigWindow();
						}
					}
				}

				// The redundant unit's update follows the main unit's so it sees the already
				// updated model.
				if (isRedundant)
				{
					// リンクノードの属性とリンクプロパティを更新する
					UpdateAfterRedundantPropertyChange(scRedundantBeforeObject, scRedundantCurrentObject, redundantShape);
				}

				// アンドゥ情報を確定する
				m_UndoRedoManager.End(syroBex.Navigator.Config.Data.FunctionType.UnitEditing);

				// The live object holding the edited values is reported and saved.
				ChangedProperty(scBeforeObject);
				// ファイルのユニット情報を更新
				SetProFileUnitInfo(scBeforeObject);
				if (isRedundant)
				{   //リンクノードの変更
					ChangedProperty(scRedundantCurrentObject);
					// ファイルのユニット情報を更新
					SetProFileUnitInfo(scRedundantCurrentObject);
				}

				errorCode = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				// Shows the error under message ID 25100; the manager's return value becomes the
				// result.
				errorCode = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25100, 1);
			}
			finally
			{
				configModel.EndUpdate();
			}

			return errorCode;
		}

		/// <summary>
		/// リンクノードのプロパティ変更
		/// </summary>
		/// <param name="selectedNode"></param>
		/// <param name="updataLinkRequestion"></param>
		/// <param name="deletLinkNodes"></param>
		/// <param name="scRedundantBeforeObject"></param>
		/// <param name="scRedundantCurrentObject"></param>
		/// <param name="redundantShape"></param>
		/// <returns></returns>
		protected bool ChangeLinkNodeProperty(
			Node selectedNode,
			ref NodeCollection updataLinkRequestion,
			ref NodeCollection deletLinkNodes,
			ref SCObject scRedundantBeforeObject,
			ref SCObject scRedundantCurrentObject,
			ref IBaseShapeIF redundantShape)
		{
			// 基本ユニットと冗長ユニットか
			QnXBitmap qnxUnit = selectedNode as QnXBitmap;
			// Only QnXBitmap nodes carry a linked redundant unit; false tells the caller to skip
			// all redundant processing.
			if (qnxUnit == null)
			{
				return false;
			}
			// 冗長ユニットのノードの取得
			Node linkNode = qnxUnit.nodeLinkNode;
			if (linkNode == null)
			{
				return false;
			}
			// 冗長ユニットのBaseShapeIFの取得
			redundantShape = linkNode as IBaseShapeIF;

			// 冗長ユニットのオブジェクトの取得
			SCObject scRedudantObject = redundantShape.BizService.PartsAttributes.SCObject;
			// Snapshot before overwriting, used as the pre-change state in the comparison below.
			SCObject scRedudantBeforeClone = scRedudantObject.Clone() as SCObject;

			// 基本ユニットのオブジェクトを取得
			SCObject scBaseObject = ((IBaseShapeIF)selectedNode).BizService.PartsAttributes.SCObject;
			if (scRedudantObject == null || scBaseObject == null)
			{
				return false;
			}

			// 基本ユニットと冗長ユニットの属性値を合わせる
			scRedudantObject.ObjectType = scBaseObject.ObjectType;
			scRedudantObject.ObjectSize = scBaseObject.ObjectSize;
			scRedudantObject.ObjectName = scBaseObject.ObjectName;
			scRedudantObject.Comment1 = scBaseObject.Comment1;
			scRedudantObject.Comment2 = scBaseObject.Comment2;
			scRedudantObject.Comment3 = scBaseObject.Comment3;
			scRedudantObject.UnitSeries = scBaseObject.UnitSeries;
			scRedudantObject.UnitClass = scBaseObject.UnitClass;
			scRedudantObject.UnitClassDetail = scBaseObject.UnitClassDetail;
			scRedudantObject.UnitType = scBaseObject.UnitType;

			// Arguments are in (pre-change, changed) order; the results go to the caller's link
			// collections.
			ChengePropertyInfo(scRedudantBeforeClone, scRedudantObject, ref updataLinkRequestion, linkNode, ref deletLinkNodes);
			// 元プロパティで連結しているノードを取得
			updataLinkRequestion.Add(linkNode);

			// Handed back so the caller can rename, refresh and save the redundant unit after the
			// main one.
			scRedundantBeforeObject = scRedudantBeforeClone;
			scRedundantCurrentObject = scRedudantObject;

			return true;
		}

		/// <summary>
		/// ユニットプロパティ変更後の冗長ユニットの情報を更新する
		/// </summary>
		/// <param name="scBeforeObject"></param>
		/// <param name="scCurrentObject"></param>
		/// <param name="partsShape"></param>
		protected void UpdateAfterRedundantPropertyChange(SCObject scBeforeObject, SCObject scCurrentObject, IBaseShapeIF partsShape)
		{
			// オブジェクト名称変更
			ChangeObjectName(scBeforeObject, scCurrentObject, partsShape);

			// ユニット画像サイズ更新
			partsShape.BizService.ImageSizeBySCObject();
			// ユニット情報更新
			partsShape.BizService.ChangeProperty();

			// 描画更新
			this.configDiagram.Invalidate(true);
			// 構成情報モデル更新
			ModUpdateNodes();

			// オブジェクトの確認
			SCPropertyConnectionPoint scpcp = scCurrentObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			// RJ71EN71はＲJ71GF11-Ｔ２基本ユニットが２台接続された
			// ネットワークに接続すると自動でIPアドレスが入ってしまうので
			if (null != scpcp)
			{
				int ii = 0;
				foreach (ConnectPointType connectionType in scpcp.ConnectionTypeArray)
				{
					ii++;

					// Unlike ShowUnitProperty, only plain Ethernet ports are checked here, and
					// duplex ports are ignored.
					if (connectionType != ConnectPointType.Ethernet)
					{
						continue;
					}

					// ii - 1 is the zero-based index of this port.
					SCParameterUnit eac = scCurrentObject.GetParameterInfo(ParameterType.EthernetAccessCPUParameter, ii - 1) as SCParameterUnit;
					// 通信ポートがEthernetの場合は、ネットワーク構成画面に対して、通知する
					if (null != eac && eac.RelatioinObjectID != 0)
					{
						UpdateNetworkConfigWindow();
					}
				}
			}
		}

		/// <summary>
		/// 個別設定オブジェクト名称変更処理
		/// </summary>
		/// <param name="beforeSCObject">変更前オブジェクト情報</param>
		/// <param name="currentSCObject">変更後オブジェクト情報</param>
		/// <param name="partsShape">部品形状</param>
		protected void ChangeObjectName(SCObject beforeSCObject, SCObject currentSCObject, IBaseShapeIF partsShape)
		{
			// Both objects are required; an unchanged name returns before any event is raised.
			if (beforeSCObject == null || currentSCObject == null)
			{
				throw new System.ArgumentNullException();
			}

			// オブジェクト名称比較
			if (currentSCObject.ObjectName == beforeSCObject.ObjectName)
			{
				return;
			}

			// プロジェクト名称取得
			string strProjectName = string.Empty;
			if (IsEqualObjectType(currentSCObject, ObjectType.EGOTUNIT))
			{
				// GOT units are cast through SCGOTUnit to reach the project name; unit types not
				// listed here keep an empty name and raise no rename event.
				strProjectName = ((SCCPUUnit)(SCGOTUnit)currentSCObject).ProjectName.ToString();
			}
			else if (IsEqualObjectType(currentSCObject, ObjectType.QSeriesMCPUUnit1Slot))
			{
				strProjectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
			}
			else if (IsEqualObjectType(currentSCObject, ObjectType.MultiCPUUnit))
			{
				strProjectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
			}
			else if (IsEqualObjectType(currentSCObject, ObjectType.ECPUUNIT))
			{
				strProjectName = ((SCCPUUnit)currentSCObject).ProjectName.ToString();
			}
	
			//プロジェクト属性があれば
			if (strProjectName != string.Empty)
			{
				// プロファイル変換
				RenameObjectEventArgs renameObjectEventArgs = new RenameObjectEventArgs();
				renameObjectEventArgs.ObjectID = currentSCObject.ObjectID;
				OnRenameObjectEvent(renameObjectEventArgs);
				// A non-zero error code from the rename handler is raised with message 24839.
				if (renameObjectEventArgs.ErrorCode != 0)
				{
					// 外部通知エラー
					throw new ExternalNotifyException(renameObjectEventArgs.ErrorCode, 24839);
				}
			}

			// オブジェクト名称へ影響する場合のイベント通知
			IAffectedOtherConfig affectedOtherConfig = partsShape.BizService as IAffectedOtherConfig;
			if (affectedOtherConfig != null)
			{
				ConfigInfo configInfo = affectedOtherConfig.GetConfigInfo();
				if (configInfo != null && configInfo.UnitConfigID != null)
				{
					// A default-constructed ObjectID means no linked configuration, so only a real
					// ID triggers the window update.
					if (!new ObjectID().Equals(configInfo.UnitConfigID))
					{
						ObjectIdListEventArgs openWindowEventArgs = new ObjectIdListEventArgs();
						openWindowEventArgs.IsClearBuffer = IsClearBuffer(partsShape);
						openWindowEventArgs.ObjectIdList.Add(configInfo.UnitConfigID);
						this.OnUpdateSystemConfigWindowEvent(openWindowEventArgs);
					}
				}
			}

			// 通信ポート属性(他ユニット参照)があれば
			SCPropertyConnectionPoint scpcp = partsShape.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			if (null != scpcp)
			{
				ObjectIdListEventArgs openWindowEventArgs = new ObjectIdListEventArgs();

				// Port index i selects the parameter at the same index. Primary and redundant
				// relations each add their unit configuration ID, and all IDs go out in one event.
				for (int i = 0; i < scpcp.ConnectionTypeArray.Count; i++)
				{
					// Parameters are read from the shape's current object, not from
					// currentSCObject.
					SCParameterUnit eac = partsShape.BizService.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EthernetAccessCPUParameter, i) as SCParameterUnit;

					// 通信ポートがEthernetの場合は、ネットワーク構成画面に対して、通知する
					if (null != eac && eac.RelatioinObjectID != 0)
					{
						ConfigInfo configInfo = new ConfigInfo(eac.RelationUnitConfigID, eac.RelatioinObjectID);
						openWindowEventArgs.IsClearBuffer = true;
						openWindowEventArgs.ObjectIdList.Add(configInfo.UnitConfigID);
					}

					// 冗長IPアドレスも同じように通知
					if (null != eac && eac.RelatioinObjectID2 != 0)
					{
						ConfigInfo configInfo = new ConfigInfo(eac.RelationUnitConfigID2, eac.RelatioinObjectID2);
						openWindowEventArgs.IsClearBuffer = true;
						openWindowEventArgs.ObjectIdList.Add(configInfo.UnitConfigID);
					}
				}

				// The event is raised only if at least one port has a relation.
				if (0 < openWindowEventArgs.ObjectIdList.Count)
				{
					this.OnUpdateSystemConfigWindowEvent(openWindowEventArgs);
				}
			}
		}

		/// <summary>
		/// 個別設定オブジェクト名称変更処理
		/// </summary>
		/// <param name="beforeSCObject">変更前オブジェクト情報</param>
		/// <param name="currentSCObject">変更後オブジェクト情報</param>
		/// <param name="partsShape">部品形状</param>
		/// <param name="cpuTrinityNode">CPUトリニティノード</param>
		protected void ChangeObjectNameTrinity(SCObject beforeSCObject, SCObject currentSCObject, IBaseShapeIF partsShape, Node cpuTrinityNode)
		{
			if (beforeSCObject == null || currentSCObject == null)
			{
				throw new System.ArgumentNullException();
			}

			// オブジェクト名称比較
			if (currentSCObject.ObjectName == beforeSCObject.ObjectName)
			{
				return;
			}

			// プロジェクト名称取得
			string strProjectName = string.Empty;
			IBaseShapeIF baseSha = cpuTrinityNode as IBaseShapeIF;
			if (IsEqualObjectType(currentSCObject, ObjectType.CPUTrinity))
			{
				// The project name and the rename target ID come from the CPU node, and only when
				// the edited object is a CPUTrinity.
				strProjectName = ((SCCPUUnit)baseSha.BizService.PartsAttributes.GetObject()).ProjectName;
			}
			//プロジェクト属性があれば
			if (strProjectName != string.Empty)
			{
				// プロファイル変換
				RenameObjectEventArgs renameObjectEventArgs = new RenameObjectEventArgs();
				renameObjectEventArgs.ObjectID = ((SCCPUUnit)baseSha.BizService.PartsAttributes.GetObject()).ObjectID;
				OnRenameObjectEvent(renameObjectEventArgs);
				if (renameObjectEventArgs.ErrorCode != 0)
				{
					// 外部通知エラー
					throw new ExternalNotifyException(renameObjectEventArgs.ErrorCode, 24839);
				}
			}
		}
		#region イベント処理オーバーライド

		/// <summary>
		/// ユーザーコントロール読み込み
		/// </summary>
		/// <param name="strLinkFilePath">Profileのリンク情報ファイルのファイル名称</param>
		public override int ConfigControl_Load(string strLinkFilePath)
		{
			int errorCode = 1;
			try
			{
				// Without a DataManager nothing is initialised and 1 is returned.
				if (this.DataManager != null)
				{
					//ハンドルの追加
					AttachEventHandle();
					//カスタムツールを登録する
					RegisterCustomTool();
					//ファイルパスを設定する
					this.DataManager.LinkFilePath = strLinkFilePath;
					//データ（SCObjectエンジン）の初期化
					base.ConfigControl_Load(strLinkFilePath);
					//商品個別のビジネスロジックの設定
					PartsFactory pf = new QnXUnitConfigPartsFactory();
					// The parts factory gets the DataManager before the model uses it to create
					// parts.
					pf.DataManager = this.DataManager;
					configModel.PartsFactory = pf;

					BizServiceFactory bsf = new QnXUnitConfigBizServiceFactory();
					MultiPartsBizService = bsf.CreateMultiPartsBizService();

					errorCode = 0;
				}
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				// Shows the error under message ID 25090; the manager's return value becomes the
				// result.
				errorCode = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25090, 0);
			}
			return errorCode;
		}

		/// <summary>
		/// ズーム値変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void QnXUnitConfig_MouseWheelZoom(object sender, MouseWheelZoomEventArgs e)
		{
			if (sender == null || e == null)
			{
				throw new System.ArgumentNullException();
			}
			float nowZoom = this.configDiagram.Magnification;
			// Only the sign of Delta counts, so each event changes zoom by exactly 10; a Delta of
			// 0 zooms out. Example: 100 becomes 110 or 90.
			float zoomValue = e.Delta > 0 ? 1 : -1;
			nowZoom = nowZoom + (zoomValue * 10);
			SetZoom(nowZoom);
		}
		#endregion

	}
}
