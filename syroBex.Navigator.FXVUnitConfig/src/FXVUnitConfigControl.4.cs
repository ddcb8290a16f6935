/*
 * Implements the paste and refresh behaviour of the FXV unit layout diagram.
 * GetPasteNodeCollection turns clipboard data into nodes and, through PastList, registers
 * unit-creation info for each unit node. PasteNodeCollection then shifts the nodes by the offset
 * from TestPaste, checks connection rules, clears copied object links and applies the data inside
 * one undo/redo block. TestPasteNodes and GetSelectedBounds work out the paste rectangle and snap
 * it to the grid. UpdateRelationObject writes collected objects back onto their nodes, and its
 * finally block clears m_ConfigObjectIDArray whenever that array is non-null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.FXVUnitConfig.Data;
using syroBex.Navigator.FXVUnitConfig.Interface;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.FXVUnitConfig
{
	/// <summary>
	/// FXVユニット構成配置管理。
	/// </summary>
	public partial class FXVUnitConfigControl : BaseUnitConfigControl, IFXVUserControlDiagram, IFXVMenuExternalNotify, IFXVEventExternalNotify
	{
		#region 公開メソッド

		/// <summary>
		/// ユニットを変更するかのチェック
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CheckGetObjectInfo(Node node)
		{
			// The result stays false for any object that is not an SCNetworkBase. For a network,
			// it becomes true only when the type is MELSECNET_II_IO or MELSECNET_II_OPTICAL_LOOP.
			bool ret = false;
			SCObject obj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
			SCNetworkBase network = obj as SCNetworkBase;
			if (network != null)
			{
				if (network.NetworkType == NetworkType.MELSECNET_II_IO ||
					network.NetworkType == NetworkType.MELSECNET_II_OPTICAL_LOOP)
				{
					ret = true;
				}
			}
			return ret;
		}

		#endregion

		#region オーバーライド　メソッド

		/// <summary>
		/// 情報収集ダイアログで「OK」されたユニットの情報をユニット配置に反映する。
		/// </summary>
		protected override void UpdateRelationObject()
		{
			// Returns at once when nothing has been collected, so the finally block below never
			// sees a null array.
			if (m_ConfigObjectIDArray == null)
			{
				return;
			}
			try
			{
				Node configNode = null;
				SCObject relationObject = null;
				NodeCollection nodes = new NodeCollection();
				// Each entry maps an object ID to the SCObject gathered for it. Entries whose ID
				// has no node in the diagram are skipped.
				foreach (KeyValuePair<uint, SCObject> select in m_ConfigObjectIDArray)
				{
					GetNodeForObjectID(select.Key, out configNode);
					if (configNode != null)
					{
						// オフライン情報取得時の事前情報取得イベンドを呼び出し
						SCObjectEventArgs e = new SCObjectEventArgs();
						e.AddObjects(
							base.GetSCObjects(configNode),
							OperationType.PRE_OFFILE_INFO_GET_OPERATION);
						OnGetObjectsEvent(e);
						// A nonzero error code throws. The outer catch logs it and abandons the
						// remaining entries, and finally still clears the array.
						if (e.ErrorCode != 0)
						{
							throw new ExternalNotifyException(
								e.ErrorCode, 24840);
						}

						relationObject = select.Value;

                        // changeOrder and maxOrder are reset for every node. They record whether
                        // this node's object must be given a lower DrawOrder than a connector
                        // attached to it.
                        bool changeOrder = false;
                        Node fromNode, toNode;
                        int maxOrder = 0;

                        SCObject scObject = ((IBaseShapeIF)configNode).
                                                  BizService.PartsAttributes.GetObject();

                        // Scans the connectors in configModel.MouseUpConnectNodes. Only connectors
                        // with both end nodes set, and only ends whose object is an SCNetworkBase
                        // with this node's ObjectID, are considered.
                        foreach (var pasteNode in configModel.MouseUpConnectNodes)
                        {
                            IBaseConnectorIF connector = pasteNode as IBaseConnectorIF;
                            if (connector != null)
                            {
                                SCObject pasteNodeSCObject = ((IBaseShapeIF)connector).
                                        BizService.PartsAttributes.GetObject();
                                fromNode = connector.NextToNode;
                                toNode = connector.NextFromNode;

                                if (fromNode != null && toNode != null)
                                {
                                    SCObject scObjectFrom = ((IBaseShapeIF)fromNode).
                                              BizService.PartsAttributes.GetObject();
                                    if (scObjectFrom != null && scObjectFrom is SCNetworkBase)
                                    {
                                        if (scObject.ObjectID == scObjectFrom.ObjectID)
                                        {
                                            // Example: connector DrawOrder 5 and network DrawOrder
                                            // 7 gives maxOrder 4. If several connectors match, the
                                            // last one checked sets the value.
                                            if (pasteNodeSCObject.DrawOrder <= scObjectFrom.DrawOrder)
                                            {
                                                maxOrder = pasteNodeSCObject.DrawOrder - 1;
                                                changeOrder = true;
                                            }
                                        }
                                    }

                                    SCObject scObjectTo = ((IBaseShapeIF)toNode).
                                               BizService.PartsAttributes.GetObject();

                                    if (scObjectTo != null && scObjectTo is SCNetworkBase)
                                    {
                                        if (scObject.ObjectID == scObjectTo.ObjectID)
                                        {
                                            if (pasteNodeSCObject.DrawOrder <= scObjectTo.DrawOrder)
                                            {
                                                maxOrder = pasteNodeSCObject.DrawOrder - 1;
                                                changeOrder = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
						((IBaseShapeIF)configNode).
							BizService.RecoverySCObject(relationObject);
						// relationObject is disposed right after RecoverySCObject has been given
						// it, so it must not be used again in this loop.
						relationObject.Dispose();
						
                        ((IBaseShapeIF)configNode).
							BizService.UpdateNodeBySCObject();
                        // The DrawOrder change comes after UpdateNodeBySCObject. Affected nodes
                        // are gathered so that ModifyObjects runs once for all of them.
                        if (changeOrder)
                        {
                            scObject.DrawOrder = maxOrder;
                            nodes.Add(configNode);
                        }
                    }
				}

				if (nodes.Count > 0)
				{
					ModifyObjects(nodes);
				}
			}
			catch (Exception e)
			{
				TraceLog.LogPrint(e);
			}
			finally
			{
				m_ConfigObjectIDArray.Clear();
			}
		}

		/// <summary>
		/// クリップボードに保存されたセルの配列を作成する。
		/// </summary>
		/// <param name="pasteData">クリップボードのデータ</param>
		/// <param name="pasteNodes">セルの配列</param>
		public override void GetPasteNodeCollection(IDataObject pasteData, out NodeCollection pasteNodes)
		{
			// pasteNodes stays null when neither path yields nodes, and the method then returns
			// before any profile handling.
			pasteNodes = null;

			string clipBoardFormatName = DataManager.GetClipBoardFormatName();
			PartsFactory partsFactory = (PartsFactory)configModel.PartsFactory;

			// Data in the application's own clipboard format is rebuilt by the PartsFactory. Any
			// other data goes to the base class after unit info for a MELSEC_FXV key is set.
			if (pasteData.GetDataPresent(clipBoardFormatName))
			{
				pasteNodes = partsFactory.CreatePasteNodes(pasteData, clipBoardFormatName);
			}
			else
			{
				// ユニット単体ダイアログ用にユニット情報をセットする。
				UnitKey unitKey = ((FXVUnitConfigDataSet)FXVDataManager.DataSet).FindUnitKey(ObjectType.MELSEC_FXV, -1);
				SetCreateUnitInfo(unitKey, false, null);
				base.GetPasteNodeCollection(pasteData, out pasteNodes);
			}

			if (pasteNodes == null)
			{
				return;
			}
            // Profile filtering runs first, and the collection it returns is what PastList
            // registers.
            pasteNodes = CheckProfileUnit(pasteNodes);
            PastList(pasteNodes);
		}
        /// <summary>
        /// Every path through the loop adds the node, so the returned collection holds the same
        /// nodes, in the same order, as the input.
        /// </summary>
        public NodeCollection CheckProfileUnit(NodeCollection pasteNodes)
        {
            NodeCollection CheckUnitNodes = new NodeCollection();
            foreach (Node pasteNode in pasteNodes)
            {
                if (((IBaseShapeIF)pasteNode).BizService == null)
                {
                    CheckUnitNodes.Add(pasteNode);
                    continue;
                }

                SCPropertyProfile profileInfo = ((IBaseShapeIF)pasteNode).BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                
                if (profileInfo == null)
                {
                    CheckUnitNodes.Add(pasteNode);
                    continue;
                }

                CheckUnitNodes.Add(pasteNode);
            }
            return CheckUnitNodes;
        }

        public void PastList(NodeCollection pasteNodes)
        {
            // Recurses into BaseGroup members, so units nested at any depth are registered. Nodes
            // without a BizService are skipped.
            foreach (Node pasteNode in pasteNodes)
            {
                if ((pasteNode as BaseGroup) != null)
                {
                    NodeCollection Groupnodes = new NodeCollection();
                    foreach (Node taa in ((pasteNode as BaseGroup).Nodes))
                    {
                        Groupnodes.Add(taa);
                    }
                    if(Groupnodes.Count>0)
                        PastList(Groupnodes);
                    continue;
                }

                if (((IBaseShapeIF)pasteNode).BizService == null)
                {
                    continue;
                }

                SCObject scObject = ((IBaseShapeIF)pasteNode).BizService.PartsAttributes.SCObject;
                // The key is built from the object's series, class, class detail and type. Profile
                // fields are then added or cleared depending on whether a profile property exists.
                UnitKey unitKey = new UnitKey();
                unitKey.Series = scObject.UnitSeries;
                unitKey.Class = scObject.UnitClass;
                unitKey.ClassDetail = scObject.UnitClassDetail;
                unitKey.Type = scObject.UnitType;

                bool checkProfileInfo = false;
                SCPropertyProfile profileInfo = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

                // Profiled units: the scObject is passed to SetCreateUnitInfo only when the
                // profile ends up marked NONEXISTENCE or was already NONEXISTENCE or NOT_CHECKED.
                // Otherwise null is passed.
                if (profileInfo != null)
                {
                    unitKey.VendorCode = (int)profileInfo.VendorCode;
                    unitKey.VendorCodeType = (int)profileInfo.VendorCodeType;
                    unitKey.UnitConfigurationID = profileInfo.UnitConfigurationComment;
                    unitKey.UnitVersion = profileInfo.UnitVersion;
                    unitKey.FormName = profileInfo.FormName;
                    checkProfileInfo = true;
                    List<SharedUnitListAllInfo> list = GetUnitListAllInfo(unitKey);
                    SharedUnitListAllInfo info = null;

                    // A null list means the key matched no shared unit info. The profile is marked
                    // NONEXISTENCE before registering.
                    if (list == null)
                    {
                        profileInfo.ProfileCondition = ProfileCondition.NONEXISTENCE;
                        SetCreateUnitInfo(unitKey, checkProfileInfo, scObject);
                        continue;
                    }

                    if (profileInfo.ProfileCondition == ProfileCondition.NONEXISTENCE || profileInfo.ProfileCondition == ProfileCondition.NOT_CHECKED)
                    {
                        SetCreateUnitInfo(unitKey, checkProfileInfo, scObject);
                        continue;
                    }


                    // A list entry matches only if vendor code type, vendor code, unit
                    // configuration ID, unit version and form name (the entry's Text) all equal
                    // the key's values. The first match wins.
                    foreach (var item in list)
                    {
                        if ((long)(ulong)item.GetSharedUnitInfo((SharedUnitInfo.SharedUnitInfoType)UNIT_SIMPLEMOTION_VENDORTYPE).NumericValue == unitKey.VendorCodeType
                            && (long)(ulong)item.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDOR_CODE).NumericValue == unitKey.VendorCode
                            && item.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue.Equals(unitKey.UnitConfigurationID)
                            && item.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue.Equals(unitKey.UnitVersion)
                            && item.Text.Equals(unitKey.FormName))
                        {
                            info = item;
                            break;
                        }
                    }

                    if (info != null)
                    {
                        SetCreateUnitInfo(unitKey, checkProfileInfo, null);
                    }
                    else
                    {
                        // When no list entry matches, the FXV config unit info is the fallback.
                        // Only if that is also missing is the profile marked NONEXISTENCE.
                        ProfileFXVConfigUnitInfo configUnitInfo = null;
                        configUnitInfo = GetFXVConfigUnitInfo(unitKey);

                        if (configUnitInfo != null)
                        {
                            SetCreateUnitInfo(unitKey, checkProfileInfo, null);
                        }
                        else
                        {
                            profileInfo.ProfileCondition = ProfileCondition.NONEXISTENCE;
                            SetCreateUnitInfo(unitKey, checkProfileInfo, scObject);
                        }
                    }
                    continue;
                }
                else
                {
                    // Units without a profile take their form name from the single shared info for
                    // the key. The profile fields are blanked so they do not affect the lookup.
                    SharedUnitListAllInfo netConf = GetUnitListAllInfo(unitKey, false);
                    unitKey.FormName = (netConf).Text;
                    unitKey.UnitConfigurationID = "";
                    unitKey.VendorCode = 0;
                    unitKey.UnitVersion = "";
                    SetCreateUnitInfo(unitKey, checkProfileInfo, null);
                    continue;

                }
            }
        }

        /// <summary>
        /// ペーストできるか試行する。
        /// </summary>
        /// <param name="nodes">ペースト対象のノード配列</param>
        /// <param name="pasteType">ペーストの種類</param>
        /// <param name="rectNodes">ペースト矩形</param>
        /// <returns>True:配置可、False：配置不可</returns>
        protected override bool TestPasteNodes(
			NodeCollection nodes, PasteType pasteType, ref RectangleF rectNodes)
		{
			// A null collection is rejected with ArgumentNullException before any position is
			// computed.
			if (nodes == null)
			{
				throw new ArgumentNullException();
			}

			PointF pastePoint = rectNodes.Location;
			RectangleF rectSelect =
				GetSelectedBounds(nodes, DataManager.CanUnitDispay);
			// A negative-infinity X or Y in the incoming rectangle is treated as no location. It
			// is replaced by GetPastePoint for this paste type, keeping the selection's size.
			if (Single.IsNegativeInfinity(pastePoint.X) ||
				Single.IsNegativeInfinity(pastePoint.Y))
			{
				pastePoint = GetPastePoint(pasteType);
				rectNodes = new RectangleF(
					pastePoint, rectSelect.Size);
			}

			//ユニットだけをテストする。
			bool testResult = false;
			// Text nodes never choose the anchor. A group always qualifies, and a single unit
			// qualifies only when its MoveGridgUnit flag is set. The first qualifying node sets
			// the snap and the loop stops.
			foreach (Node testNode in nodes)
			{
				//注釈の場合は飛ばす。
				if (testNode as BaseText != null)
				{
					continue;
				}

				testResult = true;

				if (testNode as BaseGroup == null)
				{
					testResult = ((IBaseShapeIF)testNode).BizService.PartsAttributes.SpecificUnitInfo.MoveGridgUnit;

				}
				
				if (testResult)
				{
                    //先頭のユニットに該当するように調整する。
                    //ユニットの中心をペースト矩形に合わせる。
                    SizeF pinOffset = testNode.PinPointOffset;
					// Maps the node's pin point into the paste rectangle and subtracts the pin
					// offset to get its top-left. Example: paste point (100,50), selection origin
					// (10,20), pin point (30,40) and offset (5,5) give (115,65).
					PointF topLeft =
						new PointF(pastePoint.X + (testNode.PinPoint.X - rectSelect.X),
							pastePoint.Y + (testNode.PinPoint.Y - rectSelect.Y));
					topLeft.X -= pinOffset.Width;
					topLeft.Y -= pinOffset.Height;
					
					PointF nearTopLeft = GetNearestGridPoint(topLeft, true, true);

					PointF pasteRectPoint = pastePoint;
					// The whole rectangle moves by the node's grid-snap delta. Example: if
					// (115,65) snaps to (120,60), the paste point (100,50) becomes (105,45).
					pasteRectPoint.X += nearTopLeft.X - topLeft.X;
					pasteRectPoint.Y += nearTopLeft.Y - topLeft.Y;
					// 貼り付け位置が図面内になるように調整する。
					if (pasteType == PasteType.Top)
					{
						bool snapX = true;
						bool snapY = true;
						// For a Top paste, snapping is turned off on any axis where it would push
						// the rectangle below zero, and the delta is recomputed with only the
						// remaining axes snapped.
						if (pasteRectPoint.X < 0)// 図面内でない場合は再設定する。
						{
							snapX = false;
						}
						if (pasteRectPoint.Y < 0)// 図面内でない場合は再設定する。
						{
							snapY = false;
						}

						// 図面外に貼り付け先がある場合
						if (!snapX || !snapY)
						{
							nearTopLeft = GetNearestGridPoint(topLeft, snapX, snapY);
							pasteRectPoint = pastePoint;
							pasteRectPoint.X += nearTopLeft.X - topLeft.X;
							pasteRectPoint.Y += nearTopLeft.Y - topLeft.Y;
						}
					}
					rectNodes.Location = pasteRectPoint;
					break;
				}
			}
			//図面範囲チェック
			return InDiagaram(pastePoint, rectNodes);
		}
		#endregion
		/// <summary>
		/// ダイアグラム上の複数のノードを選択して、コピーするときの配置の起点を出力する。
		/// </summary>
		/// <param name="nodes">選択されたノードのコレクション。</param>
		/// <param name="bUnitDisplayFlag">ユニット名の表示/非表示のフラグ</param>
		/// <returns></returns>
		protected override RectangleF GetSelectedBounds(NodeCollection nodes, bool bUnitDisplayFlag)
		{
			// Group members are measured in place of the group itself, so the bounds reflect the
			// units inside it.
			BaseGroup group = null;
			NodeCollection selectedNodeList = new NodeCollection();

			SCObject scObject = null;
			foreach (Node selectNode in nodes)
			{
				group = selectNode as BaseGroup;
				if (group != null)
				{
					selectedNodeList.AddRange(group.Nodes);
				}
				else
				{
					//ユニット名の表示オフの場合
					if (!bUnitDisplayFlag && selectNode as BaseText != null)
					{
						scObject = ((BaseText)selectNode).BizService.PartsAttributes.SCObject;
						if (base.IsEqualObjectType(scObject, ObjectType.MELSEC_LABEL))
						{
							scObject = null;
							continue;
						}
					}
					else if (selectNode as BaseText != null)
					{
						scObject = ((BaseText)selectNode).BizService.PartsAttributes.SCObject;
						if (base.IsEqualObjectType(scObject, ObjectType.MELSEC_LABEL))
						{
                            SCNetworkCable scNetwork = scObject as SCNetworkCable;
                            if( NetworkType.SIMPLM_SAFETY_MODULE == scNetwork.NetworkType)
                                continue;

                            scObject = null;
						}
					}

					selectedNodeList.Add(selectNode);
				}
			}

			//選択領域の計算
			PointF ptTuple = PointF.Empty;
			PointF ptN = PointF.Empty;
			PointF ptMax = PointF.Empty;
			PointF ptMin = PointF.Empty;

			// The first node seeds both extremes with its top-left corner. Both corners of every
			// node then widen the min and max.
			bool bFirst = true;
			foreach (Node selectNode in selectedNodeList)
			{
				//Y軸が逆なのでY軸の値の取り扱い注意
				ptTuple = new PointF(selectNode.BoundingRectangle.X, selectNode.BoundingRectangle.Y);
				ptN = new PointF(selectNode.BoundingRectangle.Right, selectNode.BoundingRectangle.Bottom);

                //ユニットがグループに所属していた場合、それを解除して座標算出
				if (selectNode.Parent as BaseGroup != null)
				{
					ptTuple = ((BaseGroup)selectNode.Parent).ConvertToModelCoordinates(ptTuple);
					ptN = ((BaseGroup)selectNode.Parent).ConvertToModelCoordinates(ptN);
				}
					
				if (bFirst)
				{
					ptMax = ptTuple;
					ptMin = ptTuple;
					bFirst = false;
				}

                //最小座標取得
                ptMin = MinPoint(ptTuple, ptMin);
                ptMin = MinPoint(ptN, ptMin);
                //最大座標取得
                ptMax = MaxPoint(ptTuple, ptMax);
                ptMax = MaxPoint(ptN, ptMax);
            }
          
			// Example: nodes spanning (10,20)-(30,40) and (25,5)-(50,15) give min (10,5) and max
			// (50,40), so the result is (10,5) with size 40x35. AwayFromZero rounding turns 12.5
			// into 13. An empty list gives an empty rectangle at the origin.
			float topLeftX = (float)Math.Round(ptMin.X, MidpointRounding.AwayFromZero);
			float topLeftY = (float)Math.Round(ptMin.Y, MidpointRounding.AwayFromZero);
			float width = (float)Math.Round(ptMax.X - ptMin.X, MidpointRounding.AwayFromZero);
			float height = (float)Math.Round(ptMax.Y - ptMin.Y, MidpointRounding.AwayFromZero);

			return new RectangleF(
				new PointF(topLeftX, topLeftY),
				new SizeF(width, height));

		}

		/// <summary>
		/// 最小座標取得
		/// </summary>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		/// <returns></returns>
		private PointF MinPoint(PointF point1, PointF point2)
		{
			// Takes each axis independently, so the result can mix X from one point with Y from
			// the other.
			float x = Math.Min(point1.X, point2.X);
			float y = Math.Min(point1.Y, point2.Y);
			return new PointF(x, y);
		}

		/// <summary>
		/// 最大座標取得
		/// </summary>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		/// <returns></returns>
		private PointF MaxPoint(PointF point1, PointF point2)
		{
			float x = Math.Max(point1.X, point2.X);
			float y = Math.Max(point1.Y, point2.Y);
			return new PointF(x, y);
		}

		/// <summary>
		/// UnitのObjectID値をクリアする。
		/// </summary>
		/// <param name="clearNodes"></param>
		private void ObjectIDOfUnitClear(NodeCollection clearNodes)
		{
			// Recurses into groups and resets the cross-object links on each unit. Base-unit ID,
			// previous and next IDs for baseless units, and the ConnectArray of FX CPU units are
			// all cleared, so pasted units carry none of the IDs they were copied with.
			foreach (Node node in clearNodes)
			{
				BaseGroup group = node as BaseGroup;
				if (group != null)
				{
					ObjectIDOfUnitClear(group.Nodes);
				}
				else
				{
					IBaseShapeIF shape = node as IBaseShapeIF;
					if (shape == null)
					{
						continue;
					}

					SCObject scObject =
						shape.BizService.PartsAttributes.GetObject();
					if (scObject == null)
					{
						continue;
					}

					SCUnit unit = scObject as SCUnit;
					if (unit != null)
					{
						unit.ObjectIDOfBaseUnit = 0;
						SCBaseless baseless = scObject as SCBaseless;
						if (baseless != null)
						{
							baseless.PrevObjectID = 0;
							baseless.NextObjectID = 0;

							SCFXCPUUnit fxCpuUnit = scObject as SCFXCPUUnit;
							if (fxCpuUnit != null)
							{
								fxCpuUnit.ConnectArray.Clear();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 配置したノードをユニット構成として配置した時の配置を行う。
		/// </summary>
		/// <param name="pasteNodes"></param>
		protected override void PasteNodeCollection(NodeCollection pasteNodes)
		{
			// Connection info is cleared and main lines are removed before anything else. An empty
			// remainder ends the paste with no message.
			base.ClearConnectInfo(pasteNodes);
			pasteNodes = base.RemoveMainLine(pasteNodes);
			if (pasteNodes.Count <= 0)
			{
				return;
			}

			PasteType pasteType = base.GetPasteType();

			SizeF offset = SizeF.Empty;
			if (!TestPaste(pasteNodes, pasteType, out offset))
			{
				//単独ユニットならば配置場所がない旨のメッセージを出す
				if (pasteNodes.Count == 1 && IsEqualObjectType(pasteNodes.First, ObjectType.MELSEC_FXV))
				{
					string[] args = { DataManager.GetConfigDiagramName() };
					DataManager.ErrorMessageManager.ShowErrorMessageBox(
						4100, args);
				}
				else
				{
					DataManager.ErrorMessageManager.ShowErrorMessageBox(
						4107);
				}
				return;
			}

			foreach (Node pasteNode in pasteNodes)
			{
				// Every node moves by the same TestPaste offset, with pin points set in
				// millimeters, so relative positions are kept.
				PointF ptPasteUps = pasteNode.PinPoint;
				ptPasteUps = new PointF(ptPasteUps.X + offset.Width, ptPasteUps.Y + offset.Height);

                ((IUnitIndependent)pasteNode).SetPinPoint(ptPasteUps, MeasureUnits.Millimeter);
			}

			//接続
			if (!CanAppendUnit(pasteNodes))
			{
				if (configModel.ErrorCode != null)
				{
					DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(
						configModel.ErrorCode);
				}
				return;
			}

			//別の構成図を接続している時の確認。
			if (!CheckAnotherUnitConfig(pasteNodes))
			{
				//hilightフラグを更新するのが目的。
				configModel.InitHighlightUnitInfo();
				return;
			}

			//配置を開始する。
			m_UndoRedoManager.Begin();

			// Source IDs must be read before ObjectIDOfUnitClear resets the links. AfterPasteUnit
			// later uses them to adjust settings.
			List<uint> copySrcIdList = GetCopySourceIdFromNode(pasteNodes);

			//ペーストデータのオブジェクトIDの値をクリアする。
			// また、ペーストできないユニットをはじく。
			try
			{
				ObjectIDOfUnitClear(pasteNodes);
				ApplyObjectData(pasteNodes, false);
			}
			catch (ExternalNotifyException er)
			{
				TraceLog.LogPrint(er);
				m_UndoRedoManager.End(FunctionType.None);
				return; // ユニットが異常な場合は配置しない。
			}

			//下位ユニットが接続できる場合は配置する。
			if (configModel.AppendChildren(pasteNodes, false) != 0)
			{
				BaseGroup group = null;
				List<object> wireNodes = new List<object>();
				foreach (Node pasteNode in pasteNodes)
				{
					//タグプレート、未接続の配線、初期値が未接続の追加ユニットの配線
					if (pasteNode as BaseText != null)
					{
						continue;
					}
					// A group's member collection goes in as one element and is handled as
					// connected. A unit whose UnitInfo is not Attachable is skipped. Any other
					// unit is handled as disconnected.
					group = pasteNode as BaseGroup;
					if (group != null)
					{
						wireNodes.Add(group.Nodes);
						MultiPartsBizService.UpdateSCobjectConnectedUnit(wireNodes);
					}
					else
					{
						UnitInfo unitInfo = ((IBaseShapeIF)pasteNode).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo;
						if (unitInfo != null)
						{
							if (!unitInfo.Attachable)
							{
								continue;
							}
						}

						wireNodes.Add(pasteNode);
                            MultiPartsBizService.UpdateSCobjectDisconnectedUnit(wireNodes);

                    }
                    // Clearing after each node means every UpdateSCobject call receives exactly
                    // one element.
                    wireNodes.Clear();
				}

				//情報を更新する。
				ModifyObjects(pasteNodes);

				//ユニットの状態を変更する。
				ChangeUnitStates(pasteNodes);
			}

			// 配置したユニットに合わせて設定値を変更する。
			AfterPasteUnit(pasteNodes, copySrcIdList);

			// 配置を終了する。
			m_UndoRedoManager.End(FunctionType.None);
		}
    }
}
