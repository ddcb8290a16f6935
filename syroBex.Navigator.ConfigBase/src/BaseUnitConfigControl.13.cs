/*
 * Implements paste for the unit configuration diagram. While a name is being edited, Paste sends
 * the clipboard to the text edit box; otherwise it turns the clipboard into nodes and runs
 * PasteNodeCollection between BeginUpdate and EndUpdate with CopyMode on, undoing those settings
 * in finally. PasteNodeCollection removes main-line links and main-line nodes, then gets a paste
 * type and an offset through TestPaste, TestPasteNodes, GetPastePoint and GetSelectedBounds, and
 * shifts the nodes. It then runs placement checks and applies and appends the nodes inside one
 * undo transaction. AssignProject copies recorded project assignments onto pasted objects through
 * an event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.UndoRedo;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// ユニット設定画面基本クラス
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region 固有定数

        /// <summary>
        /// 貼り付け位置識別タイプ（内部定義）
        /// </summary>
        protected enum PasteType
        {
            /// <summary>
            /// エリア左上
            /// </summary>
            Top,

            /// <summary>
            /// マウスポインタ位置
            /// </summary>
            Mouse,

            /// <summary>
            /// オブジェクトBound
            /// </summary>
            Object
        }

        /// <summary>
        /// 回線接続／切断識別タイプ（内部定義）
        /// </summary>
        protected enum ConnectType
        {
            /// <summary>
            /// 変化無し
            /// </summary>
            Nochange,

            /// <summary>
            /// 切断
            /// </summary>
            DisConnect,

            /// <summary>
            /// 接続
            /// </summary>
            Connect,
            BU, // used by 324-327
        }

        /// <summary>
        /// 接続切断の設定値の変更種別
        /// </summary>
        public enum ConnectPointChange
        {
            /// <summary>
            /// 変更なし
            /// </summary>
            Nochange,

            /// <summary>
            /// プロパティ
            /// </summary>
            Property,
            /// <summary>
            /// Passing this value to ConnectionObjectIDCompare gives false, because only Property
            /// leads to the comparison.
            /// </summary>
            DELETE, // used by 324-327
        }

        /// <summary>
        /// After a property change, true when the cable still joins the same two objects; with no change nothing is compared.
        /// </summary>
        public bool ConnectionObjectIDCompare(Node cableNode, ConnectPointChange eStatus)
        {
            // The && short-circuits, so the one-argument overload runs only for Property; Nochange
            // and DELETE return false without calling it.
            return eStatus == ConnectPointChange.Property && ConnectionObjectIDCompare(cableNode);
        }

        #endregion //固有定数

        #region ペースト処理
        /// <summary>
        /// 貼り付け処理
        /// </summary>
        protected void Paste()
        {
            // In text-edit mode the clipboard goes into the edit box as text, and the model,
            // CopyMode, ErrorCode and undo history are left untouched.
            if (configDiagram.Controller.TextEditor.IsEditing == true)
            {
                // 名称編集モード（Text直貼り）
                configDiagram.Controller.TextEditor.EditBox.Paste();
            }
            else
            {
                // 名称編集モードでない（Object貼り）
                configModel.ErrorCode = null;
                // This return comes before the try block, so none of the finally resets run on
                // this path, IsShortCutMenu included.
                IDataObject clpdata = Clipboard.GetDataObject();
                if (clpdata == null)
                {
                    return;
                }

                // The finally block runs even when the paste throws, so EndUpdate, the cursor,
                // UpdateNodeCollection, ErrorCode and CopyMode are always restored once
                // BeginUpdate has run.
                try
                {
                    // Cursor
                    Cursor = Cursor.Current = Cursors.WaitCursor;

                    // Update処理時間高速化の為BeginUpdate
                    configModel.BeginUpdate();

                    // コピーフラグ ON
                    configModel.CopyMode = true;

                    // クリップボードからノードを取得する
                    NodeCollection pasteNodes = null;
                    // A null collection and an empty collection are treated the same: no node is
                    // pasted.
                    GetPasteNodeCollection(clpdata, out pasteNodes);

                    if ((pasteNodes != null) && (pasteNodes.Count > 0))
                    {
                        PasteNodeCollection(pasteNodes);
                    }

                    // ユニット表示時のプロジェクトアサインシャフトの表示制御
                    if ((DataManager.OptionInfo.ShowProjectAssign == true)
                        && (DataManager.CanUnitDispay == false))
                    {
                        SetShowProjectAssign(this.configModel.Nodes);
                    }
                }
                finally
                {
                    // 元に戻して再描画を行う
                    configModel.EndUpdate();
                    Cursor = Cursor.Current = Cursors.Arrow;
                    configModel.UpdateNodeCollection.Clear();
                    configModel.ErrorCode = null;
                    configModel.CopyMode = false;

                    // ShortCutMenuフラグOFF
                    IsShortCutMenu = false;
                }
            }
        }

        /// <summary>
        /// ユニット設定での貼り付け処理
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード</param>
        protected virtual void PasteNodeCollection(NodeCollection pasteNodes)
        {
            // イベントクリア
            ClearConnectInfo(pasteNodes);

            // メイン回線を削除する
            pasteNodes = RemoveMainLine(pasteNodes);
            // RemoveMainLine changes the collection in place. If only main lines and their pairs
            // were copied, nothing is left and the method returns without a message.
            if (pasteNodes.Count <= 0)
            {
                // 貼り付けオブジェクトなし
                return;
            }

            // 貼り付け位置
            PasteType type = GetPasteType();

            // 貼り付けオブジェクトが配置可能かテスト
            SizeF offset;
            // The offset is only meaningful when TestPaste returns true. On failure, a single
            // EUNIT node gets message 4100 with the diagram name and any other selection gets
            // 4107.
            if (TestPaste(pasteNodes, type, out offset) == false)
            {
                // エラーメッセージ（貼り付けエラー）
                if ((pasteNodes.Count == 1) && // 選択数が単数
                    (IsEqualObjectType(pasteNodes.First, ObjectType.EUNIT)))
                {
                    // ユニットは貼り付け不可
                    string[] messageItems = new string[] { DataManager.GetConfigDiagramName() };
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(4100, messageItems);
                }
                else
                {
                    DataManager.ErrorMessageManager.ShowErrorMessageBox(4107);
                }

                return;
            }

            // 貼り付け位置補正
            foreach (Node node in pasteNodes)
            {
                // Moves each node by the offset from TestPaste; for example, pin (100,50) with
                // offset (20,-10) becomes (120,40).
                PointF offsetPoint = new PointF(node.PinPoint.X + offset.Width, node.PinPoint.Y + offset.Height);
                ((IUnitIndependent)node).SetPinPoint(offsetPoint, MeasureUnits.World);
            }

            // グリッド配置可能かをチェック(グリッド接続可能)
            if (CanAppendUnit(pasteNodes) == false)
            {
                // CanAppendUnit can fail without setting ErrorCode, and in that case the paste
                // ends with no message.
                if (configModel.ErrorCode != null)
                {
                    DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
                }

                return;
            }

            // グリッド配置可能かをチェック(ユニット接続可能かチェック)
            if (CheckAnotherUnitConfig(pasteNodes) == false)
            {
                // Every return before the undo Begin leaves the model unchanged and opens no undo
                // transaction.
                configModel.InitHighlightUnitInfo(); // ハイライトユニットの初期化
                return;
            }

            // 貼り付け時のケーブル最大数チェック
            if (AddCancelMaxCheck(pasteNodes) == false)
            {
                configModel.InitHighlightUnitInfo(); // ハイライトユニットの初期化
                return;
            }

            // ディアグラムの配置
            m_UndoRedoManager.Begin();
            // From here on, both the catch path and the normal path reach End(FunctionType.Paste),
            // so the transaction begun just above is closed.
            try
            {
                // When ApplyObjectData raises ExternalNotifyException, the undo transaction is
                // closed and the method returns.
                ApplyObjectData(pasteNodes, false);
            }
            catch (ExternalNotifyException)
            {
                // Returning here skips AppendChildren, so the pasted nodes are never added to the
                // model.
                m_UndoRedoManager.End(FunctionType.Paste);
                return;
            }

            // The post-processing below runs only when AppendChildren returns a non-zero value.
            if (configModel.AppendChildren(pasteNodes, false) != 0)
            {
                // The list is refilled and cleared for each node, so
                // UpdateSCobjectDisconnectedUnit always gets a one-element list. Text nodes and
                // units with Attachable false are skipped.
                List<object> objectsList = new List<object>();
                foreach (Node node in pasteNodes)
                {
                    if (node is BaseText)
                    {
                        continue;
                    }
                    // When SpecificUnitInfo is not a UnitInfo, the as-cast gives null and the node
                    // is still added to the list.
                    UnitInfo unitInfo = ((IBaseShapeIF)node).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo;
                    if (unitInfo != null && unitInfo.Attachable == false)
                    {
                        continue;
                    }

                    objectsList.Add((object)node);
                    // 切断状態更新
                    MultiPartsBizService.UpdateSCobjectDisconnectedUnit(objectsList);
                    objectsList.Clear();
                }

                // ユニット状態変更
                ChangeUnitStates(pasteNodes);

                // 貼り付け後のオブジェクト個別更新
                ModifyObjects(pasteNodes);
            }

            // Closes the transaction only after ChangeUnitStates and ModifyObjects have run.
            m_UndoRedoManager.End(FunctionType.Paste);
        }
        #endregion //ペースト処理

        #region ペースト補正・チェック処理

        /// <summary>
        /// 貼り付けノードのイベントクリア
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード</param>
        protected void ClearConnectInfo(NodeCollection pasteNodes)
        {
            // A null collection throws ArgumentNullException instead of being treated as empty.
            if (pasteNodes == null)
            {
                throw new ArgumentNullException();
            }

            foreach (Node node in pasteNodes)
            {
                // 回線・ケーブルのみが対象
                if (!(node is IBaseConnectorIF))
                {
                    continue;
                }

                // The direct cast expects the SCObject of each IBaseConnectorIF node to be an
                // SCNetworkCable; only a null SCObject skips the node.
                SCNetworkCable scNetworkCable = (SCNetworkCable)((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
                if (scNetworkCable == null)
                {
                    continue;
                }

                // object1
                if (scNetworkCable.ObjectID1 > 0)
                {
                    // オブジェクトを検索
                    Node target = SCObjNodeCollection.SearchNode(configModel.Nodes, scNetworkCable.ObjectID1);
                    // The lookup uses configModel.Nodes, not the paste set. An endpoint is kept
                    // only if its object exists in the current model and is not a main line. For
                    // example, ObjectID1 = 12 with no node 12 in the model becomes ObjectID1 = 0
                    // and PointIndex1 = 0.
                    if (target != null)
                    {
                        if (IsMainLine(target))
                        {
                            // メイン回線の場合
                            scNetworkCable.ObjectID1 = 0;
                            scNetworkCable.PointIndex1 = 0;
                        }
                    }
                    else
                    {
                        // ペースト対象以外の場合も未接続
                        scNetworkCable.ObjectID1 = 0;
                        scNetworkCable.PointIndex1 = 0;
                    }
                }

                // object2
                if (scNetworkCable.ObjectID2 > 0)
                {
                    // オブジェクトを検索
                    Node target = SCObjNodeCollection.SearchNode(configModel.Nodes, scNetworkCable.ObjectID2);
                    // Follows the same rules as endpoint 1: endpoint 2 is cleared when its object
                    // is missing from the model or is a main line.
                    if (target != null)
                    {
                        if (IsMainLine(target))
                        {
                            // メイン回線の場合
                            scNetworkCable.ObjectID2 = 0;
                            scNetworkCable.PointIndex2 = 0;
                        }
                    }
                    else
                    {
                        // ペースト対象以外の場合も未接続
                        scNetworkCable.ObjectID2 = 0;
                        scNetworkCable.PointIndex2 = 0;
                    }
                }

                // Diagram情報もクリア
                ConnectorBase connector = node as ConnectorBase;
                // Unlike the object IDs above, a diagram port is detached only when its container
                // is a main line; ports to other objects are kept. The as-cast expects each
                // IBaseConnectorIF node to also be a ConnectorBase.
                if (connector.HeadEndPoint.Port != null)
                {
                    Node target = ((AnchoringPrimitive)connector.HeadEndPoint.Port).Container;
                    if (target != null)
                    {
                        if (IsMainLine(target))
                        {
                            connector.HeadEndPoint.Port = null;
                        }
                    }
                }

                if (connector.TailEndPoint.Port != null)
                {
                    Node target = ((AnchoringPrimitive)connector.TailEndPoint.Port).Container;
                    if (target != null)
                    {
                        if (IsMainLine(target))
                        {
                            connector.TailEndPoint.Port = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// メイン回線を貼り付けノードから削除する
        /// </summary>
        /// <param name="nodes">貼り付けノード</param>
        protected NodeCollection RemoveMainLine(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // 削除対象ノードを保持するコレクション
            IBasePartsShapeIF node = null;
            // Targets are gathered first and removed in a second loop, because removing from nodes
            // while enumerating it would break the foreach.
            NodeCollection removeNodes = new NodeCollection();

            // 削除対象ノードの検索
            foreach (Node target in nodes)
            {
                if (IsMainLine(target))
                {
                    // 削除対象
                    removeNodes.Add(target);
                    node = target as IBasePartsShapeIF;
                    // ペアノードが存在する場合はペアノードも削除対象
                    if (node != null && node.Pair != null)
                    {
                        // A main line's pair is removed as well, even when the pair itself is not
                        // a main line.
                        removeNodes.Add(node.Pair);
                    }
                }
            }

            // 削除対象として保持したノードを貼り付けコレクションから削除する
            foreach (Node removeTarget in removeNodes)
            {
                // The Contains check skips a pair that was never in the paste set, and skips a
                // node added twice, for example a main line that is also the pair of another main
                // line.
                if (nodes.Contains(removeTarget))
                {
                    nodes.Remove(removeTarget);
                }
            }

            // 削除後のコレクションを返却
            return nodes;
        }

        /// <summary>
        /// 貼り付け位置を取得
        /// </summary>
        /// <returns>貼り付け位置</returns>
        protected PasteType GetPasteType()
        {
            // Any selection keeps Object (paste next to the selection). With no selection, a
            // keyboard paste uses Top and a paste from the shortcut menu uses Mouse; Paste resets
            // IsShortCutMenu in its finally block.
            PasteType type = PasteType.Object;

            if (configDiagram.Controller.SelectionList.Count <= 0)
            {
                if (m_bShortCutMenu == false)
                {
                    // キーボード貼り付けの場合
                    type = PasteType.Top;
                }
                else
                {
                    // ショートカットメニュー経由の貼り付け
                    type = PasteType.Mouse;
                }
            }

            return type;
        }

        /// <summary>
        /// プロジェクトアサインを実施
        /// <para>貼り付けオブジェクトに対してアサイン処理を実施する</para>
        /// </summary>
        /// <param name="nodes"></param>
        protected void AssignProject(NodeCollection nodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            // アサインイベント定義
            AssignProjectsEventArgs assignProjectsEventArgs = new AssignProjectsEventArgs();
            // One event-args instance is reused and cleared for each AssignProjectList entry.
            // Entries whose NewObjectId is not among the given nodes are skipped.
            foreach (AssignProjectInfo assignProjectInfo in AssignProjectList)
            {

                assignProjectsEventArgs.Clear();

                // ペースト対象オブジェクト検索
                Node node = SCObjNodeCollection.SearchNode(nodes, assignProjectInfo.NewObjectId);
                if (node != null)
                {
                    // ペースト対象
                    SCObject scObject = GetSCObject(node);
                    assignProjectsEventArgs.ObjectID = scObject.ObjectID;

                    // プロジェクト名の設定
                    for (int i = 0; i < AssignProjectInfo.ASSIGN_PROJECT_MAX; i++)
                    {
                        // Empty slots are dropped and filled ones keep their order; for example,
                        // slots ["A","","B",""] give ProjectsNameList ["A","B"].
                        if (String.Empty.Equals(assignProjectInfo.GetProjectName(i)))
                        {
                            //指定なしは何もしない
                        }
                        else
                        {
                            assignProjectsEventArgs.ProjectsNameList.Add(assignProjectInfo.GetProjectName(i));
                        }
                    }

                    // イベント
                    OnAssignProjectsEvent(assignProjectsEventArgs);
                    // This error code stops the loop by throwing ExternalNotifyException, so the
                    // remaining entries are not processed. PasteNodeCollection catches that
                    // exception type around ApplyObjectData.
                    if (assignProjectsEventArgs.ErrorCode == 65281)
                    {
                        throw new ExternalNotifyException(assignProjectsEventArgs.ErrorCode, 24849);
                    }

                    // 上書き設定
                    if (assignProjectsEventArgs.SCObject != null)
                    {
                        ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject = assignProjectsEventArgs.SCObject;
                    }
                }
            }
        }

        /// <summary>
        /// 貼り付けテスト
        /// </summary>
        /// <param name="pasteNodes">貼り付けノード</param>
        /// <param name="pasteType">貼り付けタイプ</param>
        /// <param name="offset">貼り付けオフセット</param>
        /// <returns>貼り付け可否</returns>
        protected bool TestPaste(NodeCollection pasteNodes, PasteType pasteType, out SizeF offset)
        {
            // If pasteNodes is null, the method returns false and the offset stays at zero.
            bool result = true;
            offset = new SizeF();
            if (pasteNodes == null)
            {
                return false;
            }

            // 貼り付け可能か判定
            RectangleF pasteRect = new RectangleF(new PointF(float.NegativeInfinity, float.NegativeInfinity), new SizeF());

            // テキストを除いたオブジェクトのチェック
            NodeCollection nodes = new NodeCollection();
            BaseText baseText = null;
            // Description texts (ETEXT objects while the diagram is not in unit display) are left
            // out of the placement test and positioned separately below.
            foreach (Node node in pasteNodes)
            {
                baseText = node as BaseText;
                // 除外条件は「TEXTかつ、BizService.PartsAttributes.SCObjectがTEXTで、UnitConfigdisplayフラグがOFF（ユニット設定画面の説明表示）」
                if ((baseText == null) || (DataManager.CanUnitDispay == true) || (IsEqualObjectType(baseText.BizService.PartsAttributes.SCObject, ObjectType.ETEXT) == false))
                {
                    nodes.Add(node);
                }
            }
            // pasteRect starts at negative infinity, which tells TestPasteNodes to work out the
            // paste point from pasteType and fill in the location.
            result = TestPasteNodes(nodes, pasteType, ref pasteRect);

            if (result)
            {
                RectangleF rectangleF = GetSelectedBounds(nodes, DataManager.CanUnitDispay);
                // The offset is the target top-left minus the current bounds top-left. For
                // example, pasteRect at (200,100) and bounds at (150,80) give an offset of
                // (50,20).
                offset = new SizeF(pasteRect.X - rectangleF.X, pasteRect.Y - rectangleF.Y);

                foreach (Node pasteNode in pasteNodes)
                {
                    baseText = pasteNode as BaseText;

                    // テキストの貼り付け場所指定
                    // 対象は「TEXTかつ、BizService.PartsAttributes.SCObjectがTEXTで、UnitConfigdisplayフラグがOFF（ユニット設定画面の説明表示）」
                    if ((baseText != null) && (DataManager.CanUnitDispay == false) && (IsEqualObjectType(baseText.BizService.PartsAttributes.SCObject, ObjectType.ETEXT)))
                    {
                        // テキストのAttachmentをオブジェクトから切断
                        ((IBasePartsShapeIF)baseText.Pair).Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
                        // The pin is set to half the size minus the offset, so after
                        // PasteNodeCollection adds the offset it equals half the size. For
                        // example, a 40x20 text with offset (50,20) goes to (-30,-10), then to
                        // (20,10).
                        PointF pasteTextPoint = new PointF((baseText.Size.Width / 2.0f - offset.Width), (baseText.Size.Height / 2.0f - offset.Height));

                        // テキストの中心がペースト位置になるように調整
                        ((IUnitIndependent)baseText).SetPinPoint(pasteTextPoint, MeasureUnits.World);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 貼り付け場所取得
        /// </summary>
        /// <param name="type">貼り付けタイプ</param>
        /// <returns>貼り付け場所</returns>
        protected PointF GetPastePoint(PasteType type)
        {
            PointF point = new PointF();
            RectangleF rectangleF = new RectangleF();

            switch (type)
            {
                // With one selected node, the bounds come from that node and its pair text, or
                // only the location of the selected unit slot, whose size stays zero. With several
                // selected nodes, the bounds cover the whole selection. The result is then moved 8
                // units right and down; for example, bounds at (100,60) give (108,68).
                case PasteType.Object:
                    // オブジェクトのつかみ点
                    if (configDiagram.Controller.SelectionList.Count == 1)
                    {
                        NodeCollection selectedNodes = new NodeCollection();
                        Node selectedNode = configDiagram.Controller.SelectionList.First;

                        QnXBaseUnitBitmap unitBitmap = null;
                        if (selectedNode is QnXBaseUnitBitmap)
                        {
                            // ユニットスロットが選択されている場合
                            if (((QnXBaseUnitBitmap)selectedNode).SelectedSlotIndex != -1)
                            {
                                unitBitmap = selectedNode as QnXBaseUnitBitmap;
                            }
                        }

                        if (unitBitmap == null)
                        {
                            // ユニットスロット以外の場合
                            selectedNodes.Add(selectedNode);
                            // A part's pair text is added only in unit display. A selected text
                            // always has its pair added.
                            if (DataManager.CanUnitDispay && selectedNode is IBasePartsShapeIF)
                            {
                                // パーツの場合はペアのテキストオブジェクトもセットしておく。
                                selectedNodes.Add(((IBasePartsShapeIF)selectedNode).Pair);
                            }
                            else if (selectedNode is BaseText)
                            {
                                // テキストの場合はアタッチメントテキスト用のテキストオブジェクトもセットしておく。
                                selectedNodes.Add(((BaseText)selectedNode).Pair);
                            }

                            rectangleF = GetSelectedBounds(selectedNodes, DataManager.CanUnitDispay);
                        }
                        else
                        {
                            // ユニットスロットの場合は選択したスロットの描画領域を返却する。
                            BaseSlot slot = (((IBaseShapeIF)selectedNode).BizService as QnXPartsBaseUnit).GetSlotByIndex(((QnXBaseUnitBitmap)selectedNode).SelectedSlotIndex);
                            // Only the slot's location is set, converted from slot offsets to
                            // model coordinates; the rectangle size is not used.
                            rectangleF.Location = slot.Container.ConvertToModelCoordinates(new PointF(slot.OffsetX, slot.OffsetY));
                        }
                    }
                    else
                    {
                        // 複数オブジェクトの場合は境界線，テキストの場合はテキストのみ選択している場合は属性テキストを除く
                        rectangleF = GetSelectedBounds(configDiagram.Controller.SelectionList, DataManager.CanUnitDispay);
                    }

                    // 数ピクセル下にずらして貼り付ける
                    point = new PointF(rectangleF.X + 8.0f, rectangleF.Y + 8.0f);

                    break;

                case PasteType.Mouse:
                    // マウスポインタ
                    point = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                    break;

                case PasteType.Top:
                    // ビュー領域表示左上
                default:
                    // 表示されているダイアグラム領域の左上を基準にし、
                    // 左上がダイアグラムのOriginよりも左にある場合のみ0を設定する。(200%以上拡大表示時に余白の部分に貼り付けると横方向置き場にオブジェクトが配置されてしまうのを防止する。)
                    float top = configDiagram.Origin.X;
                    // Despite their names, top holds the origin's X and left holds its Y. A
                    // negative coordinate is clamped to 0; for example, origin (-30,120) gives
                    // (0,120).
                    float left = configDiagram.Origin.Y;
                    if (configDiagram.Origin.X < 0)
                    {
                        top = 0.0f;
                    }

                    if (configDiagram.Origin.Y < 0)
                    {
                        left = 0.0f;
                    }

                    point = new PointF(top, left);
                    break;
            }

            return point;
        }

        /// <summary>
        /// ペーストの可能かどうかテストする
        /// </summary>
        /// <param name="pasteNodes">ペーストするノード</param>
        /// <param name="pasteType">ペースト方法</param>
        /// <param name="nodesRect">確定したRectangle</param>
        /// <returns>チェック結果</returns>
        protected virtual bool TestPasteNodes(NodeCollection pasteNodes, PasteType pasteType, ref RectangleF nodesRect)
        {
            if (pasteNodes == null)
            {
                throw new ArgumentNullException();
            }

            // 貼り付け場所
            PointF pastePoint = nodesRect.Location;

            // 選択されたオブジェクトの境界線
            RectangleF selectedBounds = GetSelectedBounds(pasteNodes, DataManager.CanUnitDispay);

            // コンストレイン用に位置を確定（必要あり）
            if ((float.IsNegativeInfinity(pastePoint.X)) ||
                (float.IsNegativeInfinity(pastePoint.Y)))
            {
                // The point is worked out only when the caller passed the negative-infinity
                // sentinel. Otherwise the given location is used and nodesRect is left as it is.
                pastePoint = this.GetPastePoint(pasteType);
                nodesRect = new RectangleF(pastePoint, selectedBounds.Size);
            }

            // Only the first non-text node with MoveGridgUnit set decides grid snapping, because
            // the loop breaks after it. If there is none, nodesRect keeps the unsnapped paste
            // point.
            foreach (Node node in pasteNodes)
            {
                // ユニットのみ
                if (!(node is BaseText))
                {
                    IBaseSinglePartsBizService bizParts = ((IBaseShapeIF)node).BizService;

                    // グリッド配置ユニットの場合
                    if (bizParts.PartsAttributes.SpecificUnitInfo.MoveGridgUnit == true)
                    {
                        // オフセットを求める
                        PointF NewPos = new PointF();
                        SizeF pinPointOffset = node.PinPointOffset;
                        // NewPos is the node's top-left at the paste point. For example,
                        // pastePoint (100,100), pin (30,40), bounds at (20,30) and pin offset
                        // (5,5) give NewPos (105,105). If that snaps to (110,110), the rectangle
                        // moves to (105,105).
                        NewPos.X = pastePoint.X + (node.PinPoint.X - selectedBounds.X); // モデル貼付位置補正
                        NewPos.Y = pastePoint.Y + (node.PinPoint.Y - selectedBounds.Y);
                        NewPos.X = NewPos.X - pinPointOffset.Width;
                        NewPos.Y = NewPos.Y - pinPointOffset.Height;

                        PointF gridPosition = GetNearestGridPoint(NewPos, true, true);

                        // オフセットの取得（上下左右の符合判定がわかる）
                        PointF Offset = new PointF();
                        Offset = pastePoint;
                        Offset.X += gridPosition.X - NewPos.X;
                        Offset.Y += gridPosition.Y - NewPos.Y;

                        // 左上貼り付けの場合は、オフセットの符号を考慮してグリッド位置を求め直す
                        if (pasteType == PasteType.Top)
                        {
                            // Only for Top: an axis whose adjusted position came out negative is
                            // snapped again with its direction flag false, so the rectangle does
                            // not start left of or above zero on that axis.
                            bool signX = true;
                            bool signY = true;

                            // オフセットが0未満になった方向は、逆方向のグリッドに合わせる
                            if (Offset.X < 0)
                            {
                                signX = false;
                            }

                            if (Offset.Y < 0)
                            {
                                signY = false;
                            }

                            // 方向が異なる場合は再計算
                            if ((signX == false) || (signY == false))
                            {
                                gridPosition = GetNearestGridPoint(NewPos, signX, signY);

                                Offset = pastePoint;
                                Offset.X += gridPosition.X - NewPos.X;
                                Offset.Y += gridPosition.Y - NewPos.Y;
                            }
                        }

                        // ユニットに貼りつける位置を補正
                        nodesRect.Location = Offset;

                        break;
                    }
                }
            }

            // ダイアグラム内に収まるかどうか
            return (InDiagaram(pastePoint, nodesRect));
        }

        /// <summary>
        /// ペースト領域を取得
        /// </summary>
        /// <param name="selectedNodes">選択ノード</param>
        /// <param name="isUnitDisplay">サーバ管理で表示するか</param>
        /// <returns>領域</returns>
        protected virtual RectangleF GetSelectedBounds(NodeCollection selectedNodes, bool isUnitDisplay)
        {
            // 設定値確定系の場合は、説明表示を除いた領域のみを貼り付け領域として対象とする
            NodeCollection suitableNodes = new NodeCollection();
            // ETEXT texts are left out unless isUnitDisplay is true, and in unit display those
            // whose cable NetworkType is SRCOPTION are also left out.
            SCObject scObject = null;
            foreach (Node node in selectedNodes)
            {
                if (node is BaseText)
                {
                    //当該オブジェクトの設定値確定以外のみ判断する
                    scObject = ((BaseText)node).BizService.PartsAttributes.SCObject;
                    if (IsEqualObjectType(scObject, ObjectType.ETEXT))
                    {
                        // TEXTの場合、UnitDisplayでなければ対象としない
                        if (isUnitDisplay == false)
                        {
                            continue;
                        }

                        // UnitDisplayであっても、NetworkTypeがSRCOPTIONの場合は対象としない
                        SCNetworkCable scNetworkCable = scObject as SCNetworkCable;
                        if (NetworkType.SRCOPTION == scNetworkCable.NetworkType)
                        {
                            continue;
                        }
                    }
                }
                suitableNodes.Add(node);
            }

            // 全オブジェクトの領域の中で選択された領域を求める
            PointF point1 = PointF.Empty;
            PointF point2 = PointF.Empty;
            float x = 0;
            float y = 0;
            float width = 0;
            float height = 0;
            PointF maxPoint = PointF.Empty;
            PointF minPoint = PointF.Empty;
            // The first node seeds both corners, so the PointF.Empty starting value (0,0) does not
            // pull the bounds. With no suitable nodes, the result is a zero rectangle at (0,0).
            bool firstFlag = true;
            foreach (Node node in suitableNodes)
            {
                point1 = new PointF(node.BoundingRectangle.X, node.BoundingRectangle.Y);
                point2 = new PointF(node.BoundingRectangle.Right, node.BoundingRectangle.Bottom);
                if (firstFlag)
                {
                    minPoint = point1;
                    maxPoint = point1;
                    firstFlag = false; //一度だけ実行
                    }

                // Both corners go through both MinPoint and MaxPoint, so the result does not
                // depend on which corner of a bounding rectangle is smaller.
                minPoint = this.MinPoint(point1, minPoint);
                minPoint = this.MinPoint(point2, minPoint);

                maxPoint = this.MaxPoint(point1, maxPoint);
                maxPoint = this.MaxPoint(point2, maxPoint);
            }

            // Each value is rounded on its own. For example, min (10.5,3.4) and max (50.2,20.0)
            // give x 11, y 3, width 40 (from 39.7) and height 17 (from 16.6). So x + width (51)
            // can differ from the rounded right edge (50).
            x = (float)Math.Round(minPoint.X, MidpointRounding.AwayFromZero);             // X座標
            y = (float)Math.Round(minPoint.Y, MidpointRounding.AwayFromZero);             // Y座標
            width = (float)Math.Round(maxPoint.X - minPoint.X, MidpointRounding.AwayFromZero); // 幅
            height = (float)Math.Round(maxPoint.Y - minPoint.Y, MidpointRounding.AwayFromZero);// 高さ


            return new RectangleF(new PointF(x, y), new SizeF(width, height));
        }

        /// <summary>
        /// 2点の各座標の最小値を取得
        /// </summary>
        /// <param name="point1">点1</param>
        /// <param name="point2">点2</param>
        /// <returns>最小座標</returns>
        private PointF MinPoint(PointF point1, PointF point2)
        {
            // Min is taken per axis, so the result can mix the X of one point with the Y of the
            // other.
            float x = Math.Min(point1.X, point2.X);
            float y = Math.Min(point1.Y, point2.Y);
            return new PointF(x, y);
        }

        /// <summary>
        /// 2点の各座標の最大値を取得
        /// </summary>
        /// <param name="point1">点1</param>
        /// <param name="point2">点2</param>
        /// <returns>最大座標</returns>
        private PointF MaxPoint(PointF point1, PointF point2)
        {
            // Max is taken per axis, so the result can mix coordinates of the two points, just as
            // MinPoint does.
            float x = Math.Max(point1.X, point2.X);
            float y = Math.Max(point1.Y, point2.Y);
            return new PointF(x, y);
        }

        #endregion //ペースト補正・チェック処理
    }
}
