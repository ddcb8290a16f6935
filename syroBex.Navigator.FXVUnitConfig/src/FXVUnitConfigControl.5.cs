/*
 * Implements clipboard copy, z-order changes, window scrolling and selection by SCObject, and part
 * deletion for the FXV unit configuration diagram. Copying clones the selected nodes, refreshes
 * each clone's FXVPartsAttributes, then stores both an enhanced metafile picture and a serialized
 * node buffer on the clipboard. Z-order and delete operations change the model inside an undo step
 * and then report the affected SCObjects through notification events. A notification that returns
 * an error code is turned into an ExternalNotifyException. The public entry points log any
 * exception and return an error code instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.FXVUnitConfig.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.FXVUnitConfig.Data;

namespace syroBex.Navigator.FXVUnitConfig
{
    public partial class FXVUnitConfigControl : BaseUnitConfigControl, IFXVUserControlDiagram, IFXVMenuExternalNotify, IFXVEventExternalNotify
    {
        #region Clipboard

        /// <summary>
        /// COFIG做図部品をメタファイルに変換し、クリップボードに格納
        /// </summary>
        /// <param name="copyNodes"></param>
        protected override void MetafileOnClipboard(BaseNodeCollection copyNodes)
        {
            // Only clones go into clipboardNodes; the nodes in copyNodes are read but not placed
            // on the clipboard themselves.
            ClipboardNodeCollectionFXVUnit clipboardNodes = new ClipboardNodeCollectionFXVUnit(configDiagram.Controller.GuidController);
            // checkList is shared by every UpdateClipboardNodes call in this copy, so an attached
            // bitmap set already cloned through one member is not cloned again.
            BaseNodeCollection checkList = new BaseNodeCollection();
            foreach (Node node in copyNodes)
            {
                this.UpdateClipboardNodes(copyNodes, node, clipboardNodes, checkList);
            }

            // Connections are preserved in a second pass, which runs only after the first loop has
            // filled clipboardNodes with clones of every copied node.
            foreach (Node node in copyNodes)
            {
                configDiagram.Controller.PreserveNodeConnections(node, clipboardNodes);
            }

            // Grouping runs on the clones before their attributes are refreshed, so the loop below
            // must handle both BaseGroup entries and single nodes.
            new BaseUtilities().GroupNodeCollection(clipboardNodes);

            // For a BaseGroup only its direct children are refreshed; each node's ParameterValue
            // and ECADLabelInfo lists are refetched from its SCObject.
            for (int count = 0; count < clipboardNodes.Count; count++)
            {
                if (clipboardNodes[count] is BaseGroup)
                {
                    BaseGroup depth2 = clipboardNodes[count] as BaseGroup;
                    for (int depth2Count = 0; depth2Count < depth2.Nodes.Count; depth2Count++)
                    {
                        Node depth3 = depth2.Nodes[depth2Count];
                        // Nodes without a BizService, or whose attributes are not
                        // FXVPartsAttributes, are copied with their attributes unchanged.
                        if (((IBaseShapeIF)depth3).BizService != null)
                        {
                            FXVPartsAttributes attributes = ((IBaseShapeIF)depth3).BizService.PartsAttributes as FXVPartsAttributes;
                            if (attributes != null)
                            {
                                List<ParameterValue> parameterValueList = new List<ParameterValue>();
                                uint   CUU_ID = 3;
                                parameterValueList = GetParameterValue(attributes.SCObject, CUU_ID);
                                // Existing parameter values are replaced only when the fetch
                                // returns at least one value; an empty result keeps the old list.
                                if (0 < parameterValueList.Count)
                                {
                                    attributes.ParameterValueList.Clear();
                                    attributes.ParameterValueList.AddRange(parameterValueList);
                                }

                                List<ECADLabelInfoChannel> eCADLabelInfo = new List<ECADLabelInfoChannel>();
                                eCADLabelInfo = GetECADLabelInfo(attributes.SCObject);

                                // Unlike the parameter values, label info is always cleared, so an
                                // empty fetch leaves the clone with no label info.
                                attributes.ECADLabelInfoList.Clear();
                                if (0 < eCADLabelInfo.Count)
                                {
                                    attributes.ECADLabelInfoList.AddRange(eCADLabelInfo);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same refresh as for group children, applied to a clone that is not a group.
                    if (((IBaseShapeIF)clipboardNodes[count]).BizService != null)
                    {
                        FXVPartsAttributes attributes = ((IBaseShapeIF)clipboardNodes[count]).BizService.PartsAttributes as FXVPartsAttributes;
                        if (attributes != null)
                        {
                            List<ParameterValue> parameterValueList = new List<ParameterValue>();
                            uint   CUU_ID = 3;
                            parameterValueList = GetParameterValue(attributes.SCObject, CUU_ID);
                            if (0 < parameterValueList.Count)
                            {
                                attributes.ParameterValueList.Clear();
                                attributes.ParameterValueList.AddRange(parameterValueList);

                            }

                            List<ECADLabelInfoChannel> eCADLabelInfo = new List<ECADLabelInfoChannel>();
                            eCADLabelInfo = GetECADLabelInfo(attributes.SCObject);

                            attributes.ECADLabelInfoList.Clear();
                            if (0 < eCADLabelInfo.Count)
                            {
                                attributes.ECADLabelInfoList.AddRange(eCADLabelInfo);
                            }
                        }
                    }
                }
            }
            // Connection info is cleared only after PreserveNodeConnections and the attribute
            // refresh have both run on the clones.
            base.ClearConnectInfo(clipboardNodes);

            NodeCollection serializeNodes = new NodeCollection();
            IBaseShapeIF nodeIF = null;
            // Only groups and nodes whose BizService reports CanCopy are serialized; the others
            // still appear in the picture, because CreateMetafile receives all of clipboardNodes.
            foreach (Node node in clipboardNodes)
            {
                nodeIF = node as IBaseShapeIF;
                if (nodeIF is BaseGroup || (nodeIF != null && nodeIF.BizService != null && nodeIF.BizService.CanCopy))
                {
                    serializeNodes.Add(node);
                }
            }

            // When nothing is serializable, pBuff stays IntPtr.Zero and that zero pointer is still
            // passed to PutEnhMetafileOnClipboard.
            IntPtr pBuff = IntPtr.Zero;
            if (0 < serializeNodes.Count)
            {
                pBuff = NVClipboard.SerializeNodeCollection(serializeNodes);
            }

            // PasteIndex is reset to 1 on every copy, whether or not anything was serialized.
            configDiagram.Controller.PasteIndex = 1;

            ClipboardNodeCollectionFXVUnit cloneNode = new ClipboardNodeCollectionFXVUnit(
                configDiagram.Controller.GuidController);
            // Both bounding rectangles are measured from visible clones only, while the metafile
            // is drawn from the full clipboardNodes collection.
            foreach (Node node in clipboardNodes)
            {
                if (node.Visible)
                {
                    cloneNode.Add(node);
                }
            }

            RectangleF rectF = configDiagram.Controller.GetBoundingRect(cloneNode,
                MeasureUnits.World);
            RectangleF destRect = cloneNode.GetBoundingRectRender();

            Metafile mf = ((PartsFactory)configModel.PartsFactory).CreateMetafile(clipboardNodes,
                base.CreateGraphics(), rectF, destRect);

            // A null metafile aborts the copy before the clipboard is touched.
            if (mf == null) throw new NullReferenceException();

            // The serialized buffer is stored under this custom format name, alongside the
            // enhanced metafile.
            string strClipBoardFormat = DataManager.GetClipBoardFormatName();

            NVClipboard.PutEnhMetafileOnClipboard(base.Handle, mf, pBuff, strClipBoardFormat);
        }

        /// <summary>
        /// クリップボード用ノードリスト更新
        /// </summary>
        /// <param name="copyNodes">コピー元ノードリスト</param>
        /// <param name="copyNode">変更対象ノード</param>
        /// <param name="clipboardNodes">クリップボード用ノードリスト</param>
        /// <param name="checkList">変更済みノードリスト</param>
        protected override void UpdateClipboardNodes(BaseNodeCollection copyNodes,
            Node copyNode, ClipboardNodeCollection clipboardNodes, BaseNodeCollection checkList)
        {
            // An attachable bitmap inside a BaseGroup is copied together with its attach nodes;
            // every other node is cloned on its own.
            BaseBitmap nodeBitmap = copyNode as BaseBitmap;
            if (nodeBitmap != null && nodeBitmap.Parent is BaseGroup && nodeBitmap.CanAttach)
            {
                // Only this branch consults checkList, so the guard stops repeated cloning of a
                // set first reached through another attachable bitmap.
                if (checkList.Contains(copyNode)) return;
                BaseNodeCollection attachNodes = base.GetAttachNodes(nodeBitmap, copyNodes);
                checkList.AddRange(attachNodes);
                BaseNodeCollection relativeNodes = new BaseNodeCollection();
                foreach (Node node in attachNodes)
                {
                    Node cloneNode = configDiagram.Controller.CloneNode(node);
                    // Each clone is converted to model coordinates using the source node's parent,
                    // because the clone is added at top level rather than inside that group.
                    HandlesHitTesting.ConvertToModelCoordinates(cloneNode, node.Parent as Node);
                    relativeNodes.Add(cloneNode);
                }
                // A single attach node is added alone, two or more are wrapped in a new BaseGroup,
                // and an empty set adds nothing.
                if (relativeNodes.Count == 1)
                {
                    clipboardNodes.Add(relativeNodes.First);
                }
                else if (1 < relativeNodes.Count)
                {
                    BaseGroup copyGroup = new BaseGroup(relativeNodes);
                    clipboardNodes.Add(copyGroup);
                }
            }
            else
            {
                // Ungrouped nodes and non-attachable parts are cloned, converted to model
                // coordinates and added directly.
                Node temporaryNode = configDiagram.Controller.CloneNode(copyNode);
                HandlesHitTesting.ConvertToModelCoordinates(temporaryNode, copyNode.Parent as Node);
                clipboardNodes.Add(temporaryNode);
            }

        }
        #endregion

        #region Operation

        /// <summary>
        /// 重ね順変更処理を行います。
        /// </summary>
        /// <param name="eMode">重ね順変更方法</param>
        /// <returns>0：正常終了、その他：異常</returns>
        public override int SetOrder(OrderMode eMode)
        {
            int iRet = NVConstants.NAVINET_SUCCESS;
            try
            {
                // An undefined OrderMode value throws here and is reported through the catch below
                // as an error code.
                if (!Enum.IsDefined(typeof(OrderMode), eMode)) throw new ArgumentOutOfRangeException();
                // SelectionList is rebuilt from a snapshot before it is read; with nothing
                // selected, the method returns success without opening an undo step.
                BaseNodeCollection nodes = new BaseNodeCollection();
                nodes.AddRange(configDiagram.Controller.SelectionList);
                configDiagram.Controller.SelectionList.Clear();
                configDiagram.Controller.SelectionList.AddRange(nodes);

                if (0 == configDiagram.Controller.SelectionList.Count) return NVConstants.NAVINET_SUCCESS;

                // The undo step is ended only on the success path.
                m_UndoRedoManager.Begin();
                BaseNodeCollection targetNodes = new BaseNodeCollection();
                // A node inside a BaseGroup is replaced by its group, so a group is reordered as a
                // whole.
                foreach (Node node in configDiagram.Controller.SelectionList)
                {
                    if (node.Parent is BaseGroup)
                    {
                        targetNodes.Add(node.Parent as Node);
                    }
                    else
                    {
                        targetNodes.Add(node);
                    }
                }

                IComparer comparer = new ZOrderComparer();

                // Bringing to front in sorted order and sending to back in reverse order keeps the
                // targets in the comparer's order among themselves: for sorted A, B, C,
                // BringToFront leaves C on top, and SendToBack (C, then B, then A) leaves A at the
                // bottom.
                targetNodes.Sort(comparer);
                if (eMode == OrderMode.DrawOrderHighest)
                {
                    for (int cnt = 0; cnt < targetNodes.Count; cnt++)
                    {
                        configModel.BringToFront(targetNodes[cnt]);
                    }
                }
                else
                {
                    // Any mode other than DrawOrderHighest sends the targets to the back.
                    for (int cnt = targetNodes.Count - 1; 0 <= cnt; cnt--)
                    {
                        configModel.SendToBack(targetNodes[cnt]);
                    }
                }

                // Draw orders are written and reported before the update flag event; a failure in
                // either throws into the catch below.
                SetObjectOrderByNode(true);

                SCObjectEventArgs SCObjArgs = new SCObjectEventArgs();
                OnSetUpdateFlgEvent(SCObjArgs);
                if (SCObjArgs.ErrorCode != NVConstants.NAVINET_SUCCESS)
                {
                    throw new ExternalNotifyException(SCObjArgs.ErrorCode, 24848);
                }

                m_UndoRedoManager.End(FunctionType.Update);

                iRet = NVConstants.NAVINET_SUCCESS;
            }
            catch (Exception excep)
            {
                // The value returned is whatever ShowExceptionMessage returns for the exception.
                TraceLog.LogPrint(excep);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(
                    excep, 25148, 1);
            }

            return iRet;
        }

        /// <summary>
        /// ノードのZオーダーを全て振り直す
        /// </summary>
        public override void ChangeAllNodeZOrder()
        {
        }

        /// <summary>
        /// ノードのZオーダーを描画オーダーへ反映
        /// </summary>
        /// <param name="bIsUpdate">通信データ更新判定</param>
        protected void SetObjectOrderByNode(bool bIsUpdate)
        {
            // Every child of a group gets the group's ZOrder, so all members of one group share a
            // single DrawOrder. Each node here is expected to implement IBaseShapeIF with a
            // BizService.
            foreach (Node node in configModel.Nodes)
            {
                if (node is BaseGroup)
                {
                    foreach (Node childNode in ((BaseGroup)node).Nodes)
                    {
                        (childNode as IBaseShapeIF).BizService.PartsAttributes.SCObject.DrawOrder = node.ZOrder;
                    }
                }
                else
                {
                    (node as IBaseShapeIF).BizService.PartsAttributes.SCObject.DrawOrder = node.ZOrder;
                }
            }

            SCObjectEventArgs SCObjArgs = new SCObjectEventArgs();
            // All model nodes are reported as updated, not just the reordered ones; bIsUpdate is
            // passed through unchanged.
            SCObjArgs.AddObjects(GetSCObjects(configModel.Nodes), OperationType.Update);
            SCObjArgs.IsUpdate = bIsUpdate;
            OnModObjectsEvent(SCObjArgs);
            if (SCObjArgs.ErrorCode != NVConstants.NAVINET_SUCCESS)
                throw new ExternalNotifyException(SCObjArgs.ErrorCode, 24835);
        }

        /// <summary>
        /// 表示ウインドウの移動処理を行います。
        /// </summary>
        /// <param name="scObjectList"></param>
        /// <returns>0：正常終了、その他：異常</returns>
        public virtual int MoveWindowObject(List<SCObject> scObjectList)
        {

            int iRet = NVConstants.NAVINET_SUCCESS;
            Node selectedNode = null;
            try
            {
                // A null list is reported through ExternalNotifyParameterException, whose
                // ErrorCode is returned without a message box.
                if (scObjectList == null) throw new ExternalNotifyParameterException();
                try
                {
                    // BeginUpdate and EndUpdate stay paired even if the search or the move throws.
                    configModel.BeginUpdate();
                    // Only the first object that matches a node moves the window; later entries
                    // are ignored. If none matches, nothing moves and success is still returned.
                    foreach (SCObject scObject in scObjectList)
                    {
                        selectedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, scObject);
                        if (selectedNode != null)
                        {
                            MoveWindow(selectedNode);
                            break;
                        }
                    }
                }
                finally
                {
                    configModel.EndUpdate();
                }
                iRet = NVConstants.NAVINET_SUCCESS;
            }
            catch (ExternalNotifyParameterException excep)
            {
                TraceLog.LogPrint(excep);
                iRet = excep.ErrorCode;
            }
            catch (Exception excep)
            {
                TraceLog.LogPrint(excep);
                iRet = configModel.ErrorManager.ShowExceptionMessage(excep, 25101, 0);
            }
            return iRet;
        }

        /// <summary>
        /// 複数オブジェクト選択処理を行います。
        /// </summary>
        /// <param name="scObjectList">選択対象オブジェクトリスト</param>
        /// <param name="moveFlg">表示ウィンドウ移動フラグ</param>
        /// <returns>0：正常終了、その他：異常</returns>
        public override int SelectObjects(List<SCObject> scObjectList, bool moveFlg)
        {

            int iRet = NVConstants.NAVINET_SUCCESS;
            Node selectedNode = null;
            try
            {
                if (scObjectList == null) throw new ExternalNotifyParameterException();
                try
                {
                    configModel.BeginUpdate();
                    // The selection is cleared first, so objects with no matching node are skipped
                    // and an empty list leaves nothing selected.
                    configDiagram.Controller.SelectionList.Clear();
                    foreach (SCObject scObject in scObjectList)
                    {

                        selectedNode = SCObjNodeCollection.SearchNode(configModel.Nodes, scObject);
                        if (selectedNode != null)
                        {
                            configDiagram.Controller.SelectionList.Add(selectedNode);
                            // With moveFlg set, the window moves for each match in turn, so the
                            // view ends up centered on the last node found.
                            if (moveFlg)
                            {
                                MoveWindow(selectedNode);
                            }
                        }
                    }
                }
                finally
                {
                    configModel.EndUpdate();
                }

                iRet = NVConstants.NAVINET_SUCCESS;
            }
            catch (ExternalNotifyParameterException excep)
            {
                TraceLog.LogPrint(excep);
                iRet = excep.ErrorCode;
            }
            catch (Exception excep)
            {
                TraceLog.LogPrint(excep);
                iRet = configModel.ErrorManager.ShowExceptionMessage(excep, 25101, 0);
            }
            return iRet;
        }

        /// <summary>
        /// 表示ウィンドウ移動
        /// </summary>
        /// <param name="selectedNode">移動先ノード</param>
        protected override void MoveWindow(Node selectedNode)
        {
            if (selectedNode == null)
                throw new ArgumentNullException();

            float dMagn = configDiagram.Magnification;

            // A group child's PinPoint is relative to its group, which is why it is converted to
            // model coordinates below.
            PointF nodePoint = selectedNode.PinPoint;

            if (selectedNode.Parent is BaseGroup)
            {
                // グループの場合は、モデル座標に変換した位置としておく
                nodePoint = ((BaseGroup)selectedNode.Parent).ConvertToModelCoordinates(selectedNode.PinPoint);
            }

            // Magnification is used as a percentage. For a control 800 wide at magnification 200,
            // the visible width is 800 * 100 / 200 = 400 units, so X = pin X - 200 and the node
            // ends up centered horizontally.
            float X = nodePoint.X - ((float)base.Width * 100 / dMagn) / 2;
            float Y = nodePoint.Y - ((float)base.Height * 100 / dMagn) / 2;
            base.MoveWindow(X, Y);
        }

        #endregion

        #region 部品編集

        /// <summary>
        /// 部品削除処理
        /// </summary>
        protected override void DeleteObjects(NodeCollection deleteNodes)
        {
            try
            {
                // Early returns and exceptions still run the tooltip finally block, but they skip
                // the UpdateNodeCollection clear at the end.
                if (deleteNodes == null)
                    throw new ArgumentNullException();
                if (deleteNodes.Count <= 0)
                    return;

                // While text is being edited, delete only clears the edit box selection when the
                // box has text; no nodes are removed.
                if (configDiagram.Controller.TextEditor.IsEditing)
                {
                    if (configDiagram.Controller.TextEditor.CurrentText.Length != 0)
                    {
                        ((BaseTextEdit)configDiagram.Controller.TextEditor.EditBox).ClearSelection();
                    }

                    return;
                }

                List<ObjectID> LINKObjectInfo = new List<ObjectID>();
                List<ObjectID> CCIEFBasicObjectinfo = new List<ObjectID>();

                BaseNodeCollection deleteTargetNodes = null;
                // The delete targets are computed here for the status checks, and again inside the
                // undo step below.
                deleteTargetNodes = GetDeleteAllNodes(deleteNodes);

                // Each call fills its ref list with the ObjectIDs collected for its status check.
                this.CompositionEthernetStatus(deleteTargetNodes, false, false, ref LINKObjectInfo);
                this.CompositionCCIEFBasicStatus(deleteTargetNodes, false, false, ref CCIEFBasicObjectinfo);

                int iErrorNumber = 0;

                // Only the first list filled gives message 4119, only the second gives 4131, and
                // both give 4132. With both lists empty, no prompt is shown.
                if (0 < LINKObjectInfo.Count && 0 >= CCIEFBasicObjectinfo.Count)
                {
                    iErrorNumber = 4119;
                }
                else if (0 >= LINKObjectInfo.Count && 0 < CCIEFBasicObjectinfo.Count)
                {
                    iErrorNumber = 4131;
                }
                else if (0 < LINKObjectInfo.Count && 0 < CCIEFBasicObjectinfo.Count)
                {
                    iErrorNumber = 4132;
                }

                if (iErrorNumber != 0)
                {
                    // Answering No cancels the whole delete. Any other result calls OnMateClose
                    // once for each non-empty list before deleting.
                    if (DataManager.ErrorMessageManager.ShowErrorMessageBox(iErrorNumber) ==
                        System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        if (0 < LINKObjectInfo.Count)
                        {
                            ConfigInfoEventArgs LINKargs = new ConfigInfoEventArgs();
                            LINKargs.ObjectListInfo = LINKObjectInfo;
                            configModel.UserControlDiagram.OnMateClose(LINKargs);
                        }

                        if (0 < CCIEFBasicObjectinfo.Count)
                        {
                            ConfigInfoEventArgs CCIEFBasicargs = new ConfigInfoEventArgs();
                            CCIEFBasicargs.ObjectListInfo = CCIEFBasicObjectinfo;
                            configModel.UserControlDiagram.OnMateClose(CCIEFBasicargs);
                        }
                    }
                }


                try
                {
                    BaseNodeCollection deleteAllNodes = null;
                    try
                    {
                        // Diagram updates are suspended during removal and resumed before the
                        // notifications are sent.
                        configDiagram.BeginUpdate();
                        m_UndoRedoManager.Begin();
                        deleteAllNodes = this.GetDeleteAllNodes(deleteNodes);
                        // Connections are disconnected and the parent group list is recorded
                        // before the nodes are deleted; groups are recreated afterwards.
                        this.ChangeConnectionMainLine(deleteAllNodes, ConnectType.DisConnect);

                        SetParentGroupList(deleteAllNodes);

                        DeleteNodes(deleteAllNodes);
                        configModel.ReCreateGroups(true);
                        configDiagram.Controller.SelectionList.Clear();
                    }
                    finally
                    {
                        configDiagram.EndUpdate();
                    }

                    // The undo step is ended only if the update and delete notifications do not
                    // throw; the diagram is refreshed in any case.
                    ModUpdateNodes();
                    DeleteObjectNotify(deleteAllNodes);

                    m_UndoRedoManager.End(FunctionType.DELETE);
                }
                finally
                {
                    configDiagram.Refresh();
                }


            }
            finally
            {
                // The tooltip at the current mouse location is updated with false whatever the
                // outcome of the delete.
                PointF Point = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(Point, false);
            }

            // Reached only when the delete path runs past the main try without an early return.
            this.configModel.UpdateNodeCollection.Clear();
        }

        /// <summary>
        /// 部品削除通知処理
        /// </summary>
        protected override void DeleteObjectNotify(NodeCollection deleteNodes)
        {
            // A null collection throws; an empty collection sends no notification.
            if (deleteNodes == null) throw new ArgumentNullException();
            if (deleteNodes.Count <= 0) return;

            SCObjectEventArgs SCObjArgs = new SCObjectEventArgs();
            // If the delete notification reports an error, the method throws before
            // ChangeEffectsObjectCount runs.
            SCObjArgs.AddObjects(GetSCObjects(deleteNodes), OperationType.EDELETE);
            OnDeleteObjectsEvent(SCObjArgs);
            if (SCObjArgs.ErrorCode != NVConstants.NAVINET_SUCCESS)
                throw new ExternalNotifyException(SCObjArgs.ErrorCode, 24834);

            ChangeEffectsObjectCount(deleteNodes);
        }
        #endregion

        #region 共通

        /// <summary>
        /// 削除対象ノードをすべて取得
        /// </summary>
        /// <param name="deleteNodes"></param>
        /// <returns></returns>
        protected override BaseNodeCollection GetDeleteAllNodes(NodeCollection deleteNodes)
        {
            // Each node is expanded through its BizService's GetDeleteNodes, and a group through
            // each of its children. Nulls are dropped and duplicates are kept once, in first-seen
            // order. For example, if two children of a group both return the same shared node,
            // that node appears once.
            BaseNodeCollection reNodes = new BaseNodeCollection();

            NodeCollection tmpcol = null;

            foreach (Node node in deleteNodes)
            {
                tmpcol = new NodeCollection();

                BaseGroup tmpgroup = node as BaseGroup;
                IBaseShapeIF tmpBase;
                if (tmpgroup != null)
                {
                    foreach (Node subnode in tmpgroup.Nodes)
                    {
                        tmpBase = subnode as IBaseShapeIF;
                        tmpcol.AddRange(tmpBase.BizService.GetDeleteNodes());
                    }
                }
                else
                {
                    IBaseShapeIF tmpnode = node as IBaseShapeIF;
                    tmpcol.AddRange(tmpnode.BizService.GetDeleteNodes());
                }

                foreach (Node childNode in tmpcol)
                {
                    if (childNode != null && !reNodes.Contains(childNode))
                        reNodes.Add(childNode);
                }
            }

            return reNodes;
        }
        #endregion
    }
}
