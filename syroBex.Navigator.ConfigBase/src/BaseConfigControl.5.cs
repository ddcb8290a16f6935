/*
 * Decides whether diagram menu items are enabled, opens unit configuration windows, places the
 * context menu and deletes selected parts. Most availability checks return Unusable while label
 * text is being edited and otherwise ask GetMenuItemStatus, which picks its source by how many
 * parts are selected. The window-opening and auto-verifying methods expand the selection through
 * GetSelectNodesCount, require exactly one part, build a ConfigInfo and raise an event whose
 * handler reports back through ErrorCode. DeleteObjects asks the user to confirm when linked
 * compositions are found, then removes the nodes inside one undo unit and notifies listeners of
 * the removed parts. The MenuStatus checks log and swallow exceptions, while the int-returning
 * methods pass them to ShowExceptionMessage and return its value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// 各パーツの設定コントロールの基底クラスです。
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region パブリック メソッド
      

        /// <summary>
        /// Undo操作可能か判定する。
        /// </summary>
        /// 
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanUndo()
        {
            // Starts as Unusable, so an exception caught below leaves the menu item disabled.
            MenuStatus result = MenuStatus.Unusable;

            try
            {
                // While a label is being edited, Undo acts on the edit box's own text, so only its
                // CanUndo matters. If editing is active but the edit box cannot undo, neither
                // branch runs and the result stays Unusable.
                if (configDiagram.Controller.TextEditor.IsEditing
                    && configDiagram.Controller.TextEditor.EditBox.CanUndo)
                {
                    result = MenuStatus.Usable;
                }
                else if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // Handlers of the CanUndo event answer by setting CanUndoRedo and ErrorCode on
                    // these arguments.
                    UndoRedoStateEventArgs eventArgs = new UndoRedoStateEventArgs();
                    OnCanUndoEvent(eventArgs);
                    if (eventArgs.ErrorCode != 0)
                    {
                        // A nonzero ErrorCode from a handler becomes an exception, so it is logged
                        // by the catch below and the item stays Unusable.
                        throw new ExternalNotifyException(eventArgs.ErrorCode, 24854);
                    }

                    if (eventArgs.CanUndoRedo)
                    {
                        result = MenuStatus.Usable;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so menu-state queries never fail
                // toward the caller.
                TraceLog.LogPrint(e);
            }

            return result;

        }

        /// <summary>
        /// Redo操作可能か判定する。
        /// </summary>
        /// 
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanRedo()
        {
            MenuStatus result = MenuStatus.Unusable;

            try 
            {
                // Unlike CanUndo, there is no edit-box branch here, so Redo is always Unusable
                // while a label is being edited.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                    {
                        UndoRedoStateEventArgs eventArgs = new UndoRedoStateEventArgs();
                        OnCanRedoEvent(eventArgs);
                        if (eventArgs.ErrorCode != 0)
                        {
                            // Same handling as in CanUndo: a handler's nonzero ErrorCode is logged
                            // and the item stays disabled.
                            throw new ExternalNotifyException(eventArgs.ErrorCode, 24855);
                        }

                        if (eventArgs.CanUndoRedo)
                        {
                            result = MenuStatus.Usable;
                        }
                    }
                }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
            }

            return result;
           
        }

        /// <summary>
        /// ズーム操作可否を判定する。
        /// </summary>
        /// 
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanZoom()
        {
            MenuStatus result = MenuStatus.Unusable;

            try 
            {
                // Zoom availability depends only on the editing state, not on the selection.
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    result = MenuStatus.Usable;
                }
            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
            }

            return result;

        }

        /// <summary>
        /// ユニット詳細情報を表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanUnitInformation()
        {
            MenuStatus result = MenuStatus.Unusable;

            try 
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // Outside text editing, the status is the one GetMenuItemStatus reports for
                    // the current selection.
                    result = GetMenuItemStatus(MenuKind.ContextUnitInformation);
                }
            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
            }

            return result;

        }

        /// <summary>
        /// 通信マップ表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanOpenCCLink()
        {
            // Same enum as MenuStatus.Unusable in the other methods, written with a fully
            // qualified name.
            MenuStatus result = Navigator.Config.MSFData.MenuStatus.Unusable;

            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    result = GetMenuItemStatus(MenuKind.ContextCCLink);
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return result;
        }

        /// <summary>
        /// ユニット設定表示
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int OpenConfigWindow()
        {
            int result = 1;

            try 
            {
                // GetSelectNodesCount replaces each group with its member nodes and each label
                // with its paired part. A selected group of three parts therefore counts as 3, and
                // nothing is opened.
                NodeCollection nodeCollection = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (nodeCollection.Count != 1)
                {
                    // No selection or several selected parts return 0 without raising any event.
                    return 0;
                }

                IBaseShapeIF selectNode = nodeCollection.First as IBaseShapeIF;

                // This overload takes the IDs from the part's own IAffectedOtherConfig
                // configuration.
                result = OpenConfigWindow(selectNode);

            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
                // The exception is shown to the user, and the value ShowExceptionMessage returns
                // becomes this method's result.
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25171, 1);
            }

            return result;


        }

        /// <summary>
        /// Ethernet設定表示
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int OpenEthernetConfigWindow()
        {
            int result = 1;

            try 
            {
                NodeCollection nodeCollection = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (1 != nodeCollection.Count)
                {
                    return 0;
                }

                IBaseShapeIF selectNode = nodeCollection.First as IBaseShapeIF;

                // The menu-kind overload reads the Ethernet configuration and unit IDs from the
                // part's extended property instead of its own ConfigInfo.
                result = OpenConfigWindow(selectNode, MenuKind.ContextEthernetLink);

            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25171, 1);
            }

            return result;


        }

        /// <summary>
        /// CCIEFieldDevice設定表示
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int OpenCCIEFieldConfigWindow()
        {
            int result = 1;

            try 
            {
                NodeCollection nodeCollection = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (1 != nodeCollection.Count)
                {
                    return 0;
                }

                // A node that does not implement IBaseShapeIF yields null here, and the exception
                // raised when it is used is handled by the catch below.
                IBaseShapeIF selectNode = nodeCollection.First as IBaseShapeIF;

                //CCIEFMasterの場合
                if (ObjectType.ModuleCCIEFMaster == selectNode.BizService.PartsAttributes.GetObject().ObjectType)
                {
                    //自ノード設定画面を開く
                    result = OpenConfigWindow(selectNode);
                }
                //CCIEFMaster以外の場合
                else
                {
                    // Parts other than the CCIEF master take their CCIEField IDs from the extended
                    // property. The master itself opens its own settings through the
                    // single-argument overload above.
                    result = OpenConfigWindow(selectNode, MenuKind.ContextCCIEField);
                }

            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25171, 1);
            }

            return result;


        }

        /// <summary>
        /// CCIEField_Basic設定表示
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int OpenCCIEFBasicConfigWindow()
        {
            int result = 1;

            try
            {
                NodeCollection nodeCollection = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (1 != nodeCollection.Count)
                {
                    return 0;
                }

                IBaseShapeIF selectNode = nodeCollection.First as IBaseShapeIF;

                // Selection handling is the same as in OpenEthernetConfigWindow; only the menu
                // kind, and therefore the IDs used, differs.
                result = OpenConfigWindow(selectNode, MenuKind.ContextCCIEFbasic);
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25171, 1);
            }

            return result;
        }

        /// <summary>
        /// ASLINK設定表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanOpenASLINK()
        {
            MenuStatus result = MenuStatus.Unusable;

            try 
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // Availability comes from GetMenuItemStatus with the AS-Link menu kind.
                    result = GetMenuItemStatus(MenuKind.ContextAsLink);
                }
            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
            }
            return result;


        }

        /// <summary>
        /// 自動情報取得
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int AutoVerifying()
        {
            int result = 1;

            try 
            {
                // Selection rules are the same as in OpenConfigWindow: exactly one part after
                // groups are expanded and labels are mapped to their parts.
                NodeCollection nodeCollection = GetSelectNodesCount(configDiagram.Controller.SelectionList);

                if (nodeCollection.Count != 1)
                {
                    return 0;
                }

                // The part's business service must implement IAffectedOtherConfig. Otherwise
                // affectedOtherConfig is null and the method returns 0 below.
                IAffectedOtherConfig affectedOtherConfig = (nodeCollection.First as IBaseShapeIF).BizService as IAffectedOtherConfig;
                ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();

                if (affectedOtherConfig == null)
                {
                    return 0;
                }

                ConfigInfo configInfo = affectedOtherConfig.GetConfigInfo();
                // A missing ConfigInfo, a null unit ID or an ID equal to a default-constructed
                // ObjectID all count as having no unit configuration, and no event is raised.
                if (configInfo == null || configInfo.UnitConfigID == null || new ObjectID().Equals(configInfo.UnitConfigID))
                {
                    return 0;
                }

                eventArgs.ConfigrationInfo = configInfo;

                // The handler performs the detection and reports the outcome by setting ErrorCode
                // on the same arguments.
                this.OnDitectConfigDataEvent(eventArgs);

                // The handler's ErrorCode is returned as is, so 0 from the handler looks the same
                // to the caller as the early 0 returns above.
                result = eventArgs.ErrorCode;

            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25171, 1);
            }

            return result;

        }
    
        /// <summary>
        /// 自動検出起動判定
        /// </summary>
        /// <returns>メニュー実行可能フラグ</returns>
        public MenuStatus CanOpenAutoVerifying()
        {
            MenuStatus result = MenuStatus.Unusable;

            try 
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    // Auto-verifying availability is decided per selection by GetMenuItemStatus.
                    result = GetMenuItemStatus(MenuKind.ContextAutoVerifing);
                }
            }
            catch (Exception e) 
            {
                TraceLog.LogPrint(e);
            }
            return result;

        }

        /// <summary>
        /// Ethernet設定表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanOpenEthernet()
        {
            MenuStatus result = Navigator.Config.MSFData.MenuStatus.Unusable;

            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    result = GetMenuItemStatus(MenuKind.ContextEthernetLink);
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return result;
        }

        /// <summary>
        /// CCIEField設定表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanOpenCCIEField()
        {
            MenuStatus result = Navigator.Config.MSFData.MenuStatus.Unusable;

            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    result = GetMenuItemStatus(MenuKind.ContextCCIEField);
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return result;
        }

        /// <summary>
        /// CCIEField_Basic設定表示の判定をします
        /// </summary>
        /// <returns>メニュー実行可能ステータス</returns>
        public MenuStatus CanOpenCCIEFBasic()
        {
            MenuStatus result = Navigator.Config.MSFData.MenuStatus.Unusable;

            try
            {
                if (!configDiagram.Controller.TextEditor.IsEditing)
                {
                    result = GetMenuItemStatus(MenuKind.ContextCCIEFbasic);
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }
            return result;
        }
        #endregion
        #region protected メソッド

        /// <summary>
        /// ノード用コンテキストメニュー表示
        /// </summary>
        /// 
        /// <param name="e">イベントデータ</param>
        protected void ShowNodeContextMenu(MouseEventArgs e)
        {
            // IsShortCutMenu is true only while the open-menu event is being raised from this
            // method, and is reset as soon as the handlers return.
            IsShortCutMenu = true;

            OpenContextMenuEventArgs eventArgs = new OpenContextMenuEventArgs();
            // The mouse position is relative to configDiagram, so it is converted to screen
            // coordinates for the menu.
            Point point = configDiagram.PointToScreen(new Point(e.X , e.Y));
            eventArgs.MouseLocation = point;

            this.OnOpenContextMenuEvent(eventArgs);
            IsShortCutMenu = false;
        }

        /// <summary>
        /// キー入力コンテキストメニュー表示用に呼ぶ。(※基本的に右クリックから直接呼ばないこと。)
        /// </summary>
        protected void ShowNodeContextMenu()
        {
            // キー入力は、nullエラーになるので
            if (configDiagram.Controller.SelectionList.Count <= 0)
            {
                // The keyboard path can run with nothing selected. Returning here keeps
                // GetPairNodeFromLastNode and the node's properties from being used on an empty
                // selection.
                return;
            }

            Node node = null;
            // The menu is anchored to the last selected part, skipping labels, or to the paired
            // part of a lone selected label.
            node = GetPairNodeFromLastNode(configDiagram.Controller.SelectionList);

            // 表示位置
            PointF point = PointF.Empty;
            // For a node inside a group, the pin point is first converted to model coordinates
            // through the group, then the pin offset is subtracted.
            if (node.Parent is BaseGroup)
            {
                // SMA2379対応で、ピン位置を考慮した対応を外して、
                // 元の位置を基準にコンテキストメニューを表示する
                SizeF pinPoinOffset = node.PinPointOffset;

                PointF parentPoint = (node.Parent as BaseGroup).ConvertToModelCoordinates(node.PinPoint);

                // Subtracting the pin offset from the pin point gives the node's top-left corner.
                // For example, a pin at (100,50) with offset (20,10) gives (80,40).
                point.X = parentPoint.X - pinPoinOffset.Width;
                point.Y = parentPoint.Y - pinPoinOffset.Height;
            }
            else if (node is BaseBusLine || node is ConnectorBase || node is BaseLine)
            {
                // 相手のノードが未接続の場合は、表示位置を補正しない。
                point.X = node.BoundingRectangle.Left;
                // Bus lines, connectors and plain lines use the top-left of their bounding
                // rectangle instead of a pin point.
                point.Y = node.BoundingRectangle.Top;
            }
            else
            {
                // SMA2379対応で、ピン位置を考慮した対応を外して、
                // 元の位置を基準にコンテキストメニューを表示する
                SizeF pinPoinOffset = node.PinPointOffset;
                // A node outside any group already has its pin point in model coordinates, so no
                // group conversion is needed.
                PointF pinPoint = node.PinPoint;

                point.X = pinPoint.X - pinPoinOffset.Width;
                point.Y = pinPoint.Y - pinPoinOffset.Height;
            }

            // Converts model coordinates to the diagram's client coordinates, which take zoom and
            // scrolling into account.
            point = configDiagram.Controller.ConvertFromModelToClientCoordinates(point);

            RectangleF nodeRect = new RectangleF(point.X, point.Y, node.BoundingRectangle.Width, node.BoundingRectangle.Height);
            // If the node's rectangle lies wholly outside the diagram's visible area, the menu is
            // placed at the client position of the view origin instead.
            if (IsInValidShortCutMenu(nodeRect))
            {
                point = configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.View.Origin);
            }
            else
            {
                // Otherwise the point is shifted by the diagram control's Location before the
                // screen conversion below.
                point.X = point.X + configDiagram.Location.X;
                point.Y = point.Y + configDiagram.Location.Y;
            }

            OpenContextMenuEventArgs eventArgs = new OpenContextMenuEventArgs();
            // Fractional coordinates are truncated toward zero when converted to int for Point.
            Point nodePoint = new Point((int)point.X, (int)point.Y);
            Point screenPoint = configDiagram.PointToScreen(nodePoint);

            eventArgs.MouseLocation = screenPoint;

            this.OnOpenContextMenuEvent(eventArgs);
        }

        /// <summary>
        /// Picks the node the keyboard context menu is anchored to. A lone label maps to its Pair.
        /// With several nodes, it scans backward from the last and returns the first one that is
        /// not a label. For [PartA, LabelB, LabelC] this returns PartA. If every node is a label,
        /// the last label is returned.
        /// </summary>
        private Node GetPairNodeFromLastNode(NodeCollection nodes)
        {
            Node rtnNode = nodes.Last;
            Node tmpNode = null;

            if (nodes.Count == 1)
            {
                tmpNode = nodes.First;

                if (tmpNode is BaseText)
                {
                    rtnNode = (tmpNode as BaseText).Pair;
                }
                else
                {
                    rtnNode = tmpNode;
                }
            }
            else
            {
                // The loop starts at the index of the last node, so the newest selection is
                // preferred.
                for (int i = nodes.IndexOf(nodes.Last); 0 <= i; i--)
                {
                    tmpNode = nodes[i];

                    if (!(tmpNode is BaseText))
                    {
                        rtnNode = tmpNode;
                        break;
                    }
                }
            }

            return rtnNode;
        }

        /// <summary>
        /// ショートカットメニューの表示位置が有効かを判断する。
        /// </summary>
        /// <param name="nodeRect">ノード領域</param>
        /// <returns></returns>
        private bool IsInValidShortCutMenu(RectangleF nodeRect)
        {
            // Decides whether a rectangle in client coordinates lies completely outside the
            // diagram area. Partial overlap still counts as valid.
            bool isInValid = false;

            // ダイヤグラムの表示領域を取得する。
            PointF diagramStartPoint = configDiagram.Controller.ConvertFromModelToClientCoordinates(configDiagram.View.Origin);

            // The far corner is computed in model coordinates by adding AutoScrollBounds' size to
            // the view origin, then converted to client coordinates like the start point.
            PointF diagramEdgePoint = new PointF(configDiagram.View.Origin.X + configDiagram.AutoScrollBounds.Width, configDiagram.View.Origin.Y + configDiagram.AutoScrollBounds.Height);
            PointF convertedDiagramEdgePoint = configDiagram.Controller.ConvertFromModelToClientCoordinates(diagramEdgePoint);

            // Checks each side in turn: wholly left of the start, right of the edge, above the
            // start or below the edge. For example, a rectangle spanning x 10 to 30 with the start
            // at x 40 is invalid.
            if (diagramStartPoint.X > nodeRect.Right)
            {
                isInValid = true;
            }
            else if (convertedDiagramEdgePoint.X < nodeRect.Left)
            {
                isInValid = true;
            }
            else if (diagramStartPoint.Y > nodeRect.Bottom)
            {
                isInValid = true;
            }
            else if (convertedDiagramEdgePoint.Y < nodeRect.Top)
            {
                isInValid = true;
            }

            return isInValid;
        }

        /// <summary>
        /// メニュー項目状態返却
        /// </summary>
        /// <param name="menuKind">ステータス取得対象メニュー項目</param>
        /// <returns>メニュー項目状態</returns>
        protected MenuStatus GetMenuItemStatus(MenuKind menuKind)
        {
            MenuStatus menuState = MenuStatus.Unusable;

            // An undefined enum value throws here. All callers in this file catch it, log it and
            // return Unusable.
            if (!System.Enum.IsDefined(typeof(MenuKind), menuKind))
            {
                throw new ArgumentOutOfRangeException();
            }

            // Counts come from the expanded selection, so a selected group counts as its members.
            NodeCollection selectNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);

            if (selectNodes.Count <= 0)
            {
                // With nothing selected, the status comes from the data set's menu list for this
                // menu kind.
                menuState = this.DataManager.DataSet.MenuList[menuKind];
            }
            else if (selectNodes.Count == 1)
            {
                // For one part, the status comes from the first entry of the raw selection list,
                // cast to IBaseShapeIF, whose business service decides.
                menuState = ((IBasePartsBizService)((IBaseShapeIF)configDiagram.Controller.SelectionList.First).BizService).GetShortCutMenu(menuKind);
            }
            else
            {
                // The shared multi-part service is given the current selection on every call
                // before it is asked, because it decides from SelectNodes.
                this.MultiPartsBizService.SelectNodes = selectNodes;
                menuState = ((IBasePartsBizService)this.MultiPartsBizService).GetShortCutMenu(menuKind);
            }

            return menuState;
        }

        /// <summary>
        /// 選択ノード取得
        /// </summary>
        /// <param name="nodeCollection">選択ノードコレクション</param>
        /// <returns>現在選択されているノードの数</returns>
        protected NodeCollection GetSelectNodesCount(NodeCollection nodeCollection)
        {
            // Returns the expanded selection, not a count. A group is replaced by its direct
            // member nodes, which are not expanded further here, and a label by its Pair. For
            // example, [Group(A,B), label of C] becomes [A,B,C].
            BaseNodeCollection selectNodes = new BaseNodeCollection();

            foreach (Node node in nodeCollection)
            {

                if (node is BaseGroup)
                {
                    BaseGroup nodeGroup = node as BaseGroup;
                    selectNodes.AddRange(nodeGroup.Nodes);
                }
                else
                {
                    BaseText text = node as BaseText;

                    if (text != null)
                    {
                        // Labels are mapped to their owning part, so a selected label acts on that
                        // part.
                        selectNodes.Add(text.Pair);
                    }
                    else
                    {
                        selectNodes.Add(node);
                    }
                }
            }

            NodeCollection retNodeCollection = new NodeCollection();
            // The result is copied into a plain NodeCollection, which is the type callers expect.
            retNodeCollection.AddRange(selectNodes);

            return retNodeCollection;
        }

        /// <summary>
        /// 設定画面表示
        /// </summary>
        /// <param name="partsShape">表示設定したいパーツ図形</param>
        /// <returns>ErrorCode</returns>
        protected int OpenConfigWindow(IBaseShapeIF partsShape)
        {
            // The part's business service must implement IAffectedOtherConfig to provide a
            // ConfigInfo; otherwise nothing opens and 0 is returned.
            IAffectedOtherConfig affectedOtherConfig = partsShape.BizService as IAffectedOtherConfig;
            ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();

            if (affectedOtherConfig == null)
            {
                return 0;
            }

            ConfigInfo configInfo = affectedOtherConfig.GetConfigInfo();
            // Missing info, a null unit ID or one equal to a default-constructed ObjectID means
            // there is no unit configuration, and 0 is returned without raising the event.
            if (configInfo == null || configInfo.UnitConfigID == null || new ObjectID().Equals(configInfo.UnitConfigID))
            {
                return 0;
            }

            eventArgs.ConfigrationInfo = configInfo;

            // The handler opens the window and writes any failure into ErrorCode, which is
            // returned as is.
            this.OnOpenConfigWindowEvent(eventArgs);

            return eventArgs.ErrorCode;
        }

        /// <summary>
        /// 設定画面表示
        /// </summary>
        /// <param name="partsShape">表示設定したいパーツ図形</param>
        /// <param name="menuID">メニューID</param>
        /// <returns>ErrorCode</returns>
        protected int OpenConfigWindow(IBaseShapeIF partsShape, MenuKind menuID)
        {
            // The IDs for link-specific windows come from the part's first extended property.
            // Parts without a SCPropertyExtend there return 0.
            SCPropertyExtend SmartConfig = partsShape.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ExtendProperty1) as SCPropertyExtend;
            if (SmartConfig == null)
            {
                return 0;
            }

            ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();

            ConfigInfo configInfo = null;
            // Only the three link menu kinds build a ConfigInfo. Any other kind leaves it null and
            // returns 0 below.
            switch (menuID)
            {
                case MenuKind.ContextEthernetLink:
                    configInfo = new ConfigInfo(SmartConfig.GetEthernetConfigID(), SmartConfig.GetEthernetUnitID());
                    break;
                case MenuKind.ContextCCIEField:
                    configInfo = new ConfigInfo(SmartConfig.GetCCIEFieldConfigID(), SmartConfig.GetCCIEFieldUnitID());
                    break;
                case MenuKind.ContextCCIEFbasic:
                    configInfo = new ConfigInfo(SmartConfig.GetCCIEFBasicConfigID(), SmartConfig.GetCCIEFBasicUnitID());
                    break;
            }

            if(configInfo == null)
            {
                return 0;
            }

            // Same empty-ID rule as the single-argument overload: a null or default-constructed
            // ObjectID opens nothing.
            if (configInfo.UnitConfigID == null || new ObjectID().Equals(configInfo.UnitConfigID))
            {
                return 0;
            }

            eventArgs.ConfigrationInfo = configInfo;

            this.OnOpenConfigWindowEvent(eventArgs);

            return eventArgs.ErrorCode;
        }

        #region オブジェクト削除

        /// <summary>
        /// コンポジション削除
        /// </summary>
        /// <returns>ErrorCode</returns>
        public virtual int DeleteObject()
        {
            int result = 1;

            try
            {
                // The raw selection is passed in; DeleteObjects itself expands groups and labels.
                DeleteObjects(configDiagram.Controller.SelectionList);

                // 0 is also returned when DeleteObjects exits early because nothing is selected, a
                // label is being edited or the user declines.
                result = 0;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                result = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25089, 1);
            }

            return result;
        }

        /// <summary>
        /// オブジェクト削除
        /// </summary>
        /// <param name="deleteNodes">削除オブジェクトコレクション</param>
        protected void DeleteObjects(NodeCollection deleteNodes)
        {
            try
            {
                if (deleteNodes == null)
                {
                    // The outer finally still runs, and the exception reaches DeleteObject's
                    // catch, which reports it.
                    throw new ArgumentNullException();
                }

                if (deleteNodes.Count <= 0)
                {
                    return;
                }

                // While a label is being edited, delete clears the selected text in the edit box
                // and no nodes are removed.
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    if (configDiagram.Controller.TextEditor.CurrentText.Length != 0)
                    {
                        ((BaseTextEdit)configDiagram.Controller.TextEditor.EditBox).ClearSelection();
                    }

                    // Returning inside the try runs the outer finally, which updates the tooltip,
                    // but skips the UpdateNodeCollection.Clear at the end.
                    return;
                }

                bool isTrinity = false;
                // Whether the set is a trinity collection selects which group of confirmation
                // messages is used below.
                if (IsTrinityCollection(deleteNodes))
                {
                    isTrinity = true;
                }

                BaseNodeCollection allNodes = null;
                // The expanded node set is used here only to find linked compositions; it is
                // expanded again inside the undo unit.
                allNodes = GetDeleteAllNodes(deleteNodes);

                List<ObjectID> ethCompList = new List<ObjectID>();
                // Fills ethCompList with the IDs of Ethernet compositions linked to the nodes
                // being deleted. An empty list means there are none.
                CompositionEthernetStatus(allNodes, false, false, ref ethCompList);

                List<ObjectID> ccifbasicCompList = new List<ObjectID>();
                // Same as above for CCIEF Basic compositions.
                CompositionCCIEFBasicStatus(allNodes, false, false, ref ccifbasicCompList);

                int errMessage = 0;

                // Picks the message by which lists are non-empty. In the trinity branch a message
                // is always chosen, so the user is always asked. In the other branch, two empty
                // lists leave errMessage at 0 and no prompt is shown. For example, 2 Ethernet IDs,
                // no Basic IDs and no trinity give 4119.
                if (isTrinity)
                {
                    if (0 < ethCompList.Count && 0 >= ccifbasicCompList.Count)
                    {
                        errMessage = 4121;
                    }
                    else if (0 >= ethCompList.Count && 0 < ccifbasicCompList.Count)
                    {
                        errMessage = 4133;
                    }
                    else if (0 < ethCompList.Count && 0 < ccifbasicCompList.Count)
                    {
                        errMessage = 4134;
                    }
                    else
                    {
                        errMessage = 4115;
                    }
                }
                else
                {
                    if (0 < ethCompList.Count && 0 >= ccifbasicCompList.Count)
                    {
                        errMessage = 4119;
                    }
                    else if (0 >= ethCompList.Count && 0 < ccifbasicCompList.Count)
                    {
                        errMessage = 4131;
                    }
                    else if (0 < ethCompList.Count && 0 < ccifbasicCompList.Count)
                    {
                        errMessage = 4132;
                    }
                }

                if (0 != errMessage)
                {

                    // 設定画面が開いているかのをチェック
                    if (DialogResult.No == DataManager.ErrorMessageManager.ShowErrorMessageBox(errMessage))
                    {
                        // Answering No cancels the deletion before anything is changed or recorded
                        // for undo.
                        return;
                    }
                    else
                    {
                        if (0 < ethCompList.Count)
                        {
                            ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
                            eventArgs.ObjectListInfo = ethCompList;
                            // Once confirmed, the listed windows are closed through OnMateClose,
                            // with one event per non-empty list.
                            this.configModel.UserControlDiagram.OnMateClose(eventArgs);
                        }

                        if (0 < ccifbasicCompList.Count)
                        {
                            ConfigInfoEventArgs eventArgs = new ConfigInfoEventArgs();
                            eventArgs.ObjectListInfo = ccifbasicCompList;
                            this.configModel.UserControlDiagram.OnMateClose(eventArgs);
                        }
                    }
                }

                try
                {
                    BaseNodeCollection addPartsCollection = null;

                    try
                    {
                        // Redrawing is suspended until EndUpdate in the finally below, so the
                        // deletion steps are not painted one by one.
                        configDiagram.BeginUpdate();

                        // All steps up to End(FunctionType.DELETE) are recorded as one Delete undo
                        // unit. If an exception is thrown before End, End is not reached.
                        m_UndoRedoManager.Begin();

                        // This collection is disconnected, deleted, reported to listeners and
                        // disposed in the steps below.
                        addPartsCollection = GetDeleteAllNodes(deleteNodes);

                        // Connections to the main line are removed before the nodes are deleted.
                        ChangeConnectionMainLine(addPartsCollection, ConnectType.DisConnect);

                        //
                        // 親情報と子情報をクリアします。
                        //
                        SetParentGroupList(addPartsCollection);

                        //
                        // オブジェクト削除
                        //
                        DeleteNodes(addPartsCollection);

                        //
                        // グループ情報を再作成処理
                        //
                        this.configModel.ReCreateGroups(true);

                        //
                        // 現在選択ノードをクリアします。
                        //
                        configDiagram.Controller.SelectionList.Clear();
                    }
                    finally
                    {
                        // Runs even if a step above throws, so diagram updates are resumed in
                        // every case.
                        configDiagram.EndUpdate();
                    }
                    
                    //削除したノードにUpdate情報がある場合は、削除する必要がある。
                    ModUpdateNodes();

                    //
                    // ユニット設定情報削除処理
                    // ※削除されたパーツのUnitConfig情報も削除する。
                    //
                    DeleteUnitConfigNotify(addPartsCollection);

                    //
                    // 各パーツのModel削除処理
                    //
                    DeleteObjectNotify(addPartsCollection);

                    BaseUtilities baseUtil = new BaseUtilities();

                    // Disposal comes after the notifications, so listeners can still read the
                    // removed nodes.
                    baseUtil.DisposeNodes(addPartsCollection);

                    // Reached only when every step above succeeds. An exception skips End, and the
                    // undo unit stays open.
                    m_UndoRedoManager.End(FunctionType.DELETE);
                }
                finally
                {
                    //
                    // ここでRefreshする理由
                    // 上記try～finally句の中に入れると、
                    // EndUpdate()でExceptionが発生した場合、画面再描写が行われない。
                    //
                    configDiagram.Refresh();
                }
            }
            finally
            {
                // The tooltip call at the current mouse position runs on every exit, including
                // early returns and exceptions.
                PointF point = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(point, false);
            }

            // Reached only after a completed or attempted deletion. Early returns and exceptions
            // skip it.
            configModel.UpdateNodeCollection.Clear();
        }
        #endregion
        #endregion
    }
}
