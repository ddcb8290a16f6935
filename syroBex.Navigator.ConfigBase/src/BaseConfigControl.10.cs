/*
 * Turns grouped SCObject lists into diagram nodes, and also serves the outside calls that resize
 * the diagram, set scroll bars, select objects and move the view. While building nodes, object
 * data is corrected in place first: network bases take the size of their bitmap and are re-centred
 * on the adjusted bus line. Cables are snapped to their network base and their routes are
 * straightened, and GOT channels that point at cables which no longer exist are cleared. The
 * configModel and configDiagram fields hold the shared state. Changes to the model and diagram are
 * wrapped in BeginUpdate/EndUpdate pairs, and the End call sits in a finally block.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Resources.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.Config.Data;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.ConfigBase
{
	/// <summary>
	/// 各製品のメインコントロールクラス
	/// </summary>
	public abstract partial class BaseConfigControl : UserControl, Config.Interface.Tool.IBaseUserControlDiagram, Interface.IBaseExternalNotify, Interface.IBaseMenuExternalNotify, Interface.IBaseEventExternalNotify
	{
		#region DiagramModelInterface

		/// <summary>
		/// NodeCollectionの作成
		/// </summary>
		/// <param name="scObjectList">SCObjectリスト</param>
		/// <param name="allObjectList">条件情報を保持するためのSCObjectリスト</param>
		/// <param name="updateNodes">更新されたNode</param>
		/// <returns>Nodeコレクション</returns>
		private NodeCollection CreateNodeCollection(List<List<SCObject>> scObjectList, List<List<SCObject>> allObjectList, out NodeCollection updateNodes)
		{
			NodeCollection nodes = new NodeCollection();

            if (scObjectList == null)
            {
                throw new ArgumentNullException();
            }

			// Receives the nodes of every object whose data was corrected during this pass. It is
			// a subset of the returned nodes, though those may sit inside a group.
			updateNodes = new NodeCollection();

			PartsFactory partsFactory = (PartsFactory)configModel.PartsFactory;

			// The first pass collects the ID of every network cable in all lists. A GOT channel
			// can then be checked against cables in any list, including lists handled later.
			List<uint> objectIDList = new List<uint>();

			foreach (List<SCObject> objList in scObjectList)
			{
				foreach (SCObject scObj in objList)
				{
					if (IsEqualObjectType(scObj, ObjectType.ENETWORKCABLE))
					{
                        // ネットワークケーブルのオブジェクトIDをリストに追加
						objectIDList.Add(scObj.ObjectID);
					}
				}
			}

			// The second pass turns each inner list into one BaseGroup when it holds more than one
			// object; otherwise its nodes are added to the result directly.
			foreach (List<SCObject> objList in scObjectList)
			{
				/* グループ用データリスト */
				NodeCollection groupData = new NodeCollection();

				foreach (SCObject scObj in objList)
				{
					// When set, this object's nodes are also added to updateNodes.
					bool isChanged = false;
					switch (scObj.ObjectType)
					{
						/* ネットワークベースの場合 */
						case ObjectType.ENETWORKBASE:

							SCNetworkBase networkBase = scObj as SCNetworkBase;

							if (networkBase != null)
							{
                                // Bitmapのサイズ取得 ※アップグレード後サイズ変換が正しくされない為
                                if (networkBase.NetworkType == NetworkType.CPU_Network)
                                {
                                    // The bitmap is chosen by the number of entries in
                                    // ObjectArray, and the stored size is replaced by the bitmap's
                                    // pixel size. Resizing alone does not set isChanged; only a
                                    // moved centre below does.
                                    Bitmap botmap = null;
                                    switch (networkBase.ObjectArray.Count)
                                    {
                                        case 1:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_61002;
                                            break;
                                        case 2:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_61003;
                                            break;
                                        case 3:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_61004;
                                            break;
                                        case 4:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_61005;
                                            break;
                                    }
                                    // For example, a bitmap of 120x40 against a stored size of
                                    // 118x40 rewrites ObjectSize to 120x40.
                                    if (botmap.Size.Width != networkBase.ObjectSize.Width ||
                                        botmap.Size.Height != networkBase.ObjectSize.Height)
                                    {
                                        networkBase.ObjectSize = new SizeF(botmap.Size.Width, botmap.Size.Height);
                                    }
                                }
                                else if (networkBase.NetworkType == NetworkType.ServerStation_Network)
                                {
                                    // Same resizing as the CPU case, using the server-station
                                    // bitmaps.
                                    Bitmap botmap = null;
                                    switch (networkBase.ObjectArray.Count)
                                    {
                                        case 1:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62002;
                                            break;
                                        case 2:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62003;
                                            break;
                                        case 3:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62004;
                                            break;
                                        case 4:
                                            botmap = syroBex.Navigator.Config.Resources.Properties.Resources.ID_62005;
                                            break;
                                    }
                                    if (botmap.Size.Width != networkBase.ObjectSize.Width ||
                                        botmap.Size.Height != networkBase.ObjectSize.Height)
                                    {
                                        networkBase.ObjectSize = new SizeF(botmap.Size.Width, botmap.Size.Height);
                                    }
                                }
							}

							// ObjectPoint is the centre. For example, centre (100,50) with size
							// (80,20) gives corners (60,40) and (140,60).
							PointF leftTop = new PointF(scObj.ObjectPoint.X - scObj.ObjectSize.Width / 2, scObj.ObjectPoint.Y - scObj.ObjectSize.Height / 2);
							PointF rightBottom = new PointF(scObj.ObjectPoint.X + scObj.ObjectSize.Width / 2, scObj.ObjectPoint.Y + scObj.ObjectSize.Height / 2);

							// The corners are passed by ref and may be moved; the new centre is
							// taken from the adjusted corners.
							configModel.AdjustBusLinePosition(ref leftTop, ref rightBottom);

							PointF ptCenter = new PointF((leftTop.X + rightBottom.X) / 2, (leftTop.Y + rightBottom.Y) / 2);
							// This is an exact float comparison, so any shift at all rewrites the
							// centre and marks the object as changed.
							if (scObj.ObjectPoint.Equals(ptCenter) == false)
							{
								scObj.ObjectPoint = ptCenter;

								isChanged = true;
							}

							break;

						/* ネットワークケーブルの場合 */
						case ObjectType.ENETWORKCABLE:
							SCNetworkCable networkCable = scObj as SCNetworkCable;

							if (networkCable != null)
							{
								// The base is looked up in allObjectList, so it can come from
								// outside scObjectList. The connected end is snapped first so that
								// the route check below sees the corrected endpoint.
								SCObject connectBase = GetConnectNetworkBase(allObjectList, networkCable);
								if (connectBase != null)
								{
									AdjustPoint(networkCable, connectBase);
								}

								// The full route is the start point, then the pass points, then
								// the end point.
								List<PointF> ptPass = new List<PointF>();
								bool bReverse = false;
								ptPass.Add(networkCable.Point1);
								ptPass.AddRange(networkCable.PassPointArray);
								ptPass.Add(networkCable.Point2);

								// A false result means the route has a diagonal segment or is a
								// three-point route whose start equals its end.
								if(CheckPathPoints(ptPass, out bReverse) == false)
								{
									AdjustPathPoints(networkCable, ptPass,bReverse);
								}

								// This is set for every cable that casts successfully, so its
								// nodes always go to updateNodes even if nothing moved.
								isChanged = true;
							}

							break;

						/* GOTの場合 */
						case ObjectType.EGOTUNIT:
							SCParameterGOT gotParam = (SCParameterGOT)scObj.GetParameterInfo(ParameterType.EPARAMETERGOT);
							if (gotParam != null)
							{
								foreach (SCParameterCH chParam in gotParam.CHArray)
								{
									// A connection ID of 0 is skipped. Any other ID that is not
									// one of the cable IDs gathered above is reset to 0.
									if (chParam.ConnectionObjectID != 0 && objectIDList.Contains(chParam.ConnectionObjectID) == false)
									{
										chParam.ConnectionObjectID = 0;
										isChanged = true;
									}
								}
							}

							break;
					}

					// Nodes are created after the corrections, so they reflect the adjusted data.
					NodeCollection node = partsFactory.CreateNodes(scObj);

					groupData.AddRange(node);

					if (isChanged == true)
					{
						updateNodes.AddRange(node);
					}
				}

				/* データが複数ある場合 */
				if (objList.Count > 1)
				{
					BaseGroup group = new BaseGroup(groupData);
					nodes.Add(group);
				}
				/* データが1つの場合 */
				else
				{
					// A list with one object, or an empty one, adds its nodes without a group.
					nodes.AddRange(groupData);
				}
			}

			return nodes;
		}

		/// <summary>
		/// Nodeを削除する
		/// </summary>
		/// <param name="node">削除するNode</param>
		protected void DeleteNode(Node node)
		{
			if (node == null)
			{
				throw new System.ArgumentNullException();
			}

			// A node with no parent is left alone without error.
			if (node.Parent != null)
			{
				configModel.RemoveChild(node);
			}
		}

		/// <summary>
		/// Nodeを取得する
		/// </summary>
		/// <param name="node">情報を持っているNode</param>
		/// <returns>該当のNode</returns>
		private Node GetNode(Node node)
		{
			if (node == null)
			{
				throw new ArgumentNullException();
			}

			// The node must implement IBaseShapeIF, or the cast throws. The model is then searched
			// for the node that holds the same SCObject.
			SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject();

			Node tarNode = SCObjNodeCollection.SearchNode(configModel.Nodes, scObj);

			IBasePartsShapeIF partsShape = tarNode as IBasePartsShapeIF;

			// When the argument is a BaseText and the found node is a parts shape, the shape's
			// Pair is returned instead.
			if (partsShape != null && node is BaseText)
			{
				tarNode = partsShape.Pair;
			}

			return tarNode;
		}

		/// <summary>
		/// SCObjectリストをユーザー管理用とMSF管理用に分別
		/// </summary>
		/// <param name="scObjectList">SCObjectリスト</param>
		/// <param name="userObjects">ユーザー管理用SCObjectリスト</param>
		/// <param name="msfObjects">MSF管理用SCObjectリスト</param>
		private void DistributeScObject(List<List<SCObject>> scObjectList, ref List<List<SCObject>> userObjects, ref List<List<SCObject>> msfObjects)
		{
            if (scObjectList == null)
            {
                throw new System.ArgumentNullException();
            }

			foreach (List<SCObject> objList in scObjectList)
			{
				// MSF管理
				if (objList[0].DrawOrder == -1)
				{
					msfObjects.Add(objList);
				}
				// ユーザ管理
				else
				{
					userObjects.Add(objList);
				}
			}
		}

		/// <summary>
		/// scPoints:中継点(始点は含まない。終点は含む。)
		///  x
		///  o-
		///    |
		///     -o
		///      よりチェック
		/// </summary>
		/// <param name="pts"></param>
		/// <param name="bReverse">自動調整で中継点を並び替える時にtrue</param>
		/// <returns></returns>
		private bool CheckPathPoints(List<PointF> pts,out bool bReverse) 
		{
			bool bRet = false;
			bReverse = false;
			// pts holds the start point, the pass points and the end point.
			int scPointscount = pts.Count;
			//始点の数は除く
			if (scPointscount < 3)
			{
				// With fewer than three points there are no pass points, and the route counts as
				// valid.
				return true;
			}
			//始点と終点が一緒の場合
			if (3 == scPointscount)
			{
				// Three points whose start equals the end but whose middle differs is invalid, and
				// bReverse stays false.
				if (pts[0].Equals(pts[scPointscount - 1]) == true)
				{
					if (pts[0].Equals(pts[1]) == false)
					{
						return bRet;
					}
				}
			}
			// A segment is diagonal when both X and Y differ. The first diagonal segment found
			// ends the check.
			for (int i = 0; i < scPointscount - 1; i++)
			{
				if (pts[i].X != pts[i + 1].X)
				{
					if (pts[i].Y != pts[i + 1].Y)
					{
						//中間地点以降からのチェックの場合
						if (Math.Floor(scPointscount / 2f) <= i)
						{
							bReverse = true;
						}
						return bRet;
					}
				}
			}
			// Every segment is horizontal or vertical.
			bRet = true;
			return bRet;
		}

		/// <summary>
		/// scCableの始点、終点の座標を調整する
		/// </summary>
		/// <param name="scCable"></param>
		private void AdjustPathPoints(SCNetworkCable scCable,List<PointF> ptPass, bool bReverse) 
		{
			// The finally block recomputes the cable's size and centre on every exit, including
			// the early return.
			try
			{
				/* 始点、終点の座標が同じ場合 */
				if (3 == ptPass.Count)
				{
					if (ptPass[0].Equals(ptPass[ptPass.Count - 1]))
					{
						if (ptPass[0].Equals(ptPass[1]) == false)
						{
							// The single pass point (index 0, which matches ptPass[1]) is
							// collapsed onto the start, so the whole route becomes one point.
							scCable.PassPointArray[0] = ptPass[1] = ptPass[0];
							return;
						}
					}
				}

				/* ケーブルの座標位置が斜めになっていた場合 */
				if (bReverse)
				{
					// Both lists are reversed together so their indices stay aligned and the fix
					// runs from the end point backwards. They are reversed back after the loop.
					ptPass.Reverse();
					scCable.PassPointArray.Reverse();
				}
							
				// The loop stops at Count-2 so that ptPass[i+2] exists. The first and last points
				// are never moved.
				for (int i = 0; i < ptPass.Count - 2; i++)
				{
					//描画が斜めの場合
					if ((ptPass[i].X != ptPass[i + 1].X)&&(ptPass[i].Y != ptPass[i + 1].Y))
					{
						//配線を格子状にすべく、該当箇所の配線座標を修る
						PointF arrangedPoint = new PointF();
						for (int j = 0; j < scCable.PassPointArray.Count; j++)
						{
							// The pass point is matched by value, and only the first match is
							// changed.
							if (scCable.PassPointArray[j].Equals(ptPass[i + 1]))
							{
								arrangedPoint = scCable.PassPointArray[j];
								// For example, with ptPass[i]=(10,10), a pass point at (20,30) and
								// ptPass[i+2]=(50,30), the Y values match, so the point becomes
								// (10,30): vertical from the previous point, horizontal to the
								// next. If neither X nor Y matches, the point is kept.
								if (scCable.PassPointArray[j].Y == ptPass[i + 2].Y)
								{
									arrangedPoint = new PointF(ptPass[i].X, arrangedPoint.Y);
								}
								else if (scCable.PassPointArray[j].X == ptPass[i + 2].X)
								{
									arrangedPoint = new PointF(arrangedPoint.X, ptPass[i].Y);
								}
								// ptPass is updated too, so the next segment is compared against
								// the corrected point.
								scCable.PassPointArray[j] = ptPass[i + 1] = arrangedPoint;
								break;
							}
						}
					}
				}

				/* ケーブルの座標位置が逆になっていた場合 */
				if (bReverse)
				{
					ptPass.Reverse();
					scCable.PassPointArray.Reverse();
				}
			}
			finally
			{
				// Size and centre come from the rectangle that Geometry.CreateRect builds over all
				// route points.
				RectangleF rect = Geometry.CreateRect(ptPass.ToArray());
				scCable.ObjectSize = new SizeF(rect.Width, rect.Height);
				scCable.ObjectPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
			}
		}

		/// <summary>
		/// ケーブルと接続しているSCNetworkBaseを取得
		/// </summary>
		/// <param name="scObjectList"></param>
		/// <param name="scCable"></param>
		/// <returns></returns>
		private SCObject GetConnectNetworkBase(List<List<SCObject>> scObjectList, SCNetworkCable scCable)
		{
			SCObject scObj = null;
			SCObject checkObj = null;

			// An ID of 0 means that end is unconnected. End 1 is checked first and wins if it is a
			// network base; the result is null when neither end is one.
			if (scCable.ObjectID1 != 0)
			{
				checkObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID1);
				if (checkObj != null && IsEqualObjectType(checkObj, ObjectType.ENETWORKBASE))
				{
					scObj = checkObj;
				}
			}

			if (scObj == null && scCable.ObjectID2 != 0)
			{
				checkObj = SCObjNodeCollection.SearchSCObject(scObjectList, scCable.ObjectID2);
				if (checkObj != null && IsEqualObjectType(checkObj, ObjectType.ENETWORKBASE))
				{
					scObj = checkObj;
				}
			}

			return scObj;
		}

		/// <summary>
		/// ケーブルの始点、終点の座標を調整する
		/// </summary>
		/// <param name="scCable"></param>
		/// <param name="scNetworkBase"></param>
		/// <returns></returns>
		private bool AdjustPoint(SCNetworkCable scCable, SCObject scNetworkBase)
		{
			bool isChanged = false;

			short target = 0;

			// The matching end is chosen by comparing IDs. If neither end connects to this object,
			// nothing changes and false is returned.
			if (scNetworkBase.ObjectID == scCable.ObjectID1)
			{
				target = 1;
			}
			else if (scNetworkBase.ObjectID == scCable.ObjectID2)
			{
				target = 2;
			}
			else
			{
				return isChanged;
			}

			short confNo = 0;

			if (target == 1)
			{
				// The end's PointIndex selects the connection slot on the base.
				confNo = scCable.PointIndex1;
			}
			else
			{
				confNo = scCable.PointIndex2;
			}

			// For example, a base centred at X=200 with width 160 and slot 1 gives 200-80+24+32 =
			// 176. Only X is set; Y is kept.
			float startX = scNetworkBase.ObjectPoint.X - scNetworkBase.ObjectSize.Width / 2 + (float)(24 + confNo * 32);

			if (target == 1)
			{
				if (scCable.Point1.X.Equals(startX) == false)
				{
					scCable.Point1 = new PointF(startX, scCable.Point1.Y);
					isChanged = true;
				}
			}

			if (target == 2)
			{
				if (scCable.Point2.X.Equals(startX) == false)
				{
					scCable.Point2 = new PointF(startX, scCable.Point2.Y);
					isChanged = true;
				}
			}

			if (isChanged == true)
			{
				// This recomputes the bounding size and centre in the same way as
				// AdjustPathPoints.
				List<PointF> ptPass = new List<PointF>{ scCable.Point1 };
				ptPass.AddRange(scCable.PassPointArray);
				ptPass.Add(scCable.Point2);

				RectangleF rect = Geometry.CreateRect(ptPass.ToArray());
				scCable.ObjectSize = new SizeF(rect.Width, rect.Height);
				scCable.ObjectPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
			}

			return isChanged;
		}

		#endregion
		#region IExternalNotifyのインターフェース

		/// <summary>
		/// ダイアグラムの大きさを変更する。
		/// </summary>
		/// <param name="width">ダイアグラム幅</param>
		/// <param name="height">ダイアグラム高さ</param>
		/// <returns>ステータス</returns>
		public int AutoResize(int width, int height)
		{
			// The result stays 1 unless every step succeeds, and is then 0.
			int iRet = 1;
			try
			{
				configDiagram.BeginUpdate();

				// ダイアグラムサイズ取得と最少サイズチェック
				Size szDiagram = new Size(width, height);
				// Negative values are clamped, so (-5,300) becomes (0,300).
				szDiagram = new Size((szDiagram.Width < 0) ? 0 : szDiagram.Width, (szDiagram.Height < 0) ? 0 : szDiagram.Height);
				
				// ダイアグラムサイズ設定
				AutoScrollMinSize = szDiagram;
				// The control's AutoScrollMinSize and the diagram's Size are both set to the
				// clamped size.
				configDiagram.Size = szDiagram;

				// スクロールバーの表示を修正
				ScrollBarVisible();
				
				iRet = 0;
			}
			catch (System.Exception ex)
			{
				TraceLog.LogPrint(ex);
				// The status returned by the error dialog becomes the result.
				iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25113);
			}
			finally
			{
				configDiagram.EndUpdate();
			}
			return iRet;
		}

		/// <summary>
		/// スクロールバーの表示・非表示を調整する
		/// </summary>
		protected void ScrollBarVisible()
		{
			// The view size is converted from model to client coordinates so it can be compared
			// with AutoScrollBounds.
			SizeF area = (SizeF)configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.View.Size);

			bool hScroll = configDiagram.HScroll;
			bool vScroll = configDiagram.VScroll;

			PointF origin = configDiagram.View.Origin;

			// 横方向
			if (configDiagram.AutoScrollBounds.Width >= area.Width)
			{
				configDiagram.HScroll = false;
				origin.X = 0;
			}
			else
			{
				configDiagram.HScroll = true;
			}

			// 縦方向
			if (configDiagram.AutoScrollBounds.Height >= area.Height)
			{
				configDiagram.VScroll = false;
				origin.Y = 0;
			}
			else
			{
				configDiagram.VScroll = true;
			}

			// The origin is written back and reported to DataManager only when it actually
			// changed.
			if (origin.Equals(configDiagram.View.Origin) == false)
			{
				configDiagram.View.Origin = origin;

				DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
			}

			// スクロールバーの表示が変更されていたら再描画
			if (hScroll != configDiagram.HScroll || vScroll != configDiagram.VScroll)
			{
				// The control is repainted only when a scroll bar's visibility toggled.
				this.Refresh();
			}

			// The margin is converted on every call, so it follows the current zoom.
			Size margin = (Size)configDiagram.Controller.ConvertFromModelToClientCoordinates(SCROLL_MARGIN_SIZE);
			configDiagram.InsideScrollMargins = margin;
		}

		/// <summary>
		/// シェイプ指定
		/// </summary>
		/// <param name="scObjectList"></param>
		/// <returns></returns>
		public virtual int SelectObjects(List<SCObject> scObjectList, bool moveFlg)
		{
			int iRet = 1;
			Node node = null;
			try
			{
				// A null list raises the parameter exception. It is caught below and its ErrorCode
				// is returned without showing a message.
				if (scObjectList == null)
				{
					throw new ExternalNotifyParameterException();
				}

				try
				{
					configModel.BeginUpdate();

					// The selection is replaced, not extended. Objects with no matching node are
					// skipped.
					configDiagram.Controller.SelectionList.Clear();
					foreach (SCObject scObj in scObjectList)
					{
						node = SCObjNodeCollection.SearchNode(configModel.Nodes, scObj);
						if (node != null)
						{
							configDiagram.Controller.SelectionList.Add(node);

							// 指定シェイプが画面中心になるように移動
							if (moveFlg == true)
							{
								// With moveFlg set, each found node is centred in turn, so the
								// last one found ends in view.
								MoveWindow(node);
							}
						}
					}
				}
				finally
				{
					configModel.EndUpdate();
				}

				iRet = 0;
			}
			catch (ExternalNotifyParameterException e)
			{
				TraceLog.LogPrint(e);
				iRet = e.ErrorCode;
			}
			catch (System.Exception ex)
			{
				TraceLog.LogPrint(ex);
				iRet = configModel.ErrorManager.ShowExceptionMessage(ex, 25101);
			}

			return iRet;
		}

		/// <summary>
		/// 選択されたオブジェクトを取得する
		/// </summary>
		/// <returns>SCObjectのリスト or null</returns>
		public virtual List<SCObject> GetSelectObjects()
		{
			List<SCObject> scObjectList = null;

			// On any exception, null is returned in place of the list.
			scObjectList = new List<SCObject>();

			try
			{
				scObjectList = GetSCObjects(configDiagram.Controller.SelectionList);
			}
			catch (System.Exception ex)
			{
				TraceLog.LogPrint(ex);
				scObjectList = null;
			}

			return scObjectList;
		}

		/// <summary>
		/// 全オブジェクト選択
		/// </summary>
		/// <returns>ステータス</returns>
		public virtual int SelectAllObject()
		{
			int iRet = 1;
			try
			{
				// テキスト削除は編集中の時だけ対応する
				if (configDiagram.Controller.TextEditor.IsEditing)
				{
					BaseTextEdit textEditor = (BaseTextEdit)configDiagram.Controller.TextEditor.EditBox;

					if (textEditor.Text.Length > 0)
					{
						textEditor.SelectAll();
					}
				}
				// 図形は常に対応する
				else
				{
					try
					{
						configModel.BeginUpdate();

						configDiagram.Controller.SelectAll();
					}
					finally
					{
						configModel.EndUpdate();
					}
				}

				iRet = 0;
			}
			catch (System.Exception ex)
			{
				TraceLog.LogPrint(ex);
				iRet = configModel.ErrorManager.ShowExceptionMessage(ex, 25104, 1);
			}
			return iRet;
		}

		/// <summary>
		/// オブジェクト選択解除
		/// </summary>
		protected void ClearSelectObject()
		{
			try
			{
				configModel.BeginUpdate();

				configDiagram.Controller.SelectionList.Clear();
			}
			finally
			{
				configModel.EndUpdate();
			}
		}

		/// <summary>
		/// 指定した座標を画面の中心に移動する。
		/// </summary>
		/// <param name="x">X座標</param>
		/// <param name="y">Y座標</param>
		protected void MoveWindow(float x, float y)
		{
			float ratio = configDiagram.Magnification;

			// Coordinates are clamped to at least 0. The Node overload passes the view's top-left
			// in model units.
			if (x < 0)
			{
				x = 0;
			}

			if (y < 0)
			{
				y = 0;
			}

			SizeF size = configDiagram.Model.LogicalSize;
			// AutoScrollBounds is divided by Magnification/100 to convert it to model units. For
			// example, a logical width of 2000 with bounds of 800 at 200% gives a maximum X of
			// 2000-400 = 1600.
			size.Width = size.Width - configDiagram.AutoScrollBounds.Width * 100 / ratio;
			size.Height = size.Height - configDiagram.AutoScrollBounds.Height * 100 / ratio;

			if (x > size.Width)
			{
				x = size.Width;
			}

			if (y > size.Height)
			{
				y = size.Height;
			}

			PointF point = new PointF(x, y);

			// The clamped position is snapped to the nearest grid point before the view is moved.
			point = GetNearestGridPoint(point, true, true);

			configDiagram.SetPosion(point);

		}

		/// <summary>
		/// node が画面の中心になるように表示位置を移動する
		/// </summary>
		/// <param name="selectedNode"></param>
		protected void MoveWindow(Node selectedNode)
		{
			if (selectedNode == null)
			{
				throw new System.ArgumentNullException();
			}

			float ratio = configDiagram.Magnification;

			PointF nodeCenter = selectedNode.PinPoint;

			// グループに格納されているシェイプの場合
			if (selectedNode.Parent is BaseGroup)
			{
				// The PinPoint of a shape inside a group is relative to the group, so it is
				// converted to model coordinates.
				nodeCenter = ((BaseGroup)selectedNode.Parent).ConvertToModelCoordinates(selectedNode.PinPoint);
			}

			// Half the control size in model units is subtracted. For example, width 800 at 100%
			// with a centre X of 1000 gives X = 600.
			float deltaX = nodeCenter.X - this.Width * 100 / ratio / 2;
			float deltaY = nodeCenter.Y - this.Height * 100 / ratio / 2;

			MoveWindow(deltaX, deltaY);

			return;
		}

		/// <summary>
		/// SCDataProperty の中心が画面の中心になるように表示位置を移動する
		/// </summary>
		/// <param name="dataProperty"></param>
		protected void MoveWindow(DataProperty dataProperty)
		{
			if (dataProperty == null)
			{
				throw new System.ArgumentNullException();
			}

			SystemConfigProperty systemProperty = dataProperty.ProperProperty as SystemConfigProperty;
			if (systemProperty == null)
			{
				// A ProperProperty that is not a SystemConfigProperty throws
				// NullReferenceException.
				throw new System.NullReferenceException();
			}

			PointF ptCenter = (PointF)systemProperty.CenterPoint;

			MoveWindow(ptCenter.X, ptCenter.Y);

			return;
		}

		#endregion
	}
}
