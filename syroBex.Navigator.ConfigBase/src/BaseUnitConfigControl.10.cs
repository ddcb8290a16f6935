/*
 * Widens a diagram copy selection to related nodes, redraws transmission-line colors, handles
 * zoom, and declares the notifications this control raises to its host screen. CopyToEXE starts
 * from the controller's live selection, collects related node groups through BaseUtilities, and
 * adds the missing ones to that same selection. GetAttachNodes and SetAttachNodeSide walk
 * side-attached units, keeping only those already in a given set. Color and zoom changes push
 * values through DataManager, and the public entry points return 0 on success or the error
 * manager's result on failure. Many events have a matching On... raiser that invokes them only
 * when a handler is attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.ConfigBase {
    #region Class
    /// <summary>ユニットコンフィグ画面for ELVIVIA iQ Edit
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, IBaseExternalNotify,
        IBaseMenuExternalNotify, IBaseEventExternalNotify {
        #region Copy&Paste
        /// <summary>クリップボードにコピーする
        /// </summary>
        /// <returns>クリップボードにコピーされたオブジェクト</returns>
        protected virtual NodeCollection CopyToEXE() {
            // This is the controller's live selection list. It is read here and later extended in
            // place, so copying can change what is visibly selected.
            var srcNodeCol = configDiagram.Controller.SelectionList;
            // Return value. It stays empty unless the selection is actually widened, in which case
            // it holds the selection as it was before widening.
            var dummyCol = new NodeCollection();
            // Gathers the related node groups of the selected nodes, in sorted order, before they
            // are compared with the current selection.
            BaseNodeCollection selectNodes = new BaseNodeCollection();

            foreach (Node node in srcNodeCol) {
                if (node != null) {
                    var checkNode = node;
                    // A selected text label stands in for its paired node, so selecting only the
                    // label still pulls in the group of the node it belongs to.
                    if (node is BaseText text) {
                        checkNode = text.Pair;
                    }

                    // The Contains check only covers the starting node. Nodes returned by
                    // GetTrinityNodes are appended without a duplicate check, so the same node can
                    // appear twice if two groups share it.
                    if (IsTrinity(checkNode) && !selectNodes.Contains(checkNode)) {
                        selectNodes.Add(checkNode);
                        // The false argument is passed through unchanged. The returned nodes are
                        // the other members of checkNode's group.
                        var addNodes = new BaseUtilities().GetTrinityNodes(checkNode, false);
                        selectNodes.AddRange(addNodes);

                        //ソート
                        IComparer comparer = new SCObjectCompareUnit();
                        // Sorting happens after every addition, so the collection is always in
                        // SCObjectCompareUnit order when the loop ends.
                        selectNodes.Sort(comparer);
                    }
                }
            }

            // Nothing selected belongs to a group, so the selection is left alone and the empty
            // collection tells the caller nothing was widened.
            if (selectNodes.Count < 1) {
                return dummyCol;
            }
            //既に選択されている物はインテリジェント機能実施の実施有無に関わらず操作対象とする
            for (int i = 0; i < selectNodes.Count; i++) {
                Node node = selectNodes[i];
                if (node != null) {
                    if (srcNodeCol.Contains(node)) {
                        selectNodes.Remove(node);
                        // Remove shifts later items down by one, so the index is stepped back to
                        // examine the item that moved into slot i.
                        i--;
                    }
                }
            }

            // Example: the selection is [T, B], where label T pairs with A, and A's group is A, B,
            // C. Then selectNodes is [A, B, C], B is removed, A and C are appended to the
            // selection, and [T, B] is returned.
            if (selectNodes.Count >= 1) {
                // Quiet mode is on while the selection is snapshotted and extended, so the two
                // list changes happen without per-change notifications.
                srcNodeCol.QuietMode = true;
                // Snapshot of the selection before the extra nodes are added. It is copied before
                // AddRange below, so it holds only the user's own picks.
                dummyCol.AddRange(srcNodeCol);
                srcNodeCol.AddRange(selectNodes);
                srcNodeCol.QuietMode = false;
            }
            return dummyCol;
        }

        /// <summary>
        /// Returns node followed by the chain of units attached to its left, then the chain
        /// attached to its right. Each chain stops at the first neighbour that is missing or not in
        /// selectNodes. Example: units L2-L1-N-R1-R2 with all but R2 in selectNodes give [N, L1,
        /// L2, R1].
        /// </summary>
        protected BaseNodeCollection GetAttachNodes(BaseBitmap node, BaseNodeCollection selectNodes) {
            BaseNodeCollection retNodes = new BaseNodeCollection();
            // The starting node is always first and is included even when it is not in
            // selectNodes.
            retNodes.Add(node);

            BaseNodeCollection left = new BaseNodeCollection();
            // Left and right are gathered into separate lists so that every left neighbour comes
            // before every right neighbour in the result.
            SetAttachNodeSide(node, UnitSide.Left, selectNodes, left);

            BaseNodeCollection right = new BaseNodeCollection();
            SetAttachNodeSide(node, UnitSide.Right, selectNodes, right);

            retNodes.AddRange(left);
            retNodes.AddRange(right);
            return retNodes;
        }

        /// <summary>
        /// Recursively follows GetAttachedNode in one direction, appending each neighbour that is
        /// in selectNodes. node must be a BaseBitmap, and each neighbour found is passed back in as
        /// the next node. Recursion depth equals the length of the chain walked.
        /// </summary>
        protected void SetAttachNodeSide(Node node, UnitSide unitSide, BaseNodeCollection selectNodes, BaseNodeCollection attachNodes) {
            var tmpNode = (node as BaseBitmap).GetAttachedNode(unitSide);

            // Stopping at the first neighbour outside selectNodes keeps the result contiguous. A
            // selected unit beyond an unselected one is never reached.
            if (tmpNode != null && selectNodes.Contains(tmpNode)) {
                attachNodes.Add(tmpNode);
                SetAttachNodeSide(tmpNode, unitSide, selectNodes, attachNodes);
            }
        }
        #endregion Copy&Paste

        #region 伝送色変更
        /// <summary>伝送線の色の更新
        /// </summary>
        /// <param name="colorList">変更対象の色情報のリスト</param>
        /// <returns>処理結果</returns>
        public virtual int UpdateColorInfo(List<ColorInfo> colorList) {
            // Starts as failure (1). It is set to 0 only after every node has been told to
            // recolor.
            int rtn = 1;

            try {
                // A null list raises a parameter exception. The outer catch handles it, so the
                // caller gets the error manager's result instead of an exception.
                if (colorList == null) {
                    throw new ExternalNotifyParameterException();
                }
                try {
                    // Update batching on the model. The inner finally always ends it, even when
                    // storing colors or recoloring a node throws, so the model is never left in
                    // update mode.
                    configModel.BeginUpdate();

                    //色情報を設定（オンラインモードを除くアプリでは全てDefault値が設定される）
                    DataManager.SetColorInfo(colorList);

                    //変更後の色情報をモデルに設定する。
                    InitializeDiagramColor();

                    //上記の結果diagram側で色反映済みだが、各フレームは伝送線の
                    //影響を受けず内部を空にしてしまったり変化後の新しい状態で
                    //どのように変化したらよいかを認識できないため、
                    //ここで画面を書き換えるように伝える
                    foreach (Node node in configModel.Nodes) {
                        (node as IBaseShapeIF).BizService.ChangeColor();
                    }

                    // Reached only if the color store, the diagram recolor and every per-node
                    // ChangeColor succeeded.
                    rtn = 0;
                } finally {
                    configModel.EndUpdate();
                }
            } catch (Exception ex) {
                TraceLog.LogPrint(ex);
                // The exception and this method's own message code go to the error manager, and
                // its result becomes the return value.
                rtn = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25097, 0);
            } finally {
                // Refresh runs on success and on failure, including the null-list case, so the
                // control is always repainted afterwards.
                Refresh();
            }

            return rtn;
        }
        #endregion

        #region ズーム
        /// <summary>ズーム率を25%～150%の範囲で操作できる
        /// </summary>
        /// <param name="fZoom">ズーム率</param>
        /// <returns>処理結果</returns>
        public virtual int Zoom(float fZoom) {
            // Starts as failure (1). It becomes 0 once clamping and any needed update finish
            // without throwing, including when no change was needed.
            int nRtn = 1;
            try {
                //=================================
                // 25～150の範囲に丸める
                //=================================
                float fDst = AdjustZoom(fZoom);
                // Only the integer parts are compared. A request of 100.9 while the view shows
                // 100.2 counts as unchanged, and nothing is set or stored. Example: Zoom(200) is
                // clamped to 150, and if the view is already at 150 the method just returns 0.
                if ((int)configDiagram.View.Magnification != (int)fDst) {
                    //=================================
                    // 現在のズーム率より変更されていたら
                    //=================================
                    // ズーム率を設定する
                    configDiagram.View.Magnification = fDst;

                    //=================================
                    // ズーム率をデータベースに反映する
                    //=================================
                    DataManager.SetZoom(configDiagram.View.Magnification);

                    // Scrollbar visibility is recomputed only when the magnification actually
                    // changed, because the visible extent depends on it.
                    ScrollBarVisible();
                }

                // Success is reported whether or not the magnification was changed.
                nRtn = 0;
            } catch (Exception ex) {
                TraceLog.LogPrint(ex);
                // This path uses configModel's error manager rather than DataManager's. The shown
                // result is returned to the caller.
                nRtn = configModel.ErrorManager.ShowExceptionMessage(ex, 25111, 0);
            }
            return nRtn;
        }

        /// <summary>ズーム率を25%～150%の範囲で表示する
        /// </summary>
        /// <param name="fZoom">ズーム率</param>
        protected void SetZoom(float fZoom) {
            //=================================
            // 25～150の範囲に丸める
            //=================================
            float fDst = AdjustZoom(fZoom);

            //=================================
            // 画面に反映する
            //=================================
            // ズーム率を設定する
            configDiagram.View.Magnification = fDst;

            //=================================
            // ズーム率をデータベースに反映する
            //=================================
            DataManager.SetZoom(configDiagram.View.Magnification);

            // SetZoom has no try/catch, unlike Zoom. It always writes the clamped value, even if
            // it matches the current one, and any exception goes to its caller.
            ScrollBarVisible();
        }

        /// <summary>ズーム率を25%～150%の範囲に調整する
        /// </summary>
        /// <param name="fZoom">ズーム率</param>
        /// <returns>調整後のズーム率</returns>
        protected virtual float AdjustZoom(float fZoom) {
            // Values from 25 to 150 inclusive pass through unchanged. NaN also passes through,
            // since both comparisons below are false for it.
            float fDst = fZoom;
            //=================================
            // 25～150の範囲に丸める
            //=================================
            if (fZoom < 25) {
                // Example: 12.5 becomes 25.
                fDst = 25;
            } else if (fZoom > 150) {
                // Example: 175 becomes 150.
                fDst = 150;
            }
            return fDst;
        }

        /// <summary>ズーム率を10%上げる（上限150%）
        /// </summary>
        protected virtual void ZoomUp() {
            // Steps from the view's current magnification, not from the stored value.
            float fZoom = configDiagram.View.Magnification;
            fZoom += 10;
            // Example: 145 + 10 = 155, which SetZoom clamps to 150. Repeated zoom-ups therefore
            // settle at the upper bound.
            SetZoom(fZoom);
        }

        /// <summary>ズーム率を10%下げる（下限25%）
        /// </summary>
        protected virtual void ZoomDown() {
            // Reads the live view value, so steps follow any zoom already applied.
            float fZoom = configDiagram.View.Magnification;
            fZoom -= 10;
            // Example: 30 - 10 = 20, which SetZoom clamps to 25.
            SetZoom(fZoom);
        }

        /// <summary>記録したズーム率を取得する。
        /// 記録したズーム率がなければ100%を返す
        /// </summary>
        /// <returns>ズーム率</returns>
        private float AdjustZoom() {
            // Default used when there is no data property, when it is not a SystemConfigProperty,
            // or when the stored zoom is out of range.
            float fZoom = 100;

            //=================================
            // システムコンフィグ情報を取得する
            //=================================
            DataProperty dataProp = DataManager.GetDataProperty();
            // The stored zoom is used only if the data property exists and its ProperProperty is a
            // SystemConfigProperty.
            if (dataProp != null) {
                //=================================
                // シートオブジェクトに記録されている
                // ズーム率を取得できたら
                //=================================
                if ((dataProp.ProperProperty is SystemConfigProperty prop)
                    && prop.Zoom >= 25 && prop.Zoom <= 150) {
                    // An out-of-range stored value is not clamped but replaced by the default. A
                    // stored 200 yields 100, not 150, unlike the parameterised AdjustZoom
                    // overload.
                    fZoom = prop.Zoom;
                }
            }
            return fZoom;
        }
        #endregion

        #region iQ-EditのUnitConfigに保存されることを

        #region イベント
        /// <summary>オブジェクトを追加時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> AddObjectsEvent;
        /// <summary>オブジェクトをコピー時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> CopyObjectsEvent;
        /// <summary>オブジェクトを削除時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> DeleteObjectsEvent;
        /// <summary>オブジェクトを更新時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> ModObjectsEvent;
        /// <summary>オブジェクトを取得時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> GetObjectsEvent;
        /// <summary>オブジェクトを選択時発生する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> SelectsObjectEvent;
        /// <summary>フォーカスオブジェクトのID取得時発生する
        /// </summary>
        public event EventHandler<SCIDEventArgs> GetObjectIDEvent;
        /// <summary>結合するユニット種別と結合先のユニット種別か判定する時発生
        /// </summary>
        public event EventHandler<CheckJoinUnitEventArgs> CheckJoinUnitEvent {
            // Empty add and remove accessors discard every handler, so subscribing to
            // CheckJoinUnitEvent has no effect and nothing is ever invoked through it.
            add { }
            remove { }
        }
        /// <summary>親画面に対する要求を伝える
        /// </summary>
        public event EventHandler<DialogEventArgs> OpenDialogRequestEvent;
        /// <summary>親画面でのプロジェクトを開くイベント
        /// </summary>
        public event EventHandler<AppEventArgs> OpenProjectEvent;
        /// <summary>IEC-CPU、PLC CPU-Q–CPU、PLC CPU-L-CPU/NW-CPUのいずれかに接続が変わった場合通知するイベント
        /// </summary>
        public event EventHandler<ChangeConnectionEventArgs> ChangeConnectionEvent;
        /// <summary>更新フラグを設定する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> SetUpdateFlgEvent;
        /// <summary>リンクファイルのパスのゲッターイベント
        /// </summary>
        public event EventHandler<AppEventArgs> GetLinkFilePathEvent;
        /// <summary>アサインプロジェクトイベント
        /// </summary>
        public event EventHandler<AssignProjectsEventArgs> AssignProjectsEvent;
        /// <summary>オブジェクト名変更イベント
        /// </summary>
        public event EventHandler<RenameObjectEventArgs> RenameObjectEvent;
        /// <summary>IO点数自動設定情報のゲッターイベント
        /// </summary>
        public event EventHandler<GetIOPointOfAutoSettingEventArgs> GetIOPointOfAutoSettingEvent;
        /// <summary>伝送できる設定相手を取得する
        /// </summary>
        public event EventHandler<GetSerialConnectObjectIDEventArgs> GetSerialConnectObjectIDEvent;
        /// <summary>伝送できる設定相手を取得する。しかも条件に合わせてオブジェクト選択状態にする
        /// </summary>
        public event EventHandler<ChangeConnectionEventArgs> NetworkConnectionEvent;
        /// <summary>ポップアップメニューを表示するイベント
        /// </summary>
        public event EventHandler<OpenContextMenuEventArgs> OpenContextMenuEvent;
        /// <summary>伝送線シートタブが増減した時に発生するイベント
        /// </summary>
        public event EventHandler<ExternalEventArgs> ChangeEffectsObjectCountEvent;
        /// <summary>アクティブツールの解除を伝える
        /// </summary>
        public event EventHandler<ExternalEventArgs> CancelActiveToolEvent;
        /// <summary>接続変更できるか判定を依頼する
        /// </summary>
        public event EventHandler<CheckConnectionEventArgs> CheckConnectionEvent;
        /// <summary>オブジェクト数の上限超過を判定する
        /// </summary>
        public event EventHandler<CheckObjectCountOverEventArgs> CheckObjectCountOverEvent;
        /// <summary>アクティブになったことを通知する
        /// </summary>
        public event EventHandler<ExternalEventArgs> ActiveWindowEvent;
        /// <summary>バッファリングを開始する
        /// </summary>
        public event EventHandler<BufferingEventArgs> BeginBufferingEvent;
        /// <summary>バッファリングを終了する
        /// </summary>
        public event EventHandler<BufferingEventArgs> EndBufferingEvent;
        /// <summary>取り消し可能状態を設定する
        /// </summary>
        public event EventHandler<UndoRedoStateEventArgs> CanUndoEvent;
        /// <summary>やり直し可能状態を設定する
        /// </summary>
        public event EventHandler<UndoRedoStateEventArgs> CanRedoEvent;
        /// <summary>取り消しイベントを処理開始する
        /// </summary>
        public event EventHandler<BufferGetterEventArgs> UndoBeginEvent;
        /// <summary>やりなおしイベントを処理開始する
        /// </summary>
        public event EventHandler<BufferGetterEventArgs> RedoBeginEvent;
        /// <summary>取り消しイベントを処理完了する
        /// </summary>
        public event EventHandler<ExternalEventArgs> UndoCompleteEvent;
        /// <summary>やりなおしイベントを処理完了する
        /// </summary>
        public event EventHandler<ExternalEventArgs> RedoCompleteEvent;
        /// <summary>イベント処理完了後画面を再表示する
        /// </summary>
        public event EventHandler<ExternalEventArgs> ReloadDiagramEvent;
        /// <summary>Zオーダー操作を実行する
        /// </summary>
        public event EventHandler<ZOrderSetterEventArgs> SetZOrderEvent;
        /// <summary>FXコンフィグレータ用の設定ファイルを作成するようにイベントを実行
        /// </summary>
        public event EventHandler<UnitTypeEventArgs> CreateFXConfiguratorSettingFileEvent {
            // As with CheckJoinUnitEvent, these accessors keep no handlers, so subscriptions to
            // this event are ignored.
            add { }
            remove { }
        }
        /// <summary>FXコンフィグレータバージョンを確認するようにイベントを実行
        /// </summary>
        public event EventHandler<UnitTypeEventArgs> CheckFXConfiguratorVersionEvent {
            // Accessors that store nothing. This event never has subscribers.
            add { }
            remove { }
        }
        /// <summary>結合するユニット種別とFXコンフィグレータ対象のユニット種別か判定する時発生
        /// </summary>
        public event EventHandler<CheckJoinUnitForFXEventArgs> CheckJoinUnitForFXEvent {
            // Empty accessors. Handlers added here are dropped and never called.
            add { }
            remove { }
        }
        /// <summary>親画面に対してコンフィグレータ表示要求を要求を伝えるイベント
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OpenConfigWindowEvent;
        /// <summary>親画面に対してシステムコンフィグ表示要求を要求を伝えるイベント
        /// </summary>
        public event EventHandler<ObjectIdListEventArgs> UpdateSystemConfigWindowEvent;
        /// <summary>コネクションを更新イベントを処理開始する
        /// </summary>
        public event EventHandler<ChangeUnitConfigEventArgs> UpdateConnectionEvent;
        /// <summary>データを検知しているか判定させるためのイベント
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> DitectConfigDataEvent;
        /// <summary>QnXコンフィグレータ設定情報を取得するイベント
        /// </summary>
        public event EventHandler<GetQnXConfigUnitInfoEventArgs> GetQnXConfigUnitInfoEvent;
        /// <summary>QnXコンフィグレータパラメータ情報を取得するイベント
        /// </summary>
        public event EventHandler<GetQnXConfigUnitParameterEventArgs> GetQnXConfigUnitParameterEvent;
        /// <summary>クリップボードのフォーマットを取得
        /// </summary>
        public event EventHandler<GetClipboardFormatEventArgs> GetClipboardFormatEvent;
        /// <summary>ユニット構成の全情報を取得する
        /// </summary>
        public event EventHandler<GetUnitListAllInfoEventArgs> GetUnitListAllInfoEvent;
        /// <summary>IO点数自動設定情報のゲッターイベントEX
        /// </summary>
        public event EventHandler<GetIOPointOfAutoSettingExEventArgs> GetIOPointOfAutoSettingExEvent;
        /// <summary>接続が変更されたグループを通知する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> ConnectionChangedGroupEvent;
        /// <summary>ユニット構成情報を取得して、親画面の更新を促す
        /// </summary>
        public event EventHandler<SCObjectEventArgs> UpdateUnitListEvent;
        /// <summary>全てのオブジェクトの状態を更新する
        /// </summary>
        public event EventHandler<ExternalEventArgs> ReloadAllObjectsEvent;
        /// <summary>パラメータ画面を開く
        /// </summary>
        public event EventHandler<ParameterEventArgs> OpenParameterWindowEvent;
        /// <summary>DataMateが閉じられる
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OnMateCloseEvent;

        /// <summary>DataMateのプロジェクト情報を取得
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> GetDataMatePropertyEvent;

        /// <summary>ネットワークコンフィグレーター更新
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> UpdateNetworkConfigWindowEvent;

        /// <summary>詳細設定画面を開く
        /// </summary>
        public event EventHandler<AppEventArgs> OpenDetailSettingEvent;

        /// <summary>ユニット変更イベントを親画面に通知
        /// </summary>
        public event EventHandler<UnitChangeEventArgs> UnitChangeEvent;
        /// <summary>オブジェクトの移動を親に通知する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> MoveObjectsEvent;
        /// <summary>ワークスペースツリーを更新する
        /// </summary>
        public event EventHandler<SCObjectEventArgs> UpdateWorkspaceTreeEvent;

        /// <summary>他システムのユニットパラメータ値を
        /// 自システムパラメータに設定する
        /// </summary>
        public event EventHandler<SetOtherParameterValueEventArgs> SetOtherParameterValueEvent;

        /// <summary>自システムのパラメータ値を他システムのユニットパラメータに
        /// 設定するために親画面に情報を依頼する
        /// </summary>
        public event EventHandler<GetOtherParameterValueEventArgs> GetOtherParameterValueEvent;

        /// <summary>ECADラベルを登録するために親画面に情報を依頼する
        /// </summary>
        public event EventHandler<SetECADLabelInfoEventArgs> SetECADLabelInfoEvent;

        /// <summary>ECADラベルを取得するために親画面に情報を依頼する
        /// </summary>
        public event EventHandler<GetECADLabelInfoEventArgs> GetECADLabelInfoEvent;

        /// <summary>端子台設定ウインドウの表示を親画面に依頼する
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OpenDialogForSelectPortConfigEvent;
        /// <summary>CCIEF用2ch端子台設定ウインドウの表示を親画面に依頼する
        /// </summary>
        public event EventHandler<ConfigInfoEventArgs> OpenDialogForCCIEFBasicSelectPortConfigEvent;

        /// <summary>システム構成の種類取得を親画面に依頼する
        /// </summary>
        /// <remarks>iQ Works専用</remarks>
        public event EventHandler<SystemConfigTypeEventArgs> GetSystemConfigTypeEvent;

        /// <summary>他システムアサイン画面を開くようにWorksに依頼する
        /// </summary>
        /// <remarks>iQ Works専用</remarks>
        public event EventHandler<ConfigInfoEventArgs> OpenAssignProjectEvent;
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Raiser pattern used by every On... method below: the event is invoked with this control
        /// as sender only when at least one handler is attached, and the caller's e instance is
        /// passed unchanged to each handler. This one is public, so code outside the control can
        /// raise AddObjectsEvent.
        /// </summary>
        public virtual void OnAddObjectsEvent(SCObjectEventArgs e) {
            if (AddObjectsEvent != null) {
                AddObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser, so code outside this class can also signal a copy.
        /// </summary>
        public virtual void OnCopyObjectsEvent(SCObjectEventArgs e) {
            if (CopyObjectsEvent != null) {
                CopyObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser for DeleteObjectsEvent. It does nothing when no handler is attached.
        /// </summary>
        public virtual void OnDeleteObjectsEvent(SCObjectEventArgs e) {
            if (DeleteObjectsEvent != null) {
                DeleteObjectsEvent(this, e);
            }
        }

        public virtual void OnModObjectsEvent(SCObjectEventArgs e) {
            if (ModObjectsEvent != null) {
                ModObjectsEvent(this, e);
            }
        }

        /// <summary>
        /// Protected raiser. Only this class and derived classes can raise GetObjectsEvent.
        /// </summary>
        protected virtual void OnGetObjectsEvent(SCObjectEventArgs e) {
            if (GetObjectsEvent != null) {
                GetObjectsEvent(this, e);
            }
        }

        protected virtual void OnSelectsObjectEvent(SCObjectEventArgs e) {
            if (SelectsObjectEvent != null) {
                SelectsObjectEvent(this, e);
            }
        }

        /// <summary>
        /// Handlers receive this same e instance, so values a handler sets on it are seen by the
        /// code that raised the event.
        /// </summary>
        protected virtual void OnGetObjectIDEvent(SCIDEventArgs e) {
            if (GetObjectIDEvent != null) {
                GetObjectIDEvent(this, e);
            }
        }

        protected virtual void OnOpenDialogRequestEvent(DialogEventArgs e) {
            if (OpenDialogRequestEvent != null) {
                OpenDialogRequestEvent(this, e);
            }
        }

        protected virtual void OnOpenProjectEvent(AppEventArgs e) {
            if (OpenProjectEvent != null) {
                OpenProjectEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser for ChangeConnectionEvent. NetworkConnectionEvent below uses the same args
        /// type through a separate raiser.
        /// </summary>
        public virtual void OnChangeConnectionEvent(ChangeConnectionEventArgs e) {
            if (ChangeConnectionEvent != null) {
                ChangeConnectionEvent(this, e);
            }
        }

        /// <summary>
        /// Protected raiser for the group connection-change notification.
        /// </summary>
        protected virtual void OnConnectionChangedGroupEvent(SCObjectEventArgs e) {
            if (ConnectionChangedGroupEvent != null) {
                ConnectionChangedGroupEvent(this, e);
            }
        }

        protected virtual void OnSetUpdateFlgEvent(SCObjectEventArgs e) {
            if (SetUpdateFlgEvent != null) {
                SetUpdateFlgEvent(this, e);
            }
        }

        protected virtual void OnGetLinkFilePathEvent(AppEventArgs e) {
            if (GetLinkFilePathEvent != null) {
                GetLinkFilePathEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser for AssignProjectsEvent. The args are passed through untouched.
        /// </summary>
        public virtual void OnAssignProjectsEvent(AssignProjectsEventArgs e) {
            if (AssignProjectsEvent != null) {
                AssignProjectsEvent(this, e);
            }
        }

        public virtual void OnRenameObjectEvent(RenameObjectEventArgs e) {
            if (RenameObjectEvent != null) {
                RenameObjectEvent(this, e);
            }
        }

        protected virtual void OnGetIOPointOfAutoSettingEvent(GetIOPointOfAutoSettingEventArgs e) {
            if (GetIOPointOfAutoSettingEvent != null) {
                GetIOPointOfAutoSettingEvent(this, e);
            }
        }

        protected virtual void OnGetSerialConnectObjectIDEvent(GetSerialConnectObjectIDEventArgs e) {
            if (GetSerialConnectObjectIDEvent != null) {
                GetSerialConnectObjectIDEvent(this, e);
            }
        }

        /// <summary>
        /// Shares ChangeConnectionEventArgs with OnChangeConnectionEvent but raises
        /// NetworkConnectionEvent, so each event has its own set of handlers.
        /// </summary>
        public virtual void OnNetworkConnectionEvent(ChangeConnectionEventArgs e) {
            if (NetworkConnectionEvent != null) {
                NetworkConnectionEvent(this, e);
            }
        }

        protected virtual void OnOpenContextMenuEvent(OpenContextMenuEventArgs e) {
            if (OpenContextMenuEvent != null) {
                OpenContextMenuEvent(this, e);
            }
        }

        /// <summary>
        /// Public, so code outside this class can report a change in the count of transmission-line
        /// sheet tabs.
        /// </summary>
        public virtual void OnChangeEffectsObjectCountEvent(ExternalEventArgs e) {
            if (ChangeEffectsObjectCountEvent != null) {
                ChangeEffectsObjectCountEvent(this, e);
            }
        }

        protected virtual void OnCancelActiveToolEvent(ExternalEventArgs e) {
            if (CancelActiveToolEvent != null) {
                CancelActiveToolEvent(this, e);
            }
        }

        protected virtual void OnCheckConnectionEvent(CheckConnectionEventArgs e) {
            if (CheckConnectionEvent != null) {
                CheckConnectionEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser for the object-count check. Any result handlers put on e stays on the
        /// caller's instance.
        /// </summary>
        public virtual void OnCheckObjectCountOverEvent(CheckObjectCountOverEventArgs e) {
            if (CheckObjectCountOverEvent != null) {
                CheckObjectCountOverEvent(this, e);
            }
        }

        protected virtual void OnActiveWindowEvent(ExternalEventArgs e) {
            if (ActiveWindowEvent != null) {
                ActiveWindowEvent(this, e);
            }
        }

        /// <summary>
        /// Begin and end buffering have separate public raisers. Callers pair them, since this
        /// class does not track whether buffering is open.
        /// </summary>
        public virtual void OnBeginBufferingEvent(BufferingEventArgs e) {
            if (BeginBufferingEvent != null) {
                BeginBufferingEvent(this, e);
            }
        }

        public virtual void OnEndBufferingEvent(BufferingEventArgs e) {
            if (EndBufferingEvent != null) {
                EndBufferingEvent(this, e);
            }
        }

        /// <summary>
        /// Undo and redo availability are reported through two separate events with the same args
        /// type.
        /// </summary>
        public virtual void OnCanUndoEvent(UndoRedoStateEventArgs e) {
            if (CanUndoEvent != null) {
                CanUndoEvent(this, e);
            }
        }

        public virtual void OnCanRedoEvent(UndoRedoStateEventArgs e) {
            if (CanRedoEvent != null) {
                CanRedoEvent(this, e);
            }
        }

        /// <summary>
        /// Begin and complete notifications for undo are separate events. Each raiser fires only
        /// its own.
        /// </summary>
        public virtual void OnUndoBeginEvent(BufferGetterEventArgs e) {
            if (UndoBeginEvent != null) {
                UndoBeginEvent(this, e);
            }
        }

        public virtual void OnUndoCompleteEvent(ExternalEventArgs e) {
            if (UndoCompleteEvent != null) {
                UndoCompleteEvent(this, e);
            }
        }

        public virtual void OnRedoBeginEvent(BufferGetterEventArgs e) {
            if (RedoBeginEvent != null) {
                RedoBeginEvent(this, e);
            }
        }

        public virtual void OnRedoCompleteEvent(ExternalEventArgs e) {
            if (RedoCompleteEvent != null) {
                RedoCompleteEvent(this, e);
            }
        }

        public virtual void OnReloadDiagramEvent(ExternalEventArgs e) {
            if (ReloadDiagramEvent != null) {
                ReloadDiagramEvent(this, e);
            }
        }

        /// <summary>
        /// Public raiser for z-order operations, taking ZOrderSetterEventArgs.
        /// </summary>
        public virtual void OnSetZOrderEvent(ZOrderSetterEventArgs e) {
            if (SetZOrderEvent != null) {
                SetZOrderEvent(this, e);
            }
        }

        protected virtual void OnOpenConfigWindowEvent(ConfigInfoEventArgs e) {
            if (OpenConfigWindowEvent != null) {
                OpenConfigWindowEvent(this, e);
            }
        }

        /// <summary>
        /// Uses ObjectIdListEventArgs, unlike the neighbouring window requests, which use
        /// ConfigInfoEventArgs.
        /// </summary>
        protected virtual void OnUpdateSystemConfigWindowEvent(ObjectIdListEventArgs e) {
            if (UpdateSystemConfigWindowEvent != null) {
                UpdateSystemConfigWindowEvent(this, e);
            }
        }

        /// <summary>
        /// Protected raiser for UpdateConnectionEvent, using ChangeUnitConfigEventArgs.
        /// </summary>
        protected virtual void OnUpdateConnectionEvent(ChangeUnitConfigEventArgs e) {
            if (UpdateConnectionEvent != null) {
                UpdateConnectionEvent(this, e);
            }
        }

        protected virtual void OnGetUnitListAllInfoEvent(GetUnitListAllInfoEventArgs e) {
            if (GetUnitListAllInfoEvent != null) {
                GetUnitListAllInfoEvent(this, e);
            }
        }

        protected virtual void OnDitectConfigDataEvent(ConfigInfoEventArgs e) {
            if (DitectConfigDataEvent != null) {
                DitectConfigDataEvent(this, e);
            }
        }

        /// <summary>
        /// Protected raiser for GetQnXConfigUnitInfoEvent.
        /// </summary>
        protected virtual void OnGetQnXConfigUnitInfoEvent(GetQnXConfigUnitInfoEventArgs e) {
            if (GetQnXConfigUnitInfoEvent != null) {
                GetQnXConfigUnitInfoEvent(this, e);
            }
        }

        /// <summary>
        /// Overload chosen for GetQnXConfigUnitParameterEventArgs. It raises
        /// GetQnXConfigUnitParameterEvent.
        /// </summary>
        protected virtual void OnGetQnXConfigUnitParameterEvent(GetQnXConfigUnitParameterEventArgs e) {
            if (GetQnXConfigUnitParameterEvent != null) {
                GetQnXConfigUnitParameterEvent(this, e);
            }
        }

        /// <summary>
        /// Same method name, but this overload is selected by the GetClipboardFormatEventArgs
        /// parameter type and raises GetClipboardFormatEvent. A call with clipboard-format args
        /// lands here.
        /// </summary>
        protected virtual void OnGetQnXConfigUnitParameterEvent(GetClipboardFormatEventArgs e) {
            if (GetClipboardFormatEvent != null) {
                GetClipboardFormatEvent(this, e);
            }
        }

        /// <summary>
        /// Protected raiser for the extended I/O-point auto-setting event. The non-extended event
        /// has its own raiser above.
        /// </summary>
        protected virtual void OnGetIOPointOfAutoSettingExEvent(GetIOPointOfAutoSettingExEventArgs e) {
            if (GetIOPointOfAutoSettingExEvent != null) {
                GetIOPointOfAutoSettingExEvent(this, e);
            }
        }

        /// <summary>
        /// Public, so outside code can prompt the host to refresh the unit list.
        /// </summary>
        public virtual void OnUpdateUnitListEvent(SCObjectEventArgs e) {
            if (UpdateUnitListEvent != null) {
                UpdateUnitListEvent(this, e);
            }
        }
        /// <summary>
        /// Public raiser asking handlers to reload every object.
        /// </summary>
        public virtual void OnReloadAllObjectsEvent(ExternalEventArgs e) {
            if (ReloadAllObjectsEvent != null) {
                ReloadAllObjectsEvent(this, e);
            }
        }
        /// <summary>
        /// Protected raiser for opening the parameter window, taking ParameterEventArgs.
        /// </summary>
        protected virtual void OnOpenParameterWindowEvent(ParameterEventArgs e) {
            if (OpenParameterWindowEvent != null) {
                OpenParameterWindowEvent(this, e);
            }
        }

        /// <summary>
        /// The doubled "On" prefix follows the pattern: the event is itself named OnMateCloseEvent,
        /// and this method raises it.
        /// </summary>
        protected virtual void OnOnMateCloseEvent(ConfigInfoEventArgs eventConfigInfo) {
            if (OnMateCloseEvent != null) {
                OnMateCloseEvent(this, eventConfigInfo);
            }
        }

        /// <summary>
        /// Protected raiser. Handlers receive the same ConfigInfoEventArgs instance the caller
        /// passed.
        /// </summary>
        protected virtual void OnGetDataMatePropertyEvent(ConfigInfoEventArgs eventConfigInfo) {
            if (GetDataMatePropertyEvent != null) {
                GetDataMatePropertyEvent(this, eventConfigInfo);
            }
        }

        /// <summary>
        /// Same raiser pattern. The parameter name differs, but the behaviour is identical.
        /// </summary>
        protected virtual void OnUpdateNetworkConfigWindowEvent(ConfigInfoEventArgs configinfo) {
            if (UpdateNetworkConfigWindowEvent != null) {
                UpdateNetworkConfigWindowEvent(this, configinfo);
            }
        }

        /// <summary>
        /// Protected raiser for OpenDetailSettingEvent, using AppEventArgs.
        /// </summary>
        protected virtual void OnOpenDetailSettingEvent(AppEventArgs e) {
            if (OpenDetailSettingEvent != null) {
                OpenDetailSettingEvent(this, e);
            }
        }

        /// <summary>
        /// Last raiser in this file. The events declared after UnitChangeEvent, such as
        /// MoveObjectsEvent, have no raiser among these methods.
        /// </summary>
        protected virtual void OnUnitChangeEvent(UnitChangeEventArgs e) {
            if (UnitChangeEvent != null) {
                UnitChangeEvent(this, e);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
