/*
 * Provides connection tracking, snapshot buffering and external-notification logic for the unit
 * configuration diagram control. SetConnectObjectID and GetRelationObject store deep copies of
 * affected units' SCObjects in m_ConfigObjectIDArray, keyed by object ID, through
 * AddConfigObjectIDArray. UpdateRelationObject later raises a change notification for each entry,
 * restores the node from its copy and empties the buffer, so collecting must come before
 * restoring. IsClearBuffer and IsTargetClearBuffer judge from a cable's end units whether that
 * buffering applies. Other members walk bus and GOT cable chains, swap Left/Right connection
 * points, raise move notifications, and reapply option changes or reloaded objects to the diagram.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using syroBex.Navigator.Config;

namespace syroBex.Navigator.ConfigBase
	{
	/// <summary>
	/// システム構成設計及び仮システム構成設計の機能用基底ユーザーコントロールクラス
	/// </summary>
	public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
		{
		#region メンバ




		#endregion

		#region プロパティ


		/// <summary>
		/// プロジェクトに紐付ける機能の情報を取得するプロパティ
		/// </summary>
		protected ShowProjectAssignDataSet ShowProjectAssign
			{
				get
				{
					// Returns the data manager's dataset directly on each read, so changes made
					// through this property act on the shared instance held by DataManager.
					return DataManager.ShowProjectAssignDs;
				}
			}

		#endregion

		#region メソッド

		/// <summary>
		/// 一般ユニット、Gotユニットの接続先更新処理
		/// </summary>
		/// <param name="cableobjectID">配線のオブジェクトID</param>
		/// <param name="cableNetworkType">配線のネットワークタイプ</param>
		/// <param name="objectKey">更新ノードのオブジェクトキー</param>
		/// <param name="updateConnectType">変更先の結線部位</param>
		/// <param name="updateNode">更新ノード</param>
		/// <param name="baseConnectArray">IBaseConnectorIF型情報</param>
		private bool UpdateGeneralUnitDisConnect(UInt32 cableobjectID, NetworkType cableNetworkType, UInt32 objectKey, ConnectPointType updateConnectType, Node updateNode, ref List<BaseConnectionPoint> baseConnectArray)
			{
			// Walks outward from updateNode along cables of the same network type and appends the
			// tail and head connection points it accepts to baseConnectArray. The result is
			// whatever the last assignment left, so a later head-side recursion can overwrite an
			// earlier true from the tail side.
			bool ret = false;

			// scGot is the object of the node being updated; both the identity checks and the
			// unit-key checks below compare against it, not against the far-end node.
			SCObject scGot = ((IBaseShapeIF)updateNode).BizService.PartsAttributes.GetObject();
			foreach (Node node in ((IBaseShapeIF)updateNode).BizService.GetConnectionNodes())
				{
				UInt32 series = 0;
				UInt32 cls = 0;
				UInt32 clsDetail = 0;
				UInt32 type = 0;
				IBaseConnectorIF tmpConnector = node as IBaseConnectorIF;
				SCNetworkCable tmpCable = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;

				// 配線が一緒か？
				if ((tmpCable != null) && (tmpCable.NetworkType == cableNetworkType) && (tmpCable.ObjectID != cableobjectID) && (tmpCable.ObjectID1 != 0) && (tmpCable.ObjectID2 != 0))
					{
					// Splits objectKey into its four unit fields so they can be compared with
					// SCObject.UnitSeries, UnitClass, UnitClassDetail and UnitType.
					MSFDefServiceMgr.GetObjectKey(objectKey, out series, out cls, out clsDetail, out type);
					// Tail側の処理
					Node prevFromNode = tmpConnector.NextFromNode;
					SCObject scGenralGot = ((IBaseShapeIF)prevFromNode).BizService.PartsAttributes.GetObject();
					BaseConnectionPoint connectPost = tmpConnector.NextTailConnectionPoint;
					ConnectPointType connectType = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)connectPost).Container).BizService).GetConnectPointType(connectPost);

					// When the tail point type is None, the head side below is skipped as well,
					// because it sits inside this block.
					if (connectType != ConnectPointType.None)
						{
						// Reaching the same object as updateNode ends this branch: its tail point
						// is recorded and true is returned without recursing.
						if (scGenralGot.ObjectID == scGot.ObjectID)
							{
							baseConnectArray.Add(connectPost);
							ret = true;
							}
						else
							{
							// If updateNode's unit keys differ from objectKey, continue skips both
							// the recursion and the head-side handling for this cable.
							if ((scGot.UnitSeries != series) || (scGot.UnitClass != cls) || (scGot.UnitClassDetail != clsDetail) || (scGot.UnitType != type))
								{ continue; }

							baseConnectArray.Add(connectPost);
							// The tail point is added before the recursion, so it stays in
							// baseConnectArray even when the deeper walk returns false.
							ret = UpdateGeneralUnitDisConnect(tmpCable.ObjectID, cableNetworkType, objectKey, connectType, prevFromNode, ref baseConnectArray);
							if (!ret)
								{ continue; }

							ret = true;
							}

						// Head側の処理
						Node nextToNode = tmpConnector.NextToNode;
						SCObject scGenralGotHead = ((IBaseShapeIF)nextToNode).BizService.PartsAttributes.GetObject();
						BaseConnectionPoint connectPostHead = tmpConnector.NextHeadConnectionPoint;
						ConnectPointType connectTypeHead = ((AbstractQnXPartsBizService)((IBaseShapeIF)((AnchoringPrimitive)connectPostHead).Container).BizService).GetConnectPointType(connectPostHead);
						if (connectTypeHead != ConnectPointType.None)
							{
							if (scGenralGotHead.ObjectID == scGot.ObjectID)
								{
								baseConnectArray.Add(connectPostHead);
								ret = true;
								}
							else
								{
								// Unlike the tail side, a key mismatch here just leaves the head
								// point out; nothing is skipped because this is the last step for
								// the cable.
								if ((scGot.UnitSeries == series) && (scGot.UnitClass == cls) && (scGot.UnitClassDetail == clsDetail) && (scGot.UnitType == type))
									{
									baseConnectArray.Add(connectPostHead);
									ret = UpdateGeneralUnitDisConnect(tmpCable.ObjectID, cableNetworkType, objectKey, connectTypeHead, nextToNode, ref baseConnectArray);
									}
								}
							}
						}
					}
				}

			return ret;
			}// UpdateGeneralUnitDisConnect

		/// <summary>
		/// バスユニットの軸配線間の結線部位を更新する処理
		/// </summary>
		protected SCObjNodeCollection MoveConnectLine()
			{
			// An empty collection means nothing was changed. It is returned when there are no
			// connect nodes, or when the first one is text or not a connector.
			SCObjNodeCollection scObjNodeArray = new SCObjNodeCollection();
			if (configModel.ConnectNodes == null){ return scObjNodeArray; }
			if (configModel.ConnectNodes.Count <= 0){ return scObjNodeArray; }

			Node topNode = configModel.ConnectNodes.First;
			if ((topNode is BaseText) || (!IsEqualObjectType(topNode, ObjectType.Connector)))
				{
				return scObjNodeArray;
				}

			BaseNodeCollection changeNode = new BaseNodeCollection();
			// changeNode holds the original first node even if GetBusCableObjectName later
			// replaces topNode through its ref parameter; ModifyObjects and the return value use
			// this list.
			changeNode.Add(configModel.ConnectNodes.First);
			changeNode.AddRange(SetConnectPoint(configModel.ConnectNodes.First));

			// The base implementation returns false, so ChangeProperty runs only when a derived
			// class renames the bus cable.
			bool change = GetBusCableObjectName(ref topNode);
			if (change)
				{
				((IBaseShapeIF)topNode).BizService.ChangeProperty();
				}

			ModifyObjects(changeNode);

			NodeCollection tmpCableChangeNode = new NodeCollection();
			tmpCableChangeNode.Add(topNode);
			// The main-line update runs on topNode after modification, which is the possibly
			// replaced node, marked as a Connect operation.
			ChangeConnectionMainLine(tmpCableChangeNode, ConnectType.Connect);

			scObjNodeArray.AddRange(changeNode);
			return scObjNodeArray;
			}// MoveConnectLine

		/// <summary>
		/// 切り離し配線の引数の情報から切り離し配線情報生成し、モデルに保存する処理
		/// </summary>
		protected void SetConnectObjectID(IBaseConnectorIF connectInfo, ConnectType status)
			{
			Node fromNode = null;
			Node toNode = null;
			SCObject scGotTemp = null;

			// DisConnect buffers the previous end nodes and Connect buffers the new ones. Any
			// other status leaves both null, so nothing is recorded.
			if (status == ConnectType.DisConnect)
				{
				fromNode = connectInfo.PrevFromNode;
				toNode = connectInfo.PrevToNode;
				}
			else if (status == ConnectType.Connect)
				{
				fromNode = connectInfo.NextFromNode;
				toNode = connectInfo.NextToNode;
				}

			if (fromNode != null)
				{
				// An existing entry is kept as it is, so the first snapshot taken for an object
				// survives later calls in the same operation.
				if (m_ConfigObjectIDArray.ContainsKey(GetSCObject(fromNode).ObjectID) == false)
					{
					// The object is fetched again by ID from the model rather than taken from the
					// node, and it is buffered only if it is found.
					GetObjectForObjectID(GetSCObject(fromNode).ObjectID, out scGotTemp);
					if (scGotTemp != null)
						{
						AddConfigObjectIDArray(scGotTemp.ObjectID, scGotTemp);
						}
					}
				}
			if (toNode != null)
				{
				if (m_ConfigObjectIDArray.ContainsKey(GetSCObject(toNode).ObjectID) == false)
					{
					GetObjectForObjectID(GetSCObject(toNode).ObjectID, out scGotTemp);
					if (scGotTemp != null)
						{
						AddConfigObjectIDArray(scGotTemp.ObjectID, scGotTemp);
						}
					}
				}
			}//SetConnectObjectID

		/// <summary>
		///  切り離し配線情報から切り離し情報を生成し、モデルに保存する処理
		/// </summary>
		protected virtual void GetRelationObject()
			{
			if (m_ConfigObjectIDArray == null) { return; }

			try
				{
				Node tempNode = null;
				SCObject tempSCObject3 = null;
				SCNetworkCable tempSCCable = null;
				// The keys are copied into an array first because AddConfigObjectIDArray adds to
				// the dictionary inside the loop. Enumerating Keys directly would throw on
				// modification, and entries added during the loop are not revisited.
				UInt32[] keyArray = new UInt32[m_ConfigObjectIDArray.Count];
				SCNetworkBase scNetworkBase = null;

				m_ConfigObjectIDArray.Keys.CopyTo(keyArray, 0);
				foreach (UInt32 key in keyArray)
					{
					GetNodeForObjectID(key, out tempNode);
					if (tempNode != null)
						{
						if (ObjectType.EBASEUNIT == ((IBaseShapeIF)tempNode).BizService.PartsAttributes.SCObject.ObjectType)
							{
							scNetworkBase = ((IBaseShapeIF)tempNode).BizService.PartsAttributes.GetObject() as SCNetworkBase;
							if (scNetworkBase != null)
								{
								// Only base units on these four network types have their connected
								// cable ends buffered, and only when CheckGetObjectInfo agrees.
								// The base CheckGetObjectInfo returns false, so this needs an
								// override.
								if (
								    (NetworkType.LONWORKS == scNetworkBase.NetworkType)	||
								    (NetworkType.EXEDIO == scNetworkBase.NetworkType)	||
								    (NetworkType.ECC_LINK == scNetworkBase.NetworkType)	||
								    (NetworkType.SX == scNetworkBase.NetworkType)
								    )
									{
									if (CheckGetObjectInfo(tempNode))
										{
										// 接続しているパートの情報を取得する
										foreach (Node tempNode2 in ((IBaseShapeIF)tempNode).BizService.GetConnectionNodes())
											{
											tempSCCable = ((IBaseShapeIF)tempNode2).BizService.PartsAttributes.GetObject() as SCNetworkCable;
											if (tempSCCable != null)
												{
												// Both ends of each connected cable are buffered if
												// not already present; one end is usually the base
												// unit itself, which the ContainsKey check skips.
												if (!m_ConfigObjectIDArray.ContainsKey(tempSCCable.ObjectID1))
													{
													GetObjectForObjectID(tempSCCable.ObjectID1, out tempSCObject3);
													if (tempSCObject3 != null)
														{
														AddConfigObjectIDArray(tempSCCable.ObjectID1, tempSCObject3);
														}
													}
												if (!m_ConfigObjectIDArray.ContainsKey(tempSCCable.ObjectID2))
													{
													GetObjectForObjectID(tempSCCable.ObjectID2, out tempSCObject3);
													if (tempSCObject3 != null)
														{
														AddConfigObjectIDArray(tempSCCable.ObjectID2, tempSCObject3);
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
				}
			catch (System.Exception ex)
				{
				// Failures are logged and swallowed; entries added before the exception stay in
				// the buffer.
				TraceLog.LogPrint(ex);
				}
			return;
			}//GetRelationObject

		/// <summary>
		/// 切り離し情報から切り離しを解除し、モデルに保存している情報を削除する処理
		/// </summary>
		protected virtual void UpdateRelationObject()
			{
			if (m_ConfigObjectIDArray == null) { return; }

			try
				{
				Node node = null;
				SCObject scObject = null;

				foreach (KeyValuePair<UInt32, SCObject> memberUnit in m_ConfigObjectIDArray)
					{
					GetNodeForObjectID(memberUnit.Key, out node);
					if (node != null)
						{
						// Each restored node is announced as an ECHANGE operation before its
						// SCObject is replaced, so listeners can veto through ErrorCode.
						SCObjectEventArgs args = new SCObjectEventArgs();
						args.AddObjects(GetSCObjects(node), OperationType.ECHANGE);

						// ここに外部通知
						OnGetObjectsEvent(args);
						if (args.ErrorCode != 0)
							{
							// A non-zero error code throws, and the catch below logs it, so the
							// remaining entries are not restored for this call.
							throw new ExternalNotifyException(args.ErrorCode, 24840);
							}

						// The buffered copy is applied to the node and then disposed, so each
						// snapshot can be used only once.
						scObject = memberUnit.Value;
						((IBaseShapeIF)node).BizService.RecoverySCObject(scObject);
						scObject.Dispose();
						((IBaseShapeIF)node).BizService.UpdateNodeBySCObject();
						}
					}
				}
			catch (System.Exception ex)
				{
				TraceLog.LogPrint(ex);
				}
			finally
				{
				// The buffer is emptied even after an error or for entries whose node is no longer
				// found, so every call starts the next collection from nothing.
				m_ConfigObjectIDArray.Clear();
				}
			return;
			}//UpdateRelationObject

		/// <summary>
		/// 切り離し情報を保存する処理
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		protected virtual void AddConfigObjectIDArray(UInt32 key, SCObject value)
			{
				// The first value stored for a key wins; later calls with the same key are
				// ignored.
				if (m_ConfigObjectIDArray.ContainsKey(key)) return;
				SCObject tempSCObject = (SCObject)value.Clone();

				SCParameterGOT bufferParameterGot = (SCParameterGOT)value.GetParameterInfo(ParameterType.GotEquipment);
				SCParameterGOT scParameterGot = (SCParameterGOT)tempSCObject.GetParameterInfo(ParameterType.GotEquipment);
				// For GOT equipment the copy's CHArray is rebuilt from clones of the source
				// channels, with both connection IDs copied explicitly. The copy's list then holds
				// its own instances, independent of the source list.
				if (null != bufferParameterGot)
				{
					scParameterGot.CHArray = new List<SCParameterCH>();
					foreach (SCParameterCH chArray in bufferParameterGot.CHArray)
					{
						SCParameterCH scParameterCh = (SCParameterCH)chArray.Clone();
						scParameterCh.ConnectionObjectID = chArray.ConnectionObjectID;
						scParameterCh.ConnectionObjectID2 = chArray.ConnectionObjectID2;
						scParameterGot.CHArray.Add(scParameterCh);
					}
				}
				
				SCParameterPersonalComputer bufferParameterPersonalComputer = (SCParameterPersonalComputer)value.GetParameterInfo(ParameterType.EPARAMETERPERSONALCOMPUTER);
				SCParameterPersonalComputer scParameterPersonalComputer = (SCParameterPersonalComputer)tempSCObject.GetParameterInfo(ParameterType.EPARAMETERPERSONALCOMPUTER);
				// The same rebuild is done for personal-computer interface entries, copying the
				// single ConnectionObjectID of each.
				if (null != bufferParameterPersonalComputer)
				{
					scParameterPersonalComputer.ParameterIFArray = new List<SCParameterIF>();
					foreach (SCParameterIF ifArray in bufferParameterPersonalComputer.ParameterIFArray)
					{
						SCParameterIF scParameterPersonalComputerIF = (SCParameterIF)ifArray.Clone();
						scParameterPersonalComputerIF.ConnectionObjectID = ifArray.ConnectionObjectID;
						scParameterPersonalComputer.ParameterIFArray.Add(scParameterPersonalComputerIF);
					}
				}

			m_ConfigObjectIDArray.Add(key, tempSCObject);
			}//AddConfigObjectIDArray

		/// <summary>
		/// 配線の切り離し状態及びバッファーの為の切り離し状態を取得する処理
		/// </summary>
		/// <returns></returns>
		protected virtual Boolean IsClearBuffer(UInt32 cableObjectID)
			{
			Boolean ret = false;
			SCObject scCableCopy = null;


			try
				{
				// GetConnectObject supplies a copy, which the finally block disposes on every
				// path, including the early return when it is not a cable.
				GetConnectObject(cableObjectID, out scCableCopy);
				SCNetworkCable scCable = scCableCopy as SCNetworkCable;
				if (scCable == null)
					{
					return ret;
					}

				SCObject scObjTemp = null;
				GetObjectForObjectID(scCable.ObjectID1, out scObjTemp);
				// End 1 is checked first and end 2 only if end 1 does not qualify. A cable whose
				// ends are missing from the model yields false, since IsTargetClearBuffer rejects
				// null.
				ret = IsTargetClearBuffer(scObjTemp, scCable);
				if (!ret)
					{
					GetObjectForObjectID(scCable.ObjectID2, out scObjTemp);
					ret = IsTargetClearBuffer(scObjTemp, scCable);
					}
				}
			catch (System.Exception ex)
				{
				TraceLog.LogPrint(ex);
				}
			finally
				{
				if (scCableCopy != null)
					{
					scCableCopy.Dispose();
					}
				}
			return ret;
			}//IsClearBuffer

		/// <summary>
		/// 配線の切り離し状態及びバッファーの為の切り離し状態を取得する処理
		/// </summary>
		/// <returns></returns>
		protected virtual Boolean IsClearBuffer(IBaseShapeIF partsUpdateShape)
			{
			Boolean ret = false;

			try
				{
				// Scans every cable attached to the shape and checks its ends other than the shape
				// itself.
				NodeCollection resultSet = partsUpdateShape.BizService.GetConnectionNodes();
				SCNetworkCable scCable = null;
				SCObject scObjTemp = null;
				foreach (Node node in resultSet)
					{
					scCable = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCNetworkCable;
					if (scCable != null)
						{
						if (!partsUpdateShape.BizService.PartsAttributes.ObjectID.Equals(scCable.ObjectID1))
							{
							GetObjectForObjectID(scCable.ObjectID1, out scObjTemp);
							// ret is not reset between cables, so once any cable qualifies it
							// stays true; the result is true when a qualifying end is found.
							ret = IsTargetClearBuffer(scObjTemp, scCable) || ret;
							}
						// End 2 is examined only while no qualifying end has been found; after the
						// first true the remaining checks are skipped.
						if (!ret)
							{
							if (!partsUpdateShape.BizService.PartsAttributes.ObjectID.Equals(scCable.ObjectID2))
								{
								GetObjectForObjectID(scCable.ObjectID2, out scObjTemp);
								ret = IsTargetClearBuffer(scObjTemp, scCable);
								}
							}
						}
					}
				}
			catch (System.Exception ex)
				{
				TraceLog.LogPrint(ex);
				}
			return ret;
			}//IsClearBuffer

		/// <summary>
		/// 切り離し状態及びバッファーの為の切り離し状態判定の為の処理
		/// </summary>
		/// <param name="scObj"></param>
		/// <param name="scCableObject"></param>
		/// <returns></returns>
		protected virtual Boolean IsTargetClearBuffer(SCObject scObj, SCNetworkCable scCableObject)
			{
			Boolean ret = false;
			if (scObj == null)
				{
				return ret;
				}
			// True only for base units on LONWORKS or EXEDIO. For example, an ECC_LINK or SX base
			// unit returns false here, even though GetRelationObject handles those network types.
			if (scObj.ObjectType == ObjectType.EBASEUNIT)
				{
				SCNetworkBase scNetwork = scObj as SCNetworkBase;
				if ((scNetwork != null) && (scNetwork.NetworkType == NetworkType.LONWORKS))
					{
					// Lonworksは全パートが対象となる
					ret = true;
					}
				else if ((scNetwork != null) && (scNetwork.NetworkType == NetworkType.EXEDIO))
					{
					// Exediolinkは全パートが対象となる
					ret = true;
					}


				}
			return ret;
			}//IsTargetClearBuffer

		/// <summary>
		/// Gotユニットか判定する処理
		/// </summary>
		/// <param name="scObject"></param>
		/// <returns></returns>
		private Boolean IsGeneralGot(SCObject scObject)
			{
			Boolean ret = false;
			if (scObject == null)
				{ return ret; }

			UInt32 series = 0;
			UInt32 cls = 0;
			UInt32 clsDetail = 0;
			UInt32 type = 0;
			// A unit is a general GOT when all four unit fields equal the fields decoded from
			// OBJ_TY_X_GENERAL_GOT; a single mismatch gives false.
			MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_X_GENERAL_GOT, out series, out cls, out clsDetail, out type);
			if ((scObject.UnitSeries == series) && (scObject.UnitClass == cls) && (scObject.UnitClassDetail == clsDetail) && (scObject.UnitType == type))
				{ ret = true; }

			return ret;
			}

		/// <summary>
		/// パーツの結線部位のタイプを設定する処理
		/// </summary>
		/// <param name="scObject">パーツ</param>
		/// <param name="connectType">結線部位のポイントタイプ</param>
		/// <returns>TRUE : 取得した、FALSE : 取得していない</returns>
		private Boolean GetBusConnectPointType(SCObject scObject, out ConnectPointType connectType)
			{
			Boolean ret = false;
			connectType = ConnectPointType.None;
			// 結線部位のポイントタイプをLeftかRightで取得する
			foreach (ConnectPointType pointType in ((SCPropertyConnectionPoint)scObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT)).ConnectionTypeArray)
				{
				if ((pointType == ConnectPointType.Left) || (pointType == ConnectPointType.Right))
					{
					connectType = pointType;
					ret = true;
					break;
					}
				}
			return ret;
			}//GetBusConnectPointType

		/// <summary>
		/// 結線部位を逆位置のタイプに変更する処理
		/// </summary>
		/// <param name="connectType">結線部位タイプ</param>
		/// <returns></returns>
		private ConnectPointType ChangeBusConnectPointType(ConnectPointType connectType)
			{
			// Left and Right are swapped; every other type, None included, is returned unchanged.
			ConnectPointType changeType = connectType;
			if (connectType == ConnectPointType.Left)
				{
				changeType = ConnectPointType.Right;
				}
			else if (connectType == ConnectPointType.Right)
				{
				changeType = ConnectPointType.Left;
				}
			return changeType;
			}//ChangeBusConnectPointType

		/// <summary>
		/// 結線部位のポイントタイプを更新する処理
		/// </summary>
		/// <param name="port">ConnectionPointのオブジェクト</param>
		/// <param name="pointType">変更先のポイントタイプ</param>
		/// <returns>変更を適用したノード</returns>
		private Node UpdateConnectPointType(BaseConnectionPoint port, ConnectPointType pointType)
			{
			if (port == null)
				{
				throw new ArgumentNullException();
				}

			Node tmpConnectNode = port.Container;
			// The port's position in the container's Ports is used as the index into
			// ConnectionTypeArray, so both lists must be kept in the same order. An index outside
			// the array leaves the property unchanged.
			Int32 pointIndex = tmpConnectNode.Ports.IndexOf(port);
			SCPropertyConnectionPoint scCP = ((IBaseShapeIF)tmpConnectNode).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			if (scCP != null)
				{
				if ((pointIndex >= 0) && (pointIndex < scCP.ConnectionTypeArray.Count))
					{
					scCP.ConnectionTypeArray[pointIndex] = pointType;
					}
				}
			// The property is changed in place on the container's SCObject; the container is
			// returned so the caller can refresh or notify it.
			return tmpConnectNode;
			}// End UpdateConnectPointType

		/// <summary>
		/// パーツ移動の外部通知を呼ぶ処理
		/// </summary>
		/// <param name="moveNodes">移動ノードコレクション</param>
		protected void MoveObjects(NodeCollection moveNodes)
			{
			if (moveNodes == null)
				{
				throw new ArgumentNullException();
				}
			if (moveNodes.Count < 0)
				{
				return;
				}
			//パーツ情報を取得する
			NodeCollection partsNodes = new NodeCollection();
			foreach (Node tmpNode in moveNodes)
				{
				// Each node must implement IBaseShapeIF; only nodes whose object type is Parts are
				// passed on to the move notification.
				if ((tmpNode as IBaseShapeIF).BizService.PartsAttributes.SCObject.ObjectType == ObjectType.Parts)
					{
					partsNodes.Add(tmpNode);
					}
				}

			// 移動対象のオブジェクトが存在する場合
			if (partsNodes.Count > 0)
				{
				// パーツ移動の外部通知を呼ぶ
				SCObjectEventArgs args = new SCObjectEventArgs();
				args.AddObjects(GetSCObjects(partsNodes), OperationType.Move);

				// ここに外部通知
				OnMoveObjectsEvent(args);
				if (args.ErrorCode != 0)
					{
					// Unlike UpdateOption and ReloadObject, this method does not catch the error,
					// so the caller handles the rejected move.
					throw new ExternalNotifyException(args.ErrorCode, 24835);
					}
				}
			}
		
		/// <summary>
		/// 外部通知APIのインターフェースメソッド
		/// グループを抜ける際に、目的にグループを構成可能なものか判定し、エラーコードを返す処理
		/// </summary>
		/// <param name="networkType">当該グループのネットワークタイプ</param>
		/// <returns>true:構成可能、false:構成不可能</returns>
		public virtual Boolean GetNotChangeNetworksCable(NetworkType networkType)
			{
			// The base implementation accepts every network type; derived controls override it to
			// reject group changes.
			return true;
			}


		/// <summary>
		/// Nodeパラメーターのリレーション情報が正しいか判定する処理
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public virtual Boolean CheckGetObjectInfo(Node node)
			{
			// Returning false here makes GetRelationObject skip cable collection for every base
			// unit unless a derived class overrides it.
			return false;
			}

		/// <summary>
		/// バスユニットの軸配線の名称を変更する処理
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns></returns>
		public virtual Boolean GetBusCableObjectName(ref Node node)
			{
			return false;
			}

		/// <summary>
		/// オプションで表示の設定投下変更した時、オプションパラメーターをインスタンスに保持し。
		/// 指定された動作を実行する処理
		/// </summary>
		/// <param name="optionInfo">オプションからの通知データ</param>
		/// <returns>0 = 成功、0以外 = 失敗</returns>
		public virtual Int32 UpdateOption(OptionInfo optionInfo)
			{
			int ret = 1;
			try
				{
				// BeginUpdate runs before the null check so the EndUpdate in finally is always
				// paired with it, even when the argument is rejected.
				configModel.BeginUpdate();

				if (optionInfo == null)
					{
					throw new ExternalNotifyParameterException();
					}

				// オプションの内容をModelに渡す前に更新情報をDataManagerUnitsに保持
				DataManager.SetOptionInfo(optionInfo);
				
				IBaseShapeIF tempShape = null;
				
			    // 初期化
			    configModel.UpdateNodeCollection.Clear();
				
				// Text nodes are skipped. For a group, only its direct children are refreshed, not
				// the group node itself or deeper nesting.
				foreach (Node node in configModel.Nodes)
					{
					if (node is BaseText)
					{ }
					else if (node is BaseGroup)
						{
						foreach (Node tnode in ((BaseGroup)node).Nodes)
							{
							tempShape = tnode as IBaseShapeIF;
							if (tempShape != null)
								{
								tempShape.BizService.UpdateNodeBySCObject();
								}
							}
						}
					else
						{
						tempShape = node as IBaseShapeIF;
						if (tempShape != null)
							{
							tempShape.BizService.UpdateNodeBySCObject();
							}
						}
					}
				
				// 使用するユニットの紐づけ情報の表示設定が無効か判定する。
				if (optionInfo.ShowProjectAssign)
				{
					//有効の場合 かつCanUnitDispayがfalseなら
					if(this.DataManager.CanUnitDispay != true)
					{
						//使用するユニットの紐づけを行う
						SetShowProjectAssign(configModel.Nodes);
					}
				}
				else
				{
					//無効ならプロジェクトに紐づける機能の情報の初期化を行う
					InitializeProjectAssign(configModel.Nodes);
				}
				
				// 表示リフレッシュ
				configDiagram.Invalidate(true);
				
				ret = 0;
				}
			catch (System.Exception e)
				{
				TraceLog.LogPrint(e);
				// On failure the returned code comes from the error message manager instead of the
				// initial 1.
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25096, 0);
				}
			finally
				{
				configModel.EndUpdate();

				// UpdateNodeCollection is cleared both before the refresh loop and here, so
				// entries gathered during this update never carry over to the next one.
				configModel.UpdateNodeCollection.Clear();
				}
			return ret;
			}

		/// <summary>
		/// Optionの更新は表示のON/OFで表示状態を変更できるか判定する処理
		/// </summary>
		/// <param name="infoNew">新データ</param>
		/// <returns></returns>
		private bool IsRefreshByOption(OptionInfo infoNew)
		{
			if (infoNew == null)
			{
				throw new ArgumentNullException();
			}

			bool ret = false;
			// Compares against the option DataManager holds at call time, so it is meaningful only
			// before SetOptionInfo stores infoNew. True if any of the three display flags differs.
			OptionInfo infoOld = DataManager.OptionInfo;

			if (infoNew.ShowObjectID != infoOld.ShowObjectID)
			{
				ret = true;
			}
			else if (infoNew.ShowParameterInfo != infoOld.ShowParameterInfo)
			{
				ret = true;
			}
			else if (infoNew.ShowProjectAssign != infoOld.ShowProjectAssign)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// 外部通知APIのインターフェースメソッド
		/// 指定された機器情報をキャンパスに表示する処理
		/// </summary>
		/// <param name="scObjectList">機器情報のリスト</param>
		/// <returns>0 = 成功、0以外 = 失敗</returns>
		public virtual Int32 ReloadObject(List<SCObject> scObjectList)
			{
			int ret = 1;
			try
				{
				// エラー判定
				if (scObjectList == null)
					{
					throw new ExternalNotifyParameterException();
					}

				// Any active diagram tool is aborted, deactivated and cleared before nodes are
				// recreated.
				if (((Diagram)configDiagram).Controller.ActiveTool != null)
					{
					((Diagram)configDiagram).Controller.ActiveTool.Abort();
					((Diagram)configDiagram).Controller.ActiveTool.DeactivateTool();
					}
				((Diagram)configDiagram).Controller.ActiveTool = null;

				// ノードの新規追加で選択状態が変わるので、選択状態を保持
				NodeCollection copyNodes = new NodeCollection();
				copyNodes.AddRange(((DiagramController)((Diagram)configDiagram).Controller).SelectionList);

				// ノードを生成する

				ret = CreateNode(scObjectList);
				// A non-zero CreateNode result is returned as is; the finally block still resets
				// the cursor and the Reload flag.
				if (ret != 0)
					{
					return ret;
					}

				if (DataManager.OptionInfo.ShowProjectAssign)
				{
					// プロジェクトに紐づける情報が表示されているときのみ表示処理
					if (DataManager.CanUnitDispay != true)
					{
						SetShowProjectAssign(configModel.Nodes);
					}
				}

				// ノードを生成仕切るまで選択状態を無効にする
				if (scObjectList.Count == 0)
					{
					return ret;
					}

				// 増設完了後に、再表示後のノード情報を選択状態にする
				BaseNodeCollection reuseNode = new BaseNodeCollection();
				Node node = null;
				foreach (Node tmpNode in copyNodes)
					{
					// GetNode maps each previously selected node to its current counterpart; nodes
					// with no counterpart are dropped from the reselection.
					node = GetNode(tmpNode);
					if (node != null)
						{
						reuseNode.Add(node);
						}
					}

				// 対象が存在する場合はSelectionListに移動したノードを追加する
				if (0 < reuseNode.Count)
					{
					((DiagramController)((Diagram)configDiagram).Controller).SelectionList.AddRange(reuseNode);
					}

				ret = 0;
				}
			catch (System.Exception e)
				{
				TraceLog.LogPrint(e);
				ret = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25094, 0);
				}
			finally
				{
				// Runs on every exit, resetting both the control's cursor and the current cursor
				// to the arrow and clearing the Reload flag.
				Cursor = Cursor.Current = Cursors.Arrow;
				DataManager.ErrorMessageManager.Reload = false;
				}
			return ret;
			}
			
		#endregion
		}
		}
