/*
 * Part of the unit configuration diagram control that deletes unit nodes and rebuilds nodes from
 * stored SCObject lists. DeleteObjectsForUnitChange warns when network or CC-IEField composition
 * data depends on the units. It then clears cable ends that pointed at them and detaches, deletes
 * and regroups the nodes inside a diagram update block before notifying listeners.
 * CreateNodeCollection first registers unit info for every object in allObjectList. It then snaps
 * network bases to the bus line, corrects cable paths and drops stale channel links, and turns
 * each inner list into nodes or a BaseGroup. Data changes are reported through OnModObjectsEvent
 * or the updateNodes output, and configModel's ParentGroupList, UpdateNodeCollection and Nodes are
 * shared state read and written across these methods.
 */
#region Using

using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.FXVUnitConfig.Data;
using syroBex.Navigator.FXVUnitConfig.Data.Factory;
using syroBex.Navigator.FXVUnitConfig.Interface;

#endregion Using

namespace syroBex.Navigator.FXVUnitConfig
{
	/// <summary>
	/// FXVユニット構成編集画面のユーザ制御クラス
	/// </summary>
	public partial class FXVUnitConfigControl : BaseUnitConfigControl, IFXVUserControlDiagram, IFXVMenuExternalNotify, IFXVEventExternalNotify
	{
		/// <summary>
		/// グループリスト更新
		/// </summary>
		/// <param name="nodes"></param>
		private void SetParentGroupList(NodeCollection nodes)
		{
			// The list is rebuilt from scratch on every call; a group is added once for each
			// attachable child passed in, so a group holding two attachable nodes appears twice.
			configModel.ParentGroupList.Clear();
			foreach (Node node in nodes)
			{
				//	対象に属するグループ(ベースグループ）
				BaseGroup group = node.Parent as BaseGroup;
				// Nodes with no BaseGroup parent are skipped; for the rest, only an attachable
				// unit causes its group to be listed.
				if (null != group)
				{
				    IBaseShapeIF shape = (node as IBaseShapeIF);
            	    UnitInfo unitInfo = (shape.BizService.PartsAttributes.SpecificUnitInfo as UnitInfo);
                    if (unitInfo.Attachable)
                        configModel.ParentGroupList.Add(group);						
				}
			}

		}

		/// <summary>
		/// ユニット削除による関連オブジェクトの削除を行います。
		/// </summary>
		/// <param name="deleteNodes">対象ノード</param>
		/// <param name="dictionaryNodes">変更対象ノード</param>
		/// <param name="iGroupIndex">ユニットが属するグループのインデックス</param>
		/// <returns></returns>
		protected int DeleteObjectsForUnitChange(NodeCollection deleteNodes,
			ref Dictionary<int, Node> dictionaryNodes, ref int iGroupIndex)
		{
			// The outer finally redraws the tooltip at the current mouse position however the
			// method leaves, including the early returns of 1.
			try
			{
				// A null or empty collection returns 1 without touching the diagram; 0 is returned
				// only after a completed deletion.
				if (deleteNodes == null)
				{
					return 1;
				}

				if (deleteNodes.Count <= 0)
				{
					return 1;
				}

				try
				{
					BaseNodeCollection delAllNodes = null;

					try
					{
						//	関連ユニットの一覧を取得
						delAllNodes = this.GetDeleteAllNodes(deleteNodes);

						// A second result of the same query is used only for the composition
						// checks below, while delAllNodes drives the cable and line updates.
						BaseNodeCollection delAllNodesCommission = null;

						delAllNodesCommission = GetDeleteAllNodes(deleteNodes);

						//////////////////////////////////////////////////////////////////////
						// ネットワーク構成情報・CC-IEField操作情報が存在するか
						//////////////////////////////////////////////////////////////////////
						//	ネットワーク構成情報
						List<ObjectID> listEthCompoID = new List<ObjectID>();
						CompositionEthernetStatus(delAllNodesCommission, false, false, ref listEthCompoID);

						//	CC-IEField基本操作情報
						List<ObjectID> listCCIEFCompoID = new List<ObjectID>();
						CompositionCCIEFBasicStatus(delAllNodesCommission, false, false, ref listCCIEFCompoID);

						// Message identifier for ShowErrorMessageBox: Ethernet data only gives
						// 4119, CC-IEField data only gives 4131, and both give 4119 first and then
						// 4132; zero means no dialog.
						int iMessage = 0;

						if (0 < listEthCompoID.Count)
						{
							iMessage = 4119;
						}

						if (0 < listCCIEFCompoID.Count)
						{
							iMessage = ((iMessage == 0) ? 4131 : 4132);
						}

						//	何れかのメッセージ識別子に値が設定されている場合
						if (iMessage != 0)
						{
							//	メッセージ表示
							if (DialogResult.No == this.DataManager.ErrorMessageManager.ShowErrorMessageBox(iMessage))
							{
								// Answering No cancels the whole deletion with result 1; the
								// enclosing finally blocks still run.
								return 1;
							}
							
							// Each kind of affected composition raises its own OnMateClose
							// carrying only its own object IDs.
							if (0 < listEthCompoID.Count)
							{
								//	表示オブジェクト更新イベント発行
								ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
								eventArgs.ObjectListInfo = listEthCompoID;
								this.configModel.UserControlDiagram.OnMateClose(eventArgs);
							}
							
							if (0 < listCCIEFCompoID.Count)
							{
								//	表示オブジェクト更新イベント発行
								ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
								eventArgs.ObjectListInfo = listCCIEFCompoID;
								this.configModel.UserControlDiagram.OnMateClose(eventArgs);
							}
						}

						// Groups the following diagram changes; the finally block pairs it with
						// EndUpdate even if a step throws.
						configDiagram.BeginUpdate();

						//	主ケーブルの色を変更（選択変更）
						ChangeConnectionMainLine((NodeCollection)delAllNodes, ConnectType.Nochange);

						// Runs before DeleteNodes, so cable ends are cleared while the nodes being
						// removed are still in the diagram.
						ChangeConnectionInfoNetworkCable(delAllNodes);

						// Only the first node's parent is used; iGroupIndex returns its position
						// in that group and is left unchanged when the node has no BaseGroup
						// parent.
						Node delNode = deleteNodes.First;
	                    BaseGroup parentGroup = delNode.Parent as BaseGroup;

						if (parentGroup != null)
						{
							iGroupIndex = parentGroup.GetChildIndex(delNode);

							//ユニットが属するグループからユニットを削除。
							DetachAllUnit(parentGroup,dictionaryNodes);

						}

						// Runs before DeleteNodes, reading each node's Parent while the nodes are
						// still in place.
						SetParentGroupList(deleteNodes);

						this.DeleteNodes(deleteNodes);


						// Groups are rebuilt only after the nodes are gone, and the stale
						// selection is cleared afterwards.
						configModel.ReCreateGroups(true);

						//	選択を解除
						configDiagram.Controller.SelectionList.Clear();

					}
					finally
					{
						configDiagram.EndUpdate();
						
					}

					//	オブジェクトの変更を通知
					ModUpdateNodes();
					// Notifications are sent after EndUpdate, outside the batched update.
					DeleteObjectNotify(deleteNodes);
				}
				finally
				{
					// 'Refresh'を呼ばないと対象ユニットの絵が再描画されないため追加
					configDiagram.Refresh();
				}
			}
			finally
			{
				PointF point = new PointF(
					configDiagram.Controller.MouseLocation.X,
					configDiagram.Controller.MouseLocation.Y);
				ShowToolTip(point, false);
			}

			// Reached only on the completed path; a cancelled or empty call leaves
			// UpdateNodeCollection as it was.
			configModel.UpdateNodeCollection.Clear();

			return 0;
		}

		
		/// <summary>
		/// ネットワークケーブルの接続情報を変更
		/// </summary>
		/// <param name="delAllNodes">削除対象ノード</param>
		protected void ChangeConnectionInfoNetworkCable(NodeCollection delAllNodes)
		{
            // 変更したネットワークケーブルを格納するリスト
            List<SCObject> listSCObject = new List<SCObject>();

            // Text nodes are skipped; for every other node that carries an SCNetworkCable, each
            // nonzero end ID is looked up to find the node it connects to.
            foreach (Node delNode in delAllNodes)
            {

                //ネットワークケーブルの確認（Textは対象外）
                if (!(delNode is BaseText))
                {
                    SCObject scObject = (delNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

                    if (scObject is SCNetworkCable)
                    {
                        SCNetworkCable scNetwork = scObject as SCNetworkCable;

                        if (scNetwork != null)
                        {

                            //接続先1あれば
                            if (scNetwork.ObjectID1 != 0)
                            {
                                Node linkNode = null;
                                //ネットワークケーブル接続しているユニットのObjectIDからユニットのノードを取得
                                GetNodeForObjectID(scNetwork.ObjectID1, out linkNode);

                                SCObject scObjectLink = (linkNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

                                // An end is kept only when it links to a network base, a parameter
                                // object or the UNIT_SIMPLEMOTION_VENDORCODE type. For example, a
                                // cable whose ObjectID1 is a network base and whose ObjectID2 is
                                // another unit has only ObjectID2 set to 0.
                                if (scObjectLink.ObjectType != ObjectType.ENETWORKBASE
                                    && scObjectLink.ObjectType != ObjectType.Parameter
                                    && scObjectLink.ObjectType != (ObjectType)UNIT_SIMPLEMOTION_VENDORCODE)
                                {
                                    //ネットワークケーブルのObjectID1を0にする
                                    scNetwork.ObjectID1 = 0;
                                    // The cable is added once for each end it clears, so one with
                                    // both ends cleared is listed twice.
                                    listSCObject.Add(scNetwork);
                                }

                            }

                            //接続先2あれば
                            if (scNetwork.ObjectID2 != 0)
                            {
                                Node linkNode = null;
                                //ネットワークケーブル接続しているユニットのObjectIDからユニットのノードを取得
                                GetNodeForObjectID(scNetwork.ObjectID2, out linkNode);

                                SCObject scObjectLink = (linkNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

                                if (scObjectLink.ObjectType != ObjectType.ENETWORKBASE
                                    && scObjectLink.ObjectType != ObjectType.Parameter
                                    && scObjectLink.ObjectType != (ObjectType)UNIT_SIMPLEMOTION_VENDORCODE)
                                {
                                    //ネットワークケーブルのObjectID2を0にする
                                    scNetwork.ObjectID2 = 0;
                                    listSCObject.Add(scNetwork);
                                }
                            }
                        }
                    }
                }
            }

            // All changed cables go out in one Modify event; no event is raised when nothing
            // changed.
            if (listSCObject.Count > 0)
            {
                SCObjectEventArgs args = new SCObjectEventArgs();
                args.AddObjects(listSCObject, OperationType.Modify);
                OnModObjectsEvent(args);
            }
		}


		/// <summary>
		/// ベースユニットの描画順序を更新
		/// </summary>
		protected void ChangeBaseOrder()
		{
            // 変更したオブジェクトを格納するリスト
            List<SCObject> listSCObject = new List<SCObject>();

			// Looks for cables with exactly one connected end, finds the network base on that end
			// and places the base just below the lowest draw order of all cables attached to it.
			foreach (Node node in configModel.Nodes)
			{
				//ネットワークケーブルの確認（Textは対象外）
				if (!((node is BaseText ) || (node is BaseGroup)))
				{
					SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;

					if (scObject is SCNetworkCable)
					{
						SCNetworkCable scNetwork = scObject as SCNetworkCable;

						//ネットワークケーブルの場合	
						if (scNetwork != null)
						{
							// Together with the next test this keeps only half-connected cables:
							// IDs 5 and 0 pass, while 0/0 and 5/7 are skipped.
							if (scNetwork.ObjectID1 == 0 || scNetwork.ObjectID2 == 0)
							{
								if (scNetwork.ObjectID1 != 0 || scNetwork.ObjectID2 != 0)
								{
									//ベースユニット
									SCObject baseObject = null;
									//全ユニットで処理
									foreach (Node unitnode in configModel.Nodes)
									{
										//ボード系のユニットがグループユニットに属している場合
										if (unitnode is BaseGroup)
										{
											// Units inside a group are searched one level deep, as
											// well as top-level nodes.
											foreach (Node baseNode in ((unitnode as BaseGroup).Nodes))
											{
												SCObject scObject2 = (baseNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

												//ネットワークケーブル1の接続ユニットと、対象のユニットが一緒か
												if (scObject2.ObjectID == scNetwork.ObjectID1)
												{
													//BASE？
													if (scObject2.ObjectType == ObjectType.ENETWORKBASE)
													{
														//ベースユニット
														baseObject = scObject2;
													}
												}
												else if (scObject2.ObjectID == scNetwork.ObjectID2)
												{
													//BASE？
													if (scObject2.ObjectType == ObjectType.ENETWORKBASE)
													{
														//ベースユニット
														baseObject = scObject2;
													}
												}

												//	ベースユニットがヒットすれば兄弟ネットワークケーブルの確認
												if (baseObject != null)
												{
													// The break leaves only the inner group loop; the
													// outer scan continues, and a later match overwrites
													// baseObject.
													break;
												}
											}
										}
										else
										{
											SCObject scObject2 = (unitnode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

											//ネットワークケーブル1の接続ユニットと、対象のユニットが一緒か
											if (scObject2.ObjectID == scNetwork.ObjectID1)
											{
												//BASE？
												if (scObject2.ObjectType == ObjectType.ENETWORKBASE)
												{
													//ベースユニット
													baseObject = scObject2;
												}
											}
											else if (scObject2.ObjectID == scNetwork.ObjectID2)
											{
												//BASE？
												if (scObject2.ObjectType == ObjectType.ENETWORKBASE)
												{
													//ベースユニット
													baseObject = scObject2;
												}
											}
										}
									}
									//	ベースユニットの確認
									if (baseObject != null)
									{
										// -1 marks that no draw order has been taken yet.
										int iDrawOrder = -1;
										//	ベースユニットが属するネットワークケーブルを抽出し、描画順序を決める
										//	ネットワークケーブルのリストを作成
										List<SCObject> listNetObject = new List<SCObject>();
										// Every cable in the model whose either end is this base
										// is collected, including the one that led here.
										foreach (Node networkNode in configModel.Nodes)
										{
											//　テキストおよびグループは対象外。
											if (!((networkNode is BaseText) 
												|| (networkNode is BaseGroup)))
											{
												SCObject scObject2 = (networkNode as IBaseShapeIF).BizService.PartsAttributes.SCObject;

												//ネットワークケーブルの場合
												if (scObject2 is SCNetworkCable)
												{
													SCNetworkCable scNetwork2 = scObject2 as SCNetworkCable;

													if (scNetwork2 != null)
													{
														//ベースユニットに繋がっているネットワークケーブルか
														if (scNetwork2.ObjectID1 == baseObject.ObjectID
															|| scNetwork2.ObjectID2 == baseObject.ObjectID)
														{
															//リストに追加
															listNetObject.Add(scObject2);
														}
													}
												}
											}
										}

										//リストのオブジェクトから、最小の描画順序を取得
										for (int iNetworkCount = 0; iNetworkCount < listNetObject.Count; iNetworkCount++)
										{
											SCNetworkCable scNetwork2 = listNetObject[iNetworkCount] as SCNetworkCable;

											//描画順序が -1（未セット）か、　一個目の描画順序（前のオブジェクトより小さいか）
											if ((iDrawOrder == -1) || (iDrawOrder > scNetwork2.DrawOrder))
											{
												iDrawOrder = scNetwork2.DrawOrder;
											}
										}
										//	描画順序がセットされていれば（リストにオブジェクトがはいったか）
										if (iDrawOrder != -1)
										{
											//ベースユニットの描画順序を１つ小さくして保存
											baseObject.DrawOrder = (iDrawOrder - 1);
											// A base reached through several half-connected cables
											// is listed once for each of them.
											listSCObject.Add(baseObject);
										}
									}
								}
							}
						}
					}
				}
			}

            if (listSCObject.Count > 0)
            {
                SCObjectEventArgs args = new SCObjectEventArgs();
                args.AddObjects(listSCObject, OperationType.Modify);
                OnModObjectsEvent(args);
            }
		}

        /// <summary>
        /// Returns true only when the network base's center was moved; objects that are not
        /// SCNetworkBase return false unchanged.
        /// </summary>
        public override bool CreateNodeNetWork(ref SCObject scObject)
		{
			bool bRet = false;
			SCNetworkBase scNetwork = scObject as SCNetworkBase;
			if (null == scNetwork)
			{
				return bRet;
			}

			// USER1 and USER2 bases take their size from a bitmap chosen by ObjectArray.Count, for
			// counts 1 to 4.
			if ((NetworkType.USER1 == scNetwork.NetworkType) || (NetworkType.USER2 == scNetwork.NetworkType))
			{
				Bitmap bmp = null;

				if (NetworkType.USER1 == scNetwork.NetworkType)
				{
					switch (scNetwork.ObjectArray.Count)
					{
						default:						break;
						case 1:							bmp = Resources.ID_61002;		break;
						case 2:							bmp = Resources.ID_61003;		break;
						case 3:							bmp = Resources.ID_61004;		break;
						case 4:							bmp = Resources.ID_61005;		break;
					}

				} else if (NetworkType.USER2 == scNetwork.NetworkType)
				{
					switch (scNetwork.ObjectArray.Count)
					{
						default:						break;
						case 1:							bmp = Resources.ID_62002;		break;
						case 2:							bmp = Resources.ID_62003;		break;
						case 3:							bmp = Resources.ID_62004;		break;
						case 4:							bmp = Resources.ID_62005;		break;
					}
				}

				if (bmp.Size.Width != scNetwork.ObjectSize.Width ||
					bmp.Size.Height != scNetwork.ObjectSize.Height)
				{
					scNetwork.ObjectSize = new SizeF(bmp.Size.Width, bmp.Size.Height);
				}
			}

        	// The center point and size are turned into two corners: center (100,50) with size
        	// 40x20 gives (80,40) and (120,60).
        	PointF point1 = new PointF(scNetwork.ObjectPoint.X - scNetwork.ObjectSize.Width / 2,
				scNetwork.ObjectPoint.Y - scNetwork.ObjectSize.Height / 2);
        	PointF point2 = new PointF(scNetwork.ObjectPoint.X + scNetwork.ObjectSize.Width / 2,
				scNetwork.ObjectPoint.Y + scNetwork.ObjectSize.Height / 2);

			// AdjustBusLinePosition may move the corners; the new center is their midpoint, so
			// unmoved corners give back (100,50) and the method returns false.
			configModel.AdjustBusLinePosition(ref point1, ref point2);
        	
        	PointF pointNew = new PointF((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
        	
        	if (!scNetwork.ObjectPoint.Equals(pointNew))
        	{
        		//	補正値と違えば
        		scNetwork.ObjectPoint = pointNew;
				
				//	オブジェクトも更新
				scObject = scNetwork;

        		bRet = true;
        	}

			return bRet;
		}


		/// <summary>
		/// NodeCollectionの生成
		/// </summary>
		/// <param name="scObjectList"></param>
		/// <param name="updateNodes">更新の必要のあるノード</param>
		/// <returns>生成されたNodeCollection</returns>
		protected override NodeCollection CreateNodeCollection(List<List<SCObject>> scObjectList, List<List<SCObject>> allObjectList, out NodeCollection updateNodes)
		{
			//コレクションの作成
			NodeCollection allNodes = new NodeCollection();

			// Throws ArgumentNullException when scObjectList is null.
			if (scObjectList == null)
			{
				throw new System.ArgumentNullException();
			}

			//アンドゥ・リドゥデータ作成で都度ユニット情報を取得すると負担が大きいのでユニット情報を作成しておく
			foreach (List<SCObject> seloneObjectList in allObjectList)
			{
				foreach (SCObject scObj in seloneObjectList)
				{
					UnitKey unitKey = new UnitKey();
					unitKey.Series = scObj.UnitSeries;
					unitKey.Class = scObj.UnitClass;
					unitKey.ClassDetail = scObj.UnitClassDetail;
					unitKey.Type = scObj.UnitType;

					//	ユニット情報のセットを行ったか？
					bool bSetUnitInfo = false;

					SCPropertyProfile scProperty = scObj.GetPropertyInfo(PropertyType.CommonProfile) as SCPropertyProfile;

					if (scProperty != null)
					{
						unitKey.VendorCode = (int)scProperty.VendorCode;
						unitKey.VendorCodeType = (int)scProperty.VendorCodeType;
						unitKey.UnitConfigurationID = scProperty.UnitConfigurationComment;
						unitKey.UnitVersion = scProperty.UnitVersion;
						unitKey.FormName = scProperty.FormName;

						bSetUnitInfo = true;

						// Only profiles in the AdventOld or AdventOldDown condition pass the
						// object itself to SetCreateUnitInfo; every other profile passes null.
						if ((ProfileCondition.AdventOld == scProperty.ProfileCondition) ||
							(ProfileCondition.AdventOldDown == scProperty.ProfileCondition))
						{
							//未対応ユニットなのでダウングレード情報を渡す
							SetCreateUnitInfo(unitKey, bSetUnitInfo,scObj);
						}
						else
						{
						    SetCreateUnitInfo(unitKey, bSetUnitInfo, null);
						}
					}
					else
					{
                        //	年式・ベンダーコード・バージョンは0
						SharedUnitListAllInfo aInfo = GetUnitListAllInfo(unitKey, false);

						if (ObjectType.ENETWORKBASE == scObj.ObjectType)
						{
							unitKey.FormName = aInfo.Text;
						}
						else
						{
							unitKey.FormName = aInfo.Text;
						}

						unitKey.UnitConfigurationID = "";
						unitKey.VendorCode = 0;
						unitKey.UnitVersion = "";

						SetCreateUnitInfo(unitKey, bSetUnitInfo,null);

					}

				}
				
			}

			updateNodes = new NodeCollection();

			//パーツファクトリー取得
			FXVUnitConfigPartsFactory partsFactory = (FXVUnitConfigPartsFactory)configModel.PartsFactory;

			//	ネットワークケーブルのObjectIDを格納する
			List<UInt32> networkObjectId = new List<UInt32>();

			// All cable IDs in this batch are gathered first, so the Parameter case below can tell
			// whether a channel's cable is part of the same batch.
			foreach (List<SCObject> seloneObjectList in scObjectList)
			{
				foreach (SCObject scObject in seloneObjectList)
				{
					if (IsEqualObjectType(scObject, ObjectType.ENETWORKCABLE))
					{
						networkObjectId.Add(scObject.ObjectID);
					}
				}
			}

			foreach (List<SCObject> selList in scObjectList)
			{
				NodeCollection nodeWork = new NodeCollection();
				foreach (SCObject scObject in selList)
				{
					// Set when the object's data is corrected here, which puts its new nodes into
					// updateNodes.
					bool lModObject = false;
					//	格納品の振り分けを行う
					switch (scObject.ObjectType)
					{
						// Network bases get the same bitmap size sync and bus line snapping as
						// CreateNodeNetWork; they count as modified only when their center moved.
						case ObjectType.ENETWORKBASE:
						{
							SCNetworkBase scNetwork = scObject as SCNetworkBase;
							if (null != scNetwork)
							{
								if (scNetwork.NetworkType == NetworkType.USER2)
								{
									Bitmap bmp = null;
									switch (scNetwork.ObjectArray.Count)
									{
										default: break;
										case 1: { bmp = Resources.ID_62002; break; }
										case 2: { bmp = Resources.ID_62003; break; }
										case 3: { bmp = Resources.ID_62004; break; }
										case 4: { bmp = Resources.ID_62005; break; }
									}
									if (bmp.Size.Width != scNetwork.ObjectSize.Width ||
										bmp.Size.Height != scNetwork.ObjectSize.Height)
									{
										scNetwork.ObjectSize = new SizeF(bmp.Size.Width, bmp.Size.Height);
									}
								}
								else if (scNetwork.NetworkType == NetworkType.USER1)
								{
									Bitmap bmp = null;
									switch (scNetwork.ObjectArray.Count)
									{
										default: break;
										case 1: { bmp = Resources.ID_61002; break; }
										case 2: { bmp = Resources.ID_61003; break; }
										case 3: { bmp = Resources.ID_61004; break; }
										case 4: { bmp = Resources.ID_61005; break; }
									}
									if (bmp.Size.Width != scNetwork.ObjectSize.Width ||
										bmp.Size.Height != scNetwork.ObjectSize.Height)
									{
										scNetwork.ObjectSize = new SizeF(bmp.Size.Width, bmp.Size.Height);
									}
								}
							}

                        	PointF point1 = new PointF(scObject.ObjectPoint.X - scObject.ObjectSize.Width / 2,  
                        			scObject.ObjectPoint.Y - scObject.ObjectSize.Height / 2);
                        	PointF point2 = new PointF(scObject.ObjectPoint.X + scObject.ObjectSize.Width / 2,
                        			scObject.ObjectPoint.Y + scObject.ObjectSize.Height / 2);
							
							configModel.AdjustBusLinePosition(ref point1, ref point2);
                        	
                        	PointF pointNew = new PointF((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
                        	
                        	if (!scObject.ObjectPoint.Equals(pointNew))
                        	{
                        		//	補正値と違えば
                        		scObject.ObjectPoint = pointNew;
                        		lModObject = true;
                        	}
                        	
							break;
						}

						// Network cables are always treated as modified, because their connection
						// data may have been rewritten.
						case ObjectType.ENETWORKCABLE:
						{
							//scObjectがSCNetworkCableのときだけ以下の処理を行う。
							if ((scObject as SCNetworkCable) != null)
							{
								//接続ベースユニットが存在しない場合は、その座標を保持するようにする。
								SCObject connectNetworkBase = GetConnectNetworkBase(allObjectList, (scObject as SCNetworkCable));
								if (connectNetworkBase != null)
								{
									//ネットワークケーブルと接続ベースユニットの座標補正を行う。
									AdjustPoint(scObject as SCNetworkCable, connectNetworkBase);
								}

								// カーブの調整
								List<PointF> pointList = new List<PointF>();
								pointList.Add((scObject as SCNetworkCable).Point1);
                            	pointList.AddRange((scObject as SCNetworkCable).PassPointArray);
                            	pointList.Add((scObject as SCNetworkCable).Point2);
								bool isModified = false;
								//	補正できるパターンかを確認
								if (!CheckPathPoints(pointList, out isModified))
								{
								//	折れ線パスを補正する
								AdjustPathPoints(scObject as SCNetworkCable,pointList, isModified);
								}
								
								//　ネットワークケーブルは接続情報も修正する
								lModObject = true;
							}
							break;
						}

						case ObjectType.Parameter:
						{
								//CH情報における他ノードの接続有無
								SCParameterGOT scParameterCH = (SCParameterGOT)scObject.GetParameterInfo(ParameterType.ProtocolSetting_Port);

								if (scParameterCH != null)
								{
									foreach (SCParameterCH scCH in scParameterCH.CHArray)
									{
									//	接続先ユニット指定がある場合に、返却オブジェクトにない場合は接続をはずす
									if ((scCH.ConnectionObjectID != 0) && !networkObjectId.Contains(scCH.ConnectionObjectID))
									{
										scCH.ConnectionObjectID = 0;
										lModObject = true;
									}
									}
								}
							break;
						}
						default:
						{
							break;
						}
					}

					//	ユニットキーを設定
					UnitKey unitKey = GetUnitKeyFromSCObject(scObject);

					//	ノードの作成
					NodeCollection nodes = partsFactory.CreateNodes(unitKey, scObject);

					//	NodeCollectionに追加
					nodeWork.AddRange(nodes);

					if (lModObject)
					{
						//	デシリアライズされたオブジェクトが、補正対象に影響したら更新通知を行う
						updateNodes.AddRange(nodes);
					}

				}

                // An inner list with more than one object becomes one BaseGroup, while a single
                // object's nodes are added directly.
                if (selList.Count > 1)
					{
					BaseGroup baseGroup = new BaseGroup(nodeWork);
					allNodes.Add(baseGroup);
					}
                else
                {
                    allNodes.AddRange(nodeWork);
                }

			}

			return allNodes;
		}

		#region "Commission region"

		//////////////////////////////////////////////////////////////////////
		// Commission region
		/// <summary>
		/// SCObject情報からUnitKeyオブジェクトを生成する
		/// </summary>
		/// <param name="scObject"></param>
		/// <returns></returns>
		private UnitKey GetUnitKeyFromSCObject(SCObject scObject)
		{
			// A null object throws ArgumentNullException.
			UnitKey oUnitKey = new UnitKey();

			if (scObject == null)
			{
				throw new System.ArgumentNullException();
			}

			oUnitKey.Series = scObject.UnitSeries;
			oUnitKey.Class = scObject.UnitClass;
			oUnitKey.ClassDetail = scObject.UnitClassDetail;
			oUnitKey.Type = scObject.UnitType;

			//	プロパティ情報（共通プロファイル）が存在する場合
            SCPropertyProfile scProperty = scObject.GetPropertyInfo(PropertyType.CommonProfile) as SCPropertyProfile;
			// With a common profile, the key takes form name, vendor code, configuration ID and
			// version from it.
			if (scProperty != null)
			{
				oUnitKey.FormName = scProperty.FormName;
				oUnitKey.VendorCode = (int)scProperty.VendorCode;
				oUnitKey.VendorCodeType = (int)scProperty.VendorCodeType;
				oUnitKey.UnitConfigurationID = scProperty.UnitConfigurationID;
				oUnitKey.UnitVersion = scProperty.UnitVersion;
			}
			else
			{
				//	ユニットキーの設定（年式・バージョン・ベンダーコードは指定しない）
				UnitType chkUnitType = new UnitType(scObject.UnitSeries, 
					scObject.UnitClass, 
					scObject.UnitClassDetail, 
					scObject.UnitType);
				
				// Without a profile, the whole key is replaced by the dataset's key for the unit
				// type, discarding the series and class fields set above.
				oUnitKey = ((FXVUnitConfigDataSet)DataManager.DataSet).FindUnitKeyByUnitType(chkUnitType);
			}

			return oUnitKey;
		}
		#endregion
	}	

}
