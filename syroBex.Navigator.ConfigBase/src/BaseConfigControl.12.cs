/*
 * Copies the diagram selection to the clipboard, handles color and zoom notifications, and raises
 * the control's external notification events. Copy first calls CopyToEXE, which adds related nodes
 * to the live selection (attached trinity units, CC-Link IE bus and network cables, devices on a
 * MELSEC_IIO cable) and returns a snapshot of the original selection. Copy then collects every
 * selected node with its paired text or parts shape, sorts them by Z order, and hands them to
 * MetafileOnClipboard. Afterwards it puts the original selection back. UpdateClipboardNodes uses
 * GetAttachNodes and SetAttachNodeSide to clone chains of attached bitmaps into one temporary
 * group. Zoom values are clamped to 25–150 before they reach the view and the data manager.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Controller = Syncfusion.Windows.Forms.Diagram.DiagramController;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// システム構成定義コントロールの基準クラス
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region コピー
        /// <summary>
        /// コピー時に呼ばれる処理
        /// </summary>
        protected void Copy()
        {
            // While a label is being text-edited, the diagram controller's own Copy handles it,
            // and none of the node-clipboard work below runs.
            if (configDiagram.Controller.TextEditor.IsEditing)
            {
                configDiagram.Controller.Copy();
            }
            else
            {
                // 選択リストが0件の場合は処理しない
                if (configDiagram.Controller.SelectionList.Count <= 0)
                {
                    // With an empty selection the method returns before the try block, so the
                    // clipboard and the cursor are left unchanged.
                    return;
                }
                try
                {
                    // Both the global and the control cursor are set, and the finally block resets
                    // both to Arrow even if a step below throws.
                    Cursor.Current = this.Cursor = Cursors.WaitCursor;

                    // クリップボードクリア
                    Clipboard.Clear();

                    // This must run before the loop because it can append related nodes to the
                    // live SelectionList, which the loop then reads. It returns the original
                    // selection only when something was appended; otherwise it returns an empty
                    // collection.
                    NodeCollection tempCollection = CopyToEXE();

                    // クリップボード格納用ノードコレクション生成
                    BaseNodeCollection forClipboard = new BaseNodeCollection();
                    // These two locals are reassigned on every iteration by the as-casts below. A
                    // node that is neither type leaves them null and adds only itself.
                    IBasePartsShapeIF serialConnectionShape = null;
                    BaseText text = null;

                    // ノード確認
                    foreach (Node node in configDiagram.Controller.SelectionList)
                    {
                        // A text label brings its Pair along, so the partner node is copied
                        // together with the label.
                        text = node as BaseText;
                        if (text != null)
                        {
                            forClipboard.Add(text.Pair);
                        }

                        // A node implementing IBasePartsShapeIF contributes its Pair in the same
                        // way. A node can match both casts and add two partners.
                        serialConnectionShape = node as IBasePartsShapeIF;
                        if (serialConnectionShape != null)
                        {
                            forClipboard.Add(serialConnectionShape.Pair);
                        }

                        // The selected node itself is added in every case, after any partners.
                        forClipboard.Add(node);
                    }

                    // Diagram設定のZ順のコンパレータを取得
                    IComparer zOrderComp = new ParentZOrderComparer();

                    // クリップボード格納用ノードコレクションをソート
                    forClipboard.Sort(zOrderComp);

                    // クリップボードに格納
                    MetafileOnClipboard(forClipboard);

                    // A non-empty snapshot means CopyToEXE enlarged the selection. The selection
                    // is cleared and refilled with the snapshot so the user sees only what they
                    // had selected.
                    if (tempCollection.Count != 0)
                    {
                        // QuietMode is on while the selection is cleared and refilled, and is
                        // switched back off right after the refill.
                        configDiagram.Controller.SelectionList.QuietMode = true;

                        // 選択リストをクリア
                        configDiagram.Controller.SelectionList.Clear();

                        configDiagram.Controller.SelectionList.AddRange(tempCollection);
                        configDiagram.Controller.SelectionList.QuietMode = false;
                    }
                }
                finally
                {
                    // The finally block runs on success and on exceptions from the clipboard
                    // steps, so the wait cursor does not stay on screen.
                    Cursor.Current = this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Copy用のノード配列を作成する。
        /// </summary>
        /// <param name="copyNodes">選択中のノード配列</param>
        /// <param name="copyNode">Copy用のノード</param>
        /// <param name="clipboardNodes">clipboardNode用のノード配列</param>
        /// <param name="checkList">checkList</param>
        protected void UpdateClipboardNodes(BaseNodeCollection copyNodes, Node copyNode, ClipboardNodeCollection clipboardNodes, BaseNodeCollection checkList)
        {
            // Only a bitmap that sits inside a BaseGroup and reports CanAttach takes the
            // attached-chain path. Every other node falls through to a single free clone at the
            // end.
            BaseBitmap bitmap = copyNode as BaseBitmap;
            if (bitmap != null && bitmap.Parent is BaseGroup && bitmap.CanAttach)
            {
                // checkList holds nodes already emitted as part of an earlier chain. A later call
                // for any member of that chain returns here, so the chain is not copied twice.
                if (checkList.Contains(copyNode))
                {
                    return;
                }
                // The result holds the bitmap first, then its left neighbours, then its right
                // neighbours, limited to nodes present in copyNodes.
                BaseNodeCollection nodes = GetAttachNodes(bitmap, copyNodes);
                // All chain members are recorded now, before cloning. For example, if A-B-C are
                // attached and B is processed first, later calls for A and C stop at the check
                // above.
                checkList.AddRange(nodes);

                BaseNodeCollection temp = new BaseNodeCollection();
                foreach (Node node in nodes)
                {
                    // Each clone is converted to model coordinates using the original node's
                    // parent, because the original's position is relative to its enclosing group.
                    Node clone = configDiagram.Controller.CloneNode(node);
                    HandlesHitTesting.ConvertToModelCoordinates(clone, node.Parent as Node);
                    temp.Add(clone);
                }

                // A lone bitmap with no selected neighbours is added as a plain clone. Two or more
                // clones are wrapped in a new BaseGroup so they stay together as one clipboard
                // item.
                if (temp.Count == 1)
                {
                    clipboardNodes.Add(temp.First);
                }
                else
                {
                    BaseGroup temporaryGroup = new BaseGroup(temp);
                    clipboardNodes.Add(temporaryGroup);
                }
                return;
            }

            // Fallback for any node not on the attached path: one clone, converted from its
            // parent's coordinates, added directly.
            Node freeClone = configDiagram.Controller.CloneNode(copyNode);
            HandlesHitTesting.ConvertToModelCoordinates(freeClone, copyNode.Parent as Node);
            clipboardNodes.Add(freeClone);
        }

        /// <summary>
        /// 該当ノードに接続しているノードをすべて返す。(三位一体該当)
        /// </summary>
        /// <param name="node">判断対象ノード</param>
        /// <param name="selectNodes">取得対象はこのリストのみの情報</param>
        /// <returns>該当ノードと接続しているノードの配列</returns>
        private BaseNodeCollection GetAttachNodes(BaseBitmap node, BaseNodeCollection selectNodes)
        {
            // The starting node is always the first element, even when it has no selected
            // neighbours.
            BaseNodeCollection rtnCol = new BaseNodeCollection { node };

            BaseNodeCollection leftCol = new BaseNodeCollection();
            // Left and right are collected separately and appended in that order. For B with A on
            // its left and C on its right, the result is B, A, C.
            SetAttachNodeSide(node, UnitSide.Left, selectNodes, leftCol);

            BaseNodeCollection rightCol = new BaseNodeCollection();
            SetAttachNodeSide(node, UnitSide.Right, selectNodes, rightCol);

            rtnCol.AddRange(leftCol);
            rtnCol.AddRange(rightCol);
            return rtnCol;
        }

        /// <summary>
        /// 該当ノードの指定方向に存在するノードをすべて返す。
        /// </summary>
        /// <param name="node">判断対象ノード</param>
        /// <param name="unitSide">判定対象の装置の左右</param>
        /// <param name="selectNodes">取得対象のノード配列</param>
        /// <param name="attachNodes">取得したノード配列</param>
        private void SetAttachNodeSide(Node node, UnitSide unitSide, BaseNodeCollection selectNodes, BaseNodeCollection attachNodes)
        {
            // Walks one direction recursively. Each step asks the current bitmap for its neighbour
            // on the same side. The walk stops at the first neighbour that is null or not in
            // selectNodes, so a gap in the selection ends the chain there.
            Node sideNode = (node as BaseBitmap).GetAttachedNode(unitSide);
            if (sideNode != null && selectNodes.Contains(sideNode))
            {
                attachNodes.Add(sideNode);
                SetAttachNodeSide(sideNode, unitSide, selectNodes, attachNodes);
            }
        }

        /// <summary>
        /// Copy機能でシステム構成定義画面のノード配列をMHWCのクリップボードに格納する際に
        /// 正しく格納できるように、ノード配列の生成を行う。
        /// </summary>
        protected virtual NodeCollection CopyToEXE()
        {
            //選択ノードを取得把握。
            NodeCollection orgNodes = configDiagram.Controller.SelectionList;
            // Groups in the selection are opened one level, so a member of a selected group is
            // checked like a directly selected node.
            BaseNodeCollection nodes = ToOneDimenNoCollection(orgNodes);

            //一時保持用リスト
            NodeCollection rtnCollection = new NodeCollection();
            // Collects the extra nodes to append to the selection. It may gather duplicates and
            // already-selected nodes, which the loop further down removes.
            BaseNodeCollection temp = new BaseNodeCollection();

            BaseText text = null;

            //追加処理
            foreach (Node checkNode in nodes)
            {
                // Null entries are skipped and never reach the type checks below.
                if (checkNode == null)
                {
                    continue;
                }

                //テキストノードの場合はテキストではなく親view（装置view）をセットする。
                Node node = checkNode;
                // A label stands for its paired device, so the checks below use the device node
                // rather than the text.
                text = checkNode as BaseText;
                if (text != null)
                {
                    node = text.Pair;
                }

                //三位一体の部品か判定する。
                if (IsTrinity(node))
                {
                    // 部品が三位一体の場合、追加する。

                    temp.Add(node);
                    // The node and its trinity partners are appended, and then the whole temp list
                    // is re-sorted with the unit comparer, including entries added for earlier
                    // nodes.
                    temp.AddRange(GetTrinityNodes(node, false));

                    //ユニット比較用のコンパレータを取得
                    IComparer unitComp = new SCObjectCompareUnit();

                    //ノードコレクションをソート
                    temp.Sort(unitComp);
                }

                //CC LINK IEであるか確認する。
                SCObject scobject = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                // The object type read from the node's parts attributes chooses the extra nodes:
                // CC-Link IE types add cables, and a MELSEC_IIO network cable adds its connected
                // devices.
                ObjectType objType = scobject.ObjectType;
                if (ObjectType.CCLINK_IE == objType || ObjectType.CCLINK_IEF == objType)
                {
                    //バスケーブルノードを追加。
                    Node busNode = ((PartsExtendUnit)(node as IBaseShapeIF).BizService).BusCableNode;
                    // The bus cable is added only when the extended unit has one. A missing cable
                    // adds nothing.
                    if (busNode != null)
                    {
                        temp.Add(busNode);
                    }

                    //ネットワークケーブルノードを追加　※orgNodeの配列にネットワークケーブルが含まれている場合、後続のAddで例外発生する為ifでContainsを判定
                    Node cableNode = ((PartsExtendUnit)(node as IBaseShapeIF).BizService).OtherNode;
                    if (cableNode != null && !orgNodes.Contains(cableNode))
                    {
                        temp.Add(cableNode);
                    }
                }
                else if (ObjectType.ENETWORKCABLE == objType)
                {
                    // A network cable whose object is not an SCNetworkCable, or whose network type
                    // is not MELSEC_IIO, adds nothing.
                    var myMLink = (scobject as SCNetworkCable);
                    if ((myMLink != null) && (myMLink.NetworkType == NetworkType.MELSEC_IIO))
                    {
                        //接続ケーブルに接続している装置を追加
                        BaseNodeCollection tempNodes = (BaseNodeCollection)((PartsBusCable)(checkNode as IBaseShapeIF).BizService).ConnectionNodes;
                        if (tempNodes != null)
                        {
                            temp.AddRange(tempNodes);
                        }
                    }
                }
            }

            // With nothing collected, the live selection is left as it was and the empty return
            // value tells Copy not to restore anything.
            if (temp.Count < 1)
            {
                return rtnCollection;
            }

            //コピー対象ノード再追加処理。
            HashSet<Node> seenNodes = new HashSet<Node>();
            // Example: selection [X] and temp [X, Y, Y]. X is removed as already selected, the
            // first Y is kept, and the second Y is dropped as a repeat, leaving [Y]. Null entries
            // are kept.
            for (int i = 0; i < temp.Count; i++)
            {
                Node node = temp[i];
                if (node != null)
                {
                    // Nodes that are already selected, or already seen earlier in temp, are
                    // removed so the selection gets no duplicates; i is stepped back so the
                    // element that moves into the freed slot is not skipped.
                    if (nodes.Contains(node) || !seenNodes.Add(node))
                    {
                        temp.Remove(node);
                        i--;
                        continue;
                    }
                }
            }

            // The snapshot of the original selection is taken before temp is appended, so the
            // returned collection holds only what the user had selected.
            if (1 <= temp.Count)
            {
                orgNodes.QuietMode = true;

                // rtnCollection is a separate collection, so the later AddRange on orgNodes does
                // not change it.
                rtnCollection.AddRange(orgNodes);

                // orgNodes is the controller's SelectionList itself, so this enlarges the live
                // selection that Copy then iterates.
                orgNodes.AddRange(temp);
                orgNodes.QuietMode = false;
            }
            return rtnCollection;
        }

        /// <summary>
        /// Copy機能でシステム構成定義画面のノード配列をcollectiveTargets用のリストに格納する。
        /// </summary>
        /// <param name="nodes">collectiveTargets用のリストに格納するノード配列</param>
        protected virtual BaseNodeCollection ToOneDimenNoCollection(NodeCollection nodes)
        {
            //選択ノードを取得把握。
            BaseNodeCollection rtnCollection = new BaseNodeCollection();

            // Only one level is opened. Members of a group are added as they stand, so a group
            // nested inside a selected group stays a single group entry.
            foreach (Node node in nodes)
            {
                if (node is BaseGroup)
                {
                    rtnCollection.AddRange((node as BaseGroup).Nodes);
                }
                else
                {
                    rtnCollection.Add(node);
                }
            }
            return rtnCollection;
        }

        #endregion コピー

        #region データマネージャ通知

        /// <summary>
        /// 色設定データをデータマネージャに取り込み、Diagram上の色を変更する通知情報を
        /// データマネージャに追加する。
        /// </summary>
        /// <param name="colorList">色情報</param>
        /// <returns>0:成功、1:失敗</returns>
        public virtual int UpdateColorInfo(List<ColorInfo> colorList)
        {
            // ret starts at failure (1) and becomes 0 only after every node has been recolored.
            int ret = 1;
            try
            {
                // A null list throws into the outer catch, so it is logged and reported like any
                // other failure, and the message call's result is returned.
                if (colorList == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                try
                {
                    // BeginUpdate is paired with EndUpdate in the inner finally, so the model
                    // leaves update mode even when a recolor throws.
                    configModel.BeginUpdate();

                    // The new colors are stored before the diagram color is initialized and before
                    // any node is asked to ChangeColor.
                    DataManager.SetColorInfo(colorList);

                    InitializeDiagramColor();

                    // Groups are opened one level, and each member is cast to IBaseShapeIF and
                    // recolored. A group itself gets no ChangeColor call.
                    foreach (Node node in Model.Nodes)
                    {
                        BaseGroup group = node as BaseGroup;
                        if (group != null)
                        {
                            //グループの場合は、所属ノードの色を変更する
                            foreach (object subNode in group.Nodes)
                            {
                                ((subNode as Node) as IBaseShapeIF).BizService.ChangeColor();
                            }
                        }
                        else
                        {
                            (node as IBaseShapeIF).BizService.ChangeColor();
                        }
                    }
                    ret = 0;
                }
                finally
                {
                    configModel.EndUpdate();
                }
            }
            catch (Exception err)
            {
                // The error is logged first. The return value then comes from ShowExceptionMessage
                // rather than a fixed failure code.
                TraceLog.LogPrint(err);
                ret = DataManager.ErrorMessageManager.ShowExceptionMessage(err, 25097, 0);
            }
            finally
            {
                // Refresh runs in every outcome, including null input and recolor failures.
                Refresh();
            }
            return ret;
        }

        /// <summary>
        /// ズームが変更された場合の通知を受け取る
        /// </summary>
        /// <param name="fZoom">ズーム倍率</param>
        /// <returns>0:成功、1:失敗</returns>
        public virtual int Zoom(float fZoom)
        {
            // 1 means failure. It becomes 0 even when the zoom is left unchanged.
            int ret = 1;
            try
            {
                // Out-of-range requests are clamped first. For example, 10 becomes 25 and 300
                // becomes 150.
                float adjustZoom = AdjustZoom(fZoom);
                // Only whole-number parts are compared. With the view at 100.4 and a request for
                // 100.9, both truncate to 100, so nothing changes and 0 is still returned.
                if ((int)configDiagram.View.Magnification != (int)adjustZoom)
                {
                    configDiagram.View.Magnification = adjustZoom;
                    // The value stored in the data manager is read back from the view after
                    // assignment, not taken from adjustZoom.
                    DataManager.SetZoom(this.configDiagram.View.Magnification);
                    ScrollBarVisible();
                }
                ret = 0;
            }
            catch (Exception err)
            {
                TraceLog.LogPrint(err);
                // Errors are reported through configModel.ErrorManager, and its result becomes the
                // return value.
                ret = configModel.ErrorManager.ShowExceptionMessage(err, 25111, 0);
            }
            return ret;
        }

        //====================
        // 拡大・縮小
        //====================

        /// <summary>
        /// 画面の拡大縮小
        /// ズームを行ったらスクロールバーの表示を確認したいので、
        /// ScrollBarVisibleを呼ぶ
        /// </summary>
        /// <param name="fZoom">ズーム値</param>
        protected void SetZoom(float fZoom)
        {
            // Unlike Zoom, this assigns the clamped value without comparing it to the current
            // magnification, then stores it and rechecks the scroll bars.
            float adjustZoom = AdjustZoom(fZoom);
            this.configDiagram.View.Magnification = adjustZoom;
            DataManager.SetZoom(this.configDiagram.View.Magnification);
            ScrollBarVisible();
        }

        /// <summary>
        /// 指定倍率をズームの下限および上限にて制限した倍率を返す。
        /// </summary>
        /// <param name="fZoom">変更先倍率</param>
        /// <returns>ズームの下限および上限にて制限した倍率</returns>
        protected float AdjustZoom(float fZoom)
        {
            // Values inside 25–150 inclusive pass through unchanged. NaN also passes unchanged,
            // because both comparisons are false for NaN.
            float adjustZoom = fZoom;
            if (fZoom < 25f)
            {
                adjustZoom = 25f;
            }
            else if (fZoom > 150f)
            {
                adjustZoom = 150f;
            }
            return adjustZoom;
        }

        /// <summary>
        /// ズームアップボタン押下時コール
        /// </summary>
        protected void ZoomUp()
        {
            // The step is 10 points of magnification, and the clamp in SetZoom caps the result.
            // For example, 145 becomes 155, which is clamped to 150, and 150 stays at 150.
            float fMagnification = this.configDiagram.View.Magnification;
            fMagnification += 10f;
            this.SetZoom(fMagnification);
        }

        /// <summary>
        /// ズームアウトボタン押下時コール
        /// </summary>
        protected void ZoomDown()
        {
            // For example, 30 becomes 20, which SetZoom clamps to 25, so repeated presses stop at
            // the lower bound.
            float fMagnification = this.configDiagram.View.Magnification;
            fMagnification -= 10f;
            this.SetZoom(fMagnification);
        }

        /// <summary>
        /// AdjustZoomのinit用オーバーロード
        /// </summary>
        /// <returns>初期表示する倍率</returns>
        private float AdjustZoom()
        {
            // デフォルトズームを設定 100%
            float fMagnification = 100f;

            // ズームを初期表示する倍率
            DataProperty dataProperty = this.DataManager.GetDataProperty();
            // Without a data property, or when its ProperProperty is not a SystemConfigProperty,
            // the default of 100 is used.
            if (dataProperty != null)
            {
                SystemConfigProperty properties = dataProperty.ProperProperty as SystemConfigProperty;
                // A stored zoom outside 25–150 is not clamped here. It is replaced by 100, so a
                // stored 200 yields 100 rather than 150.
                if (properties != null && properties.Zoom >= 25f && properties.Zoom <= 150f)
                {
                    fMagnification = properties.Zoom;
                }
            }
            return fMagnification;
        }

        #endregion データマネージャ通知

        #region IBaseEventExternalNotify メンバー

        /// <summary>
        /// 「SCObjectイベントを追加する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> AddObjectsEvent;

        /// <summary>
        /// 「SCObjectイベントを複製する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> CopyObjectsEvent;

        /// <summary>
        /// 「SCObjectイベントを削除する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> DeleteObjectsEvent;

        /// <summary>
        /// 「SCObjectイベントを更新する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> ModObjectsEvent;

        /// <summary>
        /// 「SCObjectイベントを取得する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> GetObjectsEvent;

        /// <summary>
        /// 「SCObjectイベントを取得する(選択)。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> SelectsObjectEvent;

        /// <summary>
        /// 「SCObjectIDイベントを取得する。
        /// </summary>
        public event EventHandler<SCIDEventArgs> GetObjectIDEvent;

        /// <summary>
        /// 「ユニット結合チェックイベントを確認する。
        /// </summary>
        public event EventHandler<CheckJoinUnitEventArgs> CheckJoinUnitEvent;

        /// <summary>
        /// 「ダイアログリクエストイベントを開く。
        /// </summary>
        public event EventHandler<DialogEventArgs> OpenDialogRequestEvent;

        /// <summary>
        /// 「プロジェクトを開く。
        /// </summary>
        public event EventHandler<AppEventArgs> OpenProjectEvent;

        /// <summary>
        /// 接続情報を変更する。(選択)。
        /// </summary>
        public event EventHandler<ChangeConnectionEventArgs> ChangeConnectionEvent;

        /// <summary>
        /// 「変更したグループのSCObjectイベントを接続する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> ConnectionChangedGroupEvent;

        /// <summary>
        /// 「SCObjectイベントを取得する。
        /// </summary>
        public event EventHandler<SCObjectEventArgs> SetUpdateFlgEvent;

        /// <summary>
        /// 「リンクファイルパスイベントを取得する。
        /// </summary>
        public event EventHandler<AppEventArgs> GetLinkFilePathEvent;

        /// <summary>
        /// 「プロジェクトイベントの割り当てを行う。
        /// </summary>
        public event EventHandler<AssignProjectsEventArgs> AssignProjectsEvent;

        /// <summary>
        /// システム構成定義の機器ラベルを変更する。
        /// </summary>
        public event EventHandler<RenameObjectEventArgs> RenameObjectEvent;

        /// <summary>
        /// セントラルIO自動設定の際にI/O点数情報を取得する。
        /// </summary>
        public event EventHandler<GetIOPointOfAutoSettingEventArgs> GetIOPointOfAutoSettingEvent;

        /// <summary>
        /// 接続されている機器のオブジェクトIDを取得する。
        /// </summary>
        public event EventHandler<GetSerialConnectObjectIDEventArgs> GetSerialConnectObjectIDEvent;

        /// <summary>
        /// ネットワークの接続を変更する。
        /// </summary>
        public event EventHandler<ChangeConnectionEventArgs> NetworkConnectionEvent;

        /// <summary>
        /// 多連装CPUの有無を状態を取得する。
        /// </summary>
        public event EventHandler<OpenContextMenuEventArgs> OpenContextMenuEvent;

        /// <summary>
        /// ツールボックスにて配置オブジェクト数に変更があった際のイベント
        /// </summary>
        public event EventHandler<ExternalEventArgs> ChangeEffectsObjectCountEvent;

        /// <summary>
        /// アクティブツール解除イベントを実行する
        /// </summary>
        public event EventHandler<ExternalEventArgs> CancelActiveToolEvent;

        /// <summary>
        /// 「コネクションチェックを行う。
        /// </summary>
        public event EventHandler<CheckConnectionEventArgs> CheckConnectionEvent;

        /// <summary>
        /// 「オブジェクト数オーバーのチェックを行う。
        /// </summary>
        public event EventHandler<CheckObjectCountOverEventArgs> CheckObjectCountOverEvent;

        /// <summary>
        /// 「アクティブウィンドウを再確認するイベントを行う。
        /// </summary>
        public event EventHandler<ExternalEventArgs> ActiveWindowEvent;

        // Undo/Redo用
        /// <summary>
        /// Undo/Redo用 Bufferingの開始イベント。
        /// </summary>
        public event EventHandler<BufferingEventArgs> BeginBufferingEvent;

        /// <summary>
        /// Undo/Redo用 Bufferingの終了イベント。
        /// </summary>
        public event EventHandler<BufferingEventArgs> EndBufferingEvent;

        /// <summary>
        /// Undo/Redo用 Undo可否を変更するイベント。
        /// </summary>
        public event EventHandler<UndoRedoStateEventArgs> CanUndoEvent;

        /// <summary>
        /// Undo/Redo用 Redo可否を変更するイベント。
        /// </summary>
        public event EventHandler<UndoRedoStateEventArgs> CanRedoEvent;

        /// <summary>
        /// Undo/Redo用 Undoの問い合わせ開始イベント。
        /// </summary>
        public event EventHandler<BufferGetterEventArgs> UndoBeginEvent;

        /// <summary>
        /// Undo/Redo用 Redoの問い合わせ開始イベント。
        /// </summary>
        public event EventHandler<BufferGetterEventArgs> RedoBeginEvent;

        /// <summary>
        /// Undo/Redo用 Undoの完了イベント。
        /// </summary>
        public event EventHandler<ExternalEventArgs> UndoCompleteEvent;

        /// <summary>
        /// Undo/Redo用 Redoの完了イベント。
        /// </summary>
        public event EventHandler<ExternalEventArgs> RedoCompleteEvent;

        /// <summary>
        /// Undo/Redo用 Diagramの再生成イベント。
        /// </summary>
        public event EventHandler<ExternalEventArgs> ReloadDiagramEvent;

        /// <summary>
        /// VB用Ｚオーダー設定イベント。
        /// </summary>
        public event EventHandler<ZOrderSetterEventArgs> SetZOrderEvent;

        /// <summary>
        /// iQ-FXConfigurator接続情報作成イベント。
        /// </summary>
        public event EventHandler<UnitTypeEventArgs> CreateFXConfiguratorSettingFileEvent;

        /// <summary>
        /// iQ-FXConfigurator バージョンチェックイベント。
        /// </summary>
        public event EventHandler<UnitTypeEventArgs> CheckFXConfiguratorVersionEvent;

        /// <summary>
        /// FX用のチェックイベント。
        /// </summary>
        public event EventHandler<CheckJoinUnitForFXEventArgs> CheckJoinUnitForFXEvent;

        /// <summary>
        /// Config情報取得イベント。
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OpenConfigWindowEvent;

        /// <summary>
        /// CPUUnit詳細設定画面の更新イベント。
        /// </summary>
        public event EventHandler<ObjectIdListEventArgs> UpdateSystemConfigWindowEvent;

        /// <summary>
        /// CPU設定の装置結線を示す出力データセットイベント。
        /// </summary>
        public event EventHandler<ChangeUnitConfigEventArgs> UpdateConnectionEvent;

        /// <summary>
        /// Config情報取得イベント。
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> DitectConfigDataEvent;

        /// <summary>
        /// 利用外部設定(iQ-Mate)終了イベント。
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OnMateCloseEvent;

        /// <summary>
        /// 利用プロパティ取得。
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> GetDataMatePropertyEvent;

        /// <summary>
        /// ネットワーク設定画面更新イベント。
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> UpdateNetworkConfigWindowEvent;

        /// <summary>
        /// システム計装設定終了イベント
        /// </summary>
        public event EventHandler<AppEventArgs> OpenDetailSettingEvent;

        /// <summary>
        /// 装置の入れ替えを行う
        /// </summary>
        public event EventHandler<UnitChangeEventArgs> UnitChangeEvent;

        /// <summary>
        /// システム構成定義の設定を表すタイプを取得
        /// </summary>
        public event EventHandler<SystemConfigTypeEventArgs> GetSystemConfigTypeEvent;

        /// <summary>
        /// 「SCObjectイベントを追加する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnAddObjectsEvent(SCObjectEventArgs e)
        {
            // Each raiser follows the same pattern. The event is invoked only when a handler is
            // subscribed; with none, the call does nothing.
            if (AddObjectsEvent != null)
            {
                // Handlers run synchronously on the caller's thread, in subscription order, with
                // this control as sender.
                AddObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを複製する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnCopyObjectsEvent(SCObjectEventArgs e)
        {
            // This raiser is public, so code outside the class can trigger the copy notification
            // directly.
            if (CopyObjectsEvent != null)
            {
                CopyObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを削除する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnDeleteObjectsEvent(SCObjectEventArgs e)
        {
            // Because the call is synchronous, every delete handler has finished by the time this
            // method returns.
            if (DeleteObjectsEvent != null)
            {
                DeleteObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを更新する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnModObjectsEvent(SCObjectEventArgs e)
        {
            if (ModObjectsEvent != null)
            {
                ModObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnGetObjectsEvent(SCObjectEventArgs e)
        {
            // The same args instance goes to every handler, so values a handler sets on e can be
            // seen by the caller after this returns.
            if (GetObjectsEvent != null)
            {
                GetObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnSelectsObjectEvent(SCObjectEventArgs e)
        {
            // Raisers are virtual, so a derived control can override them to change or suppress
            // the notification.
            if (SelectsObjectEvent != null)
            {
                SelectsObjectEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObjectID」イベントを取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnGetObjectIDEvent(SCIDEventArgs e)
        {
            // With no subscriber nothing fills e, so the caller sees e exactly as it passed it.
            if (GetObjectIDEvent != null)
            {
                GetObjectIDEvent(this, e);
            }
        }

        /// <summary>
        /// 「ユニット結合チェックイベント」を確認する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnCheckJoinUnitEvent(CheckJoinUnitEventArgs e)
        {
            // Any verdict a handler writes into e is available to the caller once this returns.
            if (CheckJoinUnitEvent != null)
            {
                CheckJoinUnitEvent(this, e);
            }
        }

        /// <summary>
        /// 「ダイアログリクエストイベント」を開く。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnOpenDialogRequestEvent(DialogEventArgs e)
        {
            if (OpenDialogRequestEvent != null)
            {
                OpenDialogRequestEvent(this, e);
            }
        }

        /// <summary>
        /// 「プロジェクト」を開く。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnOpenProjectEvent(AppEventArgs e)
        {
            if (OpenProjectEvent != null)
            {
                OpenProjectEvent(this, e);
            }
        }

        /// <summary>
        /// 反転用接続情報コピーイベントです。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnChangeConnectionEvent(ChangeConnectionEventArgs e)
        {
            // This raiser is public, like the other connection and rename raisers, so external
            // code can raise it.
            if (ChangeConnectionEvent != null)
            {
                ChangeConnectionEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントを設定アップデートフラグ。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnSetUpdateFlgEvent(SCObjectEventArgs e)
        {
            // This raiser is protected and can be called only from this class or a derived
            // control.
            if (SetUpdateFlgEvent != null)
            {
                SetUpdateFlgEvent(this, e);
            }
        }

        /// <summary>
        /// 「SCObject」イベントで変更したグループを接続する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnConnectionChangedGroupEvent(SCObjectEventArgs e)
        {
            if (ConnectionChangedGroupEvent != null)
            {
                ConnectionChangedGroupEvent(this, e);
            }
        }

        /// <summary>
        /// 「リンクファイルパス」イベントを取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnGetLinkFilePathEvent(AppEventArgs e)
        {
            // Without subscribers, e keeps whatever the caller set before the call.
            if (GetLinkFilePathEvent != null)
            {
                GetLinkFilePathEvent(this, e);
            }
        }

        /// <summary>
        /// 「プロジェクトイベントの割り当て」を行う。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnAssignProjectsEvent(AssignProjectsEventArgs e)
        {
            if (AssignProjectsEvent != null)
            {
                AssignProjectsEvent(this, e);
            }
        }

        /// <summary>
        /// システム構成定義の機器ラベルを変更する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        public virtual void OnRenameObjectEvent(RenameObjectEventArgs e)
        {
            // Public, so callers outside the control can announce a label change through this
            // control as sender.
            if (RenameObjectEvent != null)
            {
                RenameObjectEvent(this, e);
            }
        }

        /// <summary>
        /// セントラルIO自動設定の際にI/O点数情報を取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnGetIOPointOfAutoSettingEvent(GetIOPointOfAutoSettingEventArgs e)
        {
            if (GetIOPointOfAutoSettingEvent != null)
            {
                GetIOPointOfAutoSettingEvent(this, e);
            }
        }

        /// <summary>
        /// 接続されている機器のオブジェクトIDを取得する。
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected virtual void OnGetSerialConnectObjectIDEvent(GetSerialConnectObjectIDEventArgs e)
        {
            // Handlers run in subscription order, so with several subscribers a later handler sees
            // what earlier ones wrote into e.
            if (GetSerialConnectObjectIDEvent != null)
            {
                GetSerialConnectObjectIDEvent(this, e);
            }
        }

        #endregion IBaseEventExternalNotify メンバー
    }
}
