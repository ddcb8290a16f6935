/*
 * Handles the part-level edit commands of the configuration diagram: changing the stacking order
 * of the selection, showing a tooltip for the part under the pointer, and running the property
 * dialog for one selected unit. SetOrder and ShowUnitProperty are the public entry points. Each
 * brackets its changes with m_UndoRedoManager.Begin and End, and works on
 * configDiagram.Controller.SelectionList. Each turns a failure into an error code through a single
 * catch. ShowUnitProperty calls OpenDialog, which repeats the dialog until it is cancelled or
 * passes its link-file checks (UpdatePropertyLinkFileInfo, then GetLinkFileProperty). It then
 * reports the change and calls ChangeObjectName to raise rename and view-refresh events.
 * ShowToolTip keeps the last hovered node in ToolTipNode so that repeated hover calls over one
 * part leave the tooltip alone.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// Basic form
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl, syroBex.Navigator.Config.Interface.Tool.IBaseUserControlDiagram,
        IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region ===== Node =====


        /// <summary>
        /// 順序を設定する
        /// </summary>
        /// <param name="eMode">最前面へ移動 または 最背面へ移動</param>
        public virtual int SetOrder(OrderMode eMode)
        {
            // Starts as 1 and becomes 0 only after the undo record is closed. An empty selection
            // returns 0 early, and the catch replaces the value with whatever ShowExceptionMessage
            // returns.
            int nErr = 1;
            try
            {
                // パラメータチェック
                if (Enum.IsDefined(typeof(OrderMode), eMode) == false)
                {
                    // Enum.IsDefined rejects integers cast to OrderMode that match no member. The
                    // exception lands in the catch below, which logs it and shows the message.
                    throw new ArgumentOutOfRangeException();
                }
                // When IsTrinityCollection reports true, the selection is rebuilt into groupNodes.
                // It holds each selected group plus the trinity nodes of that group's parts, and
                // each loose node plus its own trinity nodes. Contains checks keep a node from
                // being added twice.
                if (IsTrinityCollection(configDiagram.Controller.SelectionList) == true)
                {
                    //グループ化されている部品は表示順序を変えない。
                    //ユニット、電源、CPUはグループ化されていても変える。
                    NodeCollection groupNodes = new NodeCollection();
                    foreach (Node node in configDiagram.Controller.SelectionList)
                    {
                        if (node is BaseGroup)
                        {
                            // Copies the group's own child nodes, so the test below asks whether
                            // the group is one of its own children. When it is not, the group
                            // itself is kept in groupNodes.
                            NodeCollection allNodes = new NodeCollection();
                            foreach (Node parts in ((BaseGroup)node).Nodes)
                            {
                                allNodes.Add(parts);
                            }
                            //グループより手前に付いている部品もグループ化されていないことになる。
                            if (!allNodes.Contains(node))
                            {
                                //グループをremove
                                groupNodes.Add(node);
                            }
                            // The copy serves only the membership test above and is dropped here.
                            allNodes.Clear();

                            //グループ化の判定
                            foreach (Node parts in ((BaseGroup)node).Nodes)
                            {
                                // GetTrinityNodes may return null, which means nothing is
                                // attached. Each returned node is appended only if groupNodes does
                                // not already hold it.
                                NodeCollection trinityNodes = GetTrinityNodes(parts, true);
                                if (trinityNodes != null)
                                {
                                    foreach (Node trinityNode in trinityNodes)
                                    {
                                        if (!groupNodes.Contains(trinityNode))
                                        {
                                            groupNodes.Add(trinityNode);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Takes a snapshot of what groupNodes holds so far. A loose node that
                            // was already added as the trinity node of an earlier selected item is
                            // therefore not added again.
                            NodeCollection allNodes = new NodeCollection();
                            foreach (Node parts in groupNodes)
                            {
                                allNodes.Add(parts);
                            }
                            if (!allNodes.Contains(node))
                            {
                                //他のユニットまたは集合ユニットの部品をremove
                                groupNodes.Add(node);
                            }
                            allNodes.Clear();

                            //トリニティに付いている部品の場合、トリニティがグループ化されていなくても部品はグループ化された状態。
                            //SelectionList からトリニティの部品がいたら、トリニティをremoveする
                            NodeCollection trinityNodes = GetTrinityNodes(node, true);
                            // Nodes attached to this loose node's trinity go into the set as well,
                            // so they move together with it.
                            if (trinityNodes != null)
                            {
                                foreach (Node trinityNode in trinityNodes)
                                {
                                    if (!groupNodes.Contains(trinityNode))
                                    {
                                        //トリニティをremove
                                        groupNodes.Add(trinityNode);
                                    }
                                }
                            }
                        }
                    }
                    // The diagram's selection is replaced in place. The expanded set therefore
                    // remains selected after this point, whatever happens in the rest of the
                    // method.
                    configDiagram.Controller.SelectionList.Clear();
                    configDiagram.Controller.SelectionList.AddRange(groupNodes);
                }

                // 選択物無し
                if (configDiagram.Controller.SelectionList.Count == 0)
                {
                    // 非対象
                    return 0;
                }

                // Undo/Redoバッファ記録開始
                m_UndoRedoManager.Begin();


                // A selected part whose parent is a BaseGroup is replaced by that group, so the
                // whole group changes layer instead of one of its members.
                NodeCollection nodeCollection = new BaseNodeCollection();
                foreach (Node node in configDiagram.Controller.SelectionList)
                {
                    if (node.Parent is BaseGroup)
                    {
                        //details.mdc ⑭
                        nodeCollection.Add(node.Parent as Node);
                    }
                    else
                    {
                        nodeCollection.Add(node);
                    }
                }

                NodeCollection sendNode = new NodeCollection();
                // details.mdc ⑭ここから
                foreach (Node node in nodeCollection)
                {
                    // Each node is kept. For a group, the trinity nodes of every part are appended
                    // after it, so they change layer with the group.
                    sendNode.Add(node);
                    if (node is BaseGroup)
                    {
                        foreach (Node parts in ((BaseGroup)node).Nodes)
                        {
                            NodeCollection trinityNodes = GetTrinityNodes(parts, true);
                            if (trinityNodes != null)
                            {
                                sendNode.AddRange(trinityNodes);
                                trinityNodes.Clear();
                            }
                        }
                    }
                }
                // nodeCollection is reused as the working list and now holds the expanded set
                // built in sendNode.
                nodeCollection.Clear();
                nodeCollection.AddRange(sendNode);
                // ここまで

                IComparer compare = new ZOrderComparer();
                // ZOrderComparer orders the nodes before they are moved one at a time.
                nodeCollection.Sort(compare);

                // The two loops walk the sorted list in opposite directions. With repeated
                // BringToFront or SendToBack calls, the node handled last ends up outermost. Given
                // a back-to-front sort, both directions keep the nodes' existing order relative to
                // each other.
                if (eMode == OrderMode.FrontMove)
                {
                    // 前面への移動
                    for (int i = 0; i < nodeCollection.Count; i++)
                    {
                        configModel.BringToFront(nodeCollection[i]);
                    }
                }
                else
                {
                    // 背面への移動
                    for (int i = nodeCollection.Count - 1; 0 <= i; i--)
                    {
                        configModel.SendToBack(nodeCollection[i]);
                    }
                }

                // The full expanded set, including group members' trinity nodes, is reported as
                // modified after the layer change.
                ModifyObjects(nodeCollection);

                // 更新フラグ変更通知
                SCObjectEventArgs sce = new SCObjectEventArgs();
                // ThrowEvent
                OnSetUpdateFlgEvent(sce);
                // A nonzero code from the update-flag handler becomes an ExternalNotifyException,
                // which the catch below turns into the method's result.
                if (sce.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(sce.ErrorCode, 24848);
                }

                // Undo/Redoバッファ記録終了
                m_UndoRedoManager.End();

                nErr = 0;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                // The value returned by ShowExceptionMessage becomes the method's result instead
                // of the initial 1.
                nErr = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25148, 1);
            }
            return nErr;

        }


        /// <summary>
        /// 部品プロパティ（ツールチップ）の表示
        /// </summary>
        protected void ShowToolTip(PointF pt, bool bShow)
        {
            // 座標が部品上になかったら表示しない
            string strFormat = null;
            // Looks up the node at the diagram point. A null result or a node that is not an
            // IBaseShapeIF hides the tooltip and forgets ToolTipNode.
            Node node = GetNodesAtPoint(pt);

            IBaseShapeIF targetNode = node as IBaseShapeIF;
            if (targetNode == null)
            {
                // 消去
                toolTip.Active = false;
                ToolTipNode = null;
                return;
            }

            // testread.mdc④ ツールチップが文字列の上では表示しないようにした
            if (targetNode is BaseText)
            {
                // 消去
                toolTip.Active = false;
                // Text parts are handled like empty space: the tooltip is hidden and the
                // remembered node is cleared.
                ToolTipNode = null;
                return;
            }

            // With bShow true, hovering over the same node as last time (SCObjectCompare returns
            // 0) leaves the tooltip untouched. With bShow false, the text is fetched again even
            // for the same node.
            if (bShow)
            {
                SCObjectCompare compare = new SCObjectCompare();
                if (ToolTipNode != null && compare.Compare(node, ToolTipNode) == 0)
                {
                    return;
                }
            }

            // The node is remembered before its hint is fetched. Every branch below that ends
            // without text resets ToolTipNode to null.
            ToolTipNode = node;
            if (targetNode.BizService != null)
            {
                strFormat = targetNode.BizService.GetToolTipHint();
                if ((strFormat != null) && (strFormat != string.Empty))
                {
                    // The tooltip is attached to configDiagram as a whole, not to the node. It is
                    // switched off, given the new text, and switched on again so the new part's
                    // hint replaces the old one.
                    toolTip.Active = false;
                    this.toolTip.SetToolTip(this.configDiagram, strFormat);

                    this.toolTip.Active = true;
                    return;
                }
                else
                {
                    toolTip.Active = false;
                    ToolTipNode = null;
                    return;
                }
            }
            // A part without a BizService has no hint, so it is treated like a part with an empty
            // hint.
            toolTip.Active = false;
            ToolTipNode = null;
        }

        /// <summary>Puts back the object a cancelled property dialog may have changed (only link parts keep a snapshot).</summary>
        protected void CancelProperty(Node node, SCObject prevSCObject)
        {
            // A null prevSCObject does nothing, which is the case for every part type that
            // OpenDialog does not snapshot. Otherwise the snapshot object itself replaces the
            // SCObject reference in PartsAttributes; no fields are copied.
            IBaseShapeIF shape = node as IBaseShapeIF;
            if (shape != null && prevSCObject != null)
            {
                shape.BizService.PartsAttributes.SCObject = prevSCObject;
            }
        }

        /// <summary>
        /// ユニットプロパティ表示
        /// </summary>
        public virtual int ShowUnitProperty()
        {
            int nErr = 1;
            try
            {
                // Unless exactly one unit comes back from the selection, the method returns 0
                // without opening any dialog.
                NodeCollection unitNode = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                if (unitNode.Count != 1)
                {
                    return 0;
                }
                Node node = unitNode.First;

                IBaseShapeIF targetNode = node as IBaseShapeIF;

                //プロパティ表示前の設定値取得
                SCObject beforSCObject = targetNode.BizService.PartsAttributes.SCObject;
                // beforSCObject keeps the reference that exists before the dialog, while the clone
                // keeps its values at this moment. ChangeObjectName later compares the two to find
                // out whether the name was edited.
                SCObject prevSCObject = (SCObject)targetNode.BizService.PartsAttributes.SCObject.Clone();

                // Undo/Redoバッファ記録開始
                m_UndoRedoManager.Begin();

                // OpenDialog returns 2 when the dialog was cancelled, and nothing is updated then.
                // An ErrorCode of 1 has already thrown inside OpenDialog. Any other value goes on
                // to the update steps.
                if (OpenDialog(node) != 2)
                {
                    NodeCollection nodeCollection = new NodeCollection();
                    nodeCollection.Add(node);
                    //testread.mdc⑩ 汎用の挿入単位ユニットの挿入直後でリンクファイルソフトウェアの確認許可を求めて、Retryを押したあとに、異論なしで終了した場合ユニット情報側の挿入単位ユニットのバージョン情報が更新されない現象の修正
                    if (IsTrinity(node))
                    {
                        // For a trinity node, an edited name (for example "A" before and "B"
                        // after, where CompareTo is nonzero) is reported through
                        // ModifyObjectsInfinity. An unchanged name goes through the ordinary
                        // ModifyObjects.
                        string beforeObjectName = prevSCObject.ObjectName;
                        string afterObjectName = targetNode.BizService.PartsAttributes.GetObject().ObjectName;
                        if (beforeObjectName.CompareTo(afterObjectName) != 0)
                        {
                            ModifyObjectsInfinity(nodeCollection);
                        }
                        else
                        {
                            ModifyObjects(nodeCollection);
                        }
                    }
                    else
                    {
                        ModifyObjects(nodeCollection);
                    }
                    // The edited unit is selected again before the rename and modified-object
                    // events are raised.
                    SetSelectObject(unitNode);
                    // 更新フラグの変更、OBJECT名称の変更
                    ChangeObjectName(prevSCObject, beforSCObject, targetNode);

                    SCObjectEventArgs args = new SCObjectEventArgs();
                    // The modified objects are announced to the handler. A nonzero ErrorCode
                    // aborts the method through the catch.
                    args.AddObjects(GetSCObjects(nodeCollection), OperationType.Modified);

                    // ThrowEvent
                    OnGetObjectsEvent(args);
                    if (args.ErrorCode != 0)
                    {
                        throw new syroBex.Navigator.Config.NVException.ExternalNotifyException(args.ErrorCode, 24840);
                    }

                    // The image size is recomputed from the SCObject and the property change is
                    // applied to the shape. Only then is the diagram invalidated so it repaints
                    // the new size.
                    targetNode.BizService.ImageSizeBySCObject();
                    targetNode.BizService.ChangeProperty();

                    configDiagram.Invalidate(true);

                    // Once the diagram has been invalidated, the updated-node state and the
                    // network configuration window are refreshed.
                    ModUpdateNodes();

                    UpdateNetworkConfigWindow();

                    // Undo/Redoバッファ記録終了
                    m_UndoRedoManager.End();
                }
                // Reached on success and also after a cancelled dialog; in both cases the method
                // returns 0.
                nErr = 0;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                nErr = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25100, 1);
            }
            return nErr;
        }


        /// <summary>
        /// リンクファイルプロパティの更新
        /// </summary>
        /// <param name="updateNode">更新対象のNode</param>
        /// <param name="bRetry">Retryすべきか</param>
        private void UpdatePropertyLinkFileInfo(Node updateNode, out bool bRetry)
        {
            // The out parameter must be assigned before any return, so it defaults to "no retry".
            bRetry = false;
            if (updateNode == null)
            {
                throw new ArgumentException();
            }

            SCObject objectNode = GetSCObject(updateNode);

            // Only UILINK and ILINK parts carry a link-file check. Every other type returns
            // without retry.
            if (IsEqualObjectType(updateNode, ObjectType.UILINK) == false && IsEqualObjectType(updateNode, ObjectType.ILINK) == false)
            {
                return;
            }

            SCPropertyLinkFileInfo linkfileProperty = objectNode.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;
            if (linkfileProperty == null)
            {
                return;
            }
            //リンクファイルプロパティを入力セットを復元を安全にするために保存しておく。
            //testread.mdc⑩ 汎用の挿入単位ユニットの挿入直後でリンクファイルソフトウェアの確認許可を求めて、Retryを押したあとで、その後に単位一覧をクリックすると強制終了に
            //なる不具合の修正
            string wkLinkFilePath = linkfileProperty.LinkFilePath;
            // Keeps the three link-file values so the catch below can restore them if
            // GetLinkFileProperty fails partway.
            bool wkImportFlg = linkfileProperty.ImportFlg;
            string wkWsLinkFilePath = linkfileProperty.WsLinkFilePath;

            //リンクファイルプロパティの準備
            //新規ILINKに限ってはリンクファイルプロパティの準備
            if (
                (IsEqualObjectType(updateNode, ObjectType.ILINK) == true) &&
                (linkfileProperty.LinkFilePath == string.Empty)
               )
            {
                // A new ILINK part with no link path yet only has its WsLinkFilePath emptied. It
                // returns without retry, so the dialog loop in OpenDialog ends.
                linkfileProperty.WsLinkFilePath = string.Empty;
                return;
            }

            try
            {
                // Only ExternalNotifyException is handled here: the saved values are restored, the
                // message is shown and a retry is requested. Any other exception passes up to the
                // caller's catch.
                bRetry = GetLinkFileProperty(updateNode, linkfileProperty);
            }
            catch (ExternalNotifyException ex)
            {
                (linkfileProperty as SCPropertyLinkFileInfo).LinkFilePath = wkLinkFilePath;
                (linkfileProperty as SCPropertyLinkFileInfo).ImportFlg = wkImportFlg;
                (linkfileProperty as SCPropertyLinkFileInfo).WsLinkFilePath = wkWsLinkFilePath;

                DataManager.ErrorMessageManager.ShowErrorMessage(ex, 1);
                bRetry = true;        // Retryすべきである。
            }
        }


        /// <summary>
        /// LinkFilePropertyの任意パスLink時の情報取得
        /// </summary>
        /// <param name="node">対象のNode</param>
        /// <returns>Retryすべきか</returns>
        protected bool GetLinkFileProperty(Node node, SCPropertyLinkFileInfo linkFileProperty)
        {
            var bRetry = false;
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // The SCObject is needed only on the import branch, where it travels in the event
            // arguments.
            SCObject scObject = GetSCObject(node);

            linkFileProperty.LinkFilePath = linkFileProperty.LinkFilePath;
            linkFileProperty.ImportFlg = linkFileProperty.ImportFlg;
            // WsLinkFilePath is emptied before each check, so every pass through the dialog loop
            // starts it afresh.
            linkFileProperty.WsLinkFilePath = string.Empty;

            // リンクファイル登録、かつ、リンクファイル未選択時は、リンクファイル選択画面を
            // 起動し、リンクファイルの情報を取得する。
            if (linkFileProperty.ImportFlg == true && linkFileProperty.LinkFilePath != string.Empty)
            {
                // When import is on and a path is set, the link-file handler is asked to process
                // the file. An ErrorCode of 1 is reported as 13064; any other nonzero code is
                // passed through unchanged. Both cases become an ExternalNotifyException that
                // UpdatePropertyLinkFileInfo catches.
                AppEventArgs eve = new AppEventArgs();
                eve.AppMode = AppEventArgs.AppType.GetLinkFileProc;
                eve.ScObject = scObject;

                // ThrowEvent
                OnGetLinkFilePathEvent(eve);
                if (eve.ErrorCode != 0)
                {
                    if (eve.ErrorCode == 1)
                    {
                        //testread.mdc⑥ 挿入単位ユニットのリンク行き先の指定中にキャンセルボタンを押したら強制終了する不具合を修正
                        throw new ExternalNotifyException(13064, 24841);
                    }
                    else
                    {
                        throw new ExternalNotifyException(eve.ErrorCode, 24841);
                    }
                }
            }
            else
            {
                //リンクファイルパスが入力されていたら存在チェックを行う。
                string tmpLinkFilePath = linkFileProperty.LinkFilePath.Trim();
                // Otherwise the trimmed path is checked only when it is not empty, so a path of
                // spaces skips the check and returns false. A path whose folder exists but whose
                // file does not sets retry and shows 4102 with the untrimmed path.
                if (!string.Empty.Equals(tmpLinkFilePath))
                {
                    try
                    {
                        // Path.GetDirectoryName can throw PathTooLongException for an over-long
                        // path. That case is caught below and also leads to a retry.
                        if (Directory.Exists(Path.GetDirectoryName(tmpLinkFilePath)) == false || File.Exists(tmpLinkFilePath) == false)
                        {
                            bRetry = true;        // Retryすべきである。
                            //メッセージ　'{0}'
                            DataManager.ErrorMessageManager.ShowErrorMessageBox(4102, linkFileProperty.LinkFilePath);
                        }
                    }
                    catch (PathTooLongException e)
                    {
                        bRetry = true;        // Retryすべきである。
                        TraceLog.LogPrint(e);
                        DataManager.ErrorMessageManager.ShowErrorMessageBox(13060);
                    }
                }
            }
            return bRetry;
        }


        /// <summary>
        /// プロパティダイアログの表示
        /// </summary>
        /// <param name="node">Node(フックしたNode)</param>
        private int OpenDialog(Node node)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            bool bRetry = false;

            // The SCObject reference is taken once. Inside the loop, GetObject supplies the
            // current object for the name comparison.
            SCObject scObject = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;

            SCObject prevSCObject = null;

            // A snapshot is taken only for UILINK, ILINK and EASLINKUNIT parts. For all other
            // parts prevSCObject stays null, which both CancelProperty and the finally block
            // handle.
            if (
                (IsEqualObjectType(node, ObjectType.UILINK) == true) ||
                (IsEqualObjectType(node, ObjectType.ILINK) == true) ||
                 IsEqualObjectType(node, ObjectType.EASLINKUNIT) == true
               )
            {
                prevSCObject = (SCObject)scObject.Clone();
            }

            DialogEventArgs dialogEventArgs = new DialogEventArgs();
            try
            {
                dialogEventArgs.RequestType = DialogEventArgs.DialogType.PropertyDialog;
                dialogEventArgs.AddObject(scObject, OperationType.EDELETE);
                // The dialog is raised repeatedly with the same arguments object. The loop stops
                // on cancel (code 2), on a throw for code 1, when the part is not a link type, or
                // when the link check needs no retry.
                while (true)
                {
                    // イベント発生 
                    OnOpenDialogRequestEvent(dialogEventArgs);

                    if (dialogEventArgs.ErrorCode == 2)
                    {
                        // Cancelling puts the snapshot back and leaves the loop, so the method
                        // returns 2.
                        CancelProperty(node, prevSCObject);
                        break;
                    }
                    else if (dialogEventArgs.ErrorCode == 1)
                    {
                        throw new ExternalNotifyException(dialogEventArgs.ErrorCode, 24838);
                    }

                    // USERUNITは連結できるユニットが変わる変わる可能性があるので
                    // 確認処理をする
                    SCObject currentScObject = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                    // For an EASLINKUNIT the snapshot exists, so its name can be compared. A
                    // changed name raises a connection update. If that fails, message 4116 is
                    // shown with the unit-kind text and the dialog opens again.
                    if (IsEqualObjectType(node, ObjectType.EASLINKUNIT) == true)
                    {
                        if (currentScObject.ObjectName != prevSCObject.ObjectName)
                        {
                            ObjectID unitConfigId = ((SCASLINKUnitConfig)currentScObject).UnitConfigID;

                            ChangeUnitConfigEventArgs eve = new ChangeUnitConfigEventArgs();

                            eve.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.Added;
                            eve.AddObject(currentScObject);
                            eve.AddObject(unitConfigId, currentScObject.ObjectName);

                            // ThrowEvent
                            OnUpdateConnectionEvent(eve);
                            if (eve.ErrorCode != 0)
                            {
                                List<string> args = new List<string>();
                                string strOb = MSGResources.IDS_UNITKIND_ASLINKUNIT;
                                args.Add(strOb);
                                DataManager.ErrorMessageManager.ShowErrorMessageBox(4116, args);
                                continue;
                            }
                        }
                    }
                    // Non-link parts need no file check and leave the loop after one accepted
                    // dialog.
                    if (IsEqualObjectType(node, ObjectType.UILINK) == false && IsEqualObjectType(node, ObjectType.ILINK) == false)
                    {
                        break;
                    }

                    if (IsEqualObjectType(node, ObjectType.ILINK) == true)
                    {
                        // An ILINK part with import switched on but no path selected shows 13064
                        // and reopens the dialog without running the file check.
                        SCPropertyLinkFileInfo linkfileProperty = scObject.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;

                        //追加：対象ファイルCheckを行わない場合、Previewを表示させるリンクファイルを「指定ファイルを表示する」起動時、
                        //      対象ファイルを指定せずAddNewを行うと Previewで左↓の半球状にキャンセルしても先へ進んでしまう
                        if (linkfileProperty != null && linkfileProperty.ImportFlg == true && linkfileProperty.LinkFilePath == string.Empty)
                        {
                            DataManager.ErrorMessageManager.ShowErrorMessageBox(13064);
                            continue;
                        }
                    }

                    // Runs the link-file check. A retry result sends the loop back to the dialog.
                    UpdatePropertyLinkFileInfo(node, out bRetry);
                    if (bRetry == false)
                    {
                        break;    //エラー発生しない場合は、ループを抜ける
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including the throw for ErrorCode 1, so the
                // snapshot is disposed in every case.
                if (prevSCObject != null)
                {
                    (prevSCObject as IDisposable).Dispose();
                }
            }
            // Returns the code left by the last dialog round. The caller treats only 2 as a
            // cancel.
            return dialogEventArgs.ErrorCode;
        }

        /// <summary>
        /// プロパティの名称変更
        /// </summary>
        /// <param name="beforeSCObject">変更前のSCObject</param>
        /// <param name="currentSCObject">変更後のSCObject</param>
        /// <param name="partsShape">対象 Assert !null</param>
        private void ChangeObjectName(SCObject beforeSCObject, SCObject currentSCObject, IBaseShapeIF partsShape)
        {
            // Both objects are required. partsShape is used without a null check.
            if ((beforeSCObject == null) || (currentSCObject == null))
            {
                throw new ArgumentNullException();
            }

            // SCObjectの名前が変わっていなかったら何もしない
            if (currentSCObject.ObjectName == beforeSCObject.ObjectName)
            {
                // An unchanged name returns before any rename or view event is raised.
                return;
            }

            // グラフィック情報用のProject名取得出来たら更新にかける
            string projectName = string.Empty;
            // Only GOT units, baseless CPU units and FCPU parts supply a project name. For all
            // other types projectName stays empty and the rename event is skipped.
            if (IsEqualObjectType(currentSCObject, ObjectType.EGOTUNIT) == true)
            {
                projectName = ((SCGOTUnit)currentSCObject).ProjectName.ToString();
            }
            else if (IsEqualObjectType(currentSCObject, ObjectType.EBASELESSCPUUNIT) == true)
            {
                projectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
            }
            else if (IsEqualObjectType(currentSCObject, ObjectType.FCPU) == true)
            {
                projectName = ((SCBaselessCPUUnit)currentSCObject).ProjectName.ToString();
            }

            if (projectName != string.Empty)
            {
                // プロジェクト更新済みに設定
                RenameObjectEventArgs eve = new RenameObjectEventArgs();
                // The rename event carries only the ObjectID of the edited object.
                eve.ObjectID = currentSCObject.ObjectID;

                // ThrowEvent
                OnRenameObjectEvent(eve);
                if (eve.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(eve.ErrorCode, 24839);
                }
            }

            // システム構成ビューの名称更新
            IAffectedOtherConfig iCommand = partsShape.BizService as IAffectedOtherConfig;
            // A BizService that implements IAffectedOtherConfig can name a unit configuration. A
            // default-constructed ObjectID counts as no configuration, so only a real ID triggers
            // the system configuration view update.
            if (iCommand != null)
            {
                ConfigInfo configInfo = iCommand.GetConfigInfo();
                if ((configInfo != null) &&
                    (configInfo.UnitConfigID != null) &&
                    (new ObjectID().Equals(configInfo.UnitConfigID) == false)
                    )
                {
                    ObjectIdListEventArgs e = new ObjectIdListEventArgs();
                    // Whether the view buffer is cleared depends on the shape, as decided by
                    // IsClearBuffer.
                    e.IsClearBuffer = IsClearBuffer(partsShape);
                    e.ObjectIdList.Add(configInfo.UnitConfigID);

                    // ThrowEvent
                    OnUpdateSystemConfigWindowEvent(e);
                }
            }

            // Ethernetユニット ネットワーク関係設定ビューの更新
            SCPropertyExtend propertyExtend = currentSCObject.GetPropertyInfo(PropertyType.EPROPERTYEXTEND) as SCPropertyExtend;
            // Each of the three unit kinds with a nonzero ID adds its configuration ID to one
            // shared argument object, and the event is raised once. For example, an Ethernet ID of
            // 3 with CCIE Field and Basic IDs of 0 gives a list with one entry.
            if (propertyExtend != null)
            {
                uint unitId = 0;

                ObjectIdListEventArgs eve = new ObjectIdListEventArgs();

                // ETHERNETユニット
                unitId = propertyExtend.GetEthernetUnitID();
                if (unitId != 0)
                {
                    // The ConfigInfo is built only to read its UnitConfigID for the list.
                    ConfigInfo info = new ConfigInfo(propertyExtend.GetEthernetConfigID(), unitId);
                    eve.IsClearBuffer = true;//ClearBufferを制御しないならば、ユニットの上のGOTを選択させないとネットワーク構成ウィンドウのGOT属性が更新されない。 
                    eve.ObjectIdList.Add(info.UnitConfigID);
                }

                // CCIE Field ユニット
                unitId = propertyExtend.GetCCIEFieldUnitID();
                if (unitId != 0)
                {
                    ConfigInfo info = new ConfigInfo(propertyExtend.GetCCIEFieldConfigID(), unitId);
                    eve.IsClearBuffer = true;//ClearBufferを制御しないならば、ユニットの上のGOTを選択させないとネットワーク構成ウィンドウのGOT属性が更新されない。 
                    eve.ObjectIdList.Add(info.UnitConfigID);
                }

                // CCIE Field Basicユニット
                unitId = propertyExtend.GetCCIEFBasicUnitID();
                if (unitId != 0)
                {
                    ConfigInfo info = new ConfigInfo(propertyExtend.GetCCIEFBasicConfigID(), unitId);
                    eve.IsClearBuffer = true;//ClearBufferを制御しないならば、ユニットの上のGOTを選択させないとネットワーク構成ウィンドウのGOT属性が更新されない。 
                    eve.ObjectIdList.Add(info.UnitConfigID);
                }

                // If none of the three IDs is set, no event is raised.
                if (0 < eve.ObjectIdList.Count)
                {
                    // ThrowEvent
                    OnUpdateSystemConfigWindowEvent(eve);
                }
            }
        }

        /// <summary>
        /// プロパティの取り消し
        /// </summary>
        /// <param name="node">対象 Assert !null</param>
        /// <param name="prevSCObject">もとのプロパティ</param>
        private void CancelLinkFileProperty(Node node, SCObject prevSCObject)
        {
            // Restores the name, the three comments and the three link-file values from the
            // snapshot into the live object in place, unlike CancelProperty, which swaps the
            // reference. Both objects are expected to carry a link-file property.
            SCObject setProperty = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
            // スタンダードプロパティの設定
            setProperty.ObjectName = prevSCObject.ObjectName;
            setProperty.Comment1 = prevSCObject.Comment1;
            setProperty.Comment2 = prevSCObject.Comment2;
            setProperty.Comment3 = prevSCObject.Comment3;

            #region ***** リンクファイルの取消 *****

            SCPropertyLinkFileInfo linkFileProperty = setProperty.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;
            SCPropertyLinkFileInfo prevLinkFileProperty = prevSCObject.GetPropertyInfo(PropertyType.EPROPERTYLINKFILEINFO) as SCPropertyLinkFileInfo;
            linkFileProperty.LinkFilePath = prevLinkFileProperty.LinkFilePath;
            linkFileProperty.ImportFlg = prevLinkFileProperty.ImportFlg;
            linkFileProperty.WsLinkFilePath = prevLinkFileProperty.WsLinkFilePath;
            #endregion
        }



        /// <summary>
        /// プロパティの取り消し
        /// </summary>
        /// <param name="node">対象 Assert !null</param>
        /// <param name="prevSCObject">もとのプロパティ</param>
        private void CancelGeneralUnitProperty(Node node, SCGeneralUnit prevSCObject)
        {
            // The link-file fields and the standard properties are restored first, through
            // CancelLinkFileProperty. The general-unit fields follow.
            SCGeneralUnit setProperty = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject as SCGeneralUnit;
            CancelLinkFileProperty(node, prevSCObject);

            #region ***** 汎用プロパティの取消 *****
            // 画像の設定
            if (prevSCObject.Bitmap != null)
            {
                // The bitmap is cloned, so the live object does not share a Bitmap instance with
                // the snapshot. A snapshot without a bitmap leaves the live object without one.
                setProperty.Bitmap = (Bitmap)prevSCObject.Bitmap.Clone();
            }
            else
            {
                setProperty.Bitmap = null;
            }

            //汎用ユニットのXY座標 linkとは関係ないけど、キャンセルが発動した際にXY座標がキャンセル前に戻ることにならないと
            //キャンセル押す時、XY座標がCloneによって更新(prevSCObjectが0になってる)されている。
            //リンクファイル生成xmlが異常になり、サムネイルが非表示になる不具合が発生した修正
            setProperty.ObjectPoint = prevSCObject.ObjectPoint;
            setProperty.ObjectSize = prevSCObject.ObjectSize;
            #endregion
        }

        /// <summary>
        /// ユニットプロパティ関連の更新
        /// </summary>
        /// <param name="nodeCollection"></param>
        protected void ModifyObjectsInfinity(NodeCollection nodeCollection)
        {
            // A null collection throws, and an empty one raises no event.
            if (nodeCollection == null)
            {
                throw new ArgumentNullException();
            }

            if (nodeCollection.Count > 0)
            {
                SCObjectEventArgs eve = new SCObjectEventArgs();

                // The objects are sent with OperationType.EDELETE and buffer clearing on. Error
                // code 13065 is accepted along with 0; any other nonzero code throws.
                eve.AddObjects(GetSCObjects(nodeCollection), OperationType.EDELETE);
                eve.IsClearBuffer = true;

                // ThrowEvent
                OnModObjectsEvent(eve);
                if (eve.ErrorCode != 0 && eve.ErrorCode != 13065)
                {
                    throw new ExternalNotifyException(eve.ErrorCode, 24835);
                }
            }
        }
        #endregion
    }
}
