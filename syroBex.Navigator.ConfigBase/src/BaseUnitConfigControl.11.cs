/*
 * Hosts a Syncfusion diagram as a Windows Forms user control that shows unit configuration objects
 * and lets the user edit them. The constructor replaces the base class's diagram, sets up grid,
 * handles, scrolling and an undo/redo manager. SetDataManager must run before ConfigControl_Load,
 * which reads that manager to set up the parts factory, error manager, colours, zoom and saved
 * position. Public edit operations such as cut, copy, paste, undo and redo return 0 on success; on
 * an exception they log it and return whatever the error manager returns. Helper methods map
 * diagram nodes to their SCObjects, expanding groups into their children, and work out selection,
 * nearest object and visibility from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;


namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseUnitConfigControl : BaseConfigControl,
        IBaseUserControlDiagram,
        IBaseExternalNotify,
        IBaseMenuExternalNotify,
        IBaseEventExternalNotify
    {
        //スクロールマージン
        protected readonly Size SCROLL_MARGIN_SIZE = new Size(32, 32);

        //コンフィグとして表示するオブジェクトを格納する配列
        protected Dictionary<uint, SCObject> m_ConfigObjectIDArray = new Dictionary<uint, SCObject>();

        //カスタマイズできるイベント
        protected virtual void OnMoveObjectsEvent(SCObjectEventArgs e)
        {
            // Raises the event only when a handler is attached, so an unsubscribed event never
            // throws; the On... methods below all follow this pattern, and with no handler e is
            // left as the caller built it.
            if (this.MoveObjectsEvent != null)
            {
                this.MoveObjectsEvent(this, e);
            }
        }

        protected virtual void OnUpdateWorkspaceTreeEvent(SCObjectEventArgs e)
        {
            if (this.UpdateWorkspaceTreeEvent != null)
            {
                this.UpdateWorkspaceTreeEvent(this, e);
            }
        }

        /// <summary>
        /// Public, so parts and other objects can route parameter writes to the host through this
        /// control as sender.
        /// </summary>
        public virtual void OnSetOtherParameterValueEvent(SetOtherParameterValueEventArgs e)
        {
            if (this.SetOtherParameterValueEvent != null)
            {
                this.SetOtherParameterValueEvent(this, e);
            }
        }

        /// <summary>
        /// After the handler returns, the caller reads any answer from the same e object.
        /// </summary>
        public virtual void OnGetOtherParameterValueEvent(GetOtherParameterValueEventArgs e)
        {
            if (this.GetOtherParameterValueEvent != null)
            {
                this.GetOtherParameterValueEvent(this, e);
            }
        }

        public virtual void OnSetECADLabelInfoEvent(SetECADLabelInfoEventArgs e)
        {
            if (this.SetECADLabelInfoEvent != null)
            {
                this.SetECADLabelInfoEvent(this, e);
            }
        }

        public virtual void OnGetECADLabelInfoEvent(GetECADLabelInfoEventArgs e)
        {
            if (this.GetECADLabelInfoEvent != null)
            {
                this.GetECADLabelInfoEvent(this, e);
            }
        }

        public virtual void OnOpenDialogForSelectPortConfigEvent(ConfigInfoEventArgs e)
        {
            if (this.OpenDialogForSelectPortConfigEvent != null)
            {
                this.OpenDialogForSelectPortConfigEvent(this, e);
            }
        }

        public virtual void OnOpenDialogForCCIEFBasicSelectPortConfigEvent(ConfigInfoEventArgs e)
        {
            if (this.OpenDialogForCCIEFBasicSelectPortConfigEvent != null)
            {
                this.OpenDialogForCCIEFBasicSelectPortConfigEvent(this, e);
            }
        }

        public virtual void OnDelegateGetSystemConfigType(SystemConfigTypeEventArgs e)
        {
            if (this.GetSystemConfigTypeEvent != null)
            {
                this.GetSystemConfigTypeEvent(this, e);
            }
        }

        /// <summary>
        /// Any value set here is replaced when ConfigControl_Load creates a new service from
        /// BizServiceFactory.
        /// </summary>
        public IBaseMultiPartsBizService MultiPartsBizService
        {
            get
            {
                return m_MultiPartsBizService;
            }

            set
            {
                m_MultiPartsBizService = value;
            }
        }

        //データマネージャ

        // 同一ユニットIDを結合のために紐づける方法で使用するデータ

        //モデル

        //ビュー
        internal BaseView View
        {
            // Casts the diagram's view to BaseView, so any other view type throws
            // InvalidCastException.
            get { return (BaseView)this.configDiagram.View; }
        }

        //エラーメッセージマネージャ


        //グループ、構成品編集を判断するためのフラグ
        public long AppType
        {
            // Plain storage with no validation; the value is kept as given.
            set
            {
                m_AppType = value;
            }
            get
            {
                return m_AppType;
            }
        }

        //コンストラクタ
        public BaseUnitConfigControl()
        {
            // InitializeComponent must come first, since every setting below works on the diagram,
            // model and tooltip it creates.
            this.InitializeComponent();
            // This control shows its own diagram: the one BaseConfigControl's constructor made
            // would cover it.
            this.Controls.Remove(base.configDiagram);

            // コンテキストメニューを空っぽにする
            this.configDiagram.ContextMenu = new ContextMenu();
            // UserControlを設定する
            this.configModel.UserControlDiagram = this;

            // Connection checks in the model go through BaseCheckConnection.
            this.configModel.CheckManager = new BaseCheckConnection();

            // 通常時はヒストリーをとらない
            this.configModel.HistoryManager.Stop();

            // この設定はコンフィグ独自の内容
            this.configDiagram.View.Grid.HorizontalSpacing = 8;
            // Grid lines are drawn every 8 units both ways.
            this.configDiagram.View.Grid.VerticalSpacing = 8;
            this.configDiagram.View.Grid.GridStyle = GridStyle.Line;
            this.configDiagram.View.BackgroundColor = Color.White;
            // Selection handles are opaque green in fill and outline; the cast requires the view's
            // renderer to be a BaseHandleRenderer.
            this.configDiagram.View.CustomHandleRenderer.HandleColor = Color.FromArgb(255, 0, 255, 0);
            ((BaseHandleRenderer)this.configDiagram.View.CustomHandleRenderer).OutlineColor = Color.FromArgb(255, 0, 255, 0);
            // Keeps a 32 by 32 margin inside the scrolled area.
            this.configDiagram.InsideScrollMargins = this.SCROLL_MARGIN_SIZE;
            // Starts at 100 percent; ConfigControl_Load later replaces this through SetZoom.
            this.configDiagram.View.Magnification = 100f;

            //スクロールを有効にしておく
            this.configDiagram.AutoScrolling = ScrollBars.Both;

            //ツールチップをバルーン表示にする
            this.toolTip.IsBalloon = true;

            //メニューの色を有効にしておく
            ToolStripManager.VisualStylesEnabled = true;

            // プロジェクトリストとマウス位置を初期化する
            this.m_ProjectList = new List<AssignProjectInfo>();
            // (-1, -1) marks that no mouse position has been recorded yet.
            this.m_MousePoint = new Point(-1, -1);

            //Undo,Redoマネージャを生成する
            this.m_UndoRedoManager = new UndoRedoManagerQnX(this);

            //プロジェクト選択用
            this.m_ShowProjectAssign = new ShowProjectAssignDataSet();
        }

        //***********************************************************************//
        // パブリックメソッド
        //***********************************************************************//
        ///<summary>
        ///データマネージャをセットする。
        ///</summary>
        public virtual int SetDataManager(AbstractDataManager dataManager)
        {
            // Stays 1 unless every step succeeds; on an exception the error manager's return value
            // replaces it.
            int result = 1;
            try
            {
                if (dataManager == null)
                {
                    // A null manager is turned into an exception so it takes the same logging and
                    // message path as any other failure.
                    throw new ExternalNotifyParameterException();
                }
                m_DataManager = dataManager;
                // The members this control takes from BaseConfigControl (ClearMemory, ...) read
                // that class's data manager: it is the same one.
                base.SetDataManager(dataManager);
                // Both this class and BaseConfigControl now hold the same manager, which later
                // calls here depend on.
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25112, 0);
            }
            return result;
        }

        /// <summary>
        /// コンフィグコントロールが画面表示するか否かを取得する
        /// </summary>
        public virtual bool GetUnitDisplayState()
        {
            bool result = false;
            try
            {
                // Any exception while reading the flag leaves the result false, so the control is
                // treated as not shown.
                result = this.DataManager.CanUnitDispay;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }

        /// <summary>
        ///コンフィグを表示する前の諸々の処理。
        ///本処理の後は、MoveWindowを行ってください
        ///</summary>
        public virtual int ConfigControl_Load(string strLinkFilePath)
        {
            // Depends on SetDataManager having run, since both m_DataManager and DataManager are
            // read here.
            int result = 1;
            try
            {
                PartsFactory partsFactory = new PartsFactory();
                partsFactory.DataManager = this.m_DataManager;
                // Registers the custom network cable tool key with its object type before the
                // factory is handed to the model.
                partsFactory.UpdateToolDictionary("_CustomToolNetworkCableO_", ObjectType.SC_TOOL_NETWORK_CABLE_O, 0);

                // The error manager gets the view handle and this control so that later messages
                // can be shown against them.
                this.DataManager.ErrorMessageManager.DiagramViewHandle = this.m_DiagramViewHandle;
                this.DataManager.ErrorMessageManager.ConfigControl = this;
                // The model takes the same factory and error manager, so parts it creates report
                // errors through this control's manager.
                this.configModel.PartsFactory = partsFactory;
                this.configModel.ErrorManager = this.DataManager.ErrorMessageManager;

                BizServiceFactory factory = new BizServiceFactory();
                // Replaces any MultiPartsBizService assigned earlier.
                this.m_MultiPartsBizService = factory.CreateMultiPartsBizService();

                InitializeDiagramColor();

                // Set after InitializeDiagramColor, so this grid background wins over the
                // constructor's white.
                this.configDiagram.View.BackgroundColor = CommonDef.GRID_BACKGROUND_COLOR;

                //拡大率を設定する
                float magnification = AdjustZoom();
                // AdjustZoom works out the magnification and SetZoom applies it before the view is
                // moved below.
                SetZoom(magnification);

                //前回表示位置に合わせる
                this.MoveWindow(this.DataManager.GetDataProperty());
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25090, 0);
            }
            return result;
        }

        /// <summary>
        /// Returns 0 only when exactly one shape is selected and its double-click action is not
        /// NONE; otherwise projectName stays empty and pacageType stays OPEN_DUMMY.
        /// </summary>
        public virtual int GetProjectInfo(out string projectName, out uint pacageType)
        {
            int result = 1;
            projectName = string.Empty;
            pacageType = DZDefAAB.OPEN_DUMMY;

            // No selection or a multiple selection leaves the result at 1.
            NodeCollection nodes = GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
            if (nodes.Count != 1)
            {
                return result;
            }

            IBaseShapeIF shapeIF = nodes.First as IBaseShapeIF;
            if (shapeIF == null)
            {
                return result;
            }

            // The shape's business service fills projectName and pacageType through the ref
            // parameters.
            ActionType actionType = shapeIF.BizService.GetDoubleClickAction(ref projectName, ref pacageType);
            if (actionType != ActionType.NONE)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>The host's shared unit list entries of <paramref name="unitKey"/>'s unit type (asked through GetUnitListAllInfoEvent), or null.</summary>
        protected System.Collections.Generic.List<SharedUnitListAllInfo> GetUnitListAllInfo(UnitKey unitKey)
        {
            // Builds the unit type from four of the key's fields; the host's answer comes back in
            // the same args object.
            GetUnitListAllInfoEventArgs args = new GetUnitListAllInfoEventArgs();
            args.UnitType = new syroBex.Navigator.Config.Data.UnitType(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type);
            OnGetUnitListAllInfoEvent(args);
            // A nonzero ErrorCode from the handler yields null rather than a partial list.
            return args.ErrorCode == 0 ? args.SharedUnitListAllInfoArray : null;
        }

        /// <summary>
        /// The host's shared unit list entry of <paramref name="unitKey"/>: the one with the key's
        /// form name, else the first of its unit type; null when the host has none.
        /// </summary>
        public new SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey, bool bProfileUnit)
        {
            // With no list or an empty one there is nothing to choose from, so null is returned.
            System.Collections.Generic.List<SharedUnitListAllInfo> list = GetUnitListAllInfo(unitKey);
            if (list == null || list.Count == 0)
            {
                return null;
            }
            foreach (SharedUnitListAllInfo info in list)
            {
                // An empty FormName never matches; for entries "A" and "B", FormName "B" returns
                // the second, while an empty FormName falls through to the first.
                if (!string.IsNullOrEmpty(unitKey.FormName) && info.Text == unitKey.FormName)
                {
                    return info;
                }
            }
            return list[0];
        }

        /// <summary>Double click on a part: the single selected shape's own double-click action runs.</summary>
        protected override void DoubleClickObject()
        {
            // Same single-selection rule as GetProjectInfo: zero or several selected nodes do
            // nothing.
            NodeCollection nodes = GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
            if (nodes.Count != 1)
            {
                return;
            }
            IBaseShapeIF shapeIF = nodes.First as IBaseShapeIF;
            if (shapeIF != null)
            {
                // Non-shape nodes are skipped, so the virtual action only ever receives an
                // IBaseShapeIF.
                DoubleClickAction(shapeIF);
            }
        }

        /// <summary>Runs the double-click action of <paramref name="partsShape"/>; the unit config controls give it.</summary>
        public virtual void DoubleClickAction(IBaseShapeIF partsShape)
        {
        }

        /// <summary>
        /// Asks every node's business service to set its image; the first exception stops the loop,
        /// is logged and makes the result false.
        /// </summary>
        public bool ImageStates()
        {
            bool result = false;

            try
            {
                //各図形のイメージを設定する
                foreach (Node node in this.configModel.Nodes)
                {
                    IBaseShapeIF baseShapeIF = node as IBaseShapeIF;
                    baseShapeIF.BizService.SetImage();
                }
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                TraceLog.LogPrint(ex);
            }
            return result;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public virtual int CutObject()
        {
            int result = 1;
            try
            {
                // Cut then AfterCopyUnit; the finally below still runs after either return, so the
                // tooltip is refreshed on success and failure alike.
                this.Cut();
                AfterCopyUnit();
                result = 0;
                return result; // 処理を抜けるときにツールチップを表示する
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25130, 1);
                return result; // 処理を抜けるときにツールチップを表示する
            }
            finally //このfinallyは必ず実行する
            {
                // The controller's current mouse location becomes the tooltip position.
                PointF loaction64 = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(loaction64, false);
            }
        }

        /// <summary>
        /// コピー
        /// </summary>
        public virtual int CopyObject()
        {
            int result = 1;
            try
            {
                // Same flow as CutObject, but the selection stays in the diagram.
                this.Copy();
                AfterCopyUnit();
                result = 0;
                return result; // 処理を抜けるときにツールチップを表示する
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25131, 1);
                return result; // 処理を抜けるときにツールチップを表示する
            }
            finally //このfinallyは必ず実行する
            {
                PointF loaction64 = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(loaction64, false);
            }
        }

        /// <summary>
        ///貼り付け
        ///</summary>
        public virtual int PasteObject()
        {
            int result = 1;
            try
            {
                // Unlike cut and copy, paste calls no after-copy step and refreshes no tooltip.
                this.Paste();
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25132, 1);
            }
            return result;
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public virtual int Undo()
        {
            int result = 1;
            try
            {
                // While a label is being edited, undo goes only to its text box and only when it
                // can undo; otherwise the diagram's undo manager takes it.
                if (IsEdit())
                {
                    if (((TextEdit)this.configDiagram.Controller.TextEditor.EditBox).CanUndo == true)
                    {
                        ((TextEdit)this.configDiagram.Controller.TextEditor.EditBox).Undo();
                    }
                }
                else
                {
                    this.m_UndoRedoManager.Undo();
                }
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25165, 1);
            }
            return result;
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public virtual int Redo()
        {
            int result = 1;
            try
            {
                // Redo has no text-editing branch and always goes to the undo/redo manager.
                this.m_UndoRedoManager.Redo();
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25167, 1);
            }
            return result;
        }

        ///<summary>
        /// カルチャ情報を設定する。
        ///</summary>
        public static int SetCulture(CultureInfo culture)
        {
            int result = 1;
            try
            {
                // Static, so the new culture applies to the resources of every instance.
                Properties.Resources.Culture = culture;
                MSGResources.Culture = culture;
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }

        ///<summary>
        /// クリップボードへコピー・切り取りする際のクリップボードフォーマット
        ///</summary>
        public static int SetClipboardFormat(string strClipboardFormat)
        {
            int result = 1;
            try
            {
                // Stored in a static field, so every instance uses the same clipboard format.
                m_strClipboardFormat = strClipboardFormat;
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return result;
        }

        /// <summary>
        /// 一番近くにあるオブジェクトを返す
        /// 近いオブジェクトが二つ以上ある場合はDrawOrderの小さい方を返す
        /// </summary>
        public SCObject NearestObjectFromOrigin(List<SCObject> scObjectList)
        {
            // An empty list returns null; a null list throws instead.
            if (scObjectList == null)
            {
                throw new ArgumentNullException();
            }

            SCObject resultScObject = null;

            //原点から最も遠い適当な値を設定
            double length = double.MaxValue;
            foreach (SCObject scObj in scObjectList)
            {
                // Distances are measured from the model bounds' top-left corner.
                double objLength = Geometry.PointDistance(this.configModel.Bounds.Location, scObj.ObjectPoint);
                // Starting from double.MaxValue lets the first object win; a later one replaces it
                // only if it is strictly nearer or, at equal distance, has a smaller DrawOrder.
                // With the corner at (0,0), objects at (3,4) with DrawOrder 5 and (4,3) with
                // DrawOrder 2 are both 5 away, so the second is returned.
                if (length > objLength)
                {
                    resultScObject = scObj;
                    length = objLength;
                }
                else if ((length == objLength) && (resultScObject.DrawOrder > scObj.DrawOrder))
                {
                    resultScObject = scObj;
                    length = objLength;
                }
            }

            return resultScObject;
        }

        public void MoveWindow(SCObject scObject)
        {
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }
            // Centres the view on the object: the control size in pixels times 100 over the
            // magnification gives the visible size in model units. For Width 800 at magnification
            // 200 that is 400 units, so an object at X 1000 gives x = 1000 - 200 = 800.
            float magnification = this.configDiagram.Magnification;
            float x = scObject.ObjectPoint.X - (((float)(this.Width * 100)) / magnification) / 2;
            float y = scObject.ObjectPoint.Y - (((float)(this.Height * 100)) / magnification) / 2;
            MoveWindow(x, y);
        }

        /// <summary>
        ///  SCObjectリストから、該当するNodeCollectionを渡す
        ///</summary>
        public NodeCollection GetNodeCollectionForObjectList(List<SCObject> scObjectList)
        {
            // A null list gives an empty collection; objects with no matching node add nothing,
            // and the result keeps the list's order.
            NodeCollection returnNodes = new NodeCollection();
            if (scObjectList == null)
            {
                return returnNodes;
            }
            foreach (SCObject scObject in scObjectList)
            {
                foreach (Node node in this.configModel.Nodes)
                {
                    // Text nodes carry no SCObject to match and are skipped.
                    if (node is BaseText)
                    {
                        continue;
                    }
                    if (node is BaseGroup)
                    {
                        // Inside a group only its direct children are compared; a child match ends
                        // only the child loop, so the scan over the remaining top-level nodes goes
                        // on.
                        foreach (Node childNode in ((BaseGroup)(node as BaseGroup)).Nodes)
                        {
                            if (this.GetSCObject(childNode).ObjectID == scObject.ObjectID)
                            {
                                returnNodes.Add(childNode);
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (this.GetSCObject(node).ObjectID == scObject.ObjectID)
                        {
                            returnNodes.Add(node);
                            // A direct node match ends the search for this SCObject.
                            break;
                        }
                    }
                }
            }
            return returnNodes;
        }

        /// <summary>
        /// Starts from a copy of the selection, optionally adds each part's Pair, then swaps in a
        /// parent group wherever all of its children are selected. For group G holding A and B,
        /// selecting A and B yields G, while selecting only A leaves A.
        /// </summary>
        public NodeCollection UpdateSelectGroupNode(NodeCollection selectNodes, bool isSelectedPair)
        {
            NodeCollection nodes = new NodeCollection();
            NodeCollection checkPair = new NodeCollection();

            // A null selection gives an empty collection.
            if (selectNodes == null)
            {
                return nodes;
            }
            nodes.AddRange(selectNodes);

            // 選択されているNodeの更新を行う
            foreach (Node node in selectNodes)
            {
                IBasePartsShapeIF basePartsShapeIF = node as IBasePartsShapeIF;
                // 構成品である場合
                if (isSelectedPair && basePartsShapeIF != null)
                {
                    // Added without a duplicate check, so the result may hold a pair twice when
                    // both parts are selected.
                    nodes.Add(basePartsShapeIF.Pair);
                }

                // 選択されたNodeがすべて選択した図形に含まれているGroupまたはNodeを含むGroupに含まれている
                BaseGroup parentGroup = node.Parent as BaseGroup;
                if (parentGroup != null)
                {
                    // Groupにつき一度だけ調査する
                    if (parentGroup != null && !checkPair.Contains(parentGroup))
                    {
                        checkPair.Add(parentGroup);
                        NodeCollection targetNode = new NodeCollection();
                        foreach (Node childNode in parentGroup.Nodes)
                        {
                            if (!selectNodes.Contains(childNode))
                            {
                                // One unselected child clears the candidates, so that group is not
                                // put in place of its children.
                                targetNode.Clear();
                                break;
                            }
                            else
                            {
                                targetNode.Add(childNode);
                            }
                        }

                        // 選択されたObject以外が選択された図形に含まれていない = Groupに含まれているObject(Node)はすべて選択されている
                        if (0 < targetNode.Count)
                        {
                            // The group's children are handed to Remove and the group itself is
                            // added in their place.
                            nodes.Remove(targetNode);
                            nodes.Add(parentGroup);
                            targetNode.Clear();
                        }
                    }
                }
            }

            return nodes;
        }

        /// <summary>
        /// 座標をワールド座標に変換して表示領域に入っているか判定する。
        /// </summary>
        public bool IsObjectInOrigin(SCObject scObject)
        {
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            RectangleF scObjectBounds;

            // A straight line's bounds come from its two end points; other objects are centred on
            // ObjectPoint, so point (100,50) with size 40 by 20 gives the rectangle (80,40,40,20).
            if (scObject is SCStraightLine)
            {
                SCStraightLine straitLine = scObject as SCStraightLine;
                scObjectBounds = Geometry.CreateRect(straitLine.Point1, straitLine.Point2);
            }
            else
            {
                scObjectBounds = new RectangleF(scObject.ObjectPoint.X - scObject.ObjectSize.Width / 2,
                                                  scObject.ObjectPoint.Y - scObject.ObjectSize.Height / 2,
                                                  scObject.ObjectSize.Width,
                                                  scObject.ObjectSize.Height);
            }

            // The visible scroll area is converted to model coordinates so both rectangles share
            // one space.
            RectangleF insideRectangel = (RectangleF)this.configDiagram.Controller.ConvertToModelCoordinates(this.configDiagram.AutoScrollBounds);

            // Only full containment counts; an object that is partly visible gives false.
            if (insideRectangel.Contains(scObjectBounds))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 図形にマウスを載せると出てくるほうのツールチップの抑止
        /// </summary>
        public void ClearToolTip()
        {
            // Deactivating the tooltip and clearing ToolTipNode together stop the hover tooltip
            // from reappearing for the old node.
            this.toolTip.Active = false;

            this.ToolTipNode = null;
        }

        /// <summary>
        /// Empty hooks that derived controls override to adjust nodes after a drag-and-drop paste.
        /// </summary>
        public virtual void AfterDragDropUnitPaste(System.Collections.Generic.Dictionary<Node, Node> dictCloneNodes)
        {
        }
        public virtual void AfterDragDropUnitPaste(NodeCollection sourceNodeCollention, NodeCollection targetNodeCollention)
        {
        }

        /// <summary>
        /// 図形からSCObjectを取り出す
        ///</summary>
        public SCObject GetSCObject(Node node)
        {
            // A null node gives null instead of the exception GetSCObjects throws; for a group
            // this returns its first child's object.
            SCObject scObject = null;
            if (node == null)
            {
                return scObject;
            }
            List<SCObject> scObjectList = this.GetSCObjects(node);

            if (scObjectList.Count > 0)
            {
                scObject = scObjectList[0];
            }
            return scObject;
        }

        /// <summary>
        /// 図形からSCObjectを取り出す
        ///</summary>
        protected List<SCObject> GetSCObjects(Node node)
        {
            // Returns an empty list for a node that is neither a group nor a shape.
            List<SCObject> scObjectList = new List<SCObject>();

            if (node == null)
            {
                throw new ArgumentNullException();
            }

            SCObject scObject = null;
            IBaseShapeIF baseShapeIF = null;
            if (node is BaseGroup)
            {
                // Only the group's direct children that are shapes contribute, in their order
                // inside the group.
                foreach (Node scObjNode in ((BaseGroup)(node as BaseGroup)).Nodes)
                {
                    baseShapeIF = scObjNode as IBaseShapeIF;
                    if (baseShapeIF != null)
                    {
                        scObject = baseShapeIF.BizService.PartsAttributes.SCObject;
                        scObjectList.Add(scObject);
                    }
                }
                return scObjectList;
            }

            baseShapeIF = node as IBaseShapeIF;
            if (baseShapeIF != null)
            {
                scObject = baseShapeIF.BizService.PartsAttributes.SCObject;
                scObjectList.Add(scObject);
            }

            return scObjectList;
        }

        /// <summary>
        /// 図形のリストからSCObjectのリストを取得する
        /// </summary>
        public List<SCObject> GetSCObjects(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // SCObjNodeCollection performs the node-to-object mapping for the whole collection.
            SCObjNodeCollection scObjNodeCollection = new SCObjNodeCollection();
            scObjNodeCollection.AddRange(nodes);
            return scObjNodeCollection.SCObjectList;
        }

        /// <summary>
        /// 図形のコピーに対応しているユニットがあるかどうかを確認する。
        /// </summary>
        protected bool ExistAllowCopyObject(NodeCollection nodes)
        {
            // A null collection, or one where no non-text unit allows copying, gives false; the
            // first allowing unit ends the search.
            bool result = false;
            if (nodes == null)
            {
                return result;
            }

            foreach (Node node in nodes)
            {
                if (node is BaseText) continue;
                // The unit info is looked up from the node's SCObject through a UnitType built
                // from it.
                if (DataManager.GetSpecificUntiInfo(new UnitType(this.GetSCObject(node))).AllowCopy)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        protected bool IsMainLine(Node node)
        {
            bool result = false;

            if (node == null)
            {
                return result;
            }

            // Only part shapes can be main lines; any other node gives false without looking at
            // its object type.
            if (!(node is IBasePartsShapeIF))
            {
                return result;
            }

            result = this.IsEqualObjectType(node, ObjectType.SC_MAIN_LINE);

            return result;
        }

        /// <summary>
        /// 指定した座標にあるノードを取得する。
        /// </summary>
        protected virtual Node GetNodesAtPoint(PointF pt)
        {
            Node node = null;
            // Of all nodes hit at pt, the first is returned, or null when nothing is there.
            NodeCollection allNodes = HandlesHitTesting.GetAllNodesAtPoint(configModel, pt, true, true);
            if (allNodes.Count > 0)
            {
                node = allNodes.First;
            }

            return node;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        protected virtual void Cut()
        {
            // During label editing only the text box's selection is cut; the diagram is untouched.
            if (this.configDiagram.Controller.TextEditor.IsEditing)
            {
                ((BaseTextEdit)this.configDiagram.Controller.TextEditor.EditBox).Cut();
            }
            else
            {
                try
                {
                    // 強制再描画を停止させてパフォーマンス向上を図る
                    this.configModel.BeginUpdate();

                    //コピーする
                    this.Copy();

                    //メインラインを除いた図形を削除する
                    NodeCollection nodes = RemoveMainLine(this.configDiagram.Controller.SelectionList);
                    // The collection returned by RemoveMainLine is deleted, and after the
                    // selection is cleared it is refilled with that same collection.
                    DeleteObjects(nodes);
                    this.configDiagram.Controller.SelectionList.Clear();
                    if (nodes.Count != 0)
                    {
                        this.configDiagram.Controller.SelectionList.AddRange(nodes);
                    }
                }
                finally
                {
                    // 強制再描画を有効にして画面をリフレッシュする
                    this.configModel.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 渡されたdiagramCollectionの中に1つでも接続ユニットを持つユニットがあるかどうか
        /// </summary>
        public bool IsTrinityCollection(NodeCollection nodes)
        {
            // A null or empty collection gives false; the first node that IsTrinity reports true
            // ends the loop.
            bool result = false;
            if (nodes == null)
            {
                return result;
            }

            foreach (Node node in nodes)
            {
                result = this.IsTrinity(node);
                if (result)
                {
                    break;
                }
            }

            return result;
        }

        public virtual bool IsTrinity(Node nodes)
        {
            bool result = false;

            if (nodes == null)
            {
                return result;
            }

            List<uint> checkUnitList = new List<uint>();
            // The node is cast to IBaseShapeIF, and a non-empty ConnectedUnitList on its unit info
            // makes the result true.
            checkUnitList = ((IBaseShapeIF)nodes).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList;

            if (checkUnitList != null && checkUnitList.Count > 0)
            {
                result = true;
            }

            return result;
        }
    }
}
