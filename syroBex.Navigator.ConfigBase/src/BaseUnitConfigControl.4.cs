/*
 * Handles the menu commands of a unit-configuration diagram: opening configuration, parameter and
 * auto-detect windows, placing and enabling the context menu, and deleting the selected parts.
 * Selection first passes through GetSelectNodesCount, which swaps each text label for its paired
 * part. Menu state then comes from the part's business service for a single selection, or from the
 * shared MultiPartsBizService for several. Windows open by raising events with argument objects;
 * the handlers write ErrorCode back, and that value becomes the method's result. Deletion runs
 * inside BeginUpdate/EndUpdate and an undo Begin/End pair, then sends unit-config and unregister
 * notifications, which throw ExternalNotifyException when a handler reports a non-NORMAL code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;


namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// 型番構成共通画面
    /// </summary>
    public abstract partial class BaseUnitConfigControl
        : BaseConfigControl
        , IBaseUserControlDiagram 
        , IBaseExternalNotify
        , IBaseMenuExternalNotify
        , IBaseEventExternalNotify
    {
        /// <summary>
        /// 削除通知失敗時のメッセージID
        /// </summary>
        private const int DeleteNotifyErrorMessageID = 24834;

        #region エラーリトライ回避のため、メニュー処理用オーバーライド

        /// <summary>
        /// Needs exactly one selected part (text labels count as their paired part), otherwise
        /// returns 0. GetRelationUnitConfigID fills two dictionaries from the part's
        /// PartsModuleUnitSetting parameters, and the window opens only when addCCIEFLuts ends up
        /// non-empty. Any exception is logged, and the value returned by ShowExceptionMessage
        /// becomes the result.
        /// </summary>
        public virtual int OpenCCIEFBasicConfigWindow()
        {
            // Stays 1 and is returned as-is when the selected part has no entries in addCCIEFLuts.
            int result = 1;

            try
            {
                // Despite its name this returns the normalized selection, not a number; Count is
                // checked so that a part selected through its label still counts as one.
                NodeCollection selectNodesCount = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                if (1 != selectNodesCount.Count)
                {
                    return 0;
                }
                IBaseShapeIF partsShape = selectNodesCount.First as IBaseShapeIF;
                Dictionary<uint, ObjectID> addCCIEFModuls = new Dictionary<uint, ObjectID>();
                Dictionary<uint, ObjectID> addCCIEFLuts = new Dictionary<uint, ObjectID>();
                SCObject parent = partsShape.BizService.PartsAttributes.GetObject();
                this.GetRelationUnitConfigID(parent, ParameterType.PartsModuleUnitSetting, addCCIEFModuls, addCCIEFLuts);
                // Only the second dictionary decides whether a CCIEF basic window is opened; the
                // first is filled but not read here.
                if (0 < addCCIEFLuts.Count)
                {
                    // Opens through the connect-point overload, asking for CCIEFMaster points
                    // whose system config type is CCIEFBasicConfigWindow.
                    result = this.OpenConfigWindow(partsShape, ConnectPointType.CCIEFMaster, ObjectType.CCIEFBasicConfigWindow);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, (int)MessageID.NVCONFIG_MSG_0463, (int)syroBex.Navigator.ConfigBase.Component.CommonConst.AssemblyOffset.PLUGIN_BASE);
            }

            return result;
        }

        /// <summary>
        /// 自動検出メニュー( 開く )
        /// </summary>
        /// <returns>エラーコード</returns>
        public virtual int AutoVerifying()
        {
            // Uses the same guards as OpenConfigWindow(IBaseShapeIF) but raises the detect event
            // instead of the open-window event. Returns 0 when the selection is not a single part,
            // when the part cannot be configured, or when no unit config ID is set.
            int result = 1;
            try
            {
                NodeCollection selectNodes = this.GetSelectNodesCount(configDiagram.Controller.SelectionList);
                if (1 != selectNodes.Count) return 0;

                IAffectedOtherConfig bizService = (selectNodes.First as IBaseShapeIF).BizService as IAffectedOtherConfig;

                ConfigInfoEventArgs args = new ConfigInfoEventArgs();

                //型番構成できない場合はなにもしない
                if (bizService == null) return 0;

                ConfigInfo lConfigInfo = bizService.GetConfigInfo();
                // A UnitConfigID equal to a freshly constructed ObjectID is treated as "not set",
                // the same as null.
                if (lConfigInfo == null || lConfigInfo.UnitConfigID == null || lConfigInfo.UnitConfigID.Equals(new ObjectID())) return 0;

                args.ConfigrationInfo = lConfigInfo;
                // The event handler writes ErrorCode into args, and that code is what the menu
                // command returns.
                OnDitectConfigDataEvent(args);

                result = args.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, (int)MessageID.NVCONFIG_MSG_0463, (int)syroBex.Navigator.ConfigBase.Component.CommonConst.AssemblyOffset.PLUGIN_BASE);
            }

            return result;
        }

        /// <summary>
        /// 自動検出メニュー( 状態 )
        /// </summary>
        /// <returns></returns>
        public MenuStatus CanOpenAutoVerifying()
        {
            // Starts at Disable, so text editing or any exception leaves the menu item disabled.
            MenuStatus status = MenuStatus.Disable;
            try
            {
                // テキスト編集中はメニュー無効
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // An undefined MenuKind would throw inside GetMenuItemStatus; the catch here
                    // logs it and keeps Disable.
                    status = this.GetMenuItemStatus(MenuKind.AutoVerifyMenu);
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return status;
        }
        /// <summary>
        /// パラメーター画面表示
        /// </summary>
        /// <returns></returns>
        protected int OpenParameterWindow(IBaseShapeIF partsShape)
        {
            // Only the part's SCObject ObjectID is passed on; the result is whatever ErrorCode the
            // event handler sets.
            ParameterEventArgs args = new ParameterEventArgs();
            SCObject lSCObject = partsShape.BizService.PartsAttributes.GetObject();
            args.ObjectId = lSCObject.ObjectID;
            OnOpenParameterWindowEvent(args);
            return args.ErrorCode;
        }
        /// <summary>
        /// ショートカットメニュー表示
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected void ShowNodeContextMenu(MouseEventArgs e)
        {
            // IsShortCutMenu is true only while the open-context-menu event is being raised, so
            // handlers can tell this call from other ways of opening the menu.
            this.IsShortCutMenu = true;
            OpenContextMenuEventArgs lOpenContextMenuEventArgs = new OpenContextMenuEventArgs();
            // e.X and e.Y are relative to configDiagram, so they are converted to screen
            // coordinates before being handed on.
            Point point = this.configDiagram.PointToScreen(new Point(e.X, e.Y));
            lOpenContextMenuEventArgs.MouseLocation = point;
            OnOpenContextMenuEvent(lOpenContextMenuEventArgs);
            this.IsShortCutMenu = false;
        }

        /// <summary>
        /// ノードに対してメニュー表示位置を算出し、表示
        /// </summary>
        protected virtual void ShowNodeContextMenu()
        {
            // This overload takes no mouse position; it places the menu at the top-left of the
            // selected node, and it does nothing when the selection is empty.
            if (this.configDiagram.Controller.SelectionList.Count <= 0) return;

            Node node = null;
            // Picks the last selected non-text node (or a lone label's pair) as the anchor.
            node = this.GetPairNodeFromLastNode(this.configDiagram.Controller.SelectionList);

            SizeF distance;
            PointF pt2 = PointF.Empty;
            // Bus lines, connectors and lines take the top-left of their bounding rectangle
            // directly.
            if ((node is BaseBusLine) || (node is Syncfusion.Windows.Forms.Diagram.ConnectorBase) || (node is BaseLine))
            {
                pt2.X = node.BoundingRectangle.Left;
                pt2.Y = node.BoundingRectangle.Top;
            }
            else
            {
                // For other nodes PinPoint minus PinPointOffset gives the top-left corner.
                // Example: PinPoint (100,50) with offset (20,10) gives (80,40).
                distance = node.PinPointOffset;
                //Pinに対する位置のため、Node矩形左上の位置に補正
                PointF pt1 = node.PinPoint;
                pt2.X = pt1.X - distance.Width;
                pt2.Y = pt1.Y - distance.Height;
            }

            // The point so far is in model coordinates; everything after this is in diagram client
            // coordinates.
            pt2 = this.configDiagram.Controller.ConvertFromModelToClientCoordinates(pt2);

            // Only the node's size comes from BoundingRectangle; its corner is the converted
            // point, so the visibility test below works in client coordinates.
            RectangleF nodeRect = new RectangleF(pt2.X, pt2.Y, node.BoundingRectangle.Width, node.BoundingRectangle.Height);
            // When the node lies entirely outside the visible area, the menu falls back to the
            // view origin so it still appears on screen.
            if (IsInValidShortCutMenu(nodeRect))
            {
                //表示できる位置にショートカットメニューの表示位置を変更
                pt2 = this.configDiagram.Controller.ConvertFromModelToClientCoordinates(this.configDiagram.View.Origin);
            }
            else
            {
                // Within the visible area, the point is shifted by the diagram control's Location
                // before being converted to screen coordinates below.
                pt2.X += this.configDiagram.Location.X;
                pt2.Y += this.configDiagram.Location.Y;
            }

            OpenContextMenuEventArgs lOpenContextMenuEventArgs = new OpenContextMenuEventArgs();      
            // Fractional client coordinates are truncated toward zero when converted to int.
            Point p1 = new Point((int)pt2.X, (int)pt2.Y);
            lOpenContextMenuEventArgs.MouseLocation = this.configDiagram.PointToScreen(p1);
           

            OnOpenContextMenuEvent(lOpenContextMenuEventArgs);
        }


        /// <summary>
        /// 最終ノードからショートカットメニュー用のNode取得
        /// </summary>
        /// <param name="nodes"></param>
        protected Node GetPairNodeFromLastNode(NodeCollection nodes)
        {
            // With one node, a text label is replaced by its pair. With several, the scan runs
            // backwards from the last node and stops at the first non-text node. Example: [PartA,
            // LabelB] gives PartA. If every node is a label, the last node (a label) is returned
            // unchanged.
            Node plastNode = nodes.Last;
            Node node = null;

            if (1 == nodes.Count)
            {
                node = nodes.First;
                if (node is BaseText)
                    plastNode = ((BaseText)node).Pair;
                else
                    plastNode = node;
            }
            else
            {
                // Starting index is the position of the last element, so the most recently
                // selected non-text node wins.
                for (int index = nodes.IndexOf(nodes.Last); 0 <= index; index--)
                {
                    node = nodes[index];
                    if (!(node is BaseText))
                    {
                        plastNode = node;
                        break;
                    }
                }
            }

            return plastNode;
        }
        /// <summary>
        /// ショートカットメニュー表示可能判定
        /// TRUE：表示できない　FALSE：表示できる
        /// </summary>
        /// <param name="nodeRect">ショートカット表示位置</param>
        /// <returns>
        /// TRUE：表示できない　FALSE：表示できる</returns>
        protected bool IsInValidShortCutMenu(RectangleF nodeRect)
        {
            // Returns true only when the rectangle lies completely outside one edge of the visible
            // area; any partial overlap counts as displayable. Example: with a visible area from
            // (0,0) to (800,600) in client coordinates, a rectangle whose Left is 820 gives true.
            bool result = false;

            PointF origenPoint
                = this.configDiagram.Controller.ConvertFromModelToClientCoordinates(this.configDiagram.View.Origin);

            // The far corner is View.Origin plus the AutoScrollBounds size, built in model
            // coordinates and then converted like the origin.
            PointF endPoint = new PointF(
                this.configDiagram.View.Origin.X + this.configDiagram.AutoScrollBounds.Width,
                this.configDiagram.View.Origin.Y + this.configDiagram.AutoScrollBounds.Height
                );

            PointF endPoint2 = this.configDiagram.Controller.ConvertFromModelToClientCoordinates(endPoint);

            // Each branch tests one side: entirely left, right, above or below the visible area.
            if (origenPoint.X > nodeRect.Right)
            {
                result = true;
            }
            else if (endPoint2.X < nodeRect.Left)
            {
                result = true;
            }
            else if (origenPoint.Y > nodeRect.Bottom)
            {
                result = true;
            }
            else if (endPoint2.Y < nodeRect.Top)
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// 指定したメニュー項目の状態を取得する
        /// </summary>
        /// <param name="menuKind">メニュー種別</param>
        /// <returns>M_NORMAL メニュー表示<br></br>
        /// M_DISABLE 無効<br></br>
        /// </returns>
        protected MenuStatus GetMenuItemStatus(MenuKind menuKind)
        {
            MenuStatus menuStatus = MenuStatus.Disable;
            // MenuKind values outside the enum throw ArgumentOutOfRangeException instead of
            // falling through to a lookup.
            if (false == Enum.IsDefined(typeof(MenuKind), menuKind))
            {
                throw new ArgumentOutOfRangeException();
            }
            NodeCollection nodes = GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
            if (0 >= nodes.Count)
            {  //部品なし
                // With no part selected, the diagram-wide default from the data set's MenuList is
                // used.
                menuStatus = this.DataManager.DataSet.MenuList[menuKind];
            }
            else if (1 == nodes.Count)
            {  //部品1つ
                // With one part, the status comes from that part's own business service.
                menuStatus = ((IBasePartsBizService)((IBaseShapeIF)this.configDiagram.Controller.SelectionList.First).BizService).GetShortCutMenu(menuKind);
            }
            else
            {  //複数選択
                // The shared multi-selection service must receive the current nodes before
                // GetShortCutMenu is called, because it answers for whatever SelectNodes holds.
                MultiPartsBizService.SelectNodes = nodes;
                menuStatus = ((IBasePartsBizService)MultiPartsBizService).GetShortCutMenu(menuKind);
            }

            return menuStatus;
        }

        /// <summary>
        /// Groupは省いた中身のNode一覧
        /// </summary>
        /// <param name="nodeCollection">選択部品数</param>
        /// <returns>Node一覧</returns>
        protected virtual NodeCollection GetSelectNodesCount(NodeCollection nodeCollection)
        {
            // Each text label in the selection is replaced by its paired part, so callers see
            // parts only.
            BaseNodeCollection nodes = new BaseNodeCollection();
            foreach (Node objNode in nodeCollection)
            {
                BaseText baseText = objNode as BaseText;
                if (baseText != null)
                {
                    //テキストの場合はペアの部品を設定
                    nodes.Add(baseText.Pair);
                }
                else
                {
                    nodes.Add(objNode);
                }
            }

            NodeCollection nodesTmp = new NodeCollection();
            // The BaseNodeCollection is copied into a plain NodeCollection, which is the declared
            // return type.
            nodesTmp.AddRange(nodes);

            return nodesTmp;
        }

        /// <summary>
        /// 型番構成画面表示
        /// </summary>
        /// <param name="partsShape">部品図クラス</param>
        /// <returns>エラーコード</returns>
        protected int OpenConfigWindow(IBaseShapeIF partsShape)
        {
            // Returns NORMAL, not an error, when the part cannot be configured or has no unit
            // config ID set; otherwise returns the handler's ErrorCode.
            int result = ErrorCode.NORMAL;

            IAffectedOtherConfig bizService = partsShape.BizService as IAffectedOtherConfig;

            ConfigInfoEventArgs args = new ConfigInfoEventArgs();

            //型番構成できない場合はなにもしない
            if (bizService == null)
            {
                return result;
            }

            ConfigInfo lConfigInfo = bizService.GetConfigInfo();
            if (null == lConfigInfo
                || lConfigInfo.UnitConfigID == null
                || lConfigInfo.UnitConfigID.Equals(new ObjectID()))

            {
                return result;
            }

            args.ConfigrationInfo = lConfigInfo;
            OnOpenConfigWindowEvent(args);
            result = args.ErrorCode;

            return result;
        }

        /// <summary>
        /// 型番構成画面表示(コネクトポイント一致)
        /// </summary>
        /// <param name="partsShape">部品図クラス</param>
        /// <param name="lConnectPointType">コネクトポイントのタイプ</param>
        /// <returns>エラーコード</returns>
        protected int OpenConfigWindow(
            IBaseShapeIF partsShape,
            ConnectPointType lConnectPointType,
            ObjectType ObjType)
        {
            // ModuleUnit and EBASEUNIT parts take their config info directly from their business
            // service. For other parts, each connection point whose type matches the request
            // yields up to two candidates from the PartsModuleUnitSetting parameter at the same
            // index. No candidate returns 1, exactly one is opened directly, and several go
            // through a selection dialog first.
            int result = 1;

            // These hold the most recently found candidate, which is what gets opened when there
            // is exactly one.
            ObjectID relationUnitConfigID = new ObjectID();
            uint relationObjectID = 0;
            int pDefCount = 0;

            ConfigInfoEventArgs args = new ConfigInfoEventArgs();
            ConfigInfo configInfo = null;
            List<ConfigInfo> lConfigInfoList = new List<ConfigInfo>();

            //型番構成できない場合は、はなにもしない
            if (ObjectType.ModuleUnit == partsShape.BizService.PartsAttributes.SCObject.ObjectType
                || ObjectType.EBASEUNIT == partsShape.BizService.PartsAttributes.SCObject.ObjectType)
            {
                IAffectedOtherConfig lbizService = partsShape.BizService as IAffectedOtherConfig;
                if (lbizService == null)
                {
                    // A ModuleUnit or EBASEUNIT part without IAffectedOtherConfig returns 0,
                    // unlike the other early exits in this method, which return 1.
                    return 0;
                }

                ConfigInfo lConfigInfo = lbizService.GetConfigInfo();
                relationUnitConfigID = lConfigInfo.UnitConfigID;
                relationObjectID = lConfigInfo.ObjectID;
            }
            else
            {
                // Parts without a LinkOf connection-point property have nothing to open and return
                // 1.
                SCPropertyConnectionPoint cp = partsShape.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.LinkOf) as SCPropertyConnectionPoint;

                if (null == cp)
                {
                    return result;
                }
                // cnt2 indexes ConnectionTypeArray, ConnectionType2ndArray and the parameter list
                // in parallel, so it must advance once per connection point.
                int cnt2 = 0;
                foreach (ConnectPointType ptype in cp.ConnectionTypeArray)
                {
                    ConnectPointType lptype = ptype;
                    // The secondary type replaces the primary one only when a secondary list
                    // exists, its entry at this index is valid, and the primary type does not
                    // already match. Example: primary A, secondary CCIEFMaster, requested
                    // CCIEFMaster gives a match through the secondary type.
                    if (0 < cp.ConnectionType2ndArray.Count && ConnectPointType.Invalid != cp.ConnectionType2ndArray[cnt2] && ptype != lConnectPointType)
                    {
                        lptype = cp.ConnectionType2ndArray[cnt2];
                    }
                    if (lptype == lConnectPointType)
                    {
                        //調査するのはUnitConfigId
                        SCParameterUnit scparam = partsShape.BizService.PartsAttributes.GetObject().GetParameterInfo(ParameterType.PartsModuleUnitSetting, cnt2) as SCParameterUnit;

                        if (null == scparam)
                        {
                            // Incremented here because continue skips the increment at the bottom
                            // of the loop.
                            cnt2++;
                            continue;
                        }
                        // A non-zero relation object ID means this slot refers to a related
                        // configuration.
                        if (0 != scparam.RelatioinObjectID)
                        {
                            // INSUITE定義
                            if (ConnectPointType.CCIEFMaster != lConnectPointType)
                            {
                                relationObjectID = scparam.RelatioinObjectID;
                                relationUnitConfigID = scparam.RelationUnitConfigID;

                                configInfo = new ConfigInfo(relationUnitConfigID, relationObjectID);
                                lConfigInfoList.Add(configInfo);
                                pDefCount++;
                            }
                            // CCIEF定義
                            else
                            {
                                // For CCIEF the system config type is looked up via
                                // GetSystemConfigType, and the slot counts only when it equals the
                                // requested window type.
                                SystemConfigTypeEventArgs args2 = new SystemConfigTypeEventArgs();
                                args2.SystemConfigID = scparam.RelationUnitConfigID;
                                this.GetSystemConfigType(args2);
                                if (ObjType == args2.ObjectType)
                                {
                                    relationObjectID = scparam.RelatioinObjectID;
                                    relationUnitConfigID = scparam.RelationUnitConfigID;

                                    configInfo = new ConfigInfo(relationUnitConfigID, relationObjectID);
                                    lConfigInfoList.Add(configInfo);
                                    pDefCount++;
                                }
                            }
                        }

                        // The second relation slot follows the same rules as the first, so a
                        // single connection point can add two candidates.
                        if (0 != scparam.RelatioinObjectID2)
                        {
                            // INSUITE定義
                            if (ConnectPointType.CCIEFMaster != lConnectPointType)
                            {
                                relationObjectID = scparam.RelatioinObjectID2;
                                relationUnitConfigID = scparam.RelationUnitConfigID2;

                                configInfo = new ConfigInfo(relationUnitConfigID, relationObjectID);
                                lConfigInfoList.Add(configInfo);
                                pDefCount++;
                            }
                            // CCIEF定義
                            else
                            {
                                SystemConfigTypeEventArgs args2 = new SystemConfigTypeEventArgs();
                                args2.SystemConfigID = scparam.RelationUnitConfigID2;
                                this.GetSystemConfigType(args2);
                                if (ObjType == args2.ObjectType)
                                {
                                    relationObjectID = scparam.RelatioinObjectID2;
                                    relationUnitConfigID = scparam.RelationUnitConfigID2;

                                    configInfo = new ConfigInfo(relationUnitConfigID, relationObjectID);
                                    lConfigInfoList.Add(configInfo);
                                    pDefCount++;
                                }
                            }
                        }
                    }
                    cnt2++;
                }
                //開くために必要な情報は取れませんでした
                if (0 >= pDefCount)
                {
                    return result;
                }
                //候補の選択ダイアログを表示する
                else if (1 < pDefCount)
                {
                    // The dialog receives the last candidate's unit config ID together with the
                    // part's own ObjectID.
                    ConfigInfoEventArgs args1 = new ConfigInfoEventArgs();
                    uint lSCObjectID = partsShape.BizService.PartsAttributes.SCObject.ObjectID;
                    ConfigInfo lConfigInfo = new ConfigInfo(relationUnitConfigID, lSCObjectID);
                    args1.ConfigrationInfo = lConfigInfo;

                    // CCIEF定義
                    if (ObjectType.CCIEFBasicConfigWindow == ObjType)
                    {
                        //接続される側がConfigしないようにeventを投げる
                        OnOpenDialogForCCIEFBasicSelectPortConfigEvent(args1);
                    }
                    else if (ObjectType.CCIEFArrayConfigWindow == ObjType)
                    {
                        //CCIEF配列
                        OnOpenDialogForSelectPortConfigEvent(args1);
                    }

                    // Any non-NORMAL code from the dialog, such as closing it without a choice,
                    // ends with 0.
                    if (ErrorCode.NORMAL != args1.ErrorCode)
                    {
                        //何も選択しないで閉じたら終了
                        return 0;
                    }

                    //選択ダイアログを経由した時だけ下記が有効でよい
                    relationObjectID = 0;
                    // Only the first chosen ID is used; it is matched against the candidates, and
                    // if several match, the last match wins.
                    ObjectID lUnitObjectIDList = args1.ObjectListInfo[0];
                    foreach (var ilConfigInfoList in lConfigInfoList)
                    {
                        if (ilConfigInfoList.UnitConfigID.Equals(lUnitObjectIDList))
                        {
                            relationUnitConfigID = lUnitObjectIDList;
                            relationObjectID = ilConfigInfoList.ObjectID;
                        }
                    }
                    // A chosen ID that matches no candidate leaves relationObjectID at 0, and
                    // nothing is opened.
                    if (0 == relationObjectID) return 0;
                }
            }

            configInfo = new ConfigInfo(relationUnitConfigID, relationObjectID);
            if (null == configInfo)
            {
                return 0;
            }
            // Whatever path was taken, an unset unit config ID ends with 0 instead of opening a
            // window.
            if (null == configInfo.UnitConfigID || configInfo.UnitConfigID.Equals(new ObjectID()))
            {
                return 0;
            }

            args.ConfigrationInfo = configInfo;

            // The handler opens the window and reports its outcome through args.ErrorCode.
            OnOpenConfigWindowEvent(args);

            result = args.ErrorCode;

            return result;
        }

        /// <summary>
        /// 型番構成画面表示(コネクトポイント一致)
        /// </summary>
        /// <param name="partsShape">部品図クラス</param>
        /// <param name="lConnectPointType">コネクトポイントのタイプ</param>
        /// <returns>エラーコード</returns>
        protected virtual int OpenConfigWindowEX(
            IBaseShapeIF partsShape,
            ConnectPointType lConnectPointType
)
        {
            // This base version does nothing and returns 0; derived classes can override it.
            return 0;
        }

        #endregion エラーリトライ回避のため、メニュー処理用オーバーライド

        #region 部品配置削除

        /// <summary>
        /// 削除メニュー
        /// </summary>
        /// <returns>エラーコード</returns>
        public virtual int DeleteObject()
        {
            // Any exception from deletion, including ExternalNotifyException from the
            // notifications, is logged and shown, and the result is what ShowExceptionMessage
            // returns.
            int result = 1;

            try
            {
                this.DeleteObjects(this.configDiagram.Controller.SelectionList);
                result = ErrorCode.NORMAL;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, (int)MessageID.NVCONFIG_MSG_0508, (int)syroBex.Navigator.ConfigBase.Component.CommonConst.AssemblyOffset.PLUGIN_BASE);
            }

            return result;
        }

        /// <summary>
        /// 選択されている部品を削除する
        /// </summary>
        /// <param name="deleteNodes">削除
        ///             対象部品ノード</param>
        protected virtual void DeleteObjects(NodeCollection deleteNodes)
        {
            try
            {
                // A null collection throws, but the outer finally still runs its tooltip update
                // first.
                if (null == deleteNodes)
                {
                    throw new ArgumentNullException();
                }

                if (0 >= deleteNodes.Count)
                {
                    return;
                }

                //テキスト編集中
                if (this.configDiagram.Controller.TextEditor.IsEditing)
                {
                    //編集中内容が存在した場合のみ文字を削除する
                    if (0 < this.configDiagram.Controller.TextEditor.CurrentText.Length)
                    {
                        ((BaseTextEdit)this.configDiagram.Controller.TextEditor.EditBox).ClearSelection();
                    }
                    return;
                }
                //トリニティ型上下配列削除の場合はメッセージを出す
                if (IsTrinityCollection(deleteNodes) && DialogResult.No == DataManager.ErrorMessageManager.ShowErrorMessageBox(MessageID.NVCONFIG_MSG_1003))
                {
                    return;
                }

                try
                {
                    // 階層コンバートのため、Redraw処理を止める
                    BaseNodeCollection tmpDeleteNodes = null;
                    try
                    {
                        // Redrawing is suspended for the whole structural change; EndUpdate sits
                        // in a finally so it resumes even when deletion throws.
                        this.configDiagram.BeginUpdate();

                        // Paired with End(FunctionType.DELETE) below, so the undo manager brackets
                        // the expanded deletion, including the extra nodes from GetDeleteAllNodes.
                        this.m_UndoRedoManager.Begin();

                        //ユニット型番を更新する部品があったら同時に削除する
                        tmpDeleteNodes = this.GetDeleteAllNodes(deleteNodes) as BaseNodeCollection;

                        //メイン通信部品だったら後処理（配線削除）を行う
                        ChangeConnectionMainLine(tmpDeleteNodes, ConnectType.DisConnect);

                        DeleteNodes(tmpDeleteNodes);

                        // 部品の削除時にグループ化領域の再生成を行う
                        this.configModel.ReCreateGroups(true);

                        //部品選択解除
                        this.configDiagram.Controller.SelectionList.Clear();
                    }
                    finally
                    {
                        this.configDiagram.EndUpdate();
                    }

                    //更新対象ノード取得し、その他の部品更新
                    this.ModUpdateNodes();

                    // Unit-config disconnect is sent before object unregistration. Either one
                    // throws on a non-NORMAL code, which skips disposal and the undo End.
                    this.DeleteUnitConfigNotify(tmpDeleteNodes);

                    //配線の接続部品とその他部品の接続切りをExternalNotifyで行う
                    this.DeleteObjectNotify(tmpDeleteNodes);

                    //生成したリソース削除
                    BaseUtilities utils = new BaseUtilities();
                    // Disposal comes after both notifications because they still read SCObjects
                    // through the nodes' business services.
                    utils.DisposeNodes(tmpDeleteNodes);

                    this.m_UndoRedoManager.End(FunctionType.DELETE);
                }
                finally
                {
                    // The diagram is refreshed whether or not the notifications succeeded.
                    this.configDiagram.Refresh();
                }
            }
            finally
            {
                // ShowToolTip is called with false at the current mouse location on every exit,
                // including early returns and exceptions.
                PointF p = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
                ShowToolTip(p, false);
            }  

            //ModUpdateNodeで更新を取りきれていないものを削除して終了
            this.configModel.UpdateNodeCollection.Clear();
        }

        /// <summary>
        /// 削除部品を外部へ通知する
        /// </summary>
        /// <param name="deleteNodes">削除部品ノード</param>
        protected virtual void DeleteObjectNotify(NodeCollection deleteNodes)
        {
            // Converts the nodes to SCObjects marked UnregisterObject and raises the delete event.
            // Throws ExternalNotifyException when the handler reports failure.
            if (null == deleteNodes)
            {
                throw new ArgumentNullException();
            }

            if (0 >= deleteNodes.Count)
            {
                return;
            }
            // 外部通知部の削除処理に引き渡すために、ノードの一覧をSCObjectの一覧に変換
            SCObjectEventArgs args = new SCObjectEventArgs();
            args.AddObjects(GetSCObjects(deleteNodes), OperationType.UnregisterObject);

            #region 削除(モジュール)
            // ベースユニットを削除する場合はバッファのクリアを設定
            foreach (SCObject item in args.SCObjectList)
            {
                // Deleting any EBASEUNIT sets IsClearBuffer; one match is enough, so the loop
                // stops there.
                if (item.ObjectType == ObjectType.EBASEUNIT)
                {
                    args.IsClearBuffer = true;
                    break;
                }
            }
            #endregion

            OnDeleteObjectsEvent(args);

            if (args.ErrorCode != ErrorCode.NORMAL)
            {
                throw new ExternalNotifyException(args.ErrorCode, DeleteNotifyErrorMessageID);
            }
            // Effect counts change only after the handler has accepted the deletion.
            ChangeEffectsObjectCount(deleteNodes);
        }

        /// <summary>
        /// 削除部品を外部へ通知する(加算試行用)
        /// </summary>
        /// <param name="deleteNodes">削除
        ///             対象部品ノード</param>
        protected void DeleteObjectInfinity(NodeCollection deleteNodes)
        {
            // Same as DeleteObjectNotify, except that IsClearBuffer is never set, even when an
            // EBASEUNIT is among the nodes.
            if (null == deleteNodes)
            {
                throw new ArgumentNullException();
            }

            if (0 >= deleteNodes.Count)
            {
                return;
            }
            // 外部通知部の削除処理に引き渡すために、ノードの一覧をSCObjectの一覧に変換
            SCObjectEventArgs args = new SCObjectEventArgs();
            args.AddObjects(GetSCObjects(deleteNodes), OperationType.UnregisterObject);

            OnDeleteObjectsEvent(args);

            if (args.ErrorCode != ErrorCode.NORMAL)
            {
                throw new ExternalNotifyException(args.ErrorCode, DeleteNotifyErrorMessageID);
            }
            ChangeEffectsObjectCount(deleteNodes);
        }

        /// <summary>
        /// UnitConfig変更通知
        /// </summary>
        /// <param name="deleteNodes">削除対象部品ノード</param>
        protected void DeleteUnitConfigNotify(NodeCollection deleteNodes)
        {
            // Sends a Disconnect-mode unit-config change for the deleted parts. Parts whose
            // UnitConfigID equals a new ObjectID are skipped, and the event is raised even when
            // every part was skipped.
            if (null == deleteNodes)
            {
                throw new ArgumentNullException();
            }

            if (0 >= deleteNodes.Count)
            {
                return;
            }

            ChangeUnitConfigEventArgs args = new ChangeUnitConfigEventArgs();

            args.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.Disconnect;

            foreach (Node objNode in deleteNodes)
            {
                IBaseShapeIF partsShape = null;
                partsShape = (IBaseShapeIF)objNode;
                if (null != partsShape)
                {
                    SCObject lSCObject = partsShape.BizService.PartsAttributes.GetObject();
                    lSCObject.GetPropertyInfo(PropertyType.UnitConfigID);
                    ObjectID scuid = lSCObject.UnitConfigID;
                    if (scuid.Equals(new ObjectID()))
                    {
                        continue;
                    }

                    // ObjectList and UnitConfigIDList grow together, so entries at the same index
                    // belong to the same part.
                    args.ObjectList.Add(lSCObject);
                    args.UnitConfigIDList.Add(scuid);
                }

            }
            OnUpdateConnectionEvent(args);

            // A failure code from the handler becomes ExternalNotifyException with the
            // delete-notify message ID, which DeleteObject catches and shows.
            if (args.ErrorCode != ErrorCode.NORMAL)
            {
                throw new ExternalNotifyException(args.ErrorCode, DeleteNotifyErrorMessageID);
            }
        }
        #endregion
    }
}
