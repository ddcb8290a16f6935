/*
 * Rebuilds and adjusts diagram nodes of the unit configuration from SCObject data, and keeps draw
 * order, main-line connections, display mode and redundant-unit pairing in step with the model.
 * CreateNodeCollection first registers unit info for every object in the full list, then lets
 * network, cable and GOT objects be repositioned before the parts factory builds their nodes.
 * ChangeBaseOrder and ChangeConnectionMainLine walk the model's nodes and report their changes
 * through a modification event or the relation-object updates. SwitchDisplayMode and ReloadObject
 * wrap their work in BeginUpdate/EndUpdate, keep the current selection, and turn exceptions into
 * an error-message result. UpdateRedundantInfoToNode cross-links standby units with their partner
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using syroBex.Navigator.QnXUnitConfig.Interface;
using ConfigResources = syroBex.Navigator.Config.Resources.Properties.Resources;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.QnXUnitConfig
{
	/// <summary>
	/// QnXUnitConfig ReliabilityFactory、ConfigDiagram、SyncfusionWrapをもつコントローラ
	/// </summary>
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
	{
		/// <summary>
		/// 本線の順序を変更する
		/// </summary>
		protected void ChangeBaseOrder()
		{
			// Collects the network units whose DrawOrder is changed, so that a single modification
			// event can carry all of them at the end.
			List<SCObject> lstModify = new List<SCObject>();
			//全ノードを対象とする
			foreach( Node nodeCurrent in configModel.Nodes)
			{
				// Text nodes are skipped before the IBaseShapeIF cast.
				if ((nodeCurrent as BaseText) != null)
				{
					continue;
				}
				SCObject scObject = ((IBaseShapeIF)nodeCurrent).BizService.PartsAttributes.SCObject;
				SCNetworkCable networkCable = scObject as SCNetworkCable;
				// Only cables with exactly one nonzero end ID go on: ObjectID1=5 with ObjectID2=0
				// passes, while 5/7 or 0/0 do not.
				if (networkCable != null)
				{
					//対象のノードが子局のケーブルか
					if ((networkCable.ObjectID1 != 0 || networkCable.ObjectID2 != 0)
					 && (networkCable.ObjectID1 == 0 || networkCable.ObjectID2 == 0))
					{
						// 下位局を取得
						SCObject lowerNode = default(SCObject);
						// Looks for a network unit at either end of the cable; if several nodes
						// match, the last one found wins.
						foreach(object objCurrent in configModel.Nodes)
						{
							SCObject scObjectCurrent = ((IBaseShapeIF)objCurrent).BizService.PartsAttributes.SCObject;
							if (scObjectCurrent.ObjectID == networkCable.ObjectID1)
							{
								if (ObjectType.ENETWORKUNIT == scObjectCurrent.ObjectType)
								{
									lowerNode = scObjectCurrent;
								}
							}
							else if (scObjectCurrent.ObjectID == networkCable.ObjectID2)
							{
								if (ObjectType.ENETWORKUNIT == scObjectCurrent.ObjectType)
								{
									lowerNode = scObjectCurrent;
								}
							}
						}
						// lowerNode stays null when neither end of the cable is a network unit,
						// and such cables are ignored.
						if (lowerNode != null)
						{
							// -1 means that no cable DrawOrder has been seen yet.
							int networkIndex = -1;
							// Gathers every cable with an end at lowerNode, including the cable
							// from the outer loop.
							List<SCObject> childNodes = new List<SCObject>();
							//親を検索
							foreach(Node nodeCurrent1 in configModel.Nodes)
							{
								if ((nodeCurrent1 as BaseText) != null)
								{
									continue;
								}
								SCObject scObject1 = ((IBaseShapeIF)nodeCurrent1).BizService.PartsAttributes.SCObject;
								SCNetworkCable networkCable1 = scObject1 as SCNetworkCable;
								if (networkCable1 != null)
								{
									//対象のノードが子局のケーブルか
									if (networkCable1.ObjectID1 == lowerNode.ObjectID
									 || networkCable1.ObjectID2 == lowerNode.ObjectID)
									{
										childNodes.Add(scObject1);
									}
								}
							}
							// Takes the smallest DrawOrder among those cables; with DrawOrders 8,
							// 5 and 6 the result is 5, and the unit then gets 4.
							for (int index = 0; index < childNodes.Count; index++)
							{
								SCNetworkCable childNode = (SCNetworkCable)childNodes[index];
								if ((-1 == networkIndex)||(networkIndex > childNode.DrawOrder))
								{
									networkIndex = childNode.DrawOrder;
								}
							}
							//上位局が存在する
							if (-1 != networkIndex)
							{
								//DrawOrderを-1する
								lowerNode.DrawOrder = networkIndex - 1;
								// A unit reached from several cables is added once for each of
								// them.
								lstModify.Add(lowerNode);
							}
						}
					}
				}
			}
			// The event is raised only when at least one unit was changed, with
			// OperationType.ENONE.
			if (0 < lstModify.Count)
			{
				SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();
				scObjectEventArgs.AddObjects(lstModify, OperationType.ENONE);
				this.OnModObjectsEvent(scObjectEventArgs);
			}
		}

		/// <summary>
		/// 本線変更
		/// </summary>
		protected void ChangeConnectionMainLine(NodeCollection effectNodes, BaseUnitConfigControl.ConnectType status)
		{
			// A null collection throws, while an empty one returns before m_ConfigObjectIDArray is
			// cleared.
			if (null == effectNodes)
			{
				throw new ArgumentNullException();
			}
			if (0 >= effectNodes.Count)
			{
				return;
			}
			BaseNodeCollection networkNodes;
			BaseNodeCollection changeNodes;
			List<uint> connectChangeStationIDs;
			// Cleared first, so that the loop over changeNodes below fills it before
			// GetRelationObject runs.
			m_ConfigObjectIDArray.Clear();
			this.GetExternalNotifyObject(effectNodes, status, out networkNodes, out changeNodes, out connectChangeStationIDs);
			// The collection returned by AddLinkedNode replaces changeNodes and is the one whose
			// IDs are recorded below.
			changeNodes = this.AddLinkedNode(changeNodes);

			// Disconnect is the default, so any status other than Connect disconnects.
			ChangeConnectionEventArgs.ChangeMode eMode = ChangeConnectionEventArgs.ChangeMode.Disconnect;
			if (BaseUnitConfigControl.ConnectType.Connect == status)
			{
				eMode = ChangeConnectionEventArgs.ChangeMode.Connect;
			}
			else if (BaseUnitConfigControl.ConnectType.DisConnect == status)
			{
				eMode = ChangeConnectionEventArgs.ChangeMode.Disconnect;
			}
			// networkNodes and connectChangeStationIDs are paired by index; nodes past the end of
			// the ID list are switched without a network config update.
			for (int i = 0; i < networkNodes.Count; ++i)
			{
				this.ChangeConnectionOfMainline(networkNodes[i], eMode, BaseUnitConfigControl.ConnectPointChange.Nochange);
				if (i < connectChangeStationIDs.Count)
				{
					this.UpdateNetworkConfigForConnect(connectChangeStationIDs[i], eMode);
				}
			}

			foreach (Node currentNode in changeNodes)
			{
				SCObject scObject = this.GetSCObject(currentNode);
				this.AddConfigObjectIDArray(scObject.ObjectID, scObject);
			}
			GetRelationObject();
			UpdateRelationObject();
		}

		/// <summary>
		/// ネットワーク管接続変更
		/// </summary>
		/// <param name="node">対象のネットワーク管ノード</param>
		/// <param name="eMode">接続モード</param>
		/// <param name="eStatue">編集状態</param>
		protected void ChangeConnectionOfMainline(Node node, ChangeConnectionEventArgs.ChangeMode eMode, BaseUnitConfigControl.ConnectPointChange eStatue)
		{
			// After the base change, the network config window is refreshed through the model's
			// QnXControlDiagram, which needs configModel to be a QnXModel for the cast to succeed.
			base.ChangeConnectionOfMainline(node, eMode, eStatue);
			((IBaseUserControlDiagram)((QnXModel)configModel).QnXControlDiagram).UpdateNetworkConfigWindow();
		}

		/// <summary>
		/// ネットワーク情報がセットされたSCObjectから画像を作成してノードを作成する
		/// </summary>
		/// <param name="scObject">入力SCObject</param>
		/// <returns>位置が変更されたとき:true、変更なし：false</returns>
		public override bool CreateNodeNetWork(ref SCObject scObject)
		{
			// Becomes true only when ObjectPoint is moved below, and the caller uses it to mark
			// the created nodes as updated.
			bool blnResult = false;
			// 画像のサイズ変更
			SCNetworkBase scNetBase = scObject as SCNetworkBase;
			if (scNetBase != null)
			{
				// Only these three network types take their size from a bitmap, which is chosen by
				// the object count from 1 to 4.
				if (NetworkType.UserCCLink == scNetBase.NetworkType ||
					NetworkType.EMELSECNET_H == scNetBase.NetworkType || NetworkType.KL == scNetBase.NetworkType)
				{
					Bitmap bitmap = null;
					if (NetworkType.UserCCLink == scNetBase.NetworkType)
					{
						// For example, a CC-Link user network with 3 objects uses ID_61004.
						switch (scNetBase.ObjectArray.Count)
						{
							case 1:
								bitmap = ConfigResources.ID_61002;
								break;
							case 2:
								bitmap = ConfigResources.ID_61003;
								break;
							case 3:
								bitmap = ConfigResources.ID_61004;
								break;
							case 4:
								bitmap = ConfigResources.ID_61005;
								break;
							default:
								break;
						}
					}
					else if (NetworkType.KL == scNetBase.NetworkType)
					{
						switch (scNetBase.ObjectArray.Count)
						{
							case 1:
								bitmap = ConfigResources.ID_62002;
								break;
							case 2:
								bitmap = ConfigResources.ID_62003;
								break;
							case 3:
								bitmap = ConfigResources.ID_62004;
								break;
							case 4:
								bitmap = ConfigResources.ID_62005;
								break;
							default:
								break;
						}
					}
					else if (NetworkType.EMELSECNET_H == scNetBase.NetworkType)
					{
						// MELSECNET/H uses the same bitmaps as Field Link.
						switch (scNetBase.ObjectArray.Count)
						{
							case 1:
								bitmap = ConfigResources.ID_62002;
								break;
							case 2:
								bitmap = ConfigResources.ID_62003;
								break;
							case 3:
								bitmap = ConfigResources.ID_62004;
								break;
							case 4:
								bitmap = ConfigResources.ID_62005;
								break;
							default:
								break;
						}
					}
					// ObjectSize is rewritten only when it differs from the bitmap size.
					if ((bitmap.Size.Width != scNetBase.ObjectSize.Width) || (bitmap.Size.Height != scNetBase.ObjectSize.Height))
					{
						scNetBase.ObjectSize = new SizeF((float)bitmap.Size.Width, (float)bitmap.Size.Height);
					}
				}
			}

			// from and to are the corners of the box centred on ObjectPoint: point (100,50) with
			// size 40x20 gives (80,40) and (120,60).
			PointF from = new PointF(scNetBase.ObjectPoint.X - scNetBase.ObjectSize.Width / 2.0F, scNetBase.ObjectPoint.Y - scNetBase.ObjectSize.Height / 2.0F);
			PointF to = new PointF(scNetBase.ObjectPoint.X + scNetBase.ObjectSize.Width / 2.0F, scNetBase.ObjectPoint.Y + scNetBase.ObjectSize.Height / 2.0F);
			// The bus line adjustment may move the corners; the new centre is their midpoint, so
			// corners shifted to (84,40)-(124,60) give (104,50), which differs from the old point
			// and makes the method return true.
			configModel.AdjustBusLinePosition(ref from, ref to);
			PointF point = new PointF((from.X + to.X) / 2.0F, (from.Y + to.Y) / 2.0F);
			if (!scNetBase.ObjectPoint.Equals(point))
			{
				scNetBase.ObjectPoint = point;
				// Written back through the ref parameter so that the caller builds nodes from the
				// adjusted object.
				scObject = scNetBase;
				blnResult = true;
			}
			return blnResult;
		}

		/// <summary>
		/// 入力されたSCObjectからQnXUnitParts(Group)を作成する
		/// </summary>
		/// <param name="scObjectList">対象のSCObject集合</param>
		/// <param name="allObjectList">対象のSCObject集合</param>
		/// <param name="updateNodes">サイズ変更されたノード</param>
		/// <returns>作成されたNodeCollection</returns>
		protected override NodeCollection CreateNodeCollection(List<SCObject> scObjectList, List<SCObject> allObjectList, out NodeCollection updateNodes)
		{
			NodeCollection createNodes = new NodeCollection();
			// Only scObjectList is checked for null.
			if (null == scObjectList)
			{
				throw new ArgumentNullException();
			}
			// First pass: unit info is registered for every object in allObjectList before any
			// node is created.
			foreach (SCObject scObject in allObjectList)
			{
				UnitKey key = default(UnitKey);
				key.Series = scObject.UnitSeries;
				key.Class = scObject.UnitClass;
				key.ClassDetail = scObject.UnitClassDetail;
				key.Type = scObject.UnitType;

				bool blnResult = false;
				// With a profile, the key takes the vendor, configuration, version and form name
				// from it, and the SCObject itself is passed on only for OtherUnit or Qn1PAnalog
				// profiles.
				SCPropertyProfile proInfo = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
				if (proInfo != null)
				{
					key.VendorCode = (int)proInfo.VendorCode;
					key.VendorCodeType = (int)proInfo.VendorCodeType;
					key.UnitConfigurationID = proInfo.UnitConfigurationID;
					key.UnitVersion = proInfo.UnitVersion;
                    key.FormName = proInfo.FormName;
					blnResult = true;
					if (ProfileCondition.OtherUnit == proInfo.ProfileCondition
						|| ProfileCondition.Qn1PAnalog == proInfo.ProfileCondition
						)
					{
						this.SetCreateUnitInfo(key, blnResult, scObject);
					}
					else
					{
						this.SetCreateUnitInfo(key, blnResult, null);
					}
				}
				else
				{
					// Without a profile, every branch sets FormName to the unit list text, the
					// vendor and version fields are reset, and blnResult stays false.
					SharedUnitListAllInfo unitInfo = this.GetUnitListAllInfo(key, false);
					if (ObjectType.ENETWORKUNIT == scObject.ObjectType)
					{
						switch (((SCNetworkBase)scObject).NetworkType)
						{
							case NetworkType.UserCCLink:		// CC-Linkユーザ
							case NetworkType.G4:				// MELSECNET/G
							case NetworkType.EMELSECNET_H:		// MELSECNET/H
								// ネットワーク情報の場合
								key.FormName = unitInfo.Text;
								break;
							case NetworkType.KL:				// Field Link
								key.FormName = unitInfo.Text;
								break;
							default:
								key.FormName = unitInfo.Text;
								break;
						}
					}
					else
					{
						// ネットワーク情報以外の場合
						key.FormName = unitInfo.Text;
					}
					key.UnitConfigurationID = "";
					key.VendorCode = 0;
					key.UnitVersion = "";
					this.SetCreateUnitInfo(key, blnResult, null);
				}
			}
			updateNodes = new NodeCollection();
			QnXUnitConfigPartsFactory factory = (QnXUnitConfigPartsFactory)configModel.PartsFactory;
			// lstFL holds the Field Link cables, used below to decide the Robot flag for stations.
			List<SCObject> lstFL = new List<SCObject>();
			List<uint> lstLayerID = new List<uint>();
			foreach (SCObject scObject in scObjectList)
			{
				if (true == this.IsEqualObjectType(scObject, ObjectType.CABLE))
				{
					lstLayerID.Add(scObject.ObjectID);
					if (((SCNetworkCable)scObject).NetworkType == NetworkType.KL)
					{
						lstFL.Add(scObject);
					}
				}
			}
			// Second pass: nodes are built only for scObjectList.
			foreach (SCObject scObject in scObjectList)
			{
				bool blnResult = false;
				SCObject targetObject = scObject;
				// Only network base, cable and GOT objects go through a position adjuster; the
				// others keep blnResult false.
				switch (scObject.ObjectType)
				{
					case ObjectType.ENETWORKBASE:
						blnResult = this.CreateNodeNetWork(ref targetObject);
						break;
					case ObjectType.Cable:
						blnResult = this.CreateNodeCable(allObjectList, ref targetObject);
						break;
					case ObjectType.EGOTUNIT:
						blnResult = this.CreateNodeGOT(allObjectList, ref targetObject);
						break;
					default:
						break;
				}
				UnitKey key = GetUnitKeyFromSCObject(targetObject);
				NodeCollection partCollection = new NodeCollection();
				SCPropertyConnectionPoint connect = targetObject.GetPropertyInfo(PropertyType.ConnectPoint) as SCPropertyConnectionPoint;
				// Objects without a connection-point property use the same key as the factory key.
				if (connect == null)
				{
					partCollection = factory.CreateNodes(key, targetObject, key);
				}
				else
				{
					// A separate factory key is built from key's fields, so that Robot can be set
					// on it while key is passed unchanged.
					UnitKey factoryKey = new UnitKey(key.Series, key.Class, key.ClassDetail, key.Type, key.VendorCodeType, key.VendorCode, key.FormName, key.UnitConfigurationID, key.UnitVersion);
					// A station with a FieldLink connection point gets Robot set when a Field Link
					// cable in scObjectList has an end at it; with no Field Link cables the search
					// stops.
					if (targetObject.ObjectType == ObjectType.STATION)
					{
						foreach (ConnectPointType ctype in connect.ConnectionTypeArray)
						{
							if (ConnectPointType.FieldLink == ctype)
							{
								if (0 == lstFL.Count)
								{
									break;
								}
								bool blnFLOK = false;
								foreach (SCNetworkCable networkCable in lstFL)
								{
									if (networkCable.ObjectID1 == targetObject.ObjectID || networkCable.ObjectID2 == targetObject.ObjectID)
									{
										blnFLOK = true;
										break;
									}
								}
								if (blnFLOK)
								{
									factoryKey.Robot = true;
									break;
								}
							}
						}
					}
					partCollection = factory.CreateNodes(key, targetObject, factoryKey);
				}
				createNodes.AddRange(partCollection);
				// Nodes go into updateNodes only when their object was moved by an adjuster.
				if (blnResult)
				{
					updateNodes.AddRange(partCollection);
				}
			}
			return createNodes;
		}

		/// <summary>
		/// SCObjectから対応するユニットキーを取得
		/// </summary>
		/// <param name="scObject">対象のSCObject</param>
		/// <returns>UnitKey</returns>
		private UnitKey GetUnitKeyFromSCObject(SCObject scObject)
		{
			UnitKey key = new UnitKey();
			if (null == scObject)
			{
				throw new ArgumentNullException();
			}
			key.Series = scObject.UnitSeries;
			key.Class = scObject.UnitClass;
			key.ClassDetail = scObject.UnitClassDetail;
			key.Type = scObject.UnitType;
			// With a profile, the key is completed from it; otherwise the whole key is replaced by
			// the data set's lookup by unit type, discarding the fields set above.
			SCPropertyProfile profile = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (profile != null)
			{
				key.FormName = profile.FormName;
				key.VendorCode = (int)profile.VendorCode;
				key.VendorCodeType = (int)profile.VendorCodeType;
				key.UnitConfigurationID = profile.UnitConfigurationID;
				key.UnitVersion = profile.UnitVersion;
			}
			else
			{
				UnitType type = new UnitType(scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail, scObject.UnitType);
				key = ((QnXUnitConfigDataSet)DataManager.DataSet).FindUnitKeyByUnitType(type);
			}

			return key;
		}

		/// <summary>
		/// データがOKかのチェック
		/// </summary>
		public override void CheckCanUnitDisplay()
		{
		}

		/// <summary>
		/// 表示情報切り替え
		/// </summary>
		/// <returns>処理結果</returns>
		public override int SwitchDisplayMode()
		{
			// Stays 1 until the switch completes; after a caught exception it holds the
			// error-message result instead.
			int ret = 1;
			try
			{
				this.Cursor = Cursor.Current = Cursors.WaitCursor;
				configModel.BeginUpdate();
				NodeCollection selectNodes = new NodeCollection();
				// The selection is copied before the mode change so that it can be put back
				// afterwards.
				selectNodes.AddRange(configDiagram.Controller.SelectionList);
				configModel.IsTextMode = DataManager.CanUnitDispay;
				CheckCanUnitDisplay();
				//Show
				if (DataManager.OptionInfo.ShowProjectAssign)
				{
					// Project assignment display is refreshed only when the ShowProjectAssign
					// option is on.
					if (!DataManager.CanUnitDispay)
					{
						//非表示
						SetShowProjectAssign(configModel.Nodes);
					}
					else
					{
						//表示
						InitializeProjectAssign(configModel.Nodes);
					}
				}
				QnXBaseUnitBitmap select = null;
				// The saved selection is restored unless exactly one unit bitmap is selected after
				// the switch.
				if (1 == configDiagram.Controller.SelectionList.Count)
				{
					select = configDiagram.Controller.SelectionList.First as QnXBaseUnitBitmap;
				}
				if (null == select)
				{
					configDiagram.Controller.SelectionList.Clear();
					configDiagram.Controller.SelectionList.AddRange(selectNodes);
				}
				configDiagram.Invalidate(true);
				ret = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25168, 0);
			}
			finally
			{
				// Runs in finally, so that the model leaves update mode and the cursor is reset
				// even after a caught exception.
				configModel.EndUpdate();
				this.Cursor = Cursor.Current = Cursors.Arrow;
			}
			return ret;
		}

		/// <summary>
		/// 再描画実行
		/// </summary>
		/// <param name="scObjectList">更新される可能性のある配置オブジェクト情報</param>
		/// <returns>処理結果</returns>
		public override int ReloadObject(List<SCObject> scObjectList)
		{
			int ret = 1;
			try
			{
				// The selected slot index is remembered only when a single unit bitmap is
				// selected.
				int selectSlotIdx = -1;
				if (1 == configDiagram.Controller.SelectionList.Count)
				{
					QnXBaseUnitBitmap select = configDiagram.Controller.SelectionList.First as QnXBaseUnitBitmap;
					if (null != select)
					{
						selectSlotIdx = select.SelectedSlotIndex;
					}
				}
				configModel.BeginUpdate();
				// The base reload runs first; redundant pairing is then refreshed before the
				// redundant units are reordered.
				ret = base.ReloadObject(scObjectList);
				// 冗長情報をノードに追加
				UpdateRedundantInfoToNode();
				// 冗長ユニットの順序変更
				ProcessRedundantMoveOrder();
				configModel.EndUpdate();

				// The slot is restored only when the base reload returned 0 and a slot was saved.
				if (ret == 0 && -1 != selectSlotIdx)
				{
					configModel.BeginUpdate();
					(configDiagram.Controller.SelectionList.First as QnXBaseUnitBitmap).SetSelectedSlot(selectSlotIdx);
					this.SetSelectObject(configDiagram.Controller.SelectionList);
					configModel.EndUpdate();
				}
				// The method returns 0 whenever no exception is thrown, whatever base.ReloadObject
				// returned.
				ret = 0;
			}
			catch (Exception ex)
			{
				TraceLog.LogPrint(ex);
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25094, 0);
			}
			finally
			{
				// The cursor is reset here even though this method never sets the wait cursor.
				this.Cursor = Cursor.Current = Cursors.Arrow;
			}
			return ret;
		}

		/// <summary>
		/// 冗長情報をノードに追加
		/// </summary>
		public void UpdateRedundantInfoToNode()
		{
			// ユニット編集の時は特殊処理しない
			if (MSFDefServiceMgr.APPTYPE_NAVI != this.AppType)
			{
				// Redundant pairing is applied only for the Navigator application type.
				return;
			}
			foreach (Node node in configModel.Nodes)
			{
				// Nodes that are not QnXBitmap, and objects that are not SCUnit, are skipped.
				QnXBitmap qnXEditBitmap = node as QnXBitmap;
				QnXBitmap LinkedEditBitmap = null;
				SCUnit LinkedSCUnit = null;
				if (null != qnXEditBitmap)
				{
					SCUnit scUnit = qnXEditBitmap.BizService.PartsAttributes.GetObject() as SCUnit;
					if (null != scUnit)
					{
						// Only standby units are processed, and each one sets the link in both
						// directions.
						if (true == scUnit.StandbyUnit)
						{
							// 予備号機の場合
							if (null != qnXEditBitmap.nodeLinkNode)
							{
								// 大ノード
								LinkedEditBitmap = qnXEditBitmap.nodeLinkNode as QnXBitmap;
								// When the node is already linked, the two units get each other's
								// ObjectID as RedundantObjectID and port 0 of the standby node
								// accepts no connections.
								LinkedSCUnit = LinkedEditBitmap.BizService.PartsAttributes.GetObject() as SCUnit;		// このSCUnitはMainSCUnitのはず

								scUnit.RedundantObjectID = LinkedSCUnit.ObjectID;
								LinkedSCUnit.RedundantObjectID = scUnit.ObjectID;
								//予備号機の場合はコネクションを削除
								qnXEditBitmap.Ports[0].ConnectionsLimit = 0;

								// 増設型予備の場合はステーション番号を変更
								this.ChangeRedundantStationNum(LinkedSCUnit, scUnit, qnXEditBitmap);
							}
							else
							{
								//ドラッグ操作で変更になった場合正しいOBJECT IDのノードが作成されていない恐れがあるから取得しなおす
								qnXEditBitmap.bIsMainNode = false;
								// Otherwise the partner is looked up by the stored
								// RedundantObjectID; if none is found, the node is left unlinked
								// but still marked as not main.
								LinkedEditBitmap = this.GetRealNodeByObjectID((uint)scUnit.RedundantObjectID, configModel.Nodes) as QnXBitmap;

								if (null != LinkedEditBitmap)
								{
									LinkedSCUnit = LinkedEditBitmap.BizService.PartsAttributes.GetObject() as SCUnit;		// このSCUnitはMainSCUnitのはず
									if (null != LinkedSCUnit)
									{
										// Links both nodes to each other and hides the standby
										// node's ports.
										qnXEditBitmap.nodeLinkNode = LinkedEditBitmap as Node;
										qnXEditBitmap.DrawPorts = false;
										//予備号機の場合はコネクションを削除
										qnXEditBitmap.Ports[0].ConnectionsLimit = 0;
										LinkedEditBitmap.nodeLinkNode = qnXEditBitmap as Node;

										// 増設型予備の場合はステーション番号を変更
										this.ChangeRedundantStationNum(LinkedSCUnit, scUnit, qnXEditBitmap);
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
