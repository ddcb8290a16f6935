/*
 * Implements the diagram-editing behaviour of the abstract control that hosts a Syncfusion
 * configuration diagram: CCIEF basic unit detection, relation-ID classification, keyboard
 * shortcuts, and mouse press/move/release handling. A left-button press opens an undo-redo
 * transaction. The release runs everything inside configModel.BeginUpdate/EndUpdate: it
 * re-attaches a dragged main line (MoveConnectLine), then ConnectionsChanged, then ModifyObjects
 * and RefreshRelationNode, and finally closes the transaction. ConnectionsChanged makes two passes
 * over configModel.MouseUpConnectNodes, a disconnect pass using each connector's Prev* endpoints
 * and then a connect pass using its Next* endpoints. Each pass clears the shared
 * m_ConfigObjectIDArray first and ends with GetRelationObject/UpdateRelationObject. Failures
 * reported through ExternalNotifyException are logged and shown by the key and mouse handlers
 * rather than rethrown.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.NVException;


namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// ユーザーコントロールBASE
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl,
                                                      IBaseUserControlDiagram,
                                                      IBaseExternalNotify,
                                                      IBaseMenuExternalNotify,
                                                      IBaseEventExternalNotify
    {
        #region CCIEF 基本ユニット 存在チェック
        /// <summary>
        /// CCIEF 基本ユニット 存在チェックします。
        /// </summary>
        /// <param name="nodes">チェックする要素リスト</param>
        /// <param name="cableOnly">ケーブルのみチェックするフラグ</param>
        /// <param name="prevCable">前回ケーブルでチェックするかフラグ</param>
        /// <param name="CCIEFBasicUnitConfigList">CCIEF 基本ユニット 存在チェック</param>
        /// <returns>True：CCIEFユニット接続</returns>
        public virtual bool CompositionCCIEFBasicStatus(NodeCollection nodes, bool cableOnly, bool prevCable, ref List<ObjectID> CCIEFBasicUnitConfigList)
        {
            // Becomes true once any qualifying unit is found. The ref list only grows and is never
            // checked for repeats, so a unit seen both as a node and as a cable endpoint adds its
            // config ID twice.
            bool isCCIEFBasicUnitConfig = false;                    // CCIEF 基本ユニット 存在チェック
            // Endpoints of a CCIEF basic LAN cable, taken either from before the last edit or from
            // the current connection, depending on prevCable.
            IBaseShapeIF currentLegacy;
            IBaseShapeIF nextLegacy;
            foreach (Node item in nodes)
            {
                // Text labels are never units or cables.
                if ((item is BaseText)) continue;

                // Nodes without the shape interface carry no part attributes and are skipped.
                IBaseShapeIF baseNode = item as IBaseShapeIF;

                if (baseNode == null) continue;

                // A non-cable part is checked as a unit itself. A cable is checked only when its
                // network type is CCIEFBasicLAN; cables of any other type fall through and
                // contribute nothing.
                if (!(baseNode.BizService.PartsAttributes.GetObject() is SCNetworkCable))
                {

                    // ユニット接続、レガシーケーブル接続が対象
                    if (cableOnly == true) continue;


                    // A unit qualifies when its MELVIRIX_EXTEND property exists and reports a
                    // nonzero CCIEF basic unit ID. What is recorded is the config ID, not the unit
                    // ID.
                    SCPropertyExtend eaIpcProperty = baseNode.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.MELVIRIX_EXTEND) as SCPropertyExtend;
                    if (eaIpcProperty != null && eaIpcProperty.GetCCIEFBasicUnitID() != 0)
                    {
                        CCIEFBasicUnitConfigList.Add(eaIpcProperty.GetCCIEFBasicConfigID());
                        isCCIEFBasicUnitConfig = true;
                    }
                }else if(((SCNetworkCable)(baseNode.BizService.PartsAttributes.GetObject())).NetworkType == NetworkType.CCIEFBasicLAN)
                {
                    // prevCable selects the endpoints recorded before the current drag
                    // (IBaseConnectorIF.PrevFromNode/PrevToNode) instead of the live ConnectorBase
                    // ends. Either way the cable node must support the corresponding cast, or an
                    // InvalidCastException is thrown.
                    if (prevCable == true)
                    {
                        currentLegacy = ((IBaseConnectorIF)item).PrevFromNode as IBaseShapeIF;
                        nextLegacy = ((IBaseConnectorIF)item).PrevToNode as IBaseShapeIF;
                    }
                    else
                    {
                        currentLegacy = ((ConnectorBase)item).FromNode as IBaseShapeIF;
                        nextLegacy = ((ConnectorBase)item).ToNode as IBaseShapeIF;
                    }

                   
                    // A cable with a free end contributes nothing, even if the attached end is a
                    // CCIEF basic unit.
                    if ((currentLegacy != null) && (nextLegacy != null))
                    {
                        // The From end is tried first, and the To end only when the From end does
                        // not qualify. A cable therefore adds at most one ID: with qualifying
                        // units at both ends, only the From unit's config ID is added.
                        SCPropertyExtend eaIpcProperty = currentLegacy.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.MELVIRIX_EXTEND) as SCPropertyExtend;
                        if (eaIpcProperty != null && eaIpcProperty.GetCCIEFBasicUnitID() != 0)
                        {
                            CCIEFBasicUnitConfigList.Add(eaIpcProperty.GetCCIEFBasicConfigID());
                            isCCIEFBasicUnitConfig = true;
                        }
                        else
                        {
                            eaIpcProperty = nextLegacy.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.MELVIRIX_EXTEND) as SCPropertyExtend;
                            if (eaIpcProperty != null && eaIpcProperty.GetCCIEFBasicUnitID() != 0)
                            {
                                CCIEFBasicUnitConfigList.Add(eaIpcProperty.GetCCIEFBasicConfigID());
                                isCCIEFBasicUnitConfig = true;
                            }
                        }
                    }
                }
            }

            // False for an empty collection or when no node or cable qualified; the list is then
            // left untouched.
            return (isCCIEFBasicUnitConfig);
        }
        #endregion

        #region 型名からSys?型を返す
        /// <summary>
        ///型名からSys?型を返す
        ///</summary>
        /// <param name="SystemConfigID">systemConfigID</param>
        /// <returns>エラーコード(正常時：0、異常時：1)</returns>
        public virtual int GetSystemConfigType(SystemConfigTypeEventArgs SystemConfigID)
        {
            // Starts at the error value 1, so the result stays non-zero unless the notification
            // returns without throwing.
            int returncode = 1;
            try
            {
                // 外部通知で呼び出す
                OnDelegateGetSystemConfigType(SystemConfigID);
                // The subscribers write their result into the passed event args, which is how
                // callers such as GetRelationUnitConfigID read ObjectType afterwards.
                returncode = ConstantErrorCode.ErrorNone;

            }
            catch (System.Exception ex)
            {
                // Any exception is logged, then shown, and the message manager's return value
                // becomes the result instead of 1.
                TraceLog.LogPrint(ex);
                #region 編集開始エラー
                returncode = DataManager.ErrorMessageManager.ShowExceptionMessage(ex,
                                                                      ConstantErrorCode.ERR_25347,
                                                                      ConstantErrorCode.ConfigErrorLevel
                                                                    );
                #endregion
            }

            // ErrorNone on success, otherwise the value from the error message display.
            return returncode;
        }
        #endregion

        #region 取得接続ユニットのConfigIDの取得
        /// <summary>
        /// 指定したSCObjectの取得接続ユニットのConfigIDを取得
        /// </summary>
        /// <param name="scObject">取得ユニット情報</param>
        /// <param name="lParameterType">検索タイトル情報</param>
        /// <param name="dicRelatioinEtherID">取得接続CC_LINKユニットのConfigID MAP</param>
        /// <param name="dicRelatioinBasicID">取得接続CC_LINK IEBasicユニットのConfigID MAP</param>
        public virtual void GetRelationUnitConfigID(SCObject scObject, ParameterType lParameterType, Dictionary<uint, ObjectID> dicRelatioinEtherID, Dictionary<uint, ObjectID> dicRelatioinBasicID)
        {
            // 未接続の場合は、処理終了
            if (scObject == null) return;

            // SCParametersから、おのおののパラメータ数を満たすまで繰り返す
            for (int index = 0; index < scObject.GetParameterCount(); index++)
            {
                // 指定されたパラメータ数、タイトルを満たす要素を取得する
                SCParameterUnit  targetParam = scObject.GetParameterInfo(lParameterType, index) as SCParameterUnit;
                
                // Entries at this index that are missing or not SCParameterUnit are skipped.
                if (targetParam == null) continue;
                // A parameter can name up to two related objects, keyed by their object ID; an ID
                // of 0 means no relation. If both IDs are the same nonzero value, the second Add
                // throws ArgumentException.
                Dictionary<UInt32, ObjectID> list = new Dictionary<uint, ObjectID>();
                if (targetParam.RelatioinObjectID != 0)
                {
                    list.Add(targetParam.RelatioinObjectID, targetParam.RelationUnitConfigID);
                }
                if (targetParam.RelatioinObjectID2 != 0)
                {
                    list.Add(targetParam.RelatioinObjectID2, targetParam.RelationUnitConfigID2);
                }
                // Each related config ID is classified by asking GetSystemConfigType for its
                // object type. Only CCLinkDirectCoupling and CCLinkIEFBasic are recorded; any
                // other type is ignored.
                foreach(KeyValuePair<UInt32, ObjectID> item in list)
                {
                    // SystemConfigID
                    SystemConfigTypeEventArgs SystemConfigID = new SystemConfigTypeEventArgs();

                    // 値設定
                    SystemConfigID.SystemConfigID = item.Value;
                    // SystemConfigIDの取得
                    this.GetSystemConfigType(SystemConfigID);

                    // CC_LINK IEフィールドバ
                    if (ObjectType.CCLinkDirectCoupling == SystemConfigID.ObjectType)
                    {
                        // Both maps belong to the caller and are filled with Add, so a relation
                        // object ID already present, for example one shared by two parameters,
                        // throws ArgumentException.
                        dicRelatioinEtherID.Add(item.Key, item.Value);

                        // CC_LINK IEフィールドバ Basic
                    }
                    else if (ObjectType.CCLinkIEFBasic == SystemConfigID.ObjectType)
                    {
                        dicRelatioinBasicID.Add(item.Key, item.Value);
                    }
                }
            }
        }
        #endregion

        #region 貼り付け処理後処理 
        /// <summary>
        /// 貼り付け処理後の後続処理を行う
        /// </summary>
        /// <param name="dictCloneNodes">実行前のNodeDictionary</param>
        public virtual void AfterDragDropUnitPaste(Dictionary<Node, Node> dictCloneNodes)
        {
        }
        /// <summary>
        /// 貼り付け処理後の後続処理を行う
        /// </summary>
        /// <param name="sourceNodeCollention">コピー処理カラのNodeコレクション</param>
        /// <param name="targetNodeCollention">貼り付け処理後のNodeコレクション</param>
        public virtual void AfterDragDropUnitPaste(NodeCollection sourceNodeCollention, NodeCollection targetNodeCollention)
        {
        }
        #endregion

        #region キーボードイベント

        /// <summary>
        /// キーボードダウンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            // キー操作に対応した機能を呼び出した場合、trueに設定する
            bool isExcuteKeyCommand = false;

            // 左マウスが押下されている場合は、Escキー以外のキーイベントを処理しない
            if (!(configDiagram.Controller.ActiveTool is SelectTool) &&
                 Control.MouseButtons == MouseButtons.Left &&
                 e.KeyCode != Keys.Escape)
            {
                // Controlキーが押下されていた場合
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // While a non-select tool is being dragged with the left button, only Ctrl
                    // combinations are forwarded to the diagram controller. Every other key except
                    // Escape is swallowed so the drag is not disturbed. Escape skips this block
                    // and cancels the tool below.
                    configDiagram.Controller.OnKeyDown(e);
                }
                
                e.Handled = true;
                return;
            }

            // Only ExternalNotifyException is caught here; any other exception propagates to the
            // caller.
            try
            {
                // isExcuteKeyCommand ends up in e.Handled, so keys not matched or not allowed by
                // their Can* check are left for default processing.
                switch (e.KeyCode)
                {
                    // Keys.Next is PageDown; Ctrl+PageDown zooms out and Ctrl+PageUp zooms in.
                    case Keys.Next:     //PageDown
                        if (e.Control)//zoom out
                        {
                            ZoomDown();
                            isExcuteKeyCommand = true;
                        }
                        break;
                    case Keys.Prior:     //PageUp
                        if (e.Control)//zoom in
                        {
                            ZoomUp();
                            isExcuteKeyCommand = true;
                        }
                        break;
                    // Ctrl+A counts as handled only when selection is allowed and SelectAllObject
                    // returns 0.
                    case Keys.A:
                        if (e.Control)//select all
                        {
                            if (CanSelectAll() == MenuStatus.ToUse)
                            {
                                if (SelectAllObject() == 0)
                                {
                                    isExcuteKeyCommand = true;
                                }
                            }
                        }
                        break;
                    case Keys.C:
                        if (e.Control)//copy
                        {
                            if (CanCopy() == MenuStatus.ToUse)
                            {
                                Copy();
                                isExcuteKeyCommand = true;
                            }
                        }
                        break;
                    // Delete needs no modifier and deletes the controller's current selection
                    // list.
                    case Keys.Delete://delete
                        if (CanDelete() == MenuStatus.ToUse)
                        {
                            DeleteObjects(this.configDiagram.Controller.SelectionList);
                            isExcuteKeyCommand = true;
                        }
                        break;
                    case Keys.V:
                        if (e.Control)//paste
                        {
                            if (CanPaste() == MenuStatus.ToUse)
                            {
                                Paste();
                                isExcuteKeyCommand = true;
                            }
                        }
                        break;
                    case Keys.X:
                        if (e.Control)//cut
                        {
                            if (CanCut() == MenuStatus.ToUse)
                            {
                                Cut();
                                isExcuteKeyCommand = true;
                            }
                        }
                        break;
                    case Keys.Z:
                        if (e.Control)//undo
                        {
                            if (CanUndo() == MenuStatus.ToUse)
                            {
                                Undo();
                                isExcuteKeyCommand = true;
                            }
                        }
                        break;
                    case Keys.Y:
                        if (e.Control)//redo
                        {
                            if (CanRedo() == MenuStatus.ToUse)
                            {
                                Redo();
                                isExcuteKeyCommand = true;
                            }
                        }
                        break;
                    // The tool status is read before EscKey, so the cancel decision uses the state
                    // as it was when Escape was pressed. The selection is cleared whether or not a
                    // tool was active.
                    case Keys.Escape://cancel tool
                        //取得選択 中ツールにより、チェック方法を区別する。
                        ActiveToolStatus toolStatus = GetActiveToolStatus();

                        configDiagram.EscKey();
                        if (toolStatus != ActiveToolStatus.Nothing)
                        {
                            OnCancelActiveTool();
                        }
                        ClearSelectObject();
                        isExcuteKeyCommand = true;
                        break;
                    case Keys.Home:
                        //Displays the topleft part of the diagram
                        configDiagram.Home();
                        // After scrolling, the diagram origin is stored in DataManager so the view
                        // position is kept in the data model.
                        DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
                        isExcuteKeyCommand = true;
                        break;
                    case Keys.End:
                        //Displays the bottom part of the diagram
                        configDiagram.End();
                        // Same as Home: the origin reached after scrolling to the end is stored.
                        DataManager.SetOrigin(configDiagram.Origin.X, configDiagram.Origin.Y);
                        isExcuteKeyCommand = true;
                        break;
                    case Keys.Return:

                        // EnterKey either starts inline text editing or performs the double-click
                        // action.
                        EnterKey();
                        isExcuteKeyCommand = true;
                        break;
                    case Keys.Apps://menu key
                        // The menu key opens the node context menu without a mouse position.
                        ShowNodeContextMenu();
                        isExcuteKeyCommand = true;
                        break;
                }
            }
            catch (ExternalNotifyException ene)
            {
                TraceLog.LogPrint(ene);
                #region ラベル編集開始エラー
                DataManager.ErrorMessageManager.ShowExceptionMessage(ene,
                                                                    ConstantErrorCode.ERR_25603,
                                                                    ConstantErrorCode.ConfigWarnLevel);
                #endregion
            }

            // If an ExternalNotifyException was caught, the flag is still false unless it was set
            // before the throw, so the key is normally left unhandled.
            e.Handled = isExcuteKeyCommand;
        }

        /// <summary>
        /// Enter edits the first selected node in place when it is an editable TextNode and the
        /// modifiers are not exactly Ctrl; Ctrl+Shift+Enter, for example, still edits. Otherwise
        /// the double-click action runs.
        /// </summary>
        private void EnterKey()
        {
            NodeCollection selectObjects = this.configDiagram.Controller.SelectionList;
            // An empty selection makes Enter do nothing.
            if(selectObjects.Count < 1)
            {
                return;
            }
            // Only the first selected node is considered, even when several are selected.
            TextNode editNode = selectObjects.First as TextNode;
            if (editNode != null && !editNode.ReadOnly)
            {
                if (Control.ModifierKeys != Keys.Control)
                {
                    //TextEditorのEnterModeをtrueに設定して、Enterキー押下によるテキスト編集になることを伝える。
                    ((BaseTextEditor)(configDiagram.Controller.TextEditor)).EnterMode = true;
                    //Enterキー押下によるテキスト編集開始
                    //配置データ追加直後を判定するフラグ = false
                    configDiagram.Controller.TextEditor.BeginEdit(editNode, false);
                    // Returns so the double-click action does not also run after editing starts.
                    return;
                }
            }
            // Reached for a non-text first node, a read-only text node, or Ctrl+Enter.
            DoubleClickObject(); 
        }
        #endregion

        #region マウスイベント

        /// <summary>
        /// マウスダウンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        protected virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Both flags are reset on every press. OnMouseUp reads CanShowMenu to decide on the
            // context menu and configModel.ErrorCode to detect a connection error raised during
            // the drag.
            CanShowMenu = false;
            configModel.ErrorCode = null;
            // Without an active tool nothing happens, and no undo transaction is opened.
            if (configDiagram.Controller.ActiveTool == null)
            {
                return;
            }

            try
            {
                // A right press on an idle tool only arms the context menu for the release. A
                // right press while the tool is mid-action cancels it the same way Escape does.
                if (e.Button == MouseButtons.Right)
                {
                    if (configDiagram.Controller.ActiveTool.InAction == false)
                    {
                        CanShowMenu = true;
                    }
                    else
                    {
                        #region 右クリック時
                        //右クリック時

                        //取得選択 中ツールにより、チェック方法を区別する。
                        ActiveToolStatus toolStatus = this.GetActiveToolStatus();

                        #endregion
                        configDiagram.EscKey();
                        if (toolStatus != ActiveToolStatus.Nothing)
                        {
                            OnCancelActiveTool();
                        }
                        ClearSelectObject();
                    }
                    // A right press also moves focus to the diagram when the control does not
                    // already have it.
                    if (!IsFocus())
                    {
                        configDiagram.Focus();
                    }
                }
                else
                {
                    // Every non-right press opens an undo-redo transaction; OnMouseUp closes it
                    // with End after the model changes are applied.
                    m_UndoRedoManager.Begin();
                }
            }
            catch (ExternalNotifyException ene)
            {
                TraceLog.LogPrint(ene);
                #region オブジェクト選択開始エラー
                DataManager.ErrorMessageManager.ShowExceptionMessage(ene,
                                                                    ConstantErrorCode.ERR_25601,
                                                                    ConstantErrorCode.ConfigWarnLevel);
                #endregion
            }
        }

        /// <summary>
        /// マウスムーブイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        protected virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // A move event at the same pixel as the last one is ignored, so the tooltip is not
            // recomputed for repeated events.
            if(e.X == this.MousePoint.X)
            {
                if(e.Y == this.MousePoint.Y)
                {
                    return;
                }
            }
           
            // The last position is remembered for the duplicate check above.
            MousePoint = new Point(e.X, e.Y);
            // The tooltip lookup takes model coordinates, so the client position is converted
            // first.
            PointF point = configDiagram.Controller.ConvertToModelCoordinates(e.Location);
            ShowToolTip(point , true);
        }

        /// <summary>
        /// マウスアップイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        protected virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A right release armed by OnMouseDown only shows the context menu. The outer
                // finally still refreshes the tooltip and clears CanShowMenu.
                if (e.Button == MouseButtons.Right
                    && this.CanShowMenu == true)
                {
                    ShowNodeContextMenu(e);
                    return;
                }

                try
                {
                    // BeginUpdate is paired with EndUpdate in the inner finally, so batching ends
                    // and the tool is reset even on the error return or an exception.
                    configModel.BeginUpdate();

                    // 論理エラー発生時
                    if (configModel.ErrorCode != null)
                    {
                        // When a connection error was recorded during the drag, the message is
                        // shown and nothing is applied. The undo transaction is not closed on this
                        // path.
                        DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
                        return;
                    }

                    // Collects the nodes changed by the drag; the main line nodes are then removed
                    // from it.
                    SCObjNodeCollection modifyNodes = new SCObjNodeCollection();
                    // メインラインの接続換え
                    SCObjNodeCollection mainLineNode = this.MoveConnectLine();

                    // ObjectChangedArgsのNodeCollisionの取得
                    modifyNodes.AddRange(configModel.UpdateNodeCollection);
                    // The main line and its re-attached nodes were already redrawn inside
                    // MoveConnectLine, so they are removed here to avoid processing them again.
                    modifyNodes.RemoveObject(mainLineNode);

                    // コネクトしたノードのコネクト情報をSCObjectに反映
                    ConnectionsChanged(modifyNodes);
                    // Runs after ConnectionsChanged, which removes from modifyNodes the nodes it
                    // has already updated.
                    ModifyObjects(modifyNodes);
                    RefreshRelationNode(modifyNodes);
                    // Closes the transaction opened in OnMouseDown, tagged with the operation the
                    // diagram reports.
                    m_UndoRedoManager.End(configDiagram.GetOperationType());
                }
                finally
                {
                    // Ends the model update batch started above.
                    configModel.EndUpdate();
                    // アクティブツールを初期化
                    OnCancelActiveTool();
                }
            }
            catch (ExternalNotifyException ene)
            {
                TraceLog.LogPrint(ene);
                #region オブジェクト選択開始エラー
                DataManager.ErrorMessageManager.ShowExceptionMessage(ene,
                                                                    ConstantErrorCode.ERR_25602,
                                                                    ConstantErrorCode.ConfigWarnLevel);
                #endregion
            }
            finally
            {
                // The tooltip is refreshed at the release point whatever path was taken.
                ShowToolTip(configDiagram.Controller.ConvertToModelCoordinates(new Point(e.X, e.Y)), false);
                CanShowMenu = false;
            }
        }

        #region コネクトの変更による通知
        /// <summary>
        /// コネクトの変更が行われた場合の通知処理
        /// </summary>
        /// <param name="modifyNodes">更新ノード情報</param>
        protected void ConnectionsChanged(SCObjNodeCollection modifyNodes)
        {
            // パラメータのNullチェック
            if (modifyNodes == null)
            {
                // Null is rejected before any state is touched.
                throw new ArgumentNullException();
            }

            // With no connectors recorded at mouse up, nothing changes and modifyNodes is left as
            // passed.
            if (configModel.MouseUpConnectNodes == null ||
                 configModel.MouseUpConnectNodes.Count <= 0) return;

            // コネクトの状態が変更されたノードを更新するリスト
            SCObjNodeCollection connectModifyNode = new SCObjNodeCollection();
            // Starts from the caller's nodes. The disconnect pass adds up to three affected nodes
            // per connector: both former endpoints and the cable.
            connectModifyNode.AddRange(modifyNodes);

            // リストの初期化
            m_ConfigObjectIDArray.Clear();

            // 変更前の状態を取得し切断する
            foreach (object item in configModel.MouseUpConnectNodes)
            {
                // Only connectors are processed, and each connector's part object is expected to
                // be an SCNetworkCable, since its NetworkType is read without a null check.
                // LegacyFLNET and CCIEFBasicFL cables are excluded, as are connectors whose main
                // line attachment did not change.
                if (item is IBaseConnectorIF)
                {
                    // SCNetworkBase取得
                    NetworkType networkType = (((IBaseShapeIF)item).BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
                    // MainLine接続
                    if ((networkType != NetworkType.LegacyFLNET) && (networkType != NetworkType.CCIEFBasicFL)
                        && (IsConnection((IBaseConnectorIF)item, ConnectType.DisConnect) == true))
                    {
                        // 切断側ConfigIDの取得
                        SetConnectObjectID((IBaseConnectorIF)item, ConnectType.DisConnect);
                        // 変更前の接続状態のメインラインのConfigIDを変更する
                        #region 切断処理
                        this.ChangeConnectionOfMainline((IBaseConnectorIF)item, ConnectType.DisConnect);
                        #endregion
                        // コネクト状態が変わったノード(最大3つ)を更新リストへ登録
                        connectModifyNode.AddRange(GetObjectData((IBaseConnectorIF)item, ConnectType.DisConnect));
                        //切断処理
                        // Config通知
                        this.UpadateNetworkConfigNotify((IBaseConnectorIF)item, ConnectType.DisConnect);
                    }
                }
            }
            // Relation objects are gathered and updated once per pass, after every connector of
            // that pass has been processed.
            GetRelationObject();
            UpdateRelationObject();

            // ノードを更新
            ModifyObjects(connectModifyNode);
            // Nodes already updated in the disconnect pass are taken out of the caller's
            // collection, so the caller's following ModifyObjects does not repeat them.
            modifyNodes.RemoveObject(connectModifyNode);

            // リストの初期化
            m_ConfigObjectIDArray.Clear();

            // 変更後の状態を取得し接続する
            foreach (object item in configModel.MouseUpConnectNodes)
            {
                // The connect pass mirrors the disconnect pass using the Next* endpoints. Its
                // GetObjectData result is not collected, so no extra ModifyObjects call is made
                // for it here.
                if (item is IBaseConnectorIF)
                {
                    // SCNetworkBase取得
                    NetworkType networkType = (((IBaseShapeIF)item).BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
                    // MainLine接続
                    if ((networkType != NetworkType.LegacyFLNET) && (networkType != NetworkType.CCIEFBasicFL)
                        && (IsConnection((IBaseConnectorIF)item, ConnectType.Connect) == true))
                    {
                        // 接続側ConfigIDの取得
                        SetConnectObjectID((IBaseConnectorIF)item, ConnectType.Connect);
                        // 変更後の接続状態のメインラインのConfigIDを変更する
                        #region 接続処理
                        this.ChangeConnectionOfMainline((IBaseConnectorIF)item, ConnectType.Connect);
                        #endregion
                        // 最新のオブジェクトから接続情報を取得
                        GetObjectData((IBaseConnectorIF)item, ConnectType.Connect);
                        // Config通知
                        this.UpadateNetworkConfigNotify((IBaseConnectorIF)item, ConnectType.Connect);
                    }
                }
            }
            // Relation objects are refreshed again from the state after reconnection.
            GetRelationObject();
            UpdateRelationObject();
        }

        #region コネクト情報Config通知メソッド
        /// <summary>
        /// コネクト情報をConfigに通知処理を行う
        /// </summary>
        /// <param name="connector">処理対象図形</param>
        /// <param name="status">コネクト情報ステータス</param>
        private void UpadateNetworkConfigNotify(IBaseConnectorIF connector, ConnectType status)
        {
            // パラメータのNullチェック
            if (connector == null)
            {
                // A null connector is rejected.
                throw new ArgumentNullException();
            }
            // パラメータ値域チェック
            if (!System.Enum.IsDefined(typeof(ConnectType), status))
            {
                // Rejects values not defined in ConnectType, such as a cast integer.
                throw new ArgumentOutOfRangeException();
            }

            // コネクト情報を取得する（メインラインのConfigIDの取得）
            Node mainLineNode = null;
            // -1 means no single main line is attached on the side that status selects.
            short pointIndex = -1;
            // Finds the main line node and the point index on it where the connector attaches.
            this.GetConnectedMainLine(connector, status, out mainLineNode, out pointIndex);

            SCNetworkBase scNetworkBase = this.GetSCObject(mainLineNode) as SCNetworkBase;

            // 読込ユニットの場合はコネクト情報を通知しない
            if ((pointIndex != -1) && (pointIndex + 1 <= scNetworkBase.ObjectArray.Count))
            {
                // pointIndex selects a slot in the main line's ObjectArray, and the notification
                // is sent only when that slot exists. With 4 entries, index 3 passes (3 + 1 <= 4)
                // while index 4 is skipped. The object ID in that slot is sent with Connect or
                // Disconnect to match status.
                if (status == ConnectType.Connect)
                {
                    //接続時の処理
                    this.UpdateNetworkConfigForConnect(scNetworkBase.ObjectArray[pointIndex], ChangeConnectionEventArgs.ChangeMode.Connect);
                }
                else if (status == ConnectType.DisConnect)
                {
                    //切断時の処理
                    this.UpdateNetworkConfigForConnect(scNetworkBase.ObjectArray[pointIndex], ChangeConnectionEventArgs.ChangeMode.Disconnect);
                }
            }
        }
        #endregion

        #region コネクト情報をConfigに通知する共通メソッド
        /// <summary>
        /// コネクト情報をConfigに通知する
        /// </summary>
        /// <param name="uiObjectID">通知対象のConfigObjectID</param>
        /// <param name="eMode">コネクトモード</param>
        protected void UpdateNetworkConfigForConnect(UInt32 uiObjectID, ChangeConnectionEventArgs.ChangeMode eMode)
        {
            // パラメータ値域チェック
            if (!System.Enum.IsDefined(typeof(ChangeConnectionEventArgs.ChangeMode), eMode))
            {
                // Rejects modes that ChangeMode does not define.
                throw new ArgumentOutOfRangeException();
            }

            // 外部通知
            ChangeConnectionEventArgs eArgs = new ChangeConnectionEventArgs();
            // The event args carry the mode and the object ID out, and carry the handler's error
            // code back.
            eArgs.Mode = eMode;
            eArgs.ObjectID = uiObjectID;
            // Raises the network connection event; subscribers report failure through
            // eArgs.ErrorCode.
            OnNetworkConnectionEvent(eArgs);

            // エラーが発生した場合
            if (eArgs.ErrorCode != ConstantErrorCode.ErrorNone)
            {
                // ※コンフィグ通知を処理を定義していないためプログラミングエラー
                throw new ExternalNotifyException(eArgs.ErrorCode, ConstantErrorCode.ERR_24842);
            }
        }
        #endregion

        #region ネットワークコネクト情報を取得する
        /// <summary>
        /// ネットワークコネクト情報を取得する
        /// </summary>
        /// <param name="connectInfo">処理対象図形</param>
        /// <param name="status">コネクト情報ステータス</param>
        /// <returns>対象Nodeの取得</returns>
        protected SCObjNodeCollection GetObjectData(IBaseConnectorIF connectInfo, ConnectType status)
        {
            // Holds up to three nodes: the From endpoint, the To endpoint and the cable itself.
            SCObjNodeCollection connectNodes = new SCObjNodeCollection();
            Node fromNode = null;
            Node toNode = null;
            // 接続の場合
            if (status == ConnectType.Connect)
            {
                // Connect uses the endpoints after the edit (Next*), and DisConnect uses the ones
                // before it (Prev*). Any other status leaves both null, so only the cable is
                // processed.
                fromNode = connectInfo.NextFromNode;//次のFromNode
                toNode = connectInfo.NextToNode;//次のToNode
            }
            // 切断の場合
            else if (status == ConnectType.DisConnect)
            {
                fromNode = connectInfo.PrevFromNode;//前回のFromNode
                toNode = connectInfo.PrevToNode;//前回のToNode
            }

            Node updateNode = null;
            if (fromNode != null)
            {
                // Each endpoint is mapped to the node in configModel.Nodes that owns the same
                // SCObject, so the updates apply to the model's own node instances.
                updateNode = SCObjNodeCollection.SearchNode(configModel.Nodes, GetSCObject(fromNode));
                connectNodes.Add(updateNode);
            }
            if (toNode != null)
            {
                updateNode = SCObjNodeCollection.SearchNode(configModel.Nodes, GetSCObject(toNode));
                connectNodes.Add(updateNode);
            }

            // ケーブルのSCObject取得/検索したNodeをリストに登録
            Node cableNode = SCObjNodeCollection.SearchNode(configModel.Nodes, this.GetSCObject(connectInfo as Node));
            // The cable itself is always included, even when both endpoints are null.
            connectNodes.Add(cableNode);

            // Loads the current data for the collected nodes before they are restored or
            // refreshed.
            GetObjectsData(connectNodes, false);

            // For a disconnect, each node gets back its SCObject state from before the connection.
            if (status == ConnectType.DisConnect)
            {
                #region 切断の場合
                // 接続前のSCObject情報の復帰
                foreach (Node node in connectNodes)
                {
                    ((IBaseShapeIF)node).BizService.RecoverySCObject();
                }
                #endregion
            }

            // 対象Node更新
            foreach (Node fLNode in connectNodes)
            {
                ((IBaseShapeIF)fLNode).BizService.UpdateNodeBySCObject();
            }

            // In both modes every collected node has been refreshed from its SCObject by this
            // point.
            return connectNodes;
        }
        #endregion

        #region 指定の接続情報より接続状態通知メインラインにインデックス番号を追加する
        /// <summary>
        /// ConfigNotifyメインラインのConfigIDを変更する
        /// </summary>
        /// <param name="connector">処理対象図形</param>
        /// <param name="type">コネクト情報ステータス</param>
        protected void ChangeConnectionOfMainline(IBaseConnectorIF connector, ConnectType type)
        {
            // パラメータのNullチェック
            if (connector == null)
            {
                // A null connector is rejected.
                throw new ArgumentNullException();
            }
            // パラメータ値域チェック
            if (!System.Enum.IsDefined(typeof(ConnectType), type))
            {
                // Rejects values not defined in ConnectType.
                throw new ArgumentOutOfRangeException();
            }

            // 接続の場合
            if (type == ConnectType.Connect)
            {
                // Maps ConnectType to the matching ChangeMode and passes the connector as a Node
                // to the other overload.
                this.ChangeConnectionOfMainline(connector as Node, ChangeConnectionEventArgs.ChangeMode.Connect);
            }
            else if (type == ConnectType.DisConnect)
            {
                // 切断の場合
                this.ChangeConnectionOfMainline(connector as Node, ChangeConnectionEventArgs.ChangeMode.Disconnect);
            }
        }
        #endregion

        #region 接続しているメインラインの取得
        /// <summary>
        /// 接続状態通知コネクトケーブルとつないでいるメインラインを取得する
        /// </summary>
        /// <param name="connector">処理対象図形</param>
        /// <param name="type">コネクト情報ステータス</param>
        /// <param name="mainLine">接続後のメインラインのNode</param>
        /// <param name="pointIndex">メインラインで接続されているポイント番号</param>
        protected void GetConnectedMainLine(IBaseConnectorIF connector, ConnectType type, out Node mainLine, out short pointIndex)
        {
            // Defaults meaning no single main line found; callers test pointIndex against -1.
            mainLine = null;
            pointIndex = -1;

            // 切断の場合
            if (type == ConnectType.DisConnect)
            {
                // The From end is checked first. A From end pairs with the tail connection point
                // and a To end with the head point, and only ObjectType.SingleMainLine qualifies.
                if (connector.PrevFromNode != null && this.IsEqualObjectType(connector.PrevFromNode, ObjectType.SingleMainLine))
                {
                    mainLine = connector.PrevFromNode;
                    // The point's Tag is unboxed to short, so it must hold a boxed short; any
                    // other boxed type throws InvalidCastException.
                    pointIndex = (short)((ConnectionPoint)connector.PrevTailConnectionPoint).Tag;
                    return;
                }
                else if (connector.PrevToNode != null && this.IsEqualObjectType(connector.PrevToNode, ObjectType.SingleMainLine))
                {
                    mainLine = connector.PrevToNode;
                    pointIndex = (short)((ConnectionPoint)connector.PrevHeadConnectionPoint).Tag;
                    return;
                }
            }
            else if (type == ConnectType.Connect)
            {
                // Same as the disconnect case, using the endpoints after the edit.
                if (connector.NextFromNode != null && this.IsEqualObjectType(connector.NextFromNode, ObjectType.SingleMainLine))
                {
                    mainLine = connector.NextFromNode;
                    pointIndex = (short)((ConnectionPoint)connector.NextTailConnectionPoint).Tag;
                    return;
                }
                else if (connector.NextToNode != null && this.IsEqualObjectType(connector.NextToNode, ObjectType.SingleMainLine))
                {
                    mainLine = connector.NextToNode;
                    pointIndex = (short)((ConnectionPoint)connector.NextHeadConnectionPoint).Tag;
                    return;
                }
            }
        }
        #endregion

        #region 切断接続チェック
        /// <summary>
        /// 切断の接続処理チェック
        /// </summary>
        /// <param name="connector">処理対象図形</param>
        /// <param name="type">コネクト情報ステータス</param>
        /// <returns>切断の判定結果</returns>
        private bool IsConnection(IBaseConnectorIF connector, ConnectType type)
        {
            // False unless the connector's attachment to a main line actually changed in the
            // direction being checked.
            bool isConnection = false;
            Node prevFromNode = connector.PrevFromNode;
            Node nextFromNode = connector.NextFromNode;
            BaseConnectionPoint prevTailConnect = connector.PrevTailConnectionPoint;
            BaseConnectionPoint nextTailConnect = connector.NextTailConnectionPoint;

            Node prevToNode = connector.PrevToNode;
            Node nextToNode = connector.NextToNode;
            BaseConnectionPoint prevHeadConnect = connector.PrevHeadConnectionPoint;
            BaseConnectionPoint nextHeadConnect = connector.NextHeadConnectionPoint;

            // 接続状態によって、処理内容を分岐して、
            // ユニット外に戻す場合
            if (type == ConnectType.DisConnect)
            {
                // A disconnect needs both previous ends attached with at least one being a main
                // line. It counts when the tail or head point differs from the current one, for
                // example when the tail moves from main line point tag 2 to no point at all.
                if (prevFromNode != null && prevToNode != null)
                {
                    if (this.IsMainLine(prevFromNode) || this.IsMainLine(prevToNode))
                    {
                        if (!IsPointEquals(prevTailConnect, nextTailConnect))
                        {
                            isConnection = true;
                        }
                        else if (!IsPointEquals(prevHeadConnect, nextHeadConnect))
                        {
                            isConnection = true;
                        }
                    }
                }
            }
            // ユニット外から使う場合
            else if (type == ConnectType.Connect)
            {
                // A connect needs one end now on a main line and the other end attached to
                // something. A changed tail or head point makes it count.
                if ((this.IsMainLine(nextFromNode) && nextToNode != null)
                     || (this.IsMainLine(nextToNode) && nextFromNode != null))
                {
                    if (!IsPointEquals(prevTailConnect, nextTailConnect))
                    {
                        isConnection = true;
                    }
                    else if (!IsPointEquals(prevHeadConnect, nextHeadConnect))
                    {
                        isConnection = true;
                    }
                }
            }
            // The result decides whether ConnectionsChanged processes this connector in the
            // current pass.
            return isConnection;
        }

        /// <summary>
        /// previousとcurrentでの接続位置が同じかをチェック
        /// </summary>
        /// <param name="previousPoint"></param>
        /// <param name="currentPoint"></param>
        /// <returns>同一または、null、null：同一</returns>
        private bool IsPointEquals(BaseConnectionPoint previousPoint, BaseConnectionPoint currentPoint)
        {
            // Two points count as the same when both are null, or when both exist with the same
            // container and the same Tag.
            bool ret = false;
            // 前回と今回でそれぞれnull
            if (previousPoint == null && currentPoint == null)
            {
                // Both unattached, so no change.
                ret = true;
            }
            // 同じコンテナに、同じタグが設定された点
            else if (previousPoint != null && currentPoint != null
                     && previousPoint.Container.Equals(currentPoint.Container)
                     && previousPoint.Tag.Equals(currentPoint.Tag)
                     )
            {
                // Same point on the same container; one null and one non-null stays false.
                ret = true;
            }
            return ret;
        }

        #endregion
        /// <summary>
        /// メインラインの接続換えを行う
        /// </summary>
        /// <returns>メインラインの接続換え後のNode取得</returns>
        private SCObjNodeCollection MoveConnectLine()
        {
            // Stays empty when no main line was moved, so OnMouseUp then removes nothing.
            SCObjNodeCollection retNodes = new SCObjNodeCollection();

            if (configModel.ConnectNodes == null)
            {
                // No connect nodes were recorded.
                return retNodes;
            }

            if (configModel.ConnectNodes.Count <= 0)
            {
                // The recorded collection is empty.
                return retNodes;
            }

            // Only the first connected node is examined.
            Node moveNode = configModel.ConnectNodes.First;

            // テキストまたはメインラインでなければ処理中止
            if ((moveNode is BaseText) || !IsEqualObjectType(moveNode, ObjectType.MainLine))
            {
                // Returns without changes unless the first node is a non-text node of type
                // MainLine.
                return retNodes;
            }

            // 前回のコネクトポイント
            BaseNodeCollection connected = new BaseNodeCollection();
            // The moved main line plus the nodes returned by SetConnectPoint.
            connected.Add(configModel.ConnectNodes.First);
            connected.AddRange(SetConnectPoint(configModel.ConnectNodes.First));

            // Undo処理を考慮して再描画を行う
            this.ModifyObjects(connected);

            //ノードが繋がる前のユニットに通知する必要があるため
            #region メインラインすべてのユニットのConfigIDを変更する
            // メインラインへのコネクトNodeCollection
            NodeCollection mainLineNodes = new NodeCollection();
            // Only the moved main line is passed, and its connection state is changed with
            // Connect.
            mainLineNodes.Add(moveNode);

            // メインラインの接続状態を変更する
            this.ChangeConnectionMainLine(mainLineNodes, ConnectType.Connect);

            #endregion
            // Returned so OnMouseUp can drop these nodes from its own update list.
            retNodes.AddRange(connected);
            return retNodes;
        }
        #endregion
        #endregion
    }
}
