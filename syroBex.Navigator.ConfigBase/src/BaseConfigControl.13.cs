/*
 * Drives a Syncfusion diagram inside a WinForms user control whose shapes carry SCObject data. The
 * constructor sets up the grid, colours, scrolling and undo manager. SetDataManager must supply
 * the data manager before ConfigControl_Load, because loading, error reporting and several helpers
 * read it. The int-returning interface methods return 0 on success; otherwise they return 1, or
 * whatever ShowExceptionMessage returns after logging through TraceLog. The On... methods pass
 * notifications to subscribers with this control as sender. The helpers translate between Nodes,
 * groups and SCObjects for selection, hit testing, copying and scrolling.
 */
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using syroBex.Navigator.Config;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;

namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region Factory・BizService
        /// <summary>
        /// Holds the service that ConfigControl_Load creates through BizServiceFactory, so a value
        /// set here before loading is replaced there.
        /// </summary>
        public IBaseMultiPartsBizService MultiPartsBizService
        {
            get { return m_MultiPartsBizService; }
            set { m_MultiPartsBizService = value; }
        }
        #endregion

        #region メンバ変数・プロパティー
        /// <summary>
        /// Backed by m_DataManager, which stays unset until SetDataManager succeeds; every member
        /// that reads DataManager, including ErrorManager, needs that call first.
        /// </summary>
        protected AbstractDataManager DataManager { get { return m_DataManager; } }

        /// <summary>
        /// Applied in the constructor as the diagram's InsideScrollMargins, 32 by 32.
        /// </summary>
        protected readonly Size SCROLL_MARGIN_SIZE = new Size(32, 32);
        /// <summary>
        /// Maps uint keys to SCObject instances; each control instance starts with its own empty
        /// map.
        /// </summary>
        protected Dictionary<uint, SCObject> m_ConfigObjectIDArray = new Dictionary<uint, SCObject>();

        #region 図面描画用メンバ変数
        internal BaseModel Model { get { return configModel; } }
        /// <summary>
        /// Casts the Syncfusion view to BaseView, so it throws InvalidCastException if the diagram
        /// holds any other view type.
        /// </summary>
        internal BaseView View { get { return (BaseView)configDiagram.View; } }
        #endregion

        #region 共通メンバ変数

        /// <summary>
        /// Reads through DataManager, so it can only be used after SetDataManager has stored a
        /// manager.
        /// </summary>
        internal ErrorMessageManager ErrorManager { get { return DataManager.ErrorMessageManager; } }

        protected ShowProjectAssignDataSet ShowProjectAssign { get { return m_ShowProjectAssign; } }

        #endregion

        #endregion

        #region イベント
        #region IDelegateConfigurator
        /// <summary>
        /// Like every raiser in this region, invokes the event with this control as sender only
        /// when a handler is attached; with no subscribers the call does nothing.
        /// </summary>
        public virtual void OnNetworkConnectionEvent(ChangeConnectionEventArgs e)
        {
            if (this.NetworkConnectionEvent != null)
            {
                this.NetworkConnectionEvent(this, e);
            }
        }

        protected virtual void OnOpenContextMenuEvent(OpenContextMenuEventArgs e)
        {
            if (this.OpenContextMenuEvent != null)
            {
                this.OpenContextMenuEvent(this, e);
            }
        }

        public virtual void OnChangeEffectsObjectCountEvent(ExternalEventArgs e)
        {
            if (this.ChangeEffectsObjectCountEvent != null)
            {
                this.ChangeEffectsObjectCountEvent(this, e);
            }
        }

        protected virtual void OnCancelActiveToolEvent(ExternalEventArgs e)
        {
            if (this.CancelActiveToolEvent != null)
            {
                this.CancelActiveToolEvent(this, e);
            }
        }

        protected virtual void OnCheckConnectionEvent(CheckConnectionEventArgs e)
        {
            if (this.CheckConnectionEvent != null)
            {
                this.CheckConnectionEvent(this, e);
            }
        }

        public virtual void OnCheckObjectCountOverEvent(CheckObjectCountOverEventArgs e)
        {
            if (this.CheckObjectCountOverEvent != null)
            {
                this.CheckObjectCountOverEvent(this, e);
            }
        }

        protected virtual void OnActiveWindowEvent(ExternalEventArgs e)
        {
            if (this.ActiveWindowEvent != null)
            {
                this.ActiveWindowEvent(this, e);
            }
        }

        /// <summary>
        /// Paired with OnEndBufferingEvent; handlers get the same args object the caller passes, so
        /// values they set on it are visible to the caller afterwards.
        /// </summary>
        public virtual void OnBeginBufferingEvent(BufferingEventArgs e)
        {
            if (this.BeginBufferingEvent != null)
            {
                this.BeginBufferingEvent(this, e);
            }
        }

        public virtual void OnEndBufferingEvent(BufferingEventArgs e)
        {
            if (this.EndBufferingEvent != null)
            {
                this.EndBufferingEvent(this, e);
            }
        }

        public virtual void OnCanUndoEvent(UndoRedoStateEventArgs e)
        {
            if (this.CanUndoEvent != null)
            {
                this.CanUndoEvent(this, e);
            }
        }

        public virtual void OnCanRedoEvent(UndoRedoStateEventArgs e)
        {
            if (this.CanRedoEvent != null)
            {
                this.CanRedoEvent(this, e);
            }
        }

        /// <summary>
        /// The undo and redo begin notifications carry BufferGetterEventArgs, while the matching
        /// completion notifications carry plain ExternalEventArgs.
        /// </summary>
        public virtual void OnUndoBeginEvent(BufferGetterEventArgs e)
        {
            if (this.UndoBeginEvent != null)
            {
                this.UndoBeginEvent(this, e);
            }
        }

        public virtual void OnUndoCompleteEvent(ExternalEventArgs e)
        {
            if (this.UndoCompleteEvent != null)
            {
                this.UndoCompleteEvent(this, e);
            }
        }

        public virtual void OnRedoBeginEvent(BufferGetterEventArgs e)
        {
            if (this.RedoBeginEvent != null)
            {
                this.RedoBeginEvent(this, e);
            }
        }

        public virtual void OnRedoCompleteEvent(ExternalEventArgs e)
        {
            if (this.RedoCompleteEvent != null)
            {
                this.RedoCompleteEvent(this, e);
            }
        }

        public virtual void OnReloadDiagramEvent(ExternalEventArgs e)
        {
            if (this.ReloadDiagramEvent != null)
            {
                this.ReloadDiagramEvent(this, e);
            }
        }

        public virtual void OnSetZOrderEvent(ZOrderSetterEventArgs e)
        {
            if (this.SetZOrderEvent != null)
            {
                this.SetZOrderEvent(this, e);
            }
        }

        protected virtual void OnCreateFXConfiguratorSettingFileEvent(UnitTypeEventArgs e)
        {
            if (this.CreateFXConfiguratorSettingFileEvent != null)
            {
                this.CreateFXConfiguratorSettingFileEvent(this, e);
            }
        }

        protected virtual void OnCheckFXConfiguratorVersionEvent(UnitTypeEventArgs e)
        {
            if (this.CheckFXConfiguratorVersionEvent != null)
            {
                this.CheckFXConfiguratorVersionEvent(this, e);
            }
        }

        protected virtual void OnCheckJoinUnitForFXEvent(CheckJoinUnitForFXEventArgs e)
        {
            if (this.CheckJoinUnitForFXEvent != null)
            {
                this.CheckJoinUnitForFXEvent(this, e);
            }
        }
        #endregion



        #region IBaseExternalNotify
        /// <summary>
        /// Every raiser in this region is protected, so only this class and derived classes can
        /// fire these events, unlike the public raisers above.
        /// </summary>
        protected virtual void OnOpenConfigWindowEvent(ConfigInfoEventArgs e)
        {
            if (this.OpenConfigWindowEvent != null)
            {
                this.OpenConfigWindowEvent(this, e);
            }
        }

        protected virtual void OnUpdateSystemConfigWindowEvent(ObjectIdListEventArgs e)
        {
            if (this.UpdateSystemConfigWindowEvent != null)
            {
                this.UpdateSystemConfigWindowEvent(this, e);
            }
        }

        protected virtual void OnUpdateConnectionEvent(ChangeUnitConfigEventArgs e)
        {
            if (this.UpdateConnectionEvent != null)
            {
                this.UpdateConnectionEvent(this, e);
            }
        }

        protected virtual void OnDitectConfigDataEvent(ConfigInfoEventArgs e)
        {
            if (this.DitectConfigDataEvent != null)
            {
                this.DitectConfigDataEvent(this, e);
            }
        }

        /// <summary>
        /// Raises OnMateCloseEvent; the doubled prefix comes from the event's own name.
        /// </summary>
        protected virtual void OnOnMateCloseEvent(ConfigInfoEventArgs eventConfigInfo)
        {
            if (this.OnMateCloseEvent != null)
            {
                this.OnMateCloseEvent(this, eventConfigInfo);
            }
        }

        protected virtual void OnGetDataMatePropertyEvent(ConfigInfoEventArgs eventConfigInfo)
        {
            if (this.GetDataMatePropertyEvent != null)
            {
                this.GetDataMatePropertyEvent(this, eventConfigInfo);
            }
        }

        protected virtual void OnUpdateNetworkConfigWindowEvent(ConfigInfoEventArgs configinfo)
        {
            if (this.UpdateNetworkConfigWindowEvent != null)
            {
                this.UpdateNetworkConfigWindowEvent(this, configinfo);
            }
        }

        protected virtual void OnOpenDetailSettingEvent(AppEventArgs e)
        {
            if (this.OpenDetailSettingEvent != null)
            {
                this.OpenDetailSettingEvent(this, e);
            }
        }

        protected virtual void OnUnitChangeEvent(UnitChangeEventArgs e)
        {
            if (this.UnitChangeEvent != null)
            {
                this.UnitChangeEvent(this, e);
            }
        }

        #region IBaseMenuExternalNotify
        /// <summary>
        /// Raises GetSystemConfigTypeEvent even though the method name does not follow the On plus
        /// event name pattern of the other raisers.
        /// </summary>
        public virtual void OnDelegateGetSystemConfigType(SystemConfigTypeEventArgs e)
        {
            if (this.GetSystemConfigTypeEvent != null)
            {
                this.GetSystemConfigTypeEvent(this, e);
            }
        }

        #endregion

        #endregion IBaseExternalNotify
        #endregion

        #region コンストラクタ

        public BaseConfigControl()
        {
            // Runs before anything else because the lines below configure configDiagram,
            // configModel and toolTip.
            InitializeComponent();

            this.configDiagram.ContextMenu = new ContextMenu();

            // Lets the model call back into this control through IBaseUserControlDiagram, and
            // installs BaseCheckConnection as its connection checker.
            this.configModel.UserControlDiagram = this;
            this.configModel.CheckManager = new BaseCheckConnection();

            // 履歴マネージャを無効化
            this.configModel.HistoryManager.Stop();

            // 図面の表示に関する設定
            this.configDiagram.View.Grid.HorizontalSpacing = 8;
            // Together with the line above, grid points fall every 8 units in both directions.
            this.configDiagram.View.Grid.VerticalSpacing = 8;
            this.configDiagram.View.Grid.GridStyle = GridStyle.Point;
            this.configDiagram.View.BackgroundColor = Color.White;
            // The handle renderer is cast with as to BaseHandleRenderer to reach OutlineColor, so
            // any other renderer type makes the constructor throw NullReferenceException.
            this.configDiagram.View.CustomHandleRenderer.HandleColor = Color.FromArgb(0xFF, 0x00, 0xFF, 0x00);
            (this.configDiagram.View.CustomHandleRenderer as BaseHandleRenderer).OutlineColor = Color.FromArgb(0xFF, 0x00, 0xFF, 0x00);
            this.configDiagram.InsideScrollMargins = SCROLL_MARGIN_SIZE;
            // Starts at 100 percent; ConfigControl_Load later applies a computed zoom through
            // AdjustZoom and SetZoom.
            this.configDiagram.View.Magnification = 100;
            this.configDiagram.AutoScrolling = ScrollBars.Both;

            this.toolTip.IsBalloon = true;

            //ストラップのレンダリングを許可する
            System.Windows.Forms.ToolStripManager.VisualStylesEnabled = true;

            m_ProjectList = new List<AssignProjectInfo>();
            m_MousePoint = new Point(-1, -1);
            // The manager gets this control and is what Undo and Redo drive whenever no text edit
            // is active.
            m_UndoRedoManager = new UndoRedoManager(this);

            m_ShowProjectAssign = new ShowProjectAssignDataSet();
        }

        #endregion

        #region インターフェース用メソッド
        public virtual int SetDataManager(AbstractDataManager dataManager)
        {
            // Starts at 1, so any path that does not reach the assignment after storing the
            // manager reports failure.
            int result = 1;

            try
            {
                // A null argument is rejected through ExternalNotifyParameterException and is
                // never stored.
                if (dataManager == null)
                    throw new ExternalNotifyParameterException();

                this.m_DataManager = dataManager;

                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // Hands the exception, with the values 25112 and 0, to the error manager and
                // returns its answer as the result.
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25112, 0);
            }

            return result;
        }

        public virtual bool GetUnitDisplayState()
        {
            // Returns false both when the data manager reports false and when reading it throws,
            // as it does before SetDataManager.
            bool canUnitDisp = false;
            try
            {
                canUnitDisp = this.DataManager.CanUnitDispay;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }
            return canUnitDisp;
        }

        public virtual int ConfigControl_Load(string strLinkFilePath)
        {
            // Requires SetDataManager first: the parts factory, the error manager and the final
            // scroll target all come from DataManager.
            int result = 1;
            try
            {
                // The PartsFactory gets the data manager and an extra tool dictionary entry for
                // the custom network cable before the model takes it as its parts factory.
                PartsFactory fc = new PartsFactory();
                fc.DataManager = this.m_DataManager;
                //現行のバグ対応
                fc.UpdateToolDictionary("_CustomToolNetworkCableO_", ObjectType.OBJECT_NETWORKCABLE_O, 0);

                // The error manager gets the diagram view handle and this control before any later
                // step here can raise an error.
                this.DataManager.ErrorMessageManager.DiagramViewHandle = m_DiagramViewHandle;
                this.DataManager.ErrorMessageManager.ConfigControl = this;
                this.configModel.PartsFactory = fc;

                this.configModel.ErrorManager = this.DataManager.ErrorMessageManager;

                //複数部品関連処理クラスのインスタンス生成
                BizServiceFactory bizFactory = new BizServiceFactory();
                // Replaces any service assigned earlier through MultiPartsBizService.
                this.m_MultiPartsBizService = bizFactory.CreateMultiPartsBizService();

                this.InitializeDiagramColor();

                // Set after InitializeDiagramColor, so this colour replaces the White set in the
                // constructor and any background that call assigned.
                this.configDiagram.View.BackgroundColor = CommonDef.GRID_BACKGROUND_COLOR;

                // The zoom is applied before MoveWindow, which reads configDiagram.Magnification
                // to centre the object.
                float zoom = this.AdjustZoom();
                this.SetZoom(zoom);

                // Centres the view on the object GetDataProperty returns; a null object makes
                // MoveWindow throw ArgumentNullException, which the catch reports with 25090.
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

        public virtual int GetProjectInfo(out string projectName, out uint pacageType)
        {
            int result = 1;

            // The outputs keep an empty name and DZDefAAB.OPEN_DUMMY, and the result stays 1,
            // unless exactly one node is selected, it implements IBaseShapeIF, and its BizService
            // reports a double-click action other than NONE.
            projectName = string.Empty;
            pacageType = DZDefAAB.OPEN_DUMMY;

            // GetSelectNodesCount filters the controller's selection; with zero or several nodes
            // selected the method returns 1 at once.
            NodeCollection selectNodes = this.GetSelectNodesCount(configDiagram.Controller.SelectionList);
            if (selectNodes.Count != 1)
                return result;

            IBaseShapeIF nodeShape = selectNodes.First as IBaseShapeIF;
            if (nodeShape == null)
                return result;

            // The BizService can fill projectName and pacageType through the ref arguments;
            // whatever it writes is returned even when the action is NONE and the result is 1.
            ActionType actionType = nodeShape.BizService.GetDoubleClickAction(ref projectName, ref pacageType);
            if (actionType != ActionType.NONE)
                result = 0;

            return result;
        }

        public virtual int CutObject()
        {
            int result = 1;

            try
            {
                this.Cut();
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25130, 1);
            }
            finally
            {
                // Runs whether Cut succeeded or threw, and calls ShowToolTip at the controller's
                // current mouse location with false.
                PointF pointF = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(pointF, false);
            }

            return result;
        }

        public virtual int CopyObject()
        {
            int result = 1;

            try
            {
                this.Copy();
                result = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                result = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25131, 1);
            }
            finally
            {
                // Makes the same tooltip call as CutObject, after success or failure.
                PointF pointF = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(pointF, false);
            }

            return result;
        }

        public virtual int PasteObject()
        {
            int result = 1;

            try
            {
                // Unlike Cut and Copy, Paste is not followed by a tooltip call.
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

        public virtual int Undo()
        {
            int result = 1;

            try
            {
                // While a text box is being edited, only the text box's own undo runs and the
                // UndoRedoManager is left alone; if the text box cannot undo, nothing changes but
                // the result is still 0.
                if (this.IsEdit())
                {
                    // テキスト編集時はテキスト編集が優先
                    if (((TextEdit)this.configDiagram.Controller.TextEditor.EditBox).CanUndo)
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

        public virtual int Redo()
        {
            int result = 1;

            try
            {
                // Redo has no text-edit branch; it goes straight to the UndoRedoManager.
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

        public static int SetCulture(CultureInfo culture)
        {
            // Static, so it needs neither an instance nor a data manager; on failure it only logs
            // and returns 1, and no message is shown.
            int result = 1;

            try
            {
                // Both resource classes get the same culture, so later lookups in either one use
                // it.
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

        #endregion

        #region メソッド

        /// <summary>
        /// オブジェクトリストからもっとも原点に近いオブジェクトを探し出し返却する
        /// </summary>
        /// <param name="scObjectList"></param>
        /// <returns></returns>
        public SCObject NearestObjectFromOrigin(List<SCObject> scObjectList)
        {

            // ダイアグラム上のオブジェクトを列挙
            if (scObjectList == null)
            {
                throw new ArgumentNullException();
            }

            // Distance is measured from configModel.Bounds.Location and starts at MaxValue, so the
            // first finite distance is taken; an empty list returns null.
            SCObject nearestObject = null;
            double distance = double.MaxValue;

            foreach (SCObject scObject in scObjectList)
            {
                double curent = Geometry.PointDistance(this.configModel.Bounds.Location, scObject.ObjectPoint);
                if (distance > curent)
                {
                    nearestObject = scObject;
                    distance = curent;
                }
                else if (distance == curent)
                {
                    // On an exact tie the smaller DrawOrder wins: for two objects both 50 away
                    // with DrawOrder 3 then 1, the second replaces the first, while an equal
                    // DrawOrder keeps the earlier one.
                    if (nearestObject.DrawOrder > scObject.DrawOrder)
                    {
                        nearestObject = scObject;
                        distance = curent;
                    }
                }
            }

            return nearestObject;
        }

        /// <summary>
        /// 指定したオブジェクトが表示領域の中央付近に来るようAutoScrollPositionを再設定
        /// </summary>
        /// <param name="scObject">画面中央付近に移動するSCObject</param>
        public void MoveWindow(SCObject scObject)
        {
            // 必要な情報が渡されているかチェック
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            // The control size is turned into model units by multiplying by 100 over the
            // magnification, then halved to centre the object: ObjectPoint.X 500, Width 400 and
            // magnification 200 give 500 - 400*100/200/2 = 400.
            float currentMagnification = this.configDiagram.Magnification;

            // オブジェクトの座標を左上を原点としたコントロールサイズを考慮した座標に変換する
            // 座標 - (画面の幅 * 倍率 / 2（意味的に表示領域の半分）)
            float convertX = scObject.ObjectPoint.X - Width * 100f / currentMagnification / 2;
            float convertY = scObject.ObjectPoint.Y - Height * 100f / currentMagnification / 2;

            // The coordinate overload gets the intended top-left corner of the visible area; this
            // can be negative, for example X 50 at the same size and zoom gives -50.
            this.MoveWindow(convertX, convertY);
        }

        /// <summary>
        /// 渡されたオブジェクトリストをもとに巨塔から見つかった配置済みのNodeリストを返却する
        /// </summary>
        /// <param name="scObjectList">対象SCObjectリスト</param>
        /// <returns>見つかったNodeCollection</returns>
        public NodeCollection GetNodeCollectionForObjectList(List<SCObject> scObjectList)
        {
            // A null list gives an empty result; otherwise the model is scanned once for each list
            // entry, comparing ObjectID values.
            NodeCollection nodes = new NodeCollection();

            // 引数チェック
            if (scObjectList == null)
            {
                return nodes;
            }

            // ダイアグラム上のオブジェクトを列挙
            foreach (SCObject scObject in scObjectList)
            {
                //対象のオブジェクトを探す
                foreach (Node node in this.configModel.Nodes)
                {
                    // 対象がグループだった場合とそうでない場合で処理を分ける
                    if (!(node is BaseText))
                    {
                        // BaseText nodes are skipped. Groups are searched one level deep, and each
                        // child is compared through GetSCObject, which for a nested group yields
                        // only that group's first shape.
                        if (node is BaseGroup)
                        {
                            foreach (Node childNode in (node as BaseGroup).Nodes)
                            {
                                if (this.GetSCObject(childNode).ObjectID == scObject.ObjectID)
                                {
                                    nodes.Add(childNode);
                                    // This break leaves only the loop over this group's children,
                                    // so the outer scan goes on to the remaining model nodes and
                                    // can add more matches for the same SCObject.
                                    break;  // 1つのSCObjectはNodeに10回も99回も関連づくはずがない（2回以上関連づいていては困る）
                                }
                            }
                        }
                        else
                        {
                            if (this.GetSCObject(node).ObjectID == scObject.ObjectID)
                            {
                                nodes.Add(node);
                                // Here the break ends the scan of model nodes, so after an
                                // ungrouped match no later node is checked for this SCObject.
                                break;  // 1つのSCObjectはNodeに10回も99回も関連づくはずがない（2回以上関連づいていては困る）
                            }
                        }
                    }
                }
            }

            return nodes;
        }

        /// <summary>
        /// 渡されたNodeCollectionの中に存在するグループに配置されているNodeを全て含んでいたら
        /// そのNodeをグループと入れ替え新しいNodeCollectionを返す
        /// </summary>
        /// <param name="selectNodes"></param>
        /// <returns>NodeCollection</returns>
        public NodeCollection UpdateSelectGroupNode(NodeCollection selectNodes, bool isSelectedPair)
        {
            // newNodes starts with every selected node, and groupNodes records each group already
            // examined, so a group is checked once however many of its children are selected.
            NodeCollection newNodes = new NodeCollection();
            NodeCollection groupNodes = new NodeCollection();

            // どうせシャローコピーなので他のすべてのNodeをいったん追加する
            newNodes.AddRange(selectNodes);

            //個別にNodeを見て行って見る
            foreach (Node node in selectNodes)
            {
                IBasePartsShapeIF parts = node as IBasePartsShapeIF;

                // ４保護コネクタ配線の時のみ終端コネクタ配線を選択する
                if (isSelectedPair && parts != null)
                {
                    // With isSelectedPair, each node implementing IBasePartsShapeIF also adds its
                    // Pair to the result.
                    newNodes.Add(parts.Pair);
                }

                // 親がグループであれば以下の処理 親がグループでないので以下の処理実施しない
                BaseGroup Group = node.Parent as BaseGroup;
                // A node whose parent is not a BaseGroup stays in the result unchanged.
                if (Group == null)
                {
                    continue;
                }

                //重複チェック
                if (Group != null && !groupNodes.Contains(Group))
                {
                    groupNodes.Add(Group);

                    //グループの子Nodeすべてが選択されていたかを確認する
                    NodeCollection childNodes = new NodeCollection();
                    // childNodes collects children only while each one is in the original
                    // selectNodes; the first missing child empties it and ends the loop, so a
                    // partly selected group keeps its children selected one by one.
                    foreach (Node childNode in Group.Nodes)
                    {
                        //グループのNodesのうち一つでもselectNodesに見つからなければクリアする
                        if (!selectNodes.Contains(childNode))
                        {
                            childNodes.Clear();
                            break;
                        }
                        childNodes.Add(childNode);
                    }

                    if (childNodes.Count > 0)
                    {
                        //個数が0じゃなかったらほんとにグループの個別Nodeがすべて選択されてた。
                        //Nodeをいったん外して、グループNodeを追加する
                        newNodes.Remove(childNodes);
                        // With group G holding A and B and a selection of A, B and C, the result
                        // becomes C then G; with only A and C selected it stays A and C.
                        newNodes.Add(Group);

                        //次に調べるグループに備えてNodeをクリアする。
                        childNodes.Clear();
                    }
                }
            }

            return newNodes;
        }

        /// <summary>
        /// 指定したオブジェクトが原点にあるか判断する。オブジェクトの大きさが原点付近に描画されるかで判断する。
        /// </summary>
        /// <param name="scObject">判定するSCObject</param>
        public bool IsObjectInOrigin(SCObject scObject)
        {
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            // True only when the whole object rectangle lies inside the model area visible in the
            // scrolled view; touching the edge counts as inside, and any part beyond it gives
            // false.
            RectangleF clientRect;
            RectangleF objectBounds;

            if (scObject is SCStraightLine)
            {
                SCStraightLine sclineObject = scObject as SCStraightLine;
                // A straight line's bounds come from its two end points, not from ObjectPoint and
                // ObjectSize.
                objectBounds = Geometry.CreateRect(sclineObject.Point1, sclineObject.Point2);
            }
            else
            {
                // Other objects are treated as centred on ObjectPoint: at (100, 100) with size 40
                // by 20 the rectangle runs from (80, 90) to (120, 110).
                objectBounds = new RectangleF(scObject.ObjectPoint.X - (scObject.ObjectSize.Width / 2),
                                              scObject.ObjectPoint.Y - (scObject.ObjectSize.Height / 2),
                                              scObject.ObjectSize.Width,
                                              scObject.ObjectSize.Height);
            }

            // 編集部が見える範囲の座標を取得
            clientRect = (RectangleF)this.configDiagram.Controller.ConvertToModelCoordinates(this.configDiagram.AutoScrollBounds);

            // AutoScrollBounds are converted to model coordinates, so both zoom and scroll
            // position change the answer.
            return clientRect.Contains(objectBounds);
        }

        /// <summary>
        /// ToolTipを解除する
        /// </summary>
        public void ClearToolTip()
        {
            // Deactivating the ToolTip hides it, and clearing ToolTipNode drops the node it was
            // tied to.
            this.toolTip.Active = false;
            this.ToolTipNode = null;
        }

        /// <summary>
        /// 指定したNodeのSCObjectを返却する（AddNodeで作ったGroupの場合は先頭だけ
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public SCObject GetSCObject(Node node)
        {
            // Takes the first entry from GetSCObjects, so a group yields its first direct child
            // that implements IBaseShapeIF. The result is null when nothing qualifies, and a null
            // node throws there.
            SCObject scObject = null;
            List<SCObject> scObjectList = this.GetSCObjects(node);

            if (scObjectList.Count > 0)
            {
                scObject = scObjectList[0];
            }

            return scObject;
        }

        /// <summary>
        /// 指定のNodeを含むSCObjectをすべて返却する
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>SCObject一覧</returns>
        protected List<SCObject> GetSCObjects(Node node)
        {
            List<SCObject> scObjects = new List<SCObject>();

            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // Only one level is looked at: a group gives its direct IBaseShapeIF children in group
            // order, and any other node gives itself if it implements that interface; each
            // SCObject is read through BizService.PartsAttributes.
            BaseGroup group = node as BaseGroup;
            SCObject scObject = null;
            IBaseShapeIF iShape = null;

            if (node is BaseGroup)
            {
                foreach (var subNode in group.Nodes)
                {
                    iShape = subNode as IBaseShapeIF;
                    if (iShape != null)
                    {
                        scObject = iShape.BizService.PartsAttributes.SCObject;
                        scObjects.Add(scObject);
                    }
                }
            }
            else
            {
                iShape = node as IBaseShapeIF;
                if (iShape != null)
                {
                    scObject = iShape.BizService.PartsAttributes.SCObject;
                    scObjects.Add(scObject);
                }
            }

            return scObjects;
        }

        /// <summary>
        /// 渡されたNode配列をもとに配置されているSCObjectを返却する
        /// </summary>
        /// <param name="nodes">Node配列</param>
        /// <returns>SCObject配列</returns>
        public List<SCObject> GetSCObjects(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // The mapping from nodes to SCObjects happens inside SCObjNodeCollection, and its
            // SCObjectList is returned as the result.
            SCObjNodeCollection scObjects = new SCObjNodeCollection();
            scObjects.AddRange(nodes);

            return scObjects.SCObjectList;
        }

        /// <summary>
        /// 複数NodeからコピーOKなものを含んでいるか判定する
        /// </summary>
        /// <param name="nodes">判定するハードNodeCollection</param>
        /// <returns>true 含む false 含まない</returns>
        protected bool ExistAllowCopyObject(NodeCollection nodes)
        {
            // False for a null or empty collection; otherwise the scan stops at the first node
            // that is not BaseText and whose unit type, built from GetSCObject(node), has
            // AllowCopy set in the data manager.
            bool exist = false;

            //引数チェック
            if (nodes == null)
            {
                return exist;
            }

            foreach (Node node in nodes)
            {
                if (!(node is BaseText) &&
                    this.DataManager.GetSpecificUntiInfo(new UnitType(GetSCObject(node))).AllowCopy == true)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Nodeが基幹回線かどうか判定
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected bool IsMainLine(Node node)
        {
            // Null nodes and nodes that do not implement IBasePartsShapeIF give false without a
            // type check; all others are compared with OBJECT_MAINLINE by IsEqualObjectType.
            bool isMain = false;

            if (node == null)
            {
                return isMain;
            }

            if (!(node is IBasePartsShapeIF))
            {
                return isMain;
            }

            isMain = IsEqualObjectType(node, ObjectType.OBJECT_MAINLINE);

            return isMain;
        }

        /// <summary>
        /// 指定の場所にあるハードコンフィグ図形を返却する（先頭のみされるので複数装置が指定されていた場合全てを取りたいなら必ずこれを使うこと）
        /// </summary>
        /// <param name="pt">指定の座標</param>
        /// <returns>Node</returns>
        protected Node GetNodesAtPoint(PointF pt)
        {
            Node refNode = null;

            //最上Nodeから探して、その中でグループの子Nodeまで探索してNodeを返す
            NodeCollection refNodes = HandlesHitTesting.GetAllNodesAtPoint(this.configModel, pt, true, true);
            // GetAllNodesAtPoint is called with both flags true, and only the first hit is used;
            // when that hit is a BaseGroup, the child under the point is looked up instead.
            if (refNodes.Count > 0)
            {
                if (refNodes.First is BaseGroup)
                {
                    BaseGroup group = refNodes.First as BaseGroup;
                    NodeCollection groupChild = new NodeCollection();
                    groupChild.AddRange(group.Nodes);
                    // GetChildrenAtPoint gets a copy of the group's children and returns an index
                    // into it, which matches group.Nodes because AddRange keeps the order. A
                    // negative index means no child is at the point, so null is returned even
                    // though the group was hit.
                    int index = group.GetChildrenAtPoint(groupChild, pt);
                    if (index >= 0)
                    {
                        refNode = group.Nodes[index];
                    }
                }
                else
                {
                    refNode = refNodes.First;
                }
            }

            return refNode;
        }
        #endregion

    }
}
