/*
 * Handles diagram operations that outside callers request and reports which menu commands are
 * available. MoveNodesCombo places a group of nodes beside a base unit as one all-or-nothing move.
 * DeleteObject and UpdateParameter find nodes by object ID inside
 * configModel.BeginUpdate/EndUpdate and clear configModel.UpdateNodeCollection before and after
 * their work. UpdateParameter then uses GetExternalNotifyObject to pass the change on to network
 * objects reached through connector cables. The Can* methods start from Disable, log and swallow
 * any exception, and mostly defer to GetMenuItemStatus, except where an in-place text edit decides
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.ConfigBase
{
	public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
	{
		#region methodes
		/// <summary>
		/// 要素の移動を行います
		/// </summary>
		/// <param name="nodeMove">移動ノード群</param>
		/// <param name="noudeUnit">基準ノード</param>
		/// <param name="side">移動方向</param>
		/// <returns>判定結果TURE:移動可能 FALSE:移動不可</returns>
		public bool MoveNodesCombo(NodeCollection nodeMove, Node noudeUnit, UnitSide side)
		{
			// The default result is true, so every early exit below reports the move as possible
			// even though nothing moves.
			bool ret = true;
			// An empty group, a missing base unit or an unknown side means there is nothing to
			// align, so the method returns true.
			if (nodeMove.Count <= 0 || noudeUnit == null || side == UnitSide.UnKnown)
			{
				return ret;
			}

			NodeCollection trinityNodes = null;
			// baseNode is the reference node whose offset is computed. The loop below replaces it
			// with the first enumerated node, and that node is excluded from translation.
			Node baseNode = (Node)nodeMove.First;
			// Only a null result matters here: a null ends the method with true and leaves every
			// node where it was.
			trinityNodes = GetTrinityNodes(nodeMove.First, false);
			if (trinityNodes == null)
			{
				return ret;
			}

			// 移動座標位置
			PointF originalPointT = new PointF();
			SizeF originalSizeT = new SizeF();
			// 計算した座標
			PointF originalPointC = new PointF();
			SizeF originalSizeC = new SizeF();
			// translate holds the single offset that every other node in the group receives, so
			// the group keeps its internal layout.
			SizeF translate = new SizeF();

			// 基幹ユニットの座標
			originalSizeT = ((IBaseShapeIF)noudeUnit).BizService.PartsAttributes.GetObject().ObjectSize;
			// The unit's object ID is used to find its edited copy in UpdateNodeCollection, whose
			// position wins over the unit's own stored position.
			UInt32 unitID = ((IBaseShapeIF)noudeUnit).BizService.PartsAttributes.GetObject().ObjectID;
			// 他の要素は、ユニットの実寸を見て配置しているため、
			// すでに設定しているオブジェクトの場合は実寸を使用する必要がある
			foreach (Node selectNode in configModel.UpdateNodeCollection)
			{
				UInt32 editID = ((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject().ObjectID;
				// The first node with a matching ID is used, and the loop stops there. The size
				// still comes from noudeUnit, not from the matched node.
				if (unitID == editID)
				{
					originalPointT = ((IBaseShapeIF)selectNode).BizService.PartsAttributes.GetObject().ObjectPoint;
					break;
				}
			}

			// そもそもファイルに記載されておらず、BuiltInIOコントロールの戻り値で作成しているとき、
			// 中央座標に位置しているにもかかわらず、PointオブジェクトのPointは0.0f、0.0fになっており、
			// 下記計算でシステム上端で、他の要素を移動する位置になってしまうため、NodeのPointを設定
			if (originalPointT.X == 0.0f && originalPointT.Y == 0.0f)
			{
				// The point is still (0,0) when no edited copy matched or the copy held no
				// position, so the unit's own stored point is used instead.
				originalPointT = ((IBaseShapeIF)noudeUnit).BizService.PartsAttributes.GetObject().ObjectPoint;
			}

			// 基幹ユニットを基準の座標から上、右、左を出す
			float unitTopPoint = originalPointT.Y - originalSizeT.Height / 2;
			float unitLeftPoint = originalPointT.X - originalSizeT.Width / 2;
			float unitRightPoint = originalPointT.X + originalSizeT.Width / 2;
			// 1番目の座標から移動する大きさを算出
			foreach (Node node in nodeMove)
			{
				// Only the first node of the group is measured. Its centre comes from
				// GetLocalPoint and its size from its stored attributes.
				originalPointC = GetLocalPoint(node);
				originalSizeC = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectSize;
				float nodeTopPoint = originalPointC.Y - originalSizeC.Height / 2;
				float nodeLeftPoint = originalPointC.X - originalSizeC.Width / 2;
				float nodeRightPoint = originalPointC.X + originalSizeC.Width / 2;

				// The offset lines up the node's top with the unit's top. A node centred at
				// (30,70) and sized 20x10 has its top at 65, so Height = 40 - 65 = -25.
				translate.Height = unitTopPoint - nodeTopPoint;
				if (side == UnitSide.Left)
				{
					// On the left side, the node's right edge meets the unit's left edge. With the
					// numbers above, the right edge is 40, so Width = 80 - 40 = 40.
					translate.Width = unitLeftPoint - nodeRightPoint;
				}
				else
				{
					// On any other side, the node's left edge meets the unit's right edge. With a
					// left edge of 20, Width = 120 - 20 = 100.
					translate.Width = unitRightPoint - nodeLeftPoint;
				}
				// 一個でも取得すれば良いので、ループを抜ける
				baseNode = node;
				// One offset is enough, because every node shares it.
				break;
			}

			// The group is copied in its original order with repeated nodes dropped, so no node is
			// translated twice.
			NodeCollection result = new NodeCollection();
			foreach (Node node in nodeMove)
			{
				if (!result.Contains(node))
				{
					result.Add(node);
				}
			}
			// 基幹ユニットと、添付図、テキストは計算する必要なし
			foreach (Node node in result)
			{
				// The reference node and text nodes are neither tested nor moved.
				if (node != baseNode && !(node is BaseText))
				{
					SizeF schemeArea = configModel.LogicalSize;
					// The test uses PinPoint as the centre and checks the right, left and bottom
					// edges against the logical area. For example, PinPoint.X 30, width 20 and
					// translate 100 give a right edge of 140, which fails when LogicalSize.Width
					// is 130.
					if (node.PinPoint.X + translate.Width + node.Size.Width / 2 > schemeArea.Width
						|| node.PinPoint.X + translate.Width - node.Size.Width / 2 < 0
						|| node.PinPoint.Y + translate.Height + node.Size.Height / 2 > schemeArea.Height)
					{
						// An out-of-range node returns false before any node has been translated,
						// and nodeMove is not yet de-duplicated.
						return false;
					}
				}
			}
			// This pass runs only when every node passed the bounds test, so either all eligible
			// nodes move or none do.
			foreach (Node node in result)
			{
				if (node != baseNode && !(node is BaseText))
				{
					node.Translate(translate.Width, translate.Height);
				}
			}
			// The caller's collection is replaced with the de-duplicated list, so the caller sees
			// the change after a successful move.
			nodeMove.Clear();
			nodeMove.AddRange(result);
			return true;
		}

		/// <summary>
		/// 指定されたオブジェクトIDの削除を行います。
		/// </summary>
		/// <param name="uiObjectID">削除するオブジェクトのオブジェクトID</param>
		/// <returns>0: 正常終了, 1以下: エラーコード以外のエラー</returns>
		public virtual int DeleteObject(UInt32 uiObjectID)
		{
			// The result stays 1 until the delete succeeds (0) or the error handler supplies a
			// code.
			int ret = 1;
			try
			{
				// BeginUpdate comes before the parameter check, so the EndUpdate in finally is
				// always paired with it, even when the ID is rejected.
				configModel.BeginUpdate();

				// パラメータチェック
				if (uiObjectID <= 0)
				{
					// Object ID 0 is rejected. The exception goes straight to the catch below,
					// which turns it into a return code.
					throw new ExternalNotifyParameterException();
				}

				// The collection is emptied so it holds only nodes touched by this deletion.
				configModel.UpdateNodeCollection.Clear();

				// The node is looked up by object ID among all model nodes.
				Node deleteNode = SCObjNodeCollection.SearchNode(configModel.Nodes, uiObjectID);
				if (deleteNode != null)
				{
					NodeCollection deleteNodeCollection = new NodeCollection();
					deleteNodeCollection.Add(deleteNode);
					// SelectionListを退避するための変数
					NodeCollection tempNodeCollection = new NodeCollection();
					// The current selection is copied before deletion and added back once the
					// delete finishes.
					tempNodeCollection.AddRange(configDiagram.Controller.SelectionList);
					try
					{
						// Undo/Redo用のバッファリングを止めて削除
						m_UndoRedoManager.EnableBuffering = false;
						DeleteObjects(deleteNodeCollection);
					}
					finally
					{
						m_UndoRedoManager.EnableBuffering = true;
					}
					// 退避したSelectionListを戻す
					configDiagram.Controller.SelectionList.AddRange(tempNodeCollection);
					tempNodeCollection.Clear();

					ret = 0;
				}
				else
				{
					// An ID with no matching node is reported the same way as an invalid ID.
					throw new ExternalNotifyParameterException();
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
				// The exception is logged and then shown through the error message manager with
				// this method's message numbers. The manager's return value becomes the method's
				// result.
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(exception, 25098, 0);
			}
			finally
			{
				// EndUpdate runs on every path, and UpdateNodeCollection is then cleared so no
				// entries carry over to the next operation.
				configModel.EndUpdate();
				configModel.UpdateNodeCollection.Clear();
			}
			return ret;
		}

		/// <summary>
		/// 指定されたオブジェクトのパラメータを更新します。
		/// </summary>
		/// <param name="scObjectList">パラメータ更新対象オブジェクトのSCObjectリスト</param>
		/// <returns>0: 正常終了, 1以下: エラーコード以外のエラー</returns>
		public virtual int UpdateParameter(List<SCObject> scObjectList)
		{
			// As in DeleteObject, the result stays 1 unless the update succeeds or the error
			// handler replaces it.
			int ret = 1;

			try
			{
				configModel.BeginUpdate();

				// パラメータチェック
				if (scObjectList == null || scObjectList.Count <= 0)
				{
					// A null or empty list is a parameter error and goes to the catch below.
					throw new ExternalNotifyParameterException();
				}
				configModel.UpdateNodeCollection.Clear();

				// Collects the IDs of network-side objects found behind connector cables. They are
				// updated after all nodes have been modified.
				List<UInt32> objectIDs = new List<UInt32>();
				foreach (SCObject scObject in scObjectList)
				{
					Node result = null;
					result = SCObjNodeCollection.SearchNode(configModel.Nodes, scObject.ObjectID);
					if (result == null)
					{
						// An unknown object ID aborts the loop. Objects earlier in the list have
						// already received their new SCObject and stay updated.
						throw new NullReferenceException();
					}
					IBaseShapeIF baseShape = result as IBaseShapeIF;
					// The new SCObject is stored first, and UpdateNodeBySCObject then applies it
					// to the node, so this order must be kept.
					baseShape.BizService.PartsAttributes.SCObject = scObject;
					baseShape.BizService.UpdateNodeBySCObject();

					// Each updated node adds the IDs of objects on the network ports it is cabled
					// to. The list is not de-duplicated, so an ID can be processed more than once.
					objectIDs.AddRange(GetExternalNotifyObject(result));
				}
				// 更新対象の要素を反映する
				ModifyObjects(configModel.UpdateNodeCollection);
				// 接続している要素も更新
				foreach (UInt32 id in objectIDs)
				{
					// Each collected object has its connection data refreshed with ChangeConnect
					// mode, passing the change along the connected chain.
					UpdateNetworkConfigForConnect(id, ChangeConnectionEventArgs.ChangeMode.ChangeConnect);
				}
				// リターンコード
				ret = 0;
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(exception, 25099, 0);
			}
			finally
			{
				configModel.EndUpdate();
				// The control is redrawn on success and on failure, before the update collection
				// is cleared.
				this.Refresh();
				configModel.UpdateNodeCollection.Clear();
			}
			return ret;
		}


		/// <summary>
		/// パラメータ情報のチェックを行います
		/// </summary>
		/// <param name="pData">パラメータ情報</param>
		/// <param name="listObjectID">不整合な要素のオブジェクトID</param>
		/// <returns>0: 正常終了</returns>
		public virtual int CheckParameterInfo(ParamData pData, out List<UInt32> listObjectID)
		{
			// The base implementation always returns 0 with an empty list. Because it is virtual,
			// derived controls can supply a real check.
			int ret = 0;
			listObjectID = new List<UInt32>();
			return ret;
		}

		/// <summary>
		/// 指定されたノードを選択状態に設定する
		/// </summary>
		/// <param name="nodes">ノード</param>
		protected void SetSelectObject(NodeCollection nodes)
		{
			// A null argument becomes an empty collection, so the selection event is still raised
			// and reports that nothing is selected.
			if (nodes == null)
			{
				nodes = new NodeCollection();
			}

			SCObjectEventArgs e = new SCObjectEventArgs();
			// The selected nodes are converted to SCObjects and sent as a select operation.
			// Handlers report problems through ErrorCode.
			e.AddObjects(GetSCObjects(nodes), OperationType.SelectObjects);
			OnSelectsObjectEvent(e);

			if (e.ErrorCode != 0)
			{
				TraceLog.LogOutput(e.ErrorCode, TraceType.ErrorMessage);
				// A nonzero error code is logged and thrown as ExternalNotifyException, so callers
				// must handle the failure.
				throw new ExternalNotifyException(e.ErrorCode, 24836);
			}
		}

		/// <summary>
		/// 参照、書込、照合時に必要な通知オブジェクトを取得する（親が持つ子供要素の情報が、子供がもつ情報と不整合になっている可能性があるため）
		/// </summary>
		/// <returns>通知オブジェクトリスト</returns>
		protected List<UInt32> GetExternalNotifyObject(Node updateNode)
		{
			// The result is empty when the node has no qualifying connector connections.
			List<UInt32> result = new List<uint>();
			// 1：1：1：4の構成の場合、つながっている通信ケーブルが玉突き的にUpdateを行う必要があるため
			foreach (Node connectingNode in (updateNode as IBaseShapeIF).BizService.GetConnectionNodes())
			{
				// SCObjectTypeで判定
				if (IsEqualObjectType(connectingNode, syroBex.Navigator.Config.MSFData.ObjectType.MelsecConnector))
				{
					ConnectorBase connector = connectingNode as ConnectorBase;
					Node fromNode = connector.FromNode as Node;
					Node toNode = connector.ToNode as Node;
					// A connector missing either end node is skipped.
					if (fromNode != null && toNode != null)
					{
						// The main network line reached from the connector decides which end of
						// the cable matters. A null result skips this connector.
						Node networkNode = GetConnectedMainLine(connectingNode);
						if (networkNode != null)
						{
							// 変更したオブジェクトに接続しているオブジェクトを取得
							SCNetworkCable scCable = GetSCObject(connectingNode) as SCNetworkCable;
							SCNetworkBase networkConfig = GetSCObject(networkNode) as SCNetworkBase;
							// -1 marks that the cable is attached to the network node at neither
							// end.
							short portIndex = -1;
							// 親の方を取得する
							if (scCable.ObjectID1 == networkConfig.ObjectID)
							{
								// Whichever cable end holds the network node's ID supplies the
								// port index. For example, if ObjectID2 matches and PointIndex2 is
								// 3, the port index is 3.
								portIndex = scCable.PointIndex1;
							}
							else if (scCable.ObjectID2 == networkConfig.ObjectID)
							{
								portIndex = scCable.PointIndex2;
							}
							// 親から見てIndexが正常でオブジェクトが存在する場合
							if ((portIndex != -1) && ((portIndex + 1) <= networkConfig.ObjectArray.Count))
							{
								result.Add(networkConfig.ObjectArray[portIndex]);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// ユニット情報一覧を取得する（本クラスでは常にnullを返す）
		/// </summary>
		/// <param name="unitKey">ユニットキー</param>
		/// <param name="bProfileUnit">プロファイルユニットの情報として取得するかどうか</param>
		/// <returns>null</returns>
		public SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey, bool bProfileUnit)
		{
			// 戻り値
			SharedUnitListAllInfo unitListInfo = null;

			// This class never builds the information, so every caller receives null.
			return unitListInfo;
		}
		#region BuiltinIO

		#region IsEditingの時に使用します
		/// <summary>
		/// 切り取り可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanCut()
		{
			// Disable is the result unless a check below enables the command. An exception is
			// logged and also leaves Disable.
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// While a text edit is open, the edit box's text decides the result. Otherwise the
				// general menu state for Cut is used.
				if (this.configDiagram.Controller.TextEditor.IsEditing)
				{
					String str = this.configDiagram.Controller.TextEditor.CurrentText;
					// Cut requires non-empty text and the diagram's own CanCut.
					if (str.Length > 0 && configDiagram.CanCut)
					{
						menuStatus = MenuStatus.Enable;
					}
				}
				else
				{
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_CUT);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// コピー可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanCopy()
		{
			// Same pattern as CanCut, using the diagram's CanCopy and the Copy menu state.
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				if (this.configDiagram.Controller.TextEditor.IsEditing)
				{
					String str = this.configDiagram.Controller.TextEditor.CurrentText;
					// An empty edit text keeps Copy disabled even when the diagram allows copying.
					if (str.Length > 0 && configDiagram.CanCopy)
					{
						menuStatus = MenuStatus.Enable;
					}
				}
				else
				{
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_COPY);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 貼り付け可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanPaste()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// クリップボードいろいろ操作
				IDataObject iData = Clipboard.GetDataObject();

				if (this.configDiagram.Controller.TextEditor.IsEditing)
				{
					// While editing text, Paste depends only on plain text being on the clipboard
					// and the diagram's CanPaste.
					if (iData.GetDataPresent(DataFormats.Text) && configDiagram.CanPaste)
					{
						menuStatus = MenuStatus.Enable;
					}
				}
				else
				{
					if (iData == null)
					{
						// An empty clipboard outside text editing leaves Paste disabled.
						return menuStatus;
					}

					//形式名
					string formatName = this.DataManager.GetClipBoardFormatName();
					// Two clipboard format names come from the data manager. Either one present
					// enables Paste.
					string formatLink = this.DataManager.GetClipBoardFormatASLINK();

					if (iData.GetDataPresent(formatName))
					{
						menuStatus = MenuStatus.Enable;
					}
					else if (iData.GetDataPresent(formatLink))
					{
						menuStatus = MenuStatus.Enable;
					}
					else if (iData.GetDataPresent(DataFormats.Dib) &&
						!iData.GetDataPresent("ELVIVIA Navigator System Config Editor For Native"))
					{
						menuStatus = MenuStatus.Enable;
					}

				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 全て選択可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanSelectAll()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				if (this.configDiagram.Controller.TextEditor.IsEditing)
				{
					// The text length is read from the edit box itself rather than CurrentText. An
					// empty box keeps Select All disabled.
					if (((BaseTextEdit)this.configDiagram.Controller.TextEditor.EditBox).Text.Length > 0)
					{
						menuStatus = MenuStatus.Enable;
					}
				}
				else
				{
					// Outside text editing, Select All is always enabled, with no menu-state
					// lookup.
					menuStatus = MenuStatus.Enable;
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// 削除可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanDelete()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				if (this.configDiagram.Controller.TextEditor.IsEditing)
				{
					// While editing, Delete is enabled whenever the edit text is non-empty, with
					// no check against the diagram.
					if (this.configDiagram.Controller.TextEditor.CurrentText.Length > 0)
					{
						menuStatus = MenuStatus.Enable;
					}
				}
				else
				{
					// Outside text editing, the menu state for Delete decides.
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_DEL);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 最前面に移動可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanTopMost()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Bring-to-front is never enabled during a text edit; otherwise its menu state
				// decides.
				if (!this.configDiagram.Controller.TextEditor.IsEditing)
				{
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_TOPMOST);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// 最背面に移動可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanBottom()
		{
			MenuStatus menuStatus = MenuStatus.Disable;

			try
			{
				// Same gating as CanTopMost: it stays disabled during a text edit.
				if (!this.configDiagram.Controller.TextEditor.IsEditing)
				{
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_BOTTOM);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		#endregion

		/// <summary>
		/// 機器とプロジェクトの関連付けが可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanAllocationOfEquipmentAndProject()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// This command is not tied to text editing. Its status comes entirely from
				// GetMenuItemStatus.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_ALLOCATION_PROJ);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プロジェクトの新規作成が可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanCreateProject()
		{
			MenuStatus menuStatus = MenuStatus.Disable;

			try
			{
				// As with the other command checks, a failing lookup is logged and reported as
				// Disable.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_FILE_NEWPROJECT);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プロジェクトのエクスポートが可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanExportProject()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Export status is taken unchanged from the menu state table.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_FILE_EXPORT);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プロジェクトを開くことが可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanOpenProject()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Open status is taken unchanged from the menu state table.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_FILE_OPEN);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プラグインが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// プラグインが起動しているか、呼び出し可能な状態であればEnable、それ以外の状態であればDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenBuiltinIO()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The enable state of the built-in IO view comes only from GetMenuItemStatus.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_VIEW_INTERNAL);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プラグインが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// プラグインが起動しているか、呼び出し可能な状態であればEnable、それ以外の状態であればDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenBuiltinCCLink()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Same lookup as CanOpenBuiltinIO, using the menu kind for the CC-Link IE view.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_VIEW_CCLINK_IE);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// プラグインが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// プラグインが起動しているか、呼び出し可能な状態であればEnable、それ以外の状態であればDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenDisplayUnit()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The display editor's enable state comes from its menu kind alone.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_DISPLAY_EDITOR);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}
		/// <summary>
		/// ネットワーク構成を通信ポートにリターンするメニューが使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanReturnNetworkConfig()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Like the z-order commands, returning the network configuration stays disabled
				// while a text edit is open.
				if (!this.configDiagram.Controller.TextEditor.IsEditing)
				{
					menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_RETNXTRN_SCHEMATIC);
				}
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}


		/// <summary>
		/// ユニットを置換するメニューが使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanReplaceUnit()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Unit replacement is not gated on text editing, unlike CanReturnNetworkConfig.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_REPLACE_UNIT);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// ユニットを変更するメニューが使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanChangeUnit()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Unit change status is taken unchanged from the menu state table.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_CHANGE_UNIT);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// システム電源確認のメニューが使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanCheckSystemPower()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The system power check status is taken unchanged from its menu kind.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_SYSTEM_POWER_CHECK);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// システムパラメータ情報が使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanSystemConfig()
		{
			MenuStatus menuStatus = MenuStatus.Disable;

			try
			{
				// The system configuration tool status is taken unchanged from its menu kind.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_TOOL_CONFIG);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 読出し画面が表示可能かを判定する
		/// </summary>
		/// <returns>
		/// 読出可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenReadingWindow()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Read, write and verify each have their own menu kind, so each one's status is
				// reported separately.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_TOOL_READ);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// 書込み画面が表示可能かを判定する
		/// </summary>
		/// <returns>
		/// 書込可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenWritingWindow()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The write window status comes from its own menu kind, separate from read and
				// verify.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_TOOL_WRITE);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 照合画面が表示可能かを判定する
		/// </summary>
		/// <returns>
		/// 照合可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanOpenVerifyingWindow()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The verify window status comes from its own menu kind, separate from read and
				// write.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_TOOL_VERIFY);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// R使用時、ユニット差し替え・通信ポートへ戻す・通信ポートへ反映の機能が使用可能かを判定する
		/// </summary>
		/// <returns>メニュー状態</returns>
		public virtual MenuStatus CanDetectRConfigData()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// One menu kind covers all the functions named in the summary, so they are enabled
				// or disabled together.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_DETECT_RCONFIG_DATA);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}

			return menuStatus;
		}

		/// <summary>
		/// 常駐パラメータ追加メニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanSetParameter()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Adding parameters is not blocked by an open text edit; only the menu state
				// decides.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_REG_PARAMETER);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// 常駐パラメータチェックメニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanCheckParameter()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The parameter check status is taken unchanged from its menu kind.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_CHK_PARAMETER);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// システム情報詳細メニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanSystemSettingDetailed()
		{
			MenuStatus menuStatus = MenuStatus.Disable;

			try
			{
				// The detailed system settings and the plain system parameter window use separate
				// menu kinds, so their states can differ.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_SYSTEM_DETAILED);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// システム情報メニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanSystemParameterWindow()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The system parameter window status is taken unchanged from its menu kind.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_SYSTEM);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// ユニット一括上段入力メニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanUnitTopXYInputAll()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The bulk-input commands check their menu kinds separately, so one can be enabled
				// while the other is disabled.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_INP_BEFORE);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// ユニット一括後段入力メニューが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanUnitDefaultPointInputAll()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// The second bulk-input command checks its own menu kind.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_INP_AFTER);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}

		/// <summary>
		/// ユニットプロパティーが開かれているかを判定する
		/// </summary>
		/// <returns>
		/// 呼出し可能であればENABLE/それ以外ならDisableを返します。
		/// </returns>
		public virtual MenuStatus CanUnitProperty()
		{
			MenuStatus menuStatus = MenuStatus.Disable;
			try
			{
				// Unit properties are not gated on text editing. A failed lookup is logged and
				// reported as Disable.
				menuStatus = GetMenuItemStatus(MenuKind.CMD_EDIT_UNIT_PROPERTY);
			}
			catch (Exception exception)
			{
				TraceLog.LogPrint(exception);
			}
			return menuStatus;
		}
		#endregion
		#endregion
	}
}
