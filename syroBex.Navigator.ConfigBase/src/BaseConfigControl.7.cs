/*
 * Forwards diagram events on shapes to each shape's business service, and implements the external
 * notification interface that host windows call to set the parent handle, activate the control,
 * look up objects by ID, release memory at shutdown and query the active drawing tool. When the
 * affected node is a group, events are fanned out to its child nodes, each with fresh event args
 * that name that child. Most public entry points return an ErrCode as int, starting at NgExec and
 * switching to OK once the body completes. Exceptions are logged through TraceLog and passed to an
 * error message manager, whose return value sometimes becomes the result. Several queries
 * (connected objects, FX unit join checks, Mate window close, network window update) are answered
 * by raising events through On...Event methods and reading ErrorCode and results back out of the
 * event args.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

using MSFDataCom = syroBex.Navigator.Config.MSFData;
using ConfigUtil = syroBex.Navigator.Config.Utility;
using ConfigData = syroBex.Navigator.Config.Data;
using ConfigBase = syroBex.Navigator.ConfigBase;
using ConfigException = syroBex.Navigator.Config.NVException;
using ConfigCommon = syroBex.Navigator.DiagramCommon;
using System.Collections.Generic;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase
{
    #region BaseConfigControl  抽象クラス
    /// <summary>
    /// BaseConfigControl
    /// 抽象クラス：
    /// カスタマイズ
    /// </summary>
    public abstract partial class BaseConfigControl :
        System.Windows.Forms.UserControl,
        Config.Interface.Tool.IBaseUserControlDiagram, Interface.IBaseExternalNotify,
        Interface.IBaseMenuExternalNotify, Interface.IBaseEventExternalNotify
    {

        #region メンバー変数(private)





        #endregion

        #region アンドゥ・リドゥ操作用
        #endregion

        /// <summary>
        /// Diagram
        /// </summary>
        #region Diagram
        #endregion

        /// <summary>
        /// DataModel
        /// </summary>
        #region DataModel
        #endregion


        #region ##### ユーザー需要変更カスタマイズ (Protected) #####

        #region Diagram基本イベント処理

        #region #### Eの値変更 ####
        /// <summary>
        /// OnPropertyChanged
        /// イベント(Nodeに指定した情報が変更を通知する)
        /// </summary>
        /// <param name="evtArgs">PropertyChangedEventArgs</param>
        /// <remarks>Primitive.cs</remarks>
        /// <remarks>親イベントは未実装のため、サービスの
        /// 子イベントを呼び出します。</remarks>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // Declared outside both branches so that the group loop and the single-node branch can
            // each assign it.
            ConfigCommon.SyncfusionWrap.IBaseShapeIF nodeIF = null;

            // オブジェクトの移動
            if (evtArgs.NodeAffected is ConfigCommon.SyncfusionWrap.BaseGroup)
            {
                // The group itself is not forwarded. Each child gets its own event carrying the
                // same property name. For example, a group of three shapes whose Text changes
                // produces three EventSink_PropertyChanged calls, one per child.
                foreach (Node childNode
                    in ((ConfigCommon.SyncfusionWrap.BaseGroup)
                        evtArgs.NodeAffected).Nodes)
                {
                    nodeIF = childNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;

                    // New args are built so that the child, not the group, is reported as
                    // NodeAffected to the child's service.
                    PropertyChangedEventArgs childEvtArgs = new PropertyChangedEventArgs(
                        childNode, evtArgs.PropertyName);
                    nodeIF.BizService.EventSink_PropertyChanged(childEvtArgs);
                }
            }
            else
            {
                nodeIF = evtArgs.NodeAffected as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                // A node that does not implement IBaseShapeIF is ignored, with no forwarding and
                // no error.
                if (nodeIF != null)
                {
                    nodeIF.BizService.EventSink_PropertyChanged(evtArgs);
                }
            }
            // Runs after the forwarding above. A Text change on any node that is not a BaseText, a
            // group included, raises the update-flag event. Changes to other properties, or text
            // changes on BaseText nodes, do not raise it.
            if (!(evtArgs.NodeAffected is BaseText) && (evtArgs.PropertyName == DPN.Text))
            {
                // The args are left empty; the event only signals that data changed.
                MSFDataCom.SCObjectEventArgs sccObjEvtArgs = new MSFDataCom.SCObjectEventArgs();
                this.OnSetUpdateFlgEvent(sccObjEvtArgs);
            }
        }
        #endregion

        #region #### Jの値変更 ####
        /// <summary>
        /// OnSizeChanged
        /// イベント(ユーザがShapeエレメントのサイズを変更する)
        /// </summary>
        /// <param name="evtArgs">SizeChangedEventArgs</param>
        /// <remarks>Primitive.cs</remarks>
        /// <remarks>親イベントは未実装のため、サービスの
        /// 子イベントを呼び出します</remarks>
        protected virtual void OnSizeChanged(SizeChangedEventArgs evtArgs)
        {
            // オブジェクト移動はなにもしない
            if (evtArgs.NodeAffected is BaseGroup)
            {
                // A size change on a group is dropped entirely. Unlike the property and Z-order
                // handlers, its children are not notified.
                return;
            }

            // The same as-cast filter as the other handlers: only IBaseShapeIF nodes reach their
            // service.
            ConfigCommon.SyncfusionWrap.IBaseShapeIF nodeIF =
                evtArgs.NodeAffected as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
            if (nodeIF != null)
            {
                nodeIF.BizService.EventSink_SizeChanged(evtArgs);
            }
        }
        #endregion

        #region #### Iの値変更 ####
        /// <summary>
        /// OnZOrderChanging
        /// イベント(ユーザがZオーダーエレメントのパラメータを変更する最後に、
        /// DiagramControllerを送る必要があります)
        /// </summary>
        /// <param name="evtArgs">ZOrderChangingEventArgs</param>
        /// <remarks>Primitive.cs</remarks>
        /// <remarks>親イベントは未実装のため、サービスの
        /// 子イベントを呼び出します</remarks>
        protected virtual void OnZOrderChanging(ZOrderChangingEventArgs evtArgs)
        {
            ConfigCommon.SyncfusionWrap.IBaseShapeIF nodeIF = null;

            // オブジェクト移動
            if (evtArgs.NodeAffected is BaseGroup)
            {
                // The same fan-out as in OnPropertyChanged. Each child receives the group's change
                // type and Z order in args that name the child.
                foreach (Node childNode
                    in ((BaseGroup)evtArgs.NodeAffected).Nodes)
                {
                    nodeIF = childNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;

                    // The evtArgs parameter is overwritten with the child's args. The next
                    // iteration reads ChangeType and ZOrder from these args, which were copied
                    // unchanged, so every child still receives the original values.
                    evtArgs = new ZOrderChangingEventArgs(
                        childNode, evtArgs.ChangeType, evtArgs.ZOrder);

                    nodeIF.BizService.EventSink_ZOrderChanging(evtArgs);
                }
            }
            else
            {
                nodeIF = evtArgs.NodeAffected as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                if (nodeIF != null)
                {
                    nodeIF.BizService.EventSink_ZOrderChanging(evtArgs);
                }
            }
        }
        #endregion

        #region #### Hの値変更 ####
        /// <summary>
        /// OnZOrderChanged
        /// イベント(ユーザがZオーダーエレメントのパラメータを変更した後にDiagramControllerを送る必要があります)
        /// </summary>
        /// <param name="evtArgs">ZOrderChangedEventArgs</param>
        /// <remarks>Primitive.cs</remarks>
        protected virtual void OnZOrderChanged(ZOrderChangedEventArgs evtArgs)
        {
            ConfigCommon.SyncfusionWrap.IBaseShapeIF nodeIF = null;

            // オブジェクト移動
            if (evtArgs.NodeAffected is BaseGroup)
            {
                // Mirrors OnZOrderChanging, but for the completed change: each child of a group is
                // notified individually.
                foreach (Node childNode
                    in ((BaseGroup)evtArgs.NodeAffected).Nodes)
                {
                    nodeIF = childNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;

                    // The parameter is reused in the same way as in OnZOrderChanging. ChangeType
                    // and ZOrder pass unchanged from child to child.
                    evtArgs = new ZOrderChangedEventArgs(
                        childNode, evtArgs.ChangeType, evtArgs.ZOrder);

                    nodeIF.BizService.EventSink_ZOrderChanged(evtArgs);
                }
            }
            else
            {
                nodeIF = evtArgs.NodeAffected as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                if (nodeIF != null)
                {
                    nodeIF.BizService.EventSink_ZOrderChanged(evtArgs);
                }
            }
        }
        #endregion

        #region #### Nの値変更 ####
        /// <summary>
        /// OnNodeCollectionChanged
        /// イベント(ユーザが、コレクションパラメータが変更された場合。Diagramコントローラ機能を持つ必要があります)
        /// </summary>
        /// <param name="evtArgs">CollectionExEventArgs</param>
        /// <remarks>Model.cs</remarks>
        protected virtual void OnNodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            // The selection is recomputed only when the change involves at least one element. An
            // empty change leaves the selection state untouched.
            if (evtArgs.Elements.Count > 0)
            {
                // Builds a NodeCollection from the controller's current selection list and hands
                // it to SetSelectObject, so the published selection follows changes to the model's
                // node collection.
                NodeCollection selectList =
                    GetSelectNodesCount(configDiagram.Controller.SelectionList);

                this.SetSelectObject(selectList);
            }
        }
        #endregion

        #endregion
        #region テキスト文字列の変更
        /// <summary>
        /// OnTextEndEdit
        /// イベント(文字列が変更されたことを通知する)
        /// </summary>
        /// <param name="evtArgs">TextEventArgs</param>
        /// <remarks>TraceLog出力対応</remarks>
        protected virtual void OnTextEndEdit(TextEventArgs evtArgs)
        {
            // Only ExternalNotifyException is caught here. Any other exception type propagates to
            // the code that raised the text event.
            try
            {
                //Textが変更された場合
                if (evtArgs.IsChanged)
                {
                    //プロパティ変更
                    Node node = evtArgs.TextNode as Node;
                    // Begin and End bracket ModifyObjects as one undo step, recorded as
                    // FunctionType.Paste. End is reached even if ModifyObjects throws, so the
                    // step is always closed.
                    if (node != null)
                    {
                        m_UndoRedoManager.Begin();
                        try
                        {
                            // ModifyObjects takes a collection, so the single edited node is
                            // wrapped in a one-element NodeCollection.
                            NodeCollection nodes = new NodeCollection();
                            nodes.Add(node);
                            this.ModifyObjects(nodes);
                        }
                        finally
                        {
                            m_UndoRedoManager.End(ConfigData.FunctionType.Paste);
                        }

                        // コピー編集による不具合修正
                        this.configModel.UpdateNodeCollection.Clear();
                    }
                }
            }
            catch (ConfigException.ExternalNotifyException ex)
            {
                // The method returns void, so the value returned by ShowExceptionMessage is
                // discarded after the message is shown.
                ConfigUtil.TraceLog.LogPrint(ex);
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25606, 1);
                return;
            }
        }
        #endregion

        #region コンテキストメニュー

        #region #### C メニュー表示可能フラグの取得および設定 ####
        /// <summary>
        /// コンテキスト メニュー表示可否フラグの取得および設定を行う。
        /// </summary>
        protected bool CanShowMenu
        {
            get
            {
                return m_bShowMenu;
            }
            set
            {
                // ClearMemory resets this to false at shutdown, together with IsShortCutMenu.
                m_bShowMenu = value;
            }
        }
        #endregion

        #region #### B ショートカットメニューからの表示フラグの取得および設定 ####
        /// <summary>
        /// ショートカットメニューからのコンテキスト メニュー表示フラグの
        /// 取得および設定を行う。
        /// </summary>
        protected bool IsShortCutMenu
        {
            get
            {
                return m_bShortCutMenu;
            }
            set
            {
                // Kept separately from CanShowMenu. ClearMemory also resets it to false.
                m_bShortCutMenu = value;
            }
        }
        #endregion

        #endregion

        #region ToolTipNode
        /// <summary>
        /// ToolTipNode
        /// </summary>
        protected Node ToolTipNode
        {
            get
            {
                return m_ToolTipNode;
            }
            set
            {
                // ClearMemory sets this back to null.
                m_ToolTipNode = value;
            }
        }
        #endregion

        #region プロジェクト情報
        /// <summary>
        /// AssignProjectList
        /// </summary>
        protected List<ConfigBase.AssignProjectInfo> AssignProjectList
        {
            get
            {
                // Has a getter only: callers can modify the list in place, as ClearMemory does
                // with Clear, but cannot replace it.
                return m_ProjectList;
            }
        }
        #endregion

        #region フォーカス取得座標
        /// <summary>
        /// MousePoint
        /// </summary>
        protected Point MousePoint
        {
            get
            {
                return m_MousePoint;
            }
            set
            {
                // ClearMemory writes (-1, -1) here as its reset value.
                m_MousePoint = value;
            }
        }
        #endregion

        #endregion

        #region Interface.IBaseExternalNotify メンバー(public)

        #region #### フォーカスチェック処理 ####
        /// <summary>
        /// IsFocus
        /// フォーカスチェック処理
        /// </summary>
        /// <returns>TRUE:フォーカスあり、FALSE:フォーカスなし</returns>
        public virtual bool IsFocus()
        {
            // Starts as false, so if the check throws, the exception is logged and the method
            // reports no focus.
            bool isFocus = false;
            try
            {
                //編集中判定
                if (this.IsEdit())
                {
                    // While an edit is in progress, the control counts as focused whatever the
                    // diagram's own Focused state is.
                    isFocus = true;
                }
                else
                {
                    // Otherwise focus is taken from the diagram control, not from this
                    // UserControl.
                    isFocus = this.configDiagram.Focused;
                }

            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                return isFocus;
            }
            return isFocus;
        }
        #endregion

        #region #### #1.1 ウィンドウハンドル設定処理 ####
        /// <summary>
        /// SetParent
        /// ウィンドウハンドル設定処理
        /// </summary>
        /// <param name="ipViewHandle">親ウィンドウハンドル</param>
        /// <returns></returns>
        /// <remarks>TraceLogの出力対応</remarks>
        public virtual int SetParent(IntPtr ipViewHandle)
        {
            // Stays NgExec unless the handle is accepted.
            int iRet = (int)ErrCode.NgExec;
            try
            {
                // A zero handle is rejected by throwing, which sends it through the same logging
                // and message path as other failures. The method then returns NgExec and leaves
                // the stored handle unchanged.
                if (ipViewHandle == IntPtr.Zero)
                {
                    throw new ConfigException.ExternalNotifyParameterException();
                }
                // The parent view handle is only stored here; this method does nothing else with
                // it.
                m_DiagramViewHandle = ipViewHandle;
                iRet = (int)ErrCode.OK;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25091, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }
        #endregion

        #region #### #5 アクティブ処理 ####
        /// <summary>
        /// ActiveConfigControl
        /// アクティブ処理
        /// </summary>
        /// <param name="bActive"></param>
        /// <returns></returns>
        public virtual int ActiveConfigControl(bool bActive)
        {
            int iRet = (int)ErrCode.NgExec;
            try
            {
                // Stays null when deactivating, so SetSelectObject receives null rather than the
                // current selection.
                NodeCollection nodes = null;

                // アクティブの場合
                if (bActive)
                {
                    // On activation, the current controller selection is republished.
                    nodes = GetSelectNodesCount(
                        this.configDiagram.Controller.SelectionList);
                }

                SetSelectObject(nodes);

                iRet = (int)ErrCode.OK;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                // Here the error manager's return value becomes the result. SetParent, by
                // contrast, discards it and returns NgExec.
                iRet = configModel.ErrorManager.ShowExceptionMessage(ex, 25103, (int)ConfigData.SystemMode.Config);
            }
            return iRet;
        }
        #endregion

        #region #### #8 ウィンドウハンドル取得処理 ####
        /// <summary>
        /// GetControlHandle
        /// ウィンドウハンドル取得処理
        /// </summary>
        /// <returns>DiagramのHandle</returns>
        public virtual IntPtr GetControlHandle()
        {
            // Returns the diagram's window handle, not this UserControl's. In WinForms, reading
            // Handle creates the handle if it does not exist yet.
            return configDiagram.Handle;
        }
        #endregion

        #region #### #9 メモリ解放（終了時に呼ばれる） ####
        /// <summary>
        /// ClearMemory
        /// メモリ解放（終了時に呼ばれる）
        /// </summary>
        /// <returns></returns>
        /// <remarks>NullReferenceException対応</remarks>
        public virtual int ClearMemory()
        {
            int iRet = (int)ErrCode.NgExec;
            try
            {
                // The wait cursor is set both globally and on this control. The finally block
                // restores both to Arrow on every exit path, including the exception path and the
                // early return.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // コントローラの初期化
                if (this.configDiagram != null)
                {
                    // Detaches the controller's port head and tail connections and empties its
                    // selection list before any nodes are disposed below.
                    this.configDiagram.Controller.PortHeadConnection = null;
                    this.configDiagram.Controller.PortTailConnection = null;
                    this.configDiagram.Controller.SelectionList.Clear();
                }

                // Most model collections are null-checked before clearing. TempNodeCollection and
                // ConnectNodes are cleared directly, so they must be non-null whenever configModel
                // exists.
                if (this.configModel != null)
                {
                    if (this.configModel.UpdateNodeCollection != null)
                    {
                        this.configModel.UpdateNodeCollection.Clear();
                    }

                    this.configModel.TempNodeCollection.Clear();
                    this.configModel.ConnectNodes.Clear();
                    if (this.configModel.HighLightPorts != null)
                    {
                        this.configModel.HighLightPorts.Clear();
                    }
                    if (this.configModel.RectDisplayPC != null)
                    {
                        this.configModel.RectDisplayPC = null;
                    }
                    if (this.configModel.MouseDownConnectNodes != null)
                    {
                        this.configModel.MouseDownConnectNodes.Clear();
                    }
                    if (this.configModel.MouseUpConnectNodes != null)
                    {
                        this.configModel.MouseUpConnectNodes.Clear();
                    }
                    // Resets the model's error state along with the mouse and connection
                    // collections above.
                    this.configModel.ErrorCode = null;

                    // クリップボードのクリア
                    this.configModel.MainLinePoint = null;
                    // Together with MainLinePoint, this resets the copy state that the existing
                    // comment refers to as the clipboard.
                    this.configModel.CopyMode = false;

                    // ModelのエラーCode(SCPlusServer用)
                    this.configModel.ModelErrorCode = (int)ErrCode.OK;

                    // Disposal and deletion run only when the model holds at least one node. An
                    // empty or null collection skips both.
                    if (this.configModel.Nodes != null &&
                        this.configModel.Nodes.Count != 0)
                    {
                        // フレーム解放
                        ConfigCommon.SyncfusionWrap.BaseUtilities util =
                            new ConfigCommon.SyncfusionWrap.BaseUtilities();
                        // The nodes are first disposed through BaseUtilities and then removed with
                        // DeleteNodes, both operating on the same model collection in that order.
                        util.DisposeNodes(this.configModel.Nodes);

                        // ノード削除
                        this.DeleteNodes(this.configModel.Nodes);
                    }
                }

                if (toolTip != null)
                {
                    // The tooltip is deactivated rather than disposed, so it stays usable if the
                    // control is reused.
                    toolTip.Active = false;
                }

                this.CanShowMenu = false;
                this.IsShortCutMenu = false;

                this.ToolTipNode = null;

                if (this.AssignProjectList != null)
                {
                    this.AssignProjectList.Clear();
                }

                // (-1, -1) is the reset value for the stored mouse position.
                this.MousePoint = new Point(-1, -1);

                //開発ツールでのシミュレーションの為、nullチェックを行う。リリース版は絶対にnullにならない。
                if (this.DataManager.ErrorMessageManager != null)
                {
                    // Reload is cleared only when a message manager exists.
                    this.DataManager.ErrorMessageManager.Reload = false;
                }


                // OK is returned from inside the try block; the finally block below still restores
                // the cursors.
                iRet = (int)ErrCode.OK;
                return iRet;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);

                //開発ツールでのシミュレーションの為、nullチェックを行う。リリース版は絶対にnullにならない。
                if (this.DataManager.ErrorMessageManager != null)
                {
                    // If the message manager is null, no message is shown and the method returns
                    // NgExec.
                    iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage(
                    ex, 25166, (int)ConfigData.SystemMode.Config);
                }

                return iRet;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
            }
        }
        #endregion

        #region #### #12 ツールボタンの判定処理 ####
        /// <summary>
        /// GetActiveToolStatus
        /// ツールボタンの判定処理
        /// </summary>
        /// <returns>生産システムのツール状態</returns>
        /// <remarks>M</remarks>
        public virtual ConfigUtil.ActiveToolStatus GetActiveToolStatus()
        {
            // _NONE_ is returned when the select tool is active, when the tool name matches none
            // of the six names below, or when an exception occurs, for example when ActiveTool is
            // null.
            ConfigUtil.ActiveToolStatus activeToolStatus = ConfigUtil.ActiveToolStatus._NONE_;
            try
            {
                // ToolCollectionのActiveToolをチェック
                if (!(configDiagram.Controller.ActiveTool is SelectTool))
                {
                    // Each name is matched when CompareTo returns 0, an equality test. The first
                    // match in this chain decides the status.
                    String toolName = configDiagram.Controller.ActiveTool.Name;

                    if (toolName.CompareTo("_CustomToolTextBox_") == 0)
                    {
                        // Textボタン
                        activeToolStatus = ConfigUtil.ActiveToolStatus.TextBox;
                    }
                    else if (toolName.CompareTo("_CustomToolLine_") == 0)
                    {
                        // 線分描画ボタン
                        activeToolStatus = ConfigUtil.ActiveToolStatus.Line;
                    }
                    else if (toolName.CompareTo("_CustomToolEllipse_") == 0)
                    {
                        // 円描画ボタン
                        activeToolStatus = ConfigUtil.ActiveToolStatus.Ellipse;
                    }
                    else if (toolName.CompareTo("_CustomToolRectangle_") == 0)
                    {
                        // 矩形描画ボタン
                        activeToolStatus = ConfigUtil.ActiveToolStatus.Rectangle;
                    }
                    else if (toolName.CompareTo("_CustomToolNetworkCableO_") == 0)
                    {
                        // ネットワークケーブルOボタン：
                        activeToolStatus = ConfigUtil.ActiveToolStatus.NetworkCableO;
                    }
                    else if (toolName.CompareTo("_CustomToolSerialCableO_") == 0)
                    {
                        // シリアルケーブルOボタン：
                        activeToolStatus = ConfigUtil.ActiveToolStatus.SerialO;
                    }
                }
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                return activeToolStatus;
            }

            return activeToolStatus;

        }
        #endregion

        #region #### #13 オブジェクトIDからNodeを取得処理 ####
        /// <summary>
        /// GetNodeForObjectId
        /// オブジェクトIDからNodeを取得する
        /// </summary>
        /// <param name="uiObjectId">オブジェクトID</param>
        /// <param name="node">Node</param>
        /// <returns>TRUE:Node取得成功、FALSE:Node取得失敗</returns>
        /// <remarks>TraceLog出力対応</remarks>
        /// <remarks>グループ内のオブジェクトIDを検索のため</remarks>
        public virtual int GetNodeForObjectID(uint uiObjectId, out Node node)
        {
            int iRet = (int)ErrCode.NgExec;
            // Set to null up front so that the caller gets null when no object has the ID.
            node = null;

            try
            {

                // The search covers top-level nodes and one level of group children only. Text
                // nodes are skipped because they have no object to compare.
                foreach (Node tmpNode in this.configModel.Nodes)
                {
                    // テキストの場合
                    if (tmpNode is ConfigCommon.SyncfusionWrap.BaseText)
                    {
                        continue;
                    }
                    else if (tmpNode is BaseGroup)
                    {
                        foreach (Node childNode in
                            ((ConfigCommon.SyncfusionWrap.BaseGroup)tmpNode).Nodes)
                        {
                            if (this.GetSCObject(childNode).ObjectID == uiObjectId)
                            {
                                node = childNode;
                                // This break leaves only the child loop. The continue below then
                                // moves on to the next top-level node, so the scan keeps going
                                // after a match inside a group, and a later top-level match with
                                // the same ID would replace node.
                                break;
                            }
                        }
                        continue;
                    }
                    else
                    {
                        if (this.GetSCObject(tmpNode).ObjectID == uiObjectId)
                        {
                            node = tmpNode;
                            // A top-level match ends the whole scan.
                            break;
                        }
                    }
                }

                // OK is returned whether or not a node was found, so callers must test node for
                // null.
                iRet = (int)ErrCode.OK;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25346, (int)ConfigData.SystemMode.Config);
                return iRet;
            }

            return iRet;
        }
        #endregion

        #region #### #14 オブジェクトIDからオブジェクト情報を取得処理 ####
        /// <summary>
        /// GetObjectForObjectID
        /// オブジェクトIDからオブジェクト情報を取得処理
        /// </summary>
        ///<param name="uiObjectId">オブジェクトID</param>
        ///<param name="scObject">オブジェクト情報</param>
        /// <returns></returns>
        public virtual int GetObjectForObjectID(uint uiObjectId, out MSFDataCom.SCObject scObject)
        {
            int iRet = (int)ErrCode.NgExec;

            scObject = null;
            try
            {
                Node node;

                // The return code is not used; only the out node matters. If the lookup throws,
                // its own handler has already shown a message and node stays null.
                GetNodeForObjectID(uiObjectId, out node);
                // If no node was found, or the node is not a shape, iRet stays NgExec and scObject
                // stays null.
                IBaseShapeIF nodeIF = node as IBaseShapeIF;
                if (nodeIF != null)
                {
                    // The object comes from the shape's PartsAttributes, not from the event-based
                    // lookup that GetConnectObject uses.
                    scObject = nodeIF.BizService.PartsAttributes.GetObject();
                    iRet = (int)ErrCode.OK;
                }
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25347, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// GetConnectObject
        /// コネクタの繋がっているオブジェクト情報を取得する
        /// 取得出来ない場合はエラーで返す
        /// </summary>
        /// <param name="uiObjectId">オブジェクトID</param>
        /// <param name="scObject">オブジェクト情報</param>
        /// <returns></returns>
        public virtual int GetConnectObject(uint uiObjectId, out MSFDataCom.SCObject scObject)
        {
            int iRet = (int)ErrCode.NgExec;

            scObject = null;
            try
            {
                // ID 0 is rejected at once with NgExec, and the event is never raised.
                if (uiObjectId == 0)
                {
                    return iRet;
                }

                MSFDataCom.SCObjectEventArgs sccObjEvtArgs = new MSFDataCom.SCObjectEventArgs();
                // A single-ID request. The event handler is expected to fill SCObjectList and
                // ErrorCode.
                sccObjEvtArgs.SCObjectIDList.Add(uiObjectId);

                this.OnGetObjectsEvent(sccObjEvtArgs);

                // The result is whatever error code the handler left in the args.
                iRet = sccObjEvtArgs.ErrorCode;
                if (iRet == (int)ErrCode.OK)
                {
                    // Only the first returned object is read, matching the single requested ID.
                    scObject = sccObjEvtArgs.SCObjectList[0];
                }

            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25352, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }

        #endregion

        #region #### #15 FXシリーズのユニット結合条件の判定処理 ####
        /// <summary>
        /// CheckJoinUnitForFX
        /// FXシリーズのユニット結合条件の判定処理
        /// </summary>
        /// <param name="bCheckResult">判定結果</param>
        /// <param name="iMaxCount">上限数</param>
        /// <param name="iIOScore">点数</param>
        /// <param name="sourceUnitInfoList">結合時にソースになるオブジェクト情報</param>
        /// <param name="destUnitInfoList">結合時にターゲットになるオブジェクト情報</param>
        /// <returns>処理結果</returns>
        public virtual int CheckJoinUnitForFX(
            List<MSFDataCom.UnitSpecificInfo> sourceUnitInfoList,
            List<MSFDataCom.UnitSpecificInfo> destUnitInfoList,
            out System.Boolean bCheckResult, out int iMaxCount,
            out int iIOScore)
        {
            int iRet = (int)ErrCode.NgExec;

            bCheckResult = false;
            iMaxCount = 0;
            iIOScore = 0;

            try
            {
                // A null list throws ArgumentNullException. The catch below logs it, shows a
                // message and returns NgExec, with the outputs still set to false, 0 and 0.
                if ((null == sourceUnitInfoList) || (null == destUnitInfoList))
                {
                    throw new ArgumentNullException();
                }

                MSFDataCom.CheckJoinUnitForFXEventArgs eventArgs =
                    new MSFDataCom.CheckJoinUnitForFXEventArgs();
                eventArgs.SourceUnitInfoList = sourceUnitInfoList;
                eventArgs.TargetUnitInfoList = destUnitInfoList;

                this.OnCheckJoinUnitForFXEvent(eventArgs);

                // The outputs are copied only on OK. Otherwise they keep the defaults set above,
                // while iRet carries the handler's error code.
                if ((int)ErrCode.OK == eventArgs.ErrorCode)
                {
                    bCheckResult = eventArgs.CheckRsult;
                    iMaxCount = eventArgs.MaxCount;
                    iIOScore = eventArgs.IOScore;
                }

                iRet = eventArgs.ErrorCode;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                // The message manager's return value is discarded here, so failures always yield
                // NgExec.
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25353, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }

        #endregion
        #region #### 26. Matesウィンドウが閉じる時の処理 ####
        /// <summary>
        /// 26.OnMateClose
        /// 23番と違い、Matesウィンドウ（HaakiIfSckV・HakkiIfMpeV）を連動していて、
        /// ユーザはMate設定でのOKボタンを押した場合、Matesウィンドウがクリアしていきます。
        /// この時、Matesウィンドウ（HaakiIfSckV・HakkiIfMpeV）の変更内容が保存できますように、
        /// Config控制可能の連動項目をご対応していただきますが、よろしくお願いいたします。
        /// </summary>
        /// <returns>int型:1=NG，0=OK</returns>
        public virtual int OnMateClose(MSFDataCom.ConfigInfoEventArgs configinfo)
        {
            int iRet = (int)ErrCode.NgExec;

            try
            {
                // Success means only that the event was raised without throwing. Results the
                // handler writes into configinfo are left for the caller to read.
                this.OnOnMateCloseEvent(configinfo);

                iRet = (int)ErrCode.OK;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage
                    (ex, 25347, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }
        #endregion

        #region #### 27.MATEからデータロード終了 ####
        /// <summary>
        /// 27.GetDataMateProperty
        /// </summary>
        /// <returns>int型:1=NG，0=OK</returns>
        public virtual int GetDataMateProperty(MSFDataCom.ConfigInfoEventArgs configinfo)
        {
            int iRet = (int)ErrCode.NgExec;
            try
            {
                // Same pattern as OnMateClose: the event is raised with the caller's args, and OK
                // means no exception occurred.
                this.OnGetDataMatePropertyEvent(configinfo);

                iRet = (int)ErrCode.OK;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage
                    (ex, 25347, (int)ConfigData.SystemMode.Config);
                return iRet;
            }
            return iRet;
        }
        #endregion

        /// <summary>
        /// 構成ツール：CpuやEthernetユニットのコンパイル時伝送速度を取得する
        /// </summary>
        /// <param name="nodes">ノード情報</param>
        /// <param name="cableOnly">ケーブル情報</param>
        public virtual bool CompositionEthernetStatus(
            NodeCollection nodes,
            bool cableOnly,
            bool prevCable,
            ref List<MSFDataCom.ObjectID> ethernetUnitConfigList)
        {
            // Becomes true once at least one ethernet config ID has been appended. IDs are added
            // to the caller's list without clearing it first, so repeated calls accumulate
            // entries.
            bool ethernetCompsitionFlg = false;
            foreach (Node node in nodes)
            {
                // Text nodes and nodes that are not shapes contribute nothing.
                if (node is ConfigCommon.SyncfusionWrap.BaseText)
                {
                    continue;
                }

                ConfigCommon.SyncfusionWrap.IBaseShapeIF nodeIF = node as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                if (nodeIF == null)
                {
                    continue;
                }

                //コネクタ以外
                MSFDataCom.SCNetworkCable networkCable = nodeIF.BizService.PartsAttributes.GetObject() 
                    as MSFDataCom.SCNetworkCable;
                // A non-cable node contributes its own ethernet info only when cableOnly is false.
                // With cableOnly true, non-cable nodes are skipped.
                if (null == networkCable)
                {
                    if (!cableOnly)
                    {
                        MSFDataCom.SCPropertyExtend ethernetUnitInfo =
                           nodeIF.BizService.PartsAttributes.SCObject
                           .GetPropertyInfo(MSFDataCom.PropertyType.ethernetInfo) as MSFDataCom.SCPropertyExtend;

                        // A unit counts only if it carries an ethernetInfo SCPropertyExtend whose
                        // ethernet unit ID is nonzero.
                        if (ethernetUnitInfo != null && ethernetUnitInfo.GetEthernetUnitID() != 0)
                        {
                            ethernetUnitConfigList.Add(ethernetUnitInfo.GetEthernetConfigID());
                            ethernetCompsitionFlg = true;
                        }
                    }
                    continue;
                }

                //Ethenet
                if (MSFDataCom.NetworkType.EETHERNET == networkCable.NetworkType)
                {
                    // Only cables of Ethernet network type reach this point. Other cable types add
                    // nothing.
                    ConfigCommon.SyncfusionWrap.IBaseShapeIF prevNodeIF = null;
                    ConfigCommon.SyncfusionWrap.IBaseShapeIF nextNodeIF = null;
                    // prevCable selects the connector's previous endpoints (PrevFromNode and
                    // PrevToNode) instead of its current FromNode and ToNode.
                    if (prevCable)
                    {
                        prevNodeIF = ((ConfigCommon.SyncfusionWrap.IBaseConnectorIF)node).PrevFromNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                        nextNodeIF = ((ConfigCommon.SyncfusionWrap.IBaseConnectorIF)node).PrevToNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                    }
                    else
                    {
                        prevNodeIF = ((ConnectorBase)node).FromNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                        nextNodeIF = ((ConnectorBase)node).ToNode as ConfigCommon.SyncfusionWrap.IBaseShapeIF;
                    }

                    // Both ends must be shapes. The from end is checked first, and the to end only
                    // if the from end has no ethernet unit, so one cable adds at most one ID.
                    // Example: a cable from a unit with ethernet unit ID 5 to a node without one
                    // adds the first unit's config ID. If the cable is reversed, the from end
                    // fails the check and the same ID is added from the to end.
                    if (prevNodeIF != null && nextNodeIF != null)
                    {
                        MSFDataCom.SCPropertyExtend ethernetUnitInfo =
                            prevNodeIF.BizService.PartsAttributes.SCObject
                            .GetPropertyInfo(MSFDataCom.PropertyType.ethernetInfo) as MSFDataCom.SCPropertyExtend;

                        if (ethernetUnitInfo != null && ethernetUnitInfo.GetEthernetUnitID() != 0)
                        {
                            ethernetUnitConfigList.Add(ethernetUnitInfo.GetEthernetConfigID());
                            ethernetCompsitionFlg = true;
                        }
                        else
                        {
                            ethernetUnitInfo =
                           nextNodeIF.BizService.PartsAttributes.SCObject
                           .GetPropertyInfo(MSFDataCom.PropertyType.ethernetInfo) as MSFDataCom.SCPropertyExtend;

                            if (ethernetUnitInfo != null && ethernetUnitInfo.GetEthernetUnitID() != 0)
                            {
                                ethernetUnitConfigList.Add(ethernetUnitInfo.GetEthernetConfigID());
                                ethernetCompsitionFlg = true;
                            }
                        }
                    }
                }
            }

            return ethernetCompsitionFlg;
        }

        /// <summary>
        /// ConnectionObjectIDCompare
        /// ConnectionPoint間のオブジェクトIDが同じ場合Trueを返す
        /// </summary>
        /// <param name="prevPoint">比較元ConnectionPoint</param>
        /// <param name="nextPoint">比較対象ConnectionPoint</param>
        /// <returns>
        /// false：prevPointがnull。nextPointがnull。prevPointのObjectIDと
        ///        nextPointのObjectIDが違う場合。
        ///        それか取得できない場合。
        /// true：上記以外
        /// </returns>
        public bool ConnectionObjectIDCompare(ConnectionPoint prevPoint, ConnectionPoint nextPoint)
        {
            // ボードサーバで接続できないケーブルを判定するため、存在チェックする。
            if (null == prevPoint || null == nextPoint)
            {
                // Returns false when either point is missing, before any cast is attempted.
                return false;
            }

            // スキャンの最初のオブジェクトの場合BizService = nullとなるので、チェックを行う。
            if (null == ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)prevPoint.Container).BizService ||
                null == ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)nextPoint.Container).BizService)
            {
                return false;
            }
            // Both containers are cast directly to IBaseShapeIF, so a container that is not a
            // shape throws InvalidCastException instead of returning false.
            uint prevObjId =
                ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)prevPoint.Container)
                .BizService.PartsAttributes.ObjectID;
            uint nextObjId =
                ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)nextPoint.Container)
                .BizService.PartsAttributes.ObjectID;
            // True means both points belong to objects with the same ObjectID.
            if (prevObjId == nextObjId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ケーブル前後のobjectIDを比較する
        /// </summary>
        /// <param name="cableNode">ケーブル</param>
        /// <returns>同じ場合はTrue</returns>
        public bool ConnectionObjectIDCompare(Node cableNode)
        {
            // A node that is not a connector cannot be compared and yields false.
            ConfigCommon.SyncfusionWrap.IBaseConnectorIF connector = cableNode as ConfigCommon.SyncfusionWrap.IBaseConnectorIF;
            if (null == connector)
            {
                return false;
            }

            Node prevFromNode = connector.PrevFromNode;
            Node nextFromNode = connector.NextFromNode;
            Node prevToNode = connector.PrevToNode;
            Node nextToNode = connector.NextToNode;
            // All four endpoints, previous and next, from and to, must be present.
            if (null == prevFromNode || null == nextFromNode || null == prevToNode || null == nextToNode)
            {
                return false;
            }

            uint prevFromID = ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)prevFromNode).BizService.PartsAttributes.ObjectID;
            uint prevtoID = ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)prevToNode).BizService.PartsAttributes.ObjectID;
            uint nextFromID = ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)nextFromNode).BizService.PartsAttributes.ObjectID;
            uint nextToID = ((ConfigCommon.SyncfusionWrap.IBaseShapeIF)nextToNode).BizService.PartsAttributes.ObjectID;

            // An ObjectID of 0 on any endpoint makes the comparison false.
            if (prevFromID == 0 || nextFromID == 0 || prevtoID == 0 || nextToID == 0)
            {
                return false;
            }

            // Matches the same endpoints in the same direction, or, in the branch below, in
            // reverse. Example: previous 10 to 20 and next 20 to 10 is true through the reversed
            // branch; previous 10 to 20 and next 10 to 30 is false.
            if (prevFromID == nextFromID && prevtoID == nextToID)
            {
                return true;
            }
            else if (prevtoID == nextFromID && prevFromID == nextToID)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// UpdateNetworkConfigWindow
        /// 構成ツールへ更新をかける
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual int UpdateNetworkConfigWindow()
        {
            int iRet = (int)ErrCode.NgExec;

            try
            {
                MSFDataCom.ConfigInfoEventArgs eArgs = new MSFDataCom.ConfigInfoEventArgs();

                // The handler reports its outcome through ErrorCode in the args, which becomes the
                // return value.
                this.OnUpdateNetworkConfigWindowEvent(eArgs);

                iRet = eArgs.ErrorCode;
            }
            catch (Exception ex)
            {
                ConfigUtil.TraceLog.LogPrint(ex);
                iRet = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25347, (int)ConfigData.SystemMode.Config);
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// 再接続時にオブジェクト情報をリロードする
        /// </summary>
        /// <returns></returns>
        public int ReloadAllObjects()
        {
            return (int)ErrCode.OK;
        }

        /// <summary>
        /// ASLINKユニットの所在表示
        /// </summary>
        /// <param name="addNodes"></param>
        /// <returns></returns>
        public virtual int GetLocationASLINKUnit(NodeCollection addNodes)
        {
            return (int)ErrCode.OK;
        }

        #endregion
    }
    #endregion
}
