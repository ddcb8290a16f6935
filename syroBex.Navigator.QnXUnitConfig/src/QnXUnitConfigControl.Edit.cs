/*
 * Copies, reorders and selects nodes in a unit configuration diagram built on Syncfusion Diagram
 * nodes. Copying clones the selected nodes into a clipboard collection and records their
 * connections while the selection briefly holds the copied nodes. It then refreshes parameter and
 * label data on each clone and puts a rendered enhanced metafile, together with a serialized copy
 * of the copyable clones, on the clipboard. Reordering widens the selection through the trinity
 * filter and linked pairs, gathers whole base units with their slot children and moves the targets
 * to the top or bottom. It then places each linked sub node next to its main node and writes every
 * ZOrder into its SCObject draw order inside one undo/redo unit.
 */
using syroBex.Navigator.ConfigBase;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;


using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.BizServices;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl
    {
        /// <summary>
        /// クリップボードへメタファイルを登録する。
        /// </summary>
        /// <param name="copyNodes">クリップボードへコピーするノードグループ</param>
        protected override void MetafileOnClipboard(BaseNodeCollection copyNodes)
        {
            // The collection is built on the controller's GuidController, and the clones gathered
            // here feed both the metafile image and the serialized data.
            ClipboardNodeCollectionQnXUnit clipboardNodes = new ClipboardNodeCollectionQnXUnit(configDiagram.Controller.GuidController);

            // Passed to UpdateClipboardNodes as the list of checked nodes; the override below
            // neither reads nor fills it.
            BaseNodeCollection checkList = new BaseNodeCollection();

            //クローン作成
            foreach (Node node in copyNodes)
            {
                // UpdateClipboardNodes appends exactly one clone per call, so clipboardNodes ends
                // up in the same order as copyNodes.
                UpdateClipboardNodes(copyNodes, node, clipboardNodes, checkList);
            }

            // Snapshot of the current selection so it can be put back once connection preservation
            // is done.
            NodeCollection preSelectList = new NodeCollection();
            preSelectList.AddRange(configDiagram.Controller.SelectionList);
            //PreserveNodeConnectionsの前にセレクトリストを設定しないとコネクタ貼付け元ノードの含有判断が出来ない
            foreach (Node node in copyNodes)
            {
                QnXBitmap bitmap = node as QnXBitmap;
                // The selection is swapped only when at least one copied QnXBitmap is a non-main
                // node; break makes the swap happen once.
                if (bitmap != null && !bitmap.bIsMainNode)
                {
                    // QuietMode is switched on before the list changes, and it is also the flag
                    // checked below to decide whether the original selection must be restored.
                    configDiagram.Controller.SelectionList.QuietMode = true;
                    configDiagram.Controller.SelectionList.Clear();
                    configDiagram.Controller.SelectionList.AddRange(copyNodes);
                    break;
                }
            }


            
            foreach (Node node in copyNodes)
            {
                // Each original node is passed with the clipboard collection only after the
                // selection swap, so the check on whether a connector's source is included sees
                // the copied nodes.
                configDiagram.Controller.PreserveNodeConnections(node, clipboardNodes);
            }

            // コピー時のSelectionリストをもとに戻す
            if(configDiagram.Controller.SelectionList.QuietMode == true)
            {
                configDiagram.Controller.SelectionList.Clear();
                configDiagram.Controller.SelectionList.AddRange(preSelectList);
                configDiagram.Controller.SelectionList.QuietMode = false;
            }

            BaseUtilities utilities = new BaseUtilities();

            // Grouping and then clearing connection info both work on the clones, so the diagram's
            // own nodes keep their connections.
            utilities.GroupNodeCollection(clipboardNodes);
            base.ClearConnectInfo(clipboardNodes);

            for (int i = 0; i < clipboardNodes.Count; i++)
            {
                // Every clipboard node must implement IBaseShapeIF or this cast throws; nodes
                // without a BizService or QnXPartsAttributes are left unchanged.
                if (((IBaseShapeIF)clipboardNodes[i]).BizService != null)
                {
                    QnXPartsAttributes qnxparts = ((IBaseShapeIF)clipboardNodes[i]).BizService.PartsAttributes as QnXPartsAttributes;
                    if (qnxparts != null)
                    {
                        List<ParameterValue> parameterValueList = new List<ParameterValue>();
                        // The fixed model index is passed along with the parts' SCObject to
                        // GetParameterValue.
                        uint modelIndex = 3;
                        parameterValueList = this.GetParameterValue(qnxparts.SCObject, modelIndex);
                        // The clone's parameter list is replaced only when the lookup returns
                        // entries; an empty result keeps the values it already had.
                        if (0 < parameterValueList.Count)
                        {
                            qnxparts.ParameterValueList.Clear();
                            qnxparts.ParameterValueList.AddRange(parameterValueList);
                        }

                        //ECADLabel追加
                        List<ECADLabelInfoChannel> eCADLabelInfo = new List<ECADLabelInfoChannel>();
                        eCADLabelInfo = this.GetECADLabelInfo(qnxparts.SCObject);
                        // Same rule as the parameters: label info is replaced only when at least
                        // one channel entry comes back.
                        if (0 < eCADLabelInfo.Count)
                        {
                            qnxparts.ECADLabelInfoList.Clear();
                            qnxparts.ECADLabelInfoList.AddRange(eCADLabelInfo);
                        }
                    }
                }
            }

            // ブロック間接続ケーブルをコピーする場合、コピーフラグを設定する
            foreach (Node node in clipboardNodes)
            {
                // Text nodes are skipped before the connector check.
                if (node is BaseText)
                {
                    continue;
                }
                BaseOrthogonalConnector connector = node as BaseOrthogonalConnector;
                // Only block-interunit connectors whose BizService is a QnXPartsBusCable get
                // CopyFlag set; other connectors and cable types are untouched.
                if (connector != null && EBranchLineType.BLOCK_INTERUNIT == connector.BranchLineType)
                {
                    QnXPartsBusCable busCable = connector.BizService as QnXPartsBusCable;
                    if (busCable != null)
                    {
                        busCable.CopyFlag = true;
                    }

                }
            }

            //配置不可な部品のディープコピーを行わないようにする
            NodeCollection cloneNodes = new NodeCollection();
            IBaseShapeIF bizNode = null;
            // Only nodes with a BizService whose CanCopy is true are serialized; the others stay
            // in clipboardNodes, so they still appear in the metafile image.
            foreach (Node node in clipboardNodes)
            {
                bizNode = node as IBaseShapeIF;

                if (bizNode != null && bizNode.BizService != null)
                {
                    if (true == bizNode.BizService.CanCopy)
                    {
                        cloneNodes.Add(node);
                    }
                }
            }

            // このタイミングでディープコピーしたクリップボードをシリアライズする
            IntPtr cnvMetaFileHandle = IntPtr.Zero;
            // With no copyable node the handle stays IntPtr.Zero, and the metafile is still put on
            // the clipboard with that zero handle.
            if (cloneNodes.Count > 0)
            {
                cnvMetaFileHandle = NVClipboard.SerializeNodeCollection(cloneNodes);
            }

            // PasteIndex is reset to 1 on every copy.
            configDiagram.Controller.PasteIndex = 1;

            ClipboardNodeCollectionQnXUnit metaNodes = new ClipboardNodeCollectionQnXUnit(configDiagram.Controller.GuidController);
            // Only visible clones decide the bounding rectangles, while CreateMetafile still
            // receives the full clipboardNodes collection.
            foreach (Node node in clipboardNodes)
            {
                if (node.Visible == true)
                {
                    metaNodes.Add(node);
                }
            }

            // Two rectangles are computed: the controller's bounds in display units and the render
            // bounds of the visible clones. Both are handed to CreateMetafile.
            RectangleF boundingRect = configDiagram.Controller.GetBoundingRect(metaNodes, MeasureUnits.Display);
            RectangleF metaFileRect = metaNodes.GetBoundingRectRender();

            System.Drawing.Imaging.Metafile metaFile;
            metaFile = ((PartsFactory)configModel.PartsFactory).CreateMetafile(clipboardNodes, CreateGraphics(), boundingRect, metaFileRect);

            // A null metafile aborts the copy with an exception before anything is put on the
            // clipboard.
            if (metaFile == null)
            {
                throw new NullReferenceException();
            }

            string formatname = DataManager.GetClipBoardFormatName();
            // CutASLink acts once: it selects the alternate format name and is reset right away,
            // so the next copy uses the default name again.
            if (DataManager.CutASLink == true)
            {
                formatname = DataManager.GetClipBoardFormatASLINK();
                DataManager.CutASLink = false;
            }

            // Handle is this control's window handle and is passed as the clipboard owner.
            NVClipboard.PutEnhMetafileOnClipboard(Handle, metaFile, cnvMetaFileHandle, formatname);
        }

        /// <summary>
        /// プロパティ設定の更新子関数
        /// </summary>
        /// <param name="copyNodes">クリップボードへコピーするノードグループ</param>
        /// <param name="copyNode">クリップボードへコピーするノード</param>
        /// <param name="clipboardNodes">クリップボード用のノードコレクション</param>
        /// <param name="checkList">チェック済みのノードコレクション</param>
        protected override void UpdateClipboardNodes(BaseNodeCollection copyNodes, Node copyNode, ClipboardNodeCollection clipboardNodes, BaseNodeCollection checkList)
        {
            //メタファイルの為のクローンノードを作成
            Node node = configDiagram.Controller.CloneNode(copyNode);

            // The clone is moved into model coordinates relative to the original's parent; if that
            // parent is not a Node, null is passed.
            HandlesHitTesting.ConvertToModelCoordinates(node, copyNode.Parent as Node);

            // One clone per call is appended, so the clipboard order follows the caller's loop.
            clipboardNodes.Add(node);
        }

        /// <summary>
        /// Numbers linked QnXBitmap pairs starting one above the default index. Each bitmap whose
        /// index is still the default gets the next number, and its linked node gets the same
        /// number. Once the partner holds a non-default value it is skipped when the loop reaches
        /// it, so each pair gets one number. Example: pairs A–a and B–b receive default+1 and
        /// default+2. The linked node must be a QnXBitmap, or the as-cast yields null and the
        /// assignment throws.
        /// </summary>
        protected void SaveCopyPairIndex(BaseNodeCollection copyNodes)
        {
            int index = (int)ToolDefine.COPY_PAIR_INDEX_DEFAULT + 1;
            foreach (Node node in copyNodes)
            {
                QnXBitmap bitmap = node as QnXBitmap;
                if (bitmap != null && bitmap.nodeLinkNode != null && (int)ToolDefine.COPY_PAIR_INDEX_DEFAULT == bitmap.iCopyPairIndex)
                {
                    bitmap.iCopyPairIndex = index;
                    (bitmap.nodeLinkNode as QnXBitmap).iCopyPairIndex = index;
                    ++index;
                }
            }
        }

        /// <summary>
        /// Returns 0 on success or when nothing is left to move; on an exception it returns the
        /// result of the error dialog.
        /// </summary>
        public override int SetOrder(OrderMode eMode)
        {
            int nRet = 0;

            try
            {
                // 引数チェック
                if (Enum.IsDefined(typeof(OrderMode), eMode) == false)
                {
                    // 未定義エラー
                    throw new ArgumentOutOfRangeException();
                }

                BaseNodeCollection nodes = new BaseNodeCollection();
                BaseUtilities Util = new BaseUtilities();
                QnXModel model = configModel as QnXModel;

                #region 三位一体 Filter

                // UnitResult is passed by ref, carrying the mode and nodes into TrinityCommon and
                // bringing back m_bFlag and m_nInNodes.
                UnitResult unitResult = new UnitResult();

                unitResult.m_eMode = KindMode.SHIFT;

                unitResult.m_nSelectNodes = configDiagram.Controller.SelectionList;

                model.UtilitiesManager.TrinityCommon(ref unitResult);

                // When the filter accepts the whole selection, each node is checked again on its
                // own. Its Pair is added, and if the node alone passes SHIFT, a DER pass adds its
                // inner nodes.
                if (unitResult.m_bFlag)
                {
                    // 追加
                    foreach (Node node in configDiagram.Controller.SelectionList)
                    {
                        // 配下のノード
                        nodes.Add(node);

                        IBasePartsShapeIF partsShape = node as IBasePartsShapeIF;

                        if (null != partsShape && null != partsShape.Pair)
                        {
                            // ペア
                            nodes.Add(partsShape.Pair);
                        }

                        // A fresh one-node buffer makes TrinityCommon judge this node by itself
                        // instead of the whole selection.
                        NodeCollection buffer = new NodeCollection();

                        buffer.Add(node);

                        unitResult.m_eMode = KindMode.SHIFT;
                        unitResult.m_nSelectNodes = buffer;

                        model.UtilitiesManager.TrinityCommon(ref unitResult);

                        if (unitResult.m_bFlag)
                        {
                            unitResult.m_eMode = KindMode.DER;
                            model.UtilitiesManager.TrinityCommon(ref unitResult);

                            nodes.AddRange(unitResult.m_nInNodes);
                        }
                    }
                }
                else
                {
                    // 追加
                    nodes.AddRange(configDiagram.Controller.SelectionList);
                }

                #endregion 三位一体 Filter

                // The widened set replaces the selection before GetSelectNodes reads it, so the
                // added pairs and inner nodes stay selected afterwards.
                configDiagram.Controller.SelectionList.Clear();
                configDiagram.Controller.SelectionList.AddRange(nodes);

                // Pipeline: expand to whole base units, add linked nodes, drop linked sub nodes
                // (ProcessSubNodeOrder places them later), then swap texts for their pairs.
                NodeCollection nodeCollection = this.GetSelectNodes(configDiagram.Controller.SelectionList);

                nodeCollection = AddLinkedNode(nodeCollection);
                nodeCollection = DeleteSubNode(nodeCollection);
                nodeCollection = ChangeBaseText(nodeCollection);

                // 対象0件
                if (nodeCollection.Count == 0)
                {
                    // This exit comes before BeginUpdate and the undo Begin, so no undo entry is
                    // recorded.
                    return 0;
                }

                model.BeginUpdate();

                m_UndoRedoManager.Begin();

                // 対象ノードをZOrderでソート
                IComparer comp = new ParentZOrderComparer();
                // The sort fixes the order in which targets are given their new ZOrder.
                nodeCollection.Sort(comp);


                // 入力に応じた移動
                if (eMode == OrderMode.Up)
                {
                    // For Up, targets get the top index in ascending sorted order; for Down, they
                    // get index 0 in descending order. The loop direction decides which target is
                    // handled last.
                    for (int i = 0; i < nodeCollection.Count; i++)
                    {
                        nodeCollection[i].ZOrder = configModel.Nodes.Count - 1;
                    }
                }
                else
                {
                    for (int i = nodeCollection.Count - 1; i >= 0; i--)
                    {
                        nodeCollection[i].ZOrder = 0;
                    }
                }

                // All node orders are updated before sub nodes are placed relative to their main
                // nodes.
                ChangeAllNodeZOrder();

                // 固定位置セット
                ProcessSubNodeOrder(nodeCollection, eMode);

                // 重複する位置付けオブジェクト削除
                ProcessRedundantMoveOrderNoUpdate();

                // ZOrderをオブジェクトに保存
                SetObjectOrderByNode();

                // イベント発生(オブジェクトの保存)
                SCObjectEventArgs args = new SCObjectEventArgs();
                this.OnSetUpdateFlgEvent(args);
                // A nonzero error code throws before the undo End, and the catch below turns it
                // into the return value.
                if (args.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(args.ErrorCode, 24848);
                }

                // Undo用：待避した情報を格納して
                // オペレーションログに登録して
                // オペレーション生成、破棄が動くようにする
                m_UndoRedoManager.End(FunctionType.Shift);
            }
            catch (Exception exception)
            {
                // ログ登録
                TraceLog.LogPrint(exception);

                // 警告ダイアログ表示
                nRet = DataManager.ErrorMessageManager.ShowExceptionMessage(exception, 25148, 1);
            }
            finally
            {
                // Runs on every path out of the try, including the early return and any exception.
                configModel.EndUpdate();
            }

            return nRet;
        }

        /// <summary>
        /// 配置順を変更するノードの取得
        /// </summary>
        /// <param name="selectedNodes"></param>
        /// <returns></returns>
        public override NodeCollection GetSelectNodes(NodeCollection selectedNodes)
        {
            // Walks the nodes in ZOrder. A base unit, or a bitmap sitting in a unit's slot,
            // contributes the unit's whole GetAllNodeByOrderForZOrder list. Any later node already
            // in that list is then dropped. Example: if slot child S sorts before its unit U, U's
            // list is added, and U is removed when reached if the list contains it.
            NodeCollection preNodes = new NodeCollection();
            BaseNodeCollection processedNodes = new BaseNodeCollection();
            NodeCollection sortedNodes = new NodeCollection();

            sortedNodes.AddRange(selectedNodes);

            // ノードをZOrderでソートする
            IComparer zOrderSorter = new ZOrderComparer();
            sortedNodes.Sort(zOrderSorter);

            // The bound is read again on each pass because removals shrink the list.
            for (int var = 0; var < sortedNodes.Count; var++)
            {
                Node node = sortedNodes[var];

                // 既に処理したノードは一覧から外す
                if (processedNodes.Contains(node))
                {
                    // Removing while indexing shifts later items down, so the index is stepped
                    // back to avoid skipping the next node. The removed node is then skipped.
                    sortedNodes.Remove(node);

                    --var;

                    continue;
                }

                // フォームなら子部品（図形、通常スロット）を順に追加
                if (node is QnXBaseUnitBitmap)
                {
                    NodeCollection processingNodes = ((QnXPartsBaseUnit)((IBaseShapeIF)node).BizService).GetAllNodeByOrderForZOrder();

                    processedNodes.AddRange(processingNodes);
                }
                else
                {
                    QnXBitmap qBitmap = node as QnXBitmap;

                    // Nodes that are not QnXBitmap, and bitmaps without a slot, are taken alone.
                    if (qBitmap == null)
                    {
                        processedNodes.Add(node);

                        continue;
                    }

                    if (qBitmap.Slot == null)
                    {
                        processedNodes.Add(node);

                        continue;
                    }

                    // The slot's container must be a QnXBaseUnitBitmap; otherwise bitmap is null
                    // and reading its BizService below throws.
                    AnchoringPrimitive anchoringprimitive = (AnchoringPrimitive)qBitmap.Slot;

                    QnXBaseUnitBitmap bitmap = anchoringprimitive.Container as QnXBaseUnitBitmap;

                    NodeCollection processingNodes = ((QnXPartsBaseUnit)((IBaseShapeIF)bitmap).BizService).GetAllNodeByOrderForZOrder();

                    processedNodes.AddRange(processingNodes);
                }
            }

            //最終的に使われるのは親クラスの型なので、派生クラスでは型変換を行う。
            preNodes.AddRange(processedNodes);

            // The result follows processedNodes, so unit members appear in the order the unit's
            // list gives them.
            return preNodes;
        }

        /// <summary>
        /// リンク先を持つサブノードを除外する
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        protected NodeCollection DeleteSubNode(NodeCollection nodes)
        {
            // Keeps nodes that are not QnXBitmap, unlinked bitmaps and main nodes, so only linked
            // non-main nodes are removed; order is kept.
            NodeCollection preNodes = new NodeCollection();

            foreach (Node node in nodes)
            {
                QnXBitmap qBitmap = node as QnXBitmap;

                // リンクを持たないノードとメインノードのみ残す
                if (qBitmap == null || qBitmap.nodeLinkNode == null || qBitmap.bIsMainNode)
                {
                    preNodes.Add(node);
                }
            }

            return preNodes;
        }

        /// <summary>
        /// リンク先を持つメインノードを除外する
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        protected NodeCollection DeleteMainNode(NodeCollection nodes)
        {
            // Mirror of DeleteSubNode: only linked main nodes are removed, and order is kept.
            NodeCollection preNodes = new NodeCollection();

            foreach (Node node in nodes)
            {
                QnXBitmap qBitmap = node as QnXBitmap;

                // リンクを持たないノードとサブノードのみ残す
                if (qBitmap == null || qBitmap.nodeLinkNode == null || !qBitmap.bIsMainNode)
                {
                    preNodes.Add(node);
                }
            }

            return preNodes;
        }

        /// <summary>
        /// サブノードのZOrderを書き換える
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="eMode"></param>
        protected void ProcessSubNodeOrder(NodeCollection nodes, OrderMode eMode)
        {
            // Only linked QnXBitmaps are handled; each moves its linked node relative to its own
            // ZOrder.
            foreach (Node node in nodes)
            {
                QnXBitmap qBitmap = node as QnXBitmap;

                if (qBitmap != null)
                {
                    Node subnode = qBitmap.nodeLinkNode;

                    if (subnode != null)
                    {
                        // The sub node is sent to 0 before the main node's ZOrder is read, so the
                        // value read already reflects any shift this move causes.
                        subnode.ZOrder = 0;

                        int qBitmapZOrder = qBitmap.ZOrder;

                        // Example: main read as 10. Down puts the sub node at 11. Up puts the sub
                        // node at 10 and the main node at 9.
                        if (OrderMode.Down == eMode)
                        {
                            // デバイスの下に移動
                            subnode.ZOrder = qBitmapZOrder + 1;

                        }
                        else
                        {
                            // ラベルの上に移動
                            subnode.ZOrder = qBitmapZOrder;

                            qBitmap.ZOrder = qBitmapZOrder - 1;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// ベース図形をテキスト図形に変換する
        /// </summary>
        /// <param name="nodes"></param>
        protected NodeCollection ChangeBaseText(NodeCollection nodes)
        {
            // A BaseText with a Pair is replaced by that Pair; all other nodes pass through in
            // order.
            NodeCollection preNodes = new NodeCollection();

            foreach (Node node in nodes)
            {
                BaseText baseText = node as BaseText;

                if (baseText != null && baseText.Pair != null)
                {
                    // テキストに変更
                    preNodes.Add(baseText.Pair);
                }
                else
                {
                    preNodes.Add(node);
                }
            }

            return preNodes;
        }

        /// <summary>
        /// ドローオーダーを設定
        /// </summary>
        protected void SetObjectOrderByNode()
        {
            // Every model node must implement IBaseShapeIF with a BizService and PartsAttributes,
            // or this loop throws. It runs after all ZOrder changes so DrawOrder matches the final
            // order.
            foreach (Node node in configModel.Nodes)
            {
                (node as IBaseShapeIF).BizService.PartsAttributes.SCObject.DrawOrder = node.ZOrder;
            }

            // All nodes are handed to ModifyObjects, not just the moved ones.
            base.ModifyObjects(configModel.Nodes);
        }

        /// <summary>
        /// 指定オブジェクトと接続しているオブジェクトを取得
        /// </summary>
        /// <param name="uiObjectID"></param>
        /// <returns></returns>
        public virtual List<SCObject> GetConnectObjects(uint uiObjectID)
        {
            // Returns the SCObjects of the current selection from GetSCObjects; on an exception it
            // logs and returns null, so callers must tell null apart from an empty list.
            List<SCObject> ConnectObjectList = null;

            ConnectObjectList = new List<SCObject>();

            try
            {
                ConnectObjectList = GetSCObjects(configDiagram.Controller.SelectionList);
            }
            catch (Exception exception)
            {
                // ログ登録
                TraceLog.LogPrint(exception);

                ConnectObjectList = null;
            }

            return ConnectObjectList;
        }

        /// <summary>
        /// 全オブジェクト選択
        /// </summary>
        /// <returns></returns>
        public override int SelectAllObject()
        {
            int nRet;

            try
            {
                // While text is being edited only the edit box text is selected, and only if it is
                // non-empty; the diagram selection is left alone.
                if (configDiagram.Controller.TextEditor.IsEditing == true)
                {
                    BaseTextEdit baseTextBox = (BaseTextEdit)configDiagram.Controller.TextEditor.EditBox;

                    if (baseTextBox.Text.Length != 0)
                    {
                        baseTextBox.SelectAll();
                    }
                }
                else
                {
                    try
                    {
                        configModel.BeginUpdate();

                        foreach (Node node in configDiagram.Controller.SelectionList)
                        {
                            // Only the first selected base unit that has a selected slot is
                            // cleared, because of the break, and this happens before SelectAll.
                            if (node is QnXBaseUnitBitmap)
                            {
                                QnXBaseUnitBitmap unitBitmap = (QnXBaseUnitBitmap)node;

                                if (unitBitmap.SelectedSlotIndex != -1)
                                {
                                    unitBitmap.SelectedSlot.Selected = false;

                                    unitBitmap.SelectedSlotIndex = -1;

                                    break;
                                }
                            }
                        }

                        configDiagram.Controller.SelectAll();
                    }
                    finally
                    {
                        configModel.EndUpdate();
                    }
                }

                // 正常
                nRet = 0;
            }
            catch (Exception exception)
            {
                // ログ登録
                TraceLog.LogPrint(exception);

                // 警告ダイアログ表示
                nRet = configModel.ErrorManager.ShowExceptionMessage(exception, 25104, 1);

            }

            // 0 on success; otherwise the value returned by the error dialog.
            return nRet;
        }

        /// <summary>
        /// 全オブジェクト非選択
        /// </summary>
        protected override void ClearSelectObject()
        {
            try
            {
                configModel.BeginUpdate();

                // Scans every model node rather than only the selection, and stops after the first
                // unit whose slot was cleared.
                foreach (Node node in configDiagram.Controller.Model.Nodes)
                {
                    if (node is QnXBaseUnitBitmap)
                    {
                        QnXBaseUnitBitmap unitBitmap = (QnXBaseUnitBitmap)node;

                        if (unitBitmap.SelectedSlotIndex != -1)
                        {
                            unitBitmap.SelectedSlot.Selected = false;

                            unitBitmap.SelectedSlotIndex = -1;

                            break;
                        }
                    }
                }

                // There is no catch here, so exceptions reach the caller after EndUpdate runs in
                // the finally.
                configDiagram.Controller.SelectionList.Clear();
            }
            finally
            {
                configModel.EndUpdate();
            }

        }
    }
}
