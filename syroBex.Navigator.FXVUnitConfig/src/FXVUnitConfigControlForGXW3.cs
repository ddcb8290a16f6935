/*
 * Hosts a Syncfusion diagram that lays out and edits unit wiring, extending FXVUnitConfigControl
 * with a GXW3 connection checker and parts factory. Connection, property, reservation, copy and
 * paste changes are turned into event notifications. A subscriber writes an ErrorCode into each
 * one. Codes other than 0, 13065 and 5380 are logged and rethrown as ExternalNotifyException.
 * CreateNode rebuilds the whole diagram from SCObject lists, and CreateNodeCollection computes
 * coordinates from flags gathered over every object. The notice number stored by UnitChangeNotice
 * steers that layout until CreateNode resets it, and zoom moves in steps of 15 within 10 to 200.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.FXVUnitConfig.Data;
using syroBex.Navigator.FXVUnitConfig.Data.Factory;

namespace syroBex.Navigator.FXVUnitConfig
{
    /// <summary>
    /// GXW配線図のユーザコントロールクラスを表します。
    /// </summary>
    public class FXVUnitConfigControlForGXW3 : FXVUnitConfigControl
    {
        //------------------------------------------------------------------------------
        // Event
        //------------------------------------------------------------------------------

        //------------------
        // ユニット関連イベント
        //------------------
        /// <summary>
        /// ユニット接続関係の拡張チェックを要求するイベントです。
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ConnectionsChangedUnitEvent;
        /// <summary>
        /// ユニットプロパティ関係の拡張チェックを要求するイベントです。
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ChangedPropertyEvent;
        /// <summary>
        /// ユニット予約状態関係の拡張チェックを要求するイベントです。
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ChangedUnitReserveEvent;

        /// <summary>
        /// 拡大率関係変更イベントです。
        /// </summary>
        public event EventHandler<ZoomEventArgs> ZoomEvent;

        /// <summary>
        /// モジュール情報を外部から取得するイベントです。
        /// </summary>
        public event EventHandler<GetUnitInfomationEventArgs> GetUnitInfomationEvent;

        /// <summary>
        /// ユニットコピー関係の拡張チェックを要求するイベントです。
        /// </summary>
        public event EventHandler<ExternalEventArgs> AfterCopyUnitEvent;
        /// <summary>
        /// ユニット貼付け関係の拡張チェックを要求するイベントです。
        /// </summary>
        public event EventHandler<UnitCopyForGXW3EventArgs> AfterPasteUnitEvent;


        //------------------------------------------------------------------------------
        // Field
        //------------------------------------------------------------------------------

        /// <summary>コールバック通知中 ＝ true</summary>
        private bool m_QuietCallBack = false;
        /// <summary>接続関係統知番号</summary>
        private uint m_NoticeNum = 0;

        //------------------------------------------------------------------------------
        // Method
        //------------------------------------------------------------------------------
        /// <summary>
        /// イベント処理中のタスクがあれば取り消します。
        /// </summary>
        /// <param name="e">イベント通知</param>
        public virtual void OnConnectionsChangedUnitEvent(SCObjectListEventArgs e)
        {
            // While m_QuietCallBack is set, subscribers are not called and code 5380 is written
            // back instead; every caller that inspects ErrorCode accepts 5380, so the change goes
            // on without a notification.
            if (m_QuietCallBack)
            {
                e.ErrorCode = 5380;
                return;
            }

            // With no subscriber the args come back untouched, and the caller judges whatever
            // ErrorCode they were created with.
            if (null != this.ConnectionsChangedUnitEvent)
            {
                this.ConnectionsChangedUnitEvent(this, e);
            }
        }

        /// <summary>
        /// イベント処理中のタスクがあれば取り消します。
        /// </summary>
        /// <param name="e">イベント通知</param>
        public virtual void OnChangedPropertyEvent(SCObjectListEventArgs e)
        {
            // Same suppression rule as the connection notification; ChangedProperty accepts the
            // 5380 written here.
            if (m_QuietCallBack)
            {
                e.ErrorCode = 5380;
                return;
            }

            if (null != this.ChangedPropertyEvent)
            {
                this.ChangedPropertyEvent(this, e);
            }
        }
        /// <summary>
        /// イベント処理中のタスクがあれば取り消します。
        /// </summary>
        /// <param name="e">イベント通知</param>
        public virtual void OnChangedUnitReserveEvent(SCObjectListEventArgs e)
        {
            // Same suppression rule; ChangedUnitReserve reads the resulting code and accepts 5380.
            if (m_QuietCallBack)
            {
                e.ErrorCode = 5380;
                return;
            }

            if (null != this.ChangedUnitReserveEvent)
            {
                this.ChangedUnitReserveEvent(this, e);
            }
        }

  
        /// <summary>
        /// イベント処理中のタスクがあれば取り消します。
        /// </summary>
        /// <param name="e">イベント通知</param>
        public virtual void OnZoomEvent(ZoomEventArgs e)
        {

            // Unlike the three unit notifications above, the zoom notification is not suppressed
            // by m_QuietCallBack; UpdateZoom raises it only after the new magnification has been
            // applied.
            if (null != this.ZoomEvent)
            {
                this.ZoomEvent(this, e);
            }
        }

        /// <summary>
        /// モジュール情報を外部から取得するイベントです。
        /// </summary>
        /// <param name="e">GetUnitInfomationEventArgs</param>
        public virtual void OnGetUnitInfomation(GetUnitInfomationEventArgs e)
        {
            // GetUnitInfomation reads Infomation back from these args after this returns, so with
            // no subscriber it receives the value the args were constructed with.
            if (this.GetUnitInfomationEvent != null)
            {
                this.GetUnitInfomationEvent(this, e);
            }
        }

        /// <summary>ユニットコピー拡張チェックを外部から取得する。</summary>
        /// <param name="e">External拡張チェックイベント引数</param>
        public virtual void OnAfterCopyUnitEvent(ExternalEventArgs e)
        {
            // AfterCopyUnit inspects the ErrorCode a handler leaves here; no suppression flag
            // applies to copy or paste notifications.
            if (null != this.AfterCopyUnitEvent)
            {
                this.AfterCopyUnitEvent(this, e);
            }
        }

        /// <summary>ユニットペースト拡張チェックを外部から取得する。</summary>
        /// <param name="e">ユニットペースト拡張チェックイベント引数</param>
        public virtual void OnAfterPasteUnitEvent(UnitCopyForGXW3EventArgs e)
        {
            // The handler receives the copy-to-paste ObjectID map built by the private
            // AfterPasteUnit and reports back through ErrorCode.
            if (null != this.AfterPasteUnitEvent)
            {
                this.AfterPasteUnitEvent(this, e);
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FXVUnitConfigControlForGXW3()
            : base()
        {
            // 接続判定管理者にGxWのものを登録する
            this.configModel.CheckManager = new GXW3CheckConnection();
        }

        /// <summary>ユニットの接続関係の拡張チェックのイベント通知を行います。</summary>
        /// <param name="evtArgs">[in]接続変更イベントの引数</param>
		protected override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
            // Base handling runs first; the unit-only collection below is then built from the same
            // changed elements.
            base.EventSink_ConnectionsChanged(evtArgs);

            // ユニットの接続だけをチェックするための生成
            NodeCollection connectionNodes = new NodeCollection();
			// Only EndPoint elements contribute, and only their containing PathNode is kept; other
			// element types and endpoints without a container are ignored.
			IEnumerator enumerator = evtArgs.Elements.GetEnumerator();
			while (enumerator.MoveNext())
			{
                EndPoint ep = enumerator.Current as EndPoint;
                if (null != ep)
                {
                    PathNode node = ep.Container;
                    if (null != node)
                    {
                        connectionNodes.Add(node);
                    }
                }
			}
            // If a handler returns an unaccepted code, ConnectionsChangedUnit throws
            // ExternalNotifyException, which propagates out of this event sink.
            ConnectionsChangedUnit(connectionNodes);
        }

        /// <summary>
        /// ズーム機能
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">e</param>
        protected override void FXVUnitConfig_MouseWheelZoom(object sender, MouseWheelZoomEventArgs e)
        {
            // Both arguments must be non-null; otherwise ArgumentNullException is thrown before
            // any zoom change.
            if ((null == sender) || (null == e))
            {
                throw new ArgumentNullException();
            }

            // Only the sign of the wheel delta matters: any positive delta zooms in one step and
            // zero or negative zooms out one step, so deltas of 120 and 360 both give a single +15
            // step.
            bool bZoom = (e.Delta > 0);

            this.UpdateZoom(bZoom);
        }

        /// <summary>
        /// 配置部品作成ロード処理を行います。
        /// </summary>
        /// <param name="strLinkFilePath">リンクファイルパス</param>
        /// <returns>0:正常、1:エラー</returns>
        public override int ConfigControl_Load(string strLinkFilePath)
        {
            // Starts as 1 so that a missing DataManager returns 1 without attempting any
            // initialization.
            int iRet = 1;
            try
            {
                // 初期化に成功しているか
                if (base.DataManager != null)
                {
                    // 親クラスの初期化処理
                    base.ConfigControl_Load(strLinkFilePath);
                    // 実装クラスの拡張部品ファクトリを生成する
                    IBasePartsFactory gxw3Factory = new GXW3UnitConfigPartsFactory();
                    // The factory shares this control's DataManager and is installed after
                    // base.ConfigControl_Load, so it is the parts factory in effect afterwards;
                    // CreateNodeCollection later casts it to FXVUnitConfigPartsFactory.
                    gxw3Factory.DataManager = this.DataManager;
                    this.configModel.PartsFactory = gxw3Factory;
                    // 実装クラスの拡張メンバを親クラスのメンバとして入れ替える
                    FXVUnitConfigDataManager fxvdm = this.DataManager as FXVUnitConfigDataManager;
                    // Only an FXVUnitConfigDataManager gets ChangeManagerDataForGXW3; any other
                    // manager type is left as loaded, and iRet still becomes 0.
                    if (null != fxvdm)
                    {
                        fxvdm.ChangeManagerDataForGXW3();
                    }
                    // 結果更新
                    iRet = 0;
                }
            }
            catch (Exception e)
            {
                // Traceログ出力
                TraceLog.LogPrint(e);
                // On failure the return value is whatever ShowExceptionMessage returns, not a
                // fixed code.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25090, 0);
            }
            return iRet;
        }

        /// <summary>作成済みモジュールの属性情報を要求する。</summary>
        /// <returns>属性情報</returns>
        public uint GetUnitInfomation()
        {
            // Each call raises GetUnitInfomationEvent anew, so CreateNodeCollection queries
            // subscribers every time it evaluates this during layout.
            GetUnitInfomationEventArgs eve = new GetUnitInfomationEventArgs();
            this.OnGetUnitInfomation(eve);
            return eve.Infomation;
        }

        /// <summary>
        /// ズーム率の変更を行います。
        /// </summary>
        /// <param name="bZoomIn">true:ズーム値を大きくする、false:ズーム値を小さくする</param>
        public void UpdateZoom(bool bZoomIn)
        {
            // Moves the diagram's current magnification by one step of 15 before clamping, e.g.
            // 100 becomes 115 on zoom in, and 195 becomes 210, which AdjustZoom clamps to 200; 20
            // on zoom out becomes 5, then 10.
            float fRatio = this.configDiagram.Magnification;
            float fParam = bZoomIn ? 1 : -1;
            fRatio += fParam * 15;
            float fZoom = this.AdjustZoom(fRatio);

            this.SetZoom(fZoom);

            ZoomEventArgs e = new ZoomEventArgs();
            // The clamped value is truncated to uint for subscribers, e.g. 112.5 is reported as
            // 112, while SetZoom received the untruncated float.
            e.ZoomRatio = (uint)fZoom;

            this.OnZoomEvent(e);
        }

        /// <summary>
        /// ズーム可否判定を行います。
        /// </summary>
        /// <param name="bZoomIn">true:ズーム値を大きくする、false:ズーム値を小さくする</param>
        /// <returns>ENABLE:出来る、DISABLE:出来ない</returns>
        public virtual MenuStatus CanZoom(bool bZoomIn)
        {
            // Defaults to Disable so that an exception while reading the magnification leaves the
            // command disabled.
            MenuStatus eRetFlag = MenuStatus.Disable;

            try
            {
                float fMag = this.configDiagram.View.Magnification;
                if (bZoomIn)
                {   // ズームイン
                    // The limits match AdjustZoom: zoom in is offered only below 200 and zoom out
                    // only above 10, so at exactly 200 or exactly 10 the respective command is
                    // disabled.
                    if (200 > fMag)
                    {
                        eRetFlag = MenuStatus.Enable;
                    }
                }
                else
                {   // ズームアウト
                    if (10 < fMag)
                    {
                        eRetFlag = MenuStatus.Enable;
                    }
                }
            }
            catch (Exception e)
            {
                // Traceログ出力
                TraceLog.LogPrint(e);
            }
            return eRetFlag;
        }

        /// <summary>
        /// ユニットの予約情報変更処理を行います。
        /// </summary>
        /// <returns>0：正常終了、1：異常終了</returns>
        public override int ReserveObject()
        {
            // 1 is kept when nothing is selected; the catch replaces it with the message manager's
            // result.
            int iRet = 1;

            try
            {
                // GetSelectNodesCount turns the controller's selection list into a NodeCollection;
                // a null or empty result returns 1 before Reserve is called, though the finally
                // block still closes the tooltip.
                NodeCollection selectNodes = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
                if ((null == selectNodes) || (0 >= selectNodes.Count))
                {
                    // Selectedオブジェクトが存在しない場合
                    return iRet;
                }

                // 派生再定義処理
                this.Reserve();

                iRet = 0;
            }
            catch (Exception e)
            {
                // Traceログ出力
                TraceLog.LogPrint(e);
                // The caller receives ShowExceptionMessage's return value rather than a fixed
                // error code.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25130, 1);
            }
            finally
            {
                // ツールチップを閉じる
                PointF pointMouseLoc = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
                // Runs on every exit path, including the early return for an empty selection, so
                // the tooltip at the current mouse position is hidden whenever this method ends.
                this.ShowToolTip(pointMouseLoc, false);
            }

            return iRet;
        }

        /// <summary>クリップボードからNodeCollectionを復元を実施します。</summary>
        /// <param name="pasteData">クリップボードのデータオブジェクト</param>
        /// <param name="pasteNodes">[OUT]復元したNodeCollection</param>
        public override void GetPasteNodeCollection(IDataObject pasteData, out NodeCollection pasteNodes)
        {
            base.GetPasteNodeCollection(pasteData, out pasteNodes);
        }

        /// <summary>ドラッグアンドドロップにてユニットのペーストを行った後の処理を実施します。</summary>
        /// <param name="sourceNodeCollention">コピー元のNodeCollection。</param>
        /// <param name="targetNodeCollention">ペースト後のNodeCollection。</param>
        /// <remarks>sourceNodeCollentionとtargetNodeCollectionは、各NodesのUniqueIDが必ず同じになるように保持すること。</remarks>
        public override void AfterDragDropUnitPaste(NodeCollection sourceNodeCollention, NodeCollection targetNodeCollention)
        {
            // The copy notification is raised before any ID mapping, so an unaccepted code from
            // its handler throws here and no paste notification follows.
            this.AfterCopyUnit();

            // ユニット貼付け後処理関数へ渡す前の引数の作成
            Dictionary<uint, uint> copyPasteIdDictionary = new Dictionary<uint, uint>();
            // Both collections are walked by the same index, relying on the remark that source and
            // target hold matching nodes at each position; text items are skipped and a group maps
            // each member to the member at the same inner index.
            for (int count = 0; count < sourceNodeCollention.Count; count++)
            {
                if (sourceNodeCollention[count] is BaseText || targetNodeCollention[count] is BaseText)
                {
                    continue;
                }
                else if (sourceNodeCollention[count] is BaseGroup)
                {
                    BaseGroup source = sourceNodeCollention[count] as BaseGroup;
                    BaseGroup target = targetNodeCollention[count] as BaseGroup;
                    for (int innerCount = 0; innerCount < source.Nodes.Count; innerCount++)
                    {
                        // ObjectIDs come from each shape's PartsAttributes object; Dictionary.Add
                        // throws ArgumentException if the same source ID appears twice.
                        uint sourceId = (source.Nodes[innerCount] as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                        uint targetId = (target.Nodes[innerCount] as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                        copyPasteIdDictionary.Add(sourceId, targetId);
                    }
                }
                else
                {
                    uint sourceId = (sourceNodeCollention[count] as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                    uint targetId = (targetNodeCollention[count] as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                    copyPasteIdDictionary.Add(sourceId, targetId);
                }
            }
            // The map, keyed by source ObjectID with the pasted ObjectID as value, goes to the
            // private AfterPasteUnit overload that raises the paste notification.
            this.AfterPasteUnit(copyPasteIdDictionary);
        }

        /// <summary>ユニットの接続関係の拡張チェックの外部発火を行います。</summary>
        /// <param name="nodes">接続されたNodeの集合</param>
        protected void ConnectionsChangedUnit(NodeCollection nodes)
        {
            // A null collection raises no notification at all.
            if (null == nodes)
            {
                return;
            }

            SCObjectListEventArgs eve = new SCObjectListEventArgs();

            // Each node must implement IBaseShapeIF, and each contributes its SCObject in
            // collection order to a single notification.
            foreach (Node node in nodes)
            {
                SCObject scObj = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
                eve.ObjectList.Add(scObj);
            }
            this.OnConnectionsChangedUnitEvent(eve);

            // Codes 0, 13065 and 5380 are accepted; any other is logged at BLOCK level and
            // rethrown as ExternalNotifyException paired with 24865.
            if (0 != eve.ErrorCode && 13065 != eve.ErrorCode && 5380 != eve.ErrorCode)
            {
                TraceLog.LogOutput(eve.ErrorCode, TraceType.BLOCK);
                throw new ExternalNotifyException(eve.ErrorCode, 24865);
            }
        }

        /// <summary>
        /// ユニットのプロパティ変更処理を行います。
        /// </summary>
        /// <param name="scObj">SCObject</param>
        protected override void ChangedProperty(SCObject scObj)
        {
            // A null object is ignored without notifying subscribers.
            if (null == scObj)
            {
                return;
            }

            SCObjectListEventArgs eve = new SCObjectListEventArgs();
            eve.ObjectList.Add(scObj);
            this.OnChangedPropertyEvent(eve);

            // Same acceptance rule as for connection changes, but the thrown exception carries
            // 24866.
            if (0 != eve.ErrorCode && 13065 != eve.ErrorCode && 5380 != eve.ErrorCode)
            {
                TraceLog.LogOutput(eve.ErrorCode, TraceType.BLOCK);
                throw new ExternalNotifyException(eve.ErrorCode, 24866);
            }
        }

        /// <summary>
        /// ユニットの予約情報変更処理を行います。
        /// </summary>
        /// <param name="nodes">予約の設定、解除が行われたNodeの集合。</param>
        protected override void ChangedUnitReserve(NodeCollection nodes)
        {
            // A null collection raises no notification.
            if (null == nodes)
            {
                return;
            }

            SCObjectListEventArgs eve = new SCObjectListEventArgs();

            // One SCObject per node is gathered, so a single notification covers the whole set of
            // units whose reservation was set or released.
            foreach (Node node in nodes)
            {
                SCObject scObj = (node as IBaseShapeIF).BizService.PartsAttributes.SCObject;
                eve.ObjectList.Add(scObj);
            }
            this.OnChangedUnitReserveEvent(eve);

            // Same acceptance rule; unaccepted codes are rethrown with 24867.
            if (0 != eve.ErrorCode && 13065 != eve.ErrorCode && 5380 != eve.ErrorCode)
            {
                TraceLog.LogOutput(eve.ErrorCode, TraceType.BLOCK);
                throw new ExternalNotifyException(eve.ErrorCode, 24867);
            }
        }

        /// <summary>
        /// 指定Nodeがユニットか判定します。
        /// </summary>
        /// <param name="node">Nodeクラスのインスタンス</param>
        /// <returns>true:ユニット、false:ユニット以外</returns>
        private bool IsCpu(Node node)
        {
            // Nodes that are not shapes, or shapes without a BizService, are not units; only
            // ObjectType.ECPUUNIT yields true, so DeleteObjects blocks deletion only for that
            // type.
            IBaseShapeIF tempNode = node as IBaseShapeIF;
            if (null == tempNode)
            {
                return false;
            }
            if (null == tempNode.BizService)
            {
                return false;
            }
            ObjectType type = tempNode.BizService.PartsAttributes.SCObject.ObjectType;
            if (ObjectType.ECPUUNIT == type)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ペースト可否の情報を取得します。
        /// </summary>
        /// <returns>可否情報</returns>
        public override MenuStatus CanPaste()
        {
            MenuStatus eRetFlag = MenuStatus.Disable;
            try
            {
                // The base decision is taken first and can only be tightened here; this method
                // never turns a Disable from the base into Enable.
                eRetFlag = base.CanPaste();

                IDataObject dataObj = Clipboard.GetDataObject();
                // An empty clipboard disables paste regardless of the base result.
                if (null == dataObj)
                {
                    return MenuStatus.Disable;
                }

                // A clipboard holding a DIB or bitmap disables paste even when the base allowed
                // it; if an exception occurs, the value last assigned, possibly the base result,
                // is returned.
                if (dataObj.GetDataPresent(DataFormats.Dib) || dataObj.GetDataPresent(DataFormats.Bitmap))
                {
                    eRetFlag = MenuStatus.Disable;
                }
            }
            catch (Exception e)
            {
                // Traceログ出力
                TraceLog.LogPrint(e);
            }
            return eRetFlag;
        }

        /// <summary>
        /// 指定された倍率を、有効な倍率に丸める
        /// </summary>
        /// <param name="fZoom">指定倍率</param>
        /// <returns>有効な倍率の値</returns>
        protected override float AdjustZoom(float fZoom)
        {
            // Clamps into the range 10 to 200, e.g. 5 becomes 10, 210 becomes 200 and 115 is
            // unchanged; CanZoom uses the same bounds.
            float fZoomRet = fZoom;
            if (10 > fZoom)
            {
                fZoomRet = 10;
            }
            else if (200 < fZoom)
            {
                fZoomRet = 200;
            }
            return fZoomRet;
        }

        /// <summary>
        /// ズーム機能
        ///　ズーム拡大
        /// </summary>
        protected override void ZoomUp()
        {
            // Menu or keyboard zoom takes the same 15-step path as the mouse wheel, including the
            // ZoomEvent notification.
            this.UpdateZoom(true);
        }

        /// <summary>
        /// ズーム機能
        ///　ズーム縮小
        /// </summary>
        protected override void ZoomDown()
        {
            this.UpdateZoom(false);
        }

        /// <summary>
        /// オブジェクトの新規追加、変更互換処理。
        /// </summary>
        /// <param name="nodeCollection">NodeCollection</param>
        /// <param name="eType">operation type（新規／編集／削除）</param>
        protected override void AddObjects(NodeCollection nodeCollection, OperationType eType)
        {
            base.AddObjects(nodeCollection, eType);
        }

        /// <summary>オブジェクト削除の互換処理を行う。</summary>
        /// <param name="deleteNodes">削除対象のNodes。</param>
        protected override void DeleteObjects(NodeCollection deleteNodes)
        {
            try
            {
                // A null collection throws ArgumentNullException; the finally block still closes
                // the tooltip before the exception leaves.
                if (null == deleteNodes)
                {
                    throw new ArgumentNullException();
                }

                // An empty collection returns without calling base.DeleteObjects.
                if (0 >= deleteNodes.Count)
                {
                    // 選択オブジェクトなし。
                    return;
                }

                // ユニットの削除なら処理を中断できるように削除対象Nodesに対してユニットのチェックをかける
                // ユニットのチェックは派生先のUnitConfigでしか実装できないのでここで行う
                foreach (Node node in this.GetSelectAllNodes(deleteNodes))
                {
                    // If any node that deletion would include (group members plus whatever each
                    // shape's GetDeleteNodes adds) is an ECPUUNIT, message 61956 is shown and the
                    // return inside the try skips base.DeleteObjects, so none of the selected
                    // nodes is deleted.
                    if (this.IsCpu(node))
                    {
                        this.DataManager.ErrorMessageManager.ShowErrorMessageBox(61956);
                        return;
                    }
                }
            }
            finally
            {
                // Runs before the base deletion on every path, so the tooltip is closed whether
                // deletion proceeds or is refused.
                PointF pointMouseLoc = new PointF(this.configDiagram.Controller.MouseLocation.X, this.configDiagram.Controller.MouseLocation.Y);
                this.ShowToolTip(pointMouseLoc, false);
            }
            // 基本削除処理
            base.DeleteObjects(deleteNodes);
        }

        /// <summary>
        /// 選択中のオブジェクトのNodeCollectionを取得します。
        /// </summary>
        /// <param name="deleteNodes">選択中のNodeCollection</param>
        /// <returns>Selectedオブジェクトの集合</returns>
        protected NodeCollection GetSelectAllNodes(NodeCollection deleteNodes)
        {
            // Builds the full deletion set: a group is expanded to its member shapes, and each
            // shape contributes the nodes its BizService reports from GetDeleteNodes, not just
            // itself.
            NodeCollection nodeCol = new NodeCollection();

            foreach (Node node in deleteNodes)
            {
                if (node is BaseGroup)
                {
                    foreach (Node iNode in (node as BaseGroup).Nodes)
                    {
                        IBaseShapeIF shape = iNode as IBaseShapeIF;
                        nodeCol.AddRange(shape.BizService.GetDeleteNodes());
                    }
                }
                else
                {
                    IBaseShapeIF shape = node as IBaseShapeIF;
                    nodeCol.AddRange(shape.BizService.GetDeleteNodes());
                }
            }

            return nodeCol;
        }

        /// <summary>
        /// オブジェクトのダブルクリック処理です。
        /// </summary>
        protected override void DoubleClickObject()
        {
            // The selection is read before the modifier check; with Ctrl held, or with any
            // selection other than exactly one node, the double-click does nothing.
            NodeCollection selNode = this.GetSelectNodesCount(this.configDiagram.Controller.SelectionList);
            if (Control.ModifierKeys == Keys.Control)
            {
                return;
            }
            else if (selNode.Count != 1)
            {
                return;
            }

            // 選択されているのがユニットかどうか
            IBaseShapeIF unitnode = selNode.First as IBaseShapeIF;
            // A selected node that is not a shape ends the method without running the base
            // behavior.
            if (null == unitnode)
            {
                return;
            }

            // ダブルクリック時の挙動を取得
            String commentInfo = string.Empty;
            UInt32 actionCode = 0;
            // The shape's BizService decides the action and may fill commentInfo and actionCode
            // through the ref arguments.
            ActionType actionType = unitnode.BizService.GetDoubleClickAction(ref commentInfo, ref actionCode);
            // ERROR shows message 5381 and OPEN_MILSEETING_WINDOW opens the parameter window for
            // this shape; both return without the base double-click behavior, which runs only for
            // other action types.
            if (ActionType.ERROR == actionType)
            {
                this.DataManager.ErrorMessageManager.ShowErrorMessageBox(5381);
                return;
            }
            else if (ActionType.OPEN_MILSEETING_WINDOW == actionType)
            {
                this.OpenParameterWindow(unitnode);
                return;
            }
            // 基本動作を実行。
            base.DoubleClickObject();
        }

        /// <summary>ユニット追加する前に情報更新通知を受け取る処理。</summary>
        /// <param name="noticeNum">通知番号</param>
        /// <returns>0：正常動作、1：異常終了</returns>
        public override int UnitChangeNotice(uint noticeNum)
        {
            // The number is only stored. CreateNodeCollection reads it (values 1, 2 and 3 change
            // the layout) and may raise it to 3. CreateNode resets it to 0 after building nodes,
            // so it affects just the next rebuild. This method returns 0 in every case.
            m_NoticeNum = noticeNum;

            return 0;
        }

        /// <summary>配置部品を作成します。</summary>
        /// <param name="scobjectList">構成部品情報(List<List<SCObject>>)</param>
        /// <returns>0：正常処理、1：エラー</returns>
        public override int CreateNode(List<List<SCObject>> scobjectList)
        {
            // iRet stays 1 until every step, including the MOD notification, has succeeded.
            int iRet = 1;
            try
            {
                // A null list throws ExternalNotifyParameterException before the cursor or model
                // is touched; the outer catch turns it into an exception message and returns that
                // message's result.
                if(null == scobjectList)
                {
                    throw new ExternalNotifyParameterException();
                }
                // This inner try/finally guarantees selection clearing, EndUpdate and cursor
                // restoration once BeginUpdate has been called, on the early return as well as on
                // exceptions.
                try
                {
                    // マウス砂時計
                    this.Cursor = Cursors.WaitCursor;
                    Cursor.Current = this.Cursor;

                    this.configModel.BeginUpdate();

                    BaseUtilities nd = new BaseUtilities();
                    // Every existing node is disposed and removed, so each call rebuilds the
                    // diagram from the given lists rather than merging into it.
                    nd.DisposeNodes(this.configModel.Nodes);
                    this.configModel.RemoveAllChildren();

                    // An empty outer list leaves the diagram empty and returns 0; both finally
                    // blocks still run.
                    if (0 == scobjectList.Count)
                    {
                        // Nodeを破棄して何も無い状態に
                        return 0;
                    }

                    // UpdateNodeCollection is cleared here and again in the outer finally, so it
                    // never carries entries from one call into the next.
                    this.configModel.UpdateNodeCollection.Clear();

                    List<List<SCObject>> lstGroup = new List<List<SCObject>>(); // グループオブジェクト群
                    List<List<SCObject>> lstNormal = new List<List<SCObject>>(); // 単独ユニットオブジェクト群
                    // Lists are split into group lists and single-unit lists; the group lists are
                    // sorted with GroupObjectCompare and laid out first.
                    this.DistributeScObject(scobjectList, ref lstGroup, ref lstNormal);

                    // Group構成が1以上のオブジェクト群をソート
                    GroupObjectCompare comperer = new GroupObjectCompare();
                    lstGroup.Sort(comperer);

                    // NodeCollectionの生成(Group配置用)
                    NodeCollection nodes = new NodeCollection();
                    NodeCollection updateNodesForGroup = null;
                    // Both calls receive the full scobjectList as allObjectList, so layout flags
                    // come from every object; the group pass runs first, so a notice number raised
                    // to 3 there also applies to the normal pass, and m_NoticeNum is reset only
                    // after both.
                    NodeCollection nodesGroup = this.CreateNodeCollection(lstGroup, scobjectList, out updateNodesForGroup);
                    nodes.AddRange(nodesGroup);

                    // NodeCollectionの生成(Group未配置用)
                    NodeCollection updateNodes = null;
                    NodeCollection normalNodes = this.CreateNodeCollection(lstNormal, scobjectList, out updateNodes);
                    nodes.AddRange(normalNodes);

                    // 更新フラグ初期化
                    m_NoticeNum = 0;

                    // 再配置更新ユニット格納コレクション
                    updateNodesForGroup.AddRange(updateNodes);

                    // 作成したノードをModelに追加する
                    if (0 < nodes.Count)
                    {
                        // AppendChildren returning 0 is treated as failure and thrown as
                        // BaseNVException; the inner finally still ends the model update.
                        if (0 == this.configModel.AppendChildren(nodes, true))
                        {
                            throw new BaseNVException(65535, 25345);
                        }
                        // Text mode follows DataManager.CanUnitDispay, and is set only when nodes
                        // were appended.
                        this.configModel.IsTextMode = this.DataManager.CanUnitDispay;
                    }

                    // ModObject通知
                    if (0 < updateNodesForGroup.Count)
                    {
                        SCObjectEventArgs e = new SCObjectEventArgs();
                        // Every node that layout moved or whose DrawOrder was restored is reported
                        // as a MOD operation with IsUpdate false.
                        e.AddObjects(this.GetSCObjects(updateNodesForGroup), OperationType.MOD);
                        e.IsUpdate = false;

                        OnModObjectsEvent(e);

                        // Unlike the unit notifications, any nonzero code here, including 13065
                        // and 5380, aborts with ExternalNotifyException carrying 24835.
                        if (0 != e.ErrorCode)
                        {
                            throw new ExternalNotifyException(e.ErrorCode, 24835);
                        }
                    }

                    // 正常終了時の戻り値
                    iRet = 0;
                }
                finally
                {
                    // 選択を全解除しておく
                    this.configDiagram.Controller.SelectionList.Clear();
                    // Selection is cleared before EndUpdate closes the batched model update.
                    this.configModel.EndUpdate();
                    // マウスカーソルを戻す
                    this.Cursor = Cursors.Arrow;
                    Cursor.Current = this.Cursor;
                }
            }
            catch (Exception e)
            {
                // Traceログ出力
                TraceLog.LogPrint(e);

                // ダイアログ表示
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(e, 25095, 0);
            }
            finally
            {
                // Runs even after the catch has shown an error, so UpdateNodeCollection is empty
                // whenever this method returns.
                this.configModel.UpdateNodeCollection.Clear();
            }
            return iRet;
        }

        /// <summary>
        /// Nodeコレクションを作成する
        /// </summary>
        /// <param name="scObjectList">psgcの用状態のNode情報</param>
        /// <param name="allObjectList">全てのNode情報</param>
        /// <param name="updateNodes">update用のNode</param>
        /// <returns>作成したNodeコレクション</returns>
        protected override NodeCollection CreateNodeCollection(List<List<SCObject>> scObjectList, List<List<SCObject>> allObjectList, out NodeCollection updateNodes)
        {
            // First walks allObjectList to size every object and derive shared layout state: start
            // point, connector widths and adjustment flags. Then, for each list in scObjectList,
            // it computes a starting X and places the objects side by side. It creates nodes
            // through the parts factory and wraps multi-object lists in groups.
            NodeCollection nodes = new NodeCollection();

            // iX and iY become the start taken from the ECPUUNIT object: either its stored point
            // or the default 208 and 72 plus half its height.
            float iX = 0;  // X座標値
            float iY = 0;  // Y座標値
            float ECPUXSize = 0; // コネクタの座標調整用
            // Becomes true only when the CPU start falls back to the default point; the row then
            // starts at iX minus the total connector width.
            bool fromDBPoint = false; // DBの座標値を使用するフラグ
            // Set by any object with DrawOrder -1 or 1024 or more, by notice number 2, or by the
            // CPU cases; while false every object keeps its stored point.
            bool needAdjust = false;  // X座標値を再調整するフラグ
            // Set when a connector is new, when a placed connector lies left of the first placed
            // connector, or in the CPU info/notice 3 case; it selects a start computed from iX.
            bool gotoRight = false; // 編集に際して移動するモジュールがあるときのフラグ
            float moduleSize = 0; // モジュールサイズ
            // X of the first placed connector, against which later placed connectors are compared.
            float gotoRightSize = 0; // X座標値を再調整した時の右移動量
            // Running centre X while placing a list's objects.
            float adjustSize = 0; // X軸の位置調整計算
            float adjustY = 0; // Y軸の配置位置
            // Summed width of couplers that are not connectors and of extension units; used only
            // in the right-edge overflow checks.
            float adjustSizeTemp = 0; // X軸の位置調整計算用
            // Half widths of connectors in encounter order; index 0 is used when the start is
            // taken from ECPUXSize.
            List<float> ecpuPoints = null; // コネクタ配置する点のリスト
            int ecpuAdjustCounts = 0;

            ecpuPoints = new List<float>();

            // A null scObjectList throws ArgumentNullException before any layout state is
            // computed.
            if (null == scObjectList)
            {
                throw new ArgumentNullException();
            }

            // Covers every object in allObjectList, not only the ones being placed here, so the
            // flags and sizes derived below are shared by all lists and carry over between them.
            foreach (List<SCObject> scObjectListForAdjust in allObjectList)
            {
                foreach (SCObject scObject in scObjectListForAdjust)
                {
                    // The key is built from series, class, class detail and type, completed from
                    // the profile or the shared unit list, and registered through
                    // SetCreateUnitInfo.
                    UnitKey key = new UnitKey();
                    key.Series = scObject.UnitSeries;
                    key.Class = scObject.UnitClass;
                    key.ClassDetail = scObject.UnitClassDetail;
                    key.Type = scObject.UnitType;
                    bool existProfile = false;
                    SCPropertyProfile prop = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

                    if (null != prop)
                    {
                        key.VendorCode = (int)prop.VendorCode;
                        key.VendorCodeType = (int)prop.VendorCodeType;
                        key.UnitConfigurationID = prop.UnitConfigurationComment;
                        key.UnitVersion = prop.UnitVersion;
                        key.FormName = prop.FormName;
                        existProfile = true;

                        // Profiles in state ALTERED_DEFLT_EDITED or ALTERED_DEFLT_DELETED are
                        // registered together with the object, get a 0×0 size and skip all
                        // remaining first-pass logic; the placement loop later skips zero-size
                        // objects, so no node is created for them.
                        if ((ProfileCondition.ALTERED_DEFLT_EDITED == prop.ProfileCondition) || 
                            (ProfileCondition.ALTERED_DEFLT_DELETED == prop.ProfileCondition))
                        {
                            this.SetCreateUnitInfo(key, existProfile, scObject);
                            scObject.ObjectSize = new SizeF(0f, 0f);
                            continue;
                        }
                        else
                        {
                            this.SetCreateUnitInfo(key, existProfile, null);
                        }
                    }
                    else
                    {
                        // Without a profile, the form name comes from the shared unit list and the
                        // other profile fields are blanked before registration.
                        SharedUnitListAllInfo unitInfo = base.GetUnitListAllInfo(key, false);
                        key.FormName = unitInfo.Text;
                        key.UnitConfigurationID = "";
                        key.VendorCode = 0;
                        key.UnitVersion = "";
                        this.SetCreateUnitInfo(key, existProfile, null);
                    }

                    // 電源を除く
                    if (ObjectType.EBASEUNIT != scObject.ObjectType &&
                        ObjectType.OBJ_TY_BASE_EXTEND_CABLE != scObject.ObjectType && 
                        ObjectType.OBJ_TY_PSG != scObject.ObjectType && 
                        ObjectType.OBJ_TY_EC_CPU != scObject.ObjectType)
                    {
                        // Objects of any type except the four listed are sized from
                        // FXVUnitInfo.InitSize; those four types, and keys with no unit info, keep
                        // their incoming size.
                        FXVUnitInfo unitInfo = (this.DataManager as FXVUnitConfigDataManager).GetUnitInfo(key);
                        if (null != unitInfo)
                        {
                            scObject.ObjectSize = unitInfo.InitSize;
                        }
                    }

                    // The ECPUUNIT object supplies the start coordinates and moduleSize; if
                    // several are present, the last one processed determines them.
                    if (ObjectType.ECPUUNIT == scObject.ObjectType)
                    {
                        // 座標値再設定
                        if ((-1 == scObject.DrawOrder) || (1 == m_NoticeNum))
                        {
                            // With info or notice 3, the CPU's stored point becomes the start,
                            // m_NoticeNum is forced to 3 for the rest of the layout, and gotoRight
                            // and needAdjust are set. GetUnitInfomation is evaluated first, so the
                            // event is raised even when m_NoticeNum is already 3.
                            if (3 == this.GetUnitInfomation() || 3 == m_NoticeNum)
                            {
                                iX = scObject.ObjectPoint.X;
                                iY = scObject.ObjectPoint.Y;
                                m_NoticeNum = 3;
                                gotoRight = needAdjust = true;
                            }
                            else 
                            {
                                // 親ユニットＸ座標初期値
                                iX = 208;
                                // モジュールＹ座標初期値
                                iY = 72 + (float)Math.Round((scObject.ObjectSize.Height / 2), MidpointRounding.AwayFromZero);
                                // The default start for a new or notice-1 CPU is X 208 and Y 72
                                // plus half the height, rounded away from zero; e.g. height 91
                                // gives 72 + 46 = 118.
                                needAdjust = true;
                                fromDBPoint = true;
                            }
                        }
                        else
                        {
                            // A placed CPU without notice 1 takes the same info/notice 3 path as
                            // above; otherwise its stored point is used and no flag changes.
                            if (3 == this.GetUnitInfomation() || 3 == m_NoticeNum)
                            {
                                iX = scObject.ObjectPoint.X;
                                iY = scObject.ObjectPoint.Y;
                                gotoRight = needAdjust = true;
                                m_NoticeNum = 3;
                            }
                            else
                            {
                                iX = scObject.ObjectPoint.X;
                                iY = scObject.ObjectPoint.Y;
                            }
                        }
                        // moduleSize is half the CPU width rounded away from zero, e.g. width 75
                        // gives 38.
                        moduleSize = (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Any non-CPU object with DrawOrder -1 turns on adjustment for the whole
                        // layout.
                        if (-1 == scObject.DrawOrder)
                        {
                            needAdjust = true;
                        }

                        if (ObjectType.OBJ_TY_COUPLER == scObject.ObjectType)
                        {
                            if (null != prop)
                            {
                                // Connector types 160 and 161 make a coupler count as a connector,
                                // as does a general adapter unit without a profile below; other
                                // couplers only add their width to adjustSizeTemp.
                                uint connectorType = prop.ConnectorType;
                                switch (connectorType)
                                {
                                    case 160:
                                    case 161:
                                        {
                                            // コネクタモジュールの移動を計算・設定する
                                            float tempWidth = (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                                            // Each connector records its rounded half width and
                                            // increments ecpuAdjustCounts. A new one (DrawOrder
                                            // -1) sets gotoRight and clears ECPUXSize. The first
                                            // placed one stores its X in both ECPUXSize and
                                            // gotoRightSize. A later placed one left of that X
                                            // sets gotoRight.
                                            ecpuPoints.Add(tempWidth);
                                            if (-1 == scObject.DrawOrder)
                                            {
                                                gotoRight = true;
                                                ECPUXSize = 0;
                                            }
                                            else
                                            {
                                                if (0 == ECPUXSize)
                                                {
                                                    ECPUXSize = gotoRightSize = scObject.ObjectPoint.X;
                                                }
                                                else
                                                {
                                                    if (scObject.ObjectPoint.X < gotoRightSize)
                                                    {
                                                        gotoRight = true;
                                                        ECPUXSize = 0;
                                                    }
                                                }
                                            }
                                            ecpuAdjustCounts++;
                                            break;
                                        }
                                    default:
                                        {
                                            adjustSizeTemp += scObject.ObjectSize.Width;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                uint series = 0;
                                uint classes = 0;
                                uint detail = 0;
                                uint type = 0;
                                // Without a profile, a coupler counts as a connector only if all
                                // four key parts equal those MSFDefServiceMgr returns for
                                // OBJ_TY_FXV_GENERAL_ADAPTER_UNIT.
                                MSFDefServiceMgr.GetObjectKey(MSFDefServiceMgr.OBJ_TY_FXV_GENERAL_ADAPTER_UNIT,
                                    out series, out classes, out detail, out type);

                                if (scObject.UnitSeries == series && scObject.UnitClass == classes &&
                                    scObject.UnitClassDetail == detail && scObject.UnitType == type)
                                {
                                    // コネクタモジュールの移動を計算・設定する
                                    float tempWidth = (float)Math.Round((scObject.ObjectSize.Width / 2),
                                        MidpointRounding.AwayFromZero);
                                    // Same connector bookkeeping as for connector types 160 and
                                    // 161.
                                    ecpuPoints.Add(tempWidth);
                                    if (-1 == scObject.DrawOrder)
                                    {
                                        gotoRight = true;
                                        ECPUXSize = 0;
                                    }
                                    else
                                    {
                                        if (0 == ECPUXSize)
                                        {
                                            ECPUXSize = gotoRightSize = scObject.ObjectPoint.X;
                                        }
                                        else
                                        {
                                            if (scObject.ObjectPoint.X < gotoRightSize)
                                            {
                                                gotoRight = true;
                                                ECPUXSize = 0;
                                            }
                                        }
                                    }
                                    ecpuAdjustCounts++;
                                }
                                else
                                {
                                    adjustSizeTemp += scObject.ObjectSize.Width;
                                }
                            }
                        }
                        else if (ObjectType.OBJ_TY_EXTEND_UNIT == scObject.ObjectType)
                        {
                            // Extension units add their full width to adjustSizeTemp for the
                            // overflow checks.
                            adjustSizeTemp += scObject.ObjectSize.Width;

                        }
                    }
                    // A DrawOrder of 1024 or more (reduced by 1024 during placement) or notice
                    // number 2 also forces adjustment.
                    if (1024 <= scObject.DrawOrder || 2 == m_NoticeNum)
                    {
                        needAdjust = true;
                    }
                }
            }
            // Holds only nodes of objects moved or given a restored DrawOrder; CreateNode reports
            // these as MOD.
            updateNodes = new NodeCollection();

            // An explicit cast, so a parts factory of any other type throws InvalidCastException
            // here.
            FXVUnitConfigPartsFactory tempFactory = (FXVUnitConfigPartsFactory)this.configModel.PartsFactory;
            List<uint> copySourceIdList = new List<uint>();


            foreach (List<SCObject> scObjectListForAdjust in scObjectList)
            {
                foreach (SCObject scObject in scObjectListForAdjust)
                {
                    if (this.IsEqualObjectType(scObject, ObjectType.OBJ_TY_FXV_NBCOM_MASTER))
                    {
                        copySourceIdList.Add(scObject.ObjectID);
                    }
                }
            }


            foreach (List<SCObject> scObjectListForAdjust in scObjectList)
            {
                // tempSize is the previous object's rounded half width and starts at 0 for each
                // list, so a list's first object is offset by its own half width only.
                float tempSize = 0;
                float newElementSize = 0f;
                NodeCollection nodeCollection = new NodeCollection();

                if (0 < ecpuAdjustCounts)
                {
                    for (int k = 0; k < ecpuAdjustCounts; k++)
                    {
                        // The total connector width is rebuilt from the rounded halves and is
                        // identical for every list, e.g. halves 20 and 16 give 72.
                        newElementSize += ecpuPoints[k] * 2;
                    }
                }

                // fromDBPoint takes precedence over needAdjust and has no overflow check: the
                // start is iX minus the connector width, e.g. 208 − 72 = 136.
                if (fromDBPoint)
                {
                    adjustSize = iX - newElementSize;
                }
                else if (needAdjust)
                {
                    adjustSize = iX;
                    if (0 < ecpuAdjustCounts)
                    {
                        // With connectors plus gotoRight or notice 3, the start moves left of iX
                        // by all connector width plus half the CPU width, floored at 0. Otherwise
                        // it is the first placed connector's X minus that connector's half width.
                        if (gotoRight || 3 == m_NoticeNum)
                        {
                            adjustSize = iX - (newElementSize + moduleSize);
                            if (0 > adjustSize)
                            {
                                adjustSize = 0;
                            }
                        }
                        else
                        {
                            adjustSize = ECPUXSize - ecpuPoints[0];
                        }
                        // If the row's right edge would pass LogicalSize.Width, the start shifts
                        // left by exactly the overflow. E.g. start 300, moduleSize 50, other
                        // widths 200 and connectors 72 give 672. Against a width of 600, the start
                        // becomes 228.
                        if ((adjustSize + moduleSize * 2) + adjustSizeTemp + newElementSize > this.configModel.LogicalSize.Width)
                        {
                            adjustSize = adjustSize - ((adjustSize + moduleSize * 2) + adjustSizeTemp + newElementSize - this.configModel.LogicalSize.Width);
                        }
                    }
                    else
                    {
                        // Without connectors the start is raised to at least moduleSize; the
                        // overflow test then recomputes from iX, so when it triggers it replaces
                        // that minimum.
                        if (moduleSize > iX)
                        {
                            adjustSize = moduleSize;
                        }
                        if (iX + moduleSize + adjustSizeTemp > this.configModel.LogicalSize.Width)
                        {
                            adjustSize = iX - (iX + moduleSize + adjustSizeTemp - this.configModel.LogicalSize.Width);
                        }
                    }
                }
                else
                {
                    // Without adjustment the start is iX, though in that case the objects below
                    // keep their stored points.
                    adjustSize = iX;
                }
                // All lists share the CPU's Y.
                adjustY = iY;

                foreach (SCObject scObject in scObjectListForAdjust)
                {
                    bool isUpdateObject = false; // 更新対象オブジェクトが存在するか
                    // Zero-size objects, including the altered-default profiles zeroed in the
                    // first pass, produce no node and do not advance the position.
                    if (0 == scObject.ObjectSize.Width && 0 == scObject.ObjectSize.Height)
                    {
                        continue;
                    }

                    // 位置調整対象外のオブジェクトは座標を維持する
                    if (ObjectType.EBASEUNIT == scObject.ObjectType ||
                        ObjectType.OBJ_TY_BASE_EXTEND_CABLE == scObject.ObjectType ||
                        ObjectType.OBJ_TY_PSG == scObject.ObjectType ||
                        ObjectType.OBJ_TY_EC_CPU == scObject.ObjectType ||
                        !needAdjust)
                    {
                        // These four types, and every object when adjustment is off, keep their
                        // stored point and are not marked for update by placement.
                        scObject.ObjectPoint = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    }
                    else
                    {
                        // 親局の配置位置だけ特別な処理を行う
                        if (ObjectType.ECPUUNIT == scObject.ObjectType)
                        {
                            // A new CPU with notice 3 and no connectors sits exactly at the start;
                            // otherwise it is placed like any other object, and it is marked for
                            // update either way.
                            if (-1 == scObject.DrawOrder)
                            {
                                if (3 == m_NoticeNum && 0 == ecpuAdjustCounts)
                                {
                                    scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                                }
                                else
                                {
                                    // The centre advances by the previous half width plus this
                                    // object's half width, so neighbours touch; e.g. start 136
                                    // with widths 60 then 40 gives centres 166 and 216.
                                    adjustSize += tempSize + (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                                    scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                                }
                                isUpdateObject = true;
                            }
                            else
                            {
                                // A placed CPU without connectors moves and is updated only under
                                // notice 1; otherwise it is pinned at the start without an update.
                                // With connectors it is shifted like the other modules.
                                if (0 == ecpuAdjustCounts)
                                {
                                    if (1 == m_NoticeNum)
                                    {
                                        adjustSize += tempSize + (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                                        scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                                        isUpdateObject = true;
                                    }
                                    else
                                    {
                                        scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                                    }
                                }
                                else
                                {
                                    // コネクタと組み合わせで配置がおかしくなるモジュールをシフトさせて回避する
                                    adjustSize += tempSize + (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                                    scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                                    isUpdateObject = true;
                                }
                            }
                        }
                        else
                        {
                            adjustSize += tempSize + (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                            scObject.ObjectPoint = new PointF(adjustSize, adjustY);
                            isUpdateObject = true;
                        }
                        // Recorded after each adjusted object so the next object's centre is
                        // spaced from this one's edge.
                        tempSize = (float)Math.Round((scObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero);
                    }

                    // 使用回路を１つにする処理です。
                    // DrawOrderから1024を引くことで、回路を1つにするための選択状態を復元しています。詳しくは、新設部品配置ボタンのクリックイベントで設定しています。
                    if (1024 <= scObject.DrawOrder)
                    {
                        // Restoring the DrawOrder alone makes the object an update target even if
                        // its position did not change.
                        scObject.DrawOrder = scObject.DrawOrder - 1024;
                        isUpdateObject = true;
                    }

                    UnitKey unitKey = GetUnitKeyFromSCObject(scObject);
                    // The factory builds the nodes from the key given by GetUnitKeyFromSCObject;
                    // all go into this list's collection, and only update targets also go into
                    // updateNodes.
                    NodeCollection nodeCol = tempFactory.CreateNodes(unitKey, scObject);
                    nodeCollection.AddRange(nodeCol);
                    if (isUpdateObject)
                    {
                        updateNodes.AddRange(nodeCol);
                    }
                }

                // A list holding more than one SCObject, counting any skipped for zero size,
                // becomes one BaseGroup; a single-object list adds its nodes directly.
                if (1 < scObjectListForAdjust.Count)
                {
                    BaseGroup group = new BaseGroup(nodeCollection);
                    nodes.Add(group);
                }
                else
                {
                    nodes.AddRange(nodeCollection);
                }
            }
            return nodes;
        }

        /// <summary>ユニットキーを部品情報から取得します※GXWに特化しているのでベースクラスに持っていけなし。</summary>
        /// <param name="scObject">部品情報</param>
        /// <returns>シリーズ、クラス、クラス詳細、型式</returns>
        private UnitKey GetUnitKeyFromSCObject(SCObject scObject)
        {
            UnitKey unitKey = new UnitKey();
            // A null object throws ArgumentNullException.
            if (null == scObject)
            {
                throw new ArgumentNullException();
            }

            unitKey.Series = scObject.UnitSeries;
            unitKey.Class = scObject.UnitClass;
            unitKey.ClassDetail = scObject.UnitClassDetail;
            unitKey.Type = scObject.UnitType;

            SCPropertyProfile prop = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            if (null != prop)
            {
                unitKey.FormName = prop.FormName;
                unitKey.VendorCode = (int)prop.VendorCode;
                unitKey.VendorCodeType = (int)prop.VendorCodeType;
                unitKey.UnitConfigurationID = prop.UnitConfigurationID;
                unitKey.UnitVersion = prop.UnitVersion;
            }
            else
            {
                // Without a profile the whole key is replaced by the FXVUnitConfigDataSet lookup
                // by unit type, discarding the four fields set above.
                UnitType type = new UnitType(scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail, scObject.UnitType);
                unitKey = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKeyByUnitType(type);
            }

            return unitKey;
        }

        /// <summary>
        /// 現在ペーストを行おうとしているNodeコレクションからコピー元IDの集合を取得します。
        /// </summary>
        /// <param name="pasteNodeCollention">ペーストを行おうとしているNodeコレクション</param>
        /// <returns>おコピー元IDの集合</returns>
        protected override List<uint> GetCopySourceIdFromNode(NodeCollection pasteNodeCollention)
        {
            // IDs are returned in selection order with text items skipped; AfterPasteUnit pairs
            // them by position with the pasted nodes.
            NodeCollection selectNodes = this.GetSelectNodesCount(pasteNodeCollention);

            List<uint> copySourceIdList = new List<uint>();
            foreach (Node node in selectNodes)
            {
                if (node is BaseText)
                    continue;
                uint copySourceId = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                copySourceIdList.Add(copySourceId);
            }
            return copySourceIdList;
        }

        /// <summary>ユニット貼付け後の拡張処理の外部発火を行います。</summary>
        protected override void AfterCopyUnit()
        {
            // CPUコピーイベントの作成
            ExternalEventArgs e = new ExternalEventArgs();

            // CPUコピーイベントの発火
            this.OnAfterCopyUnitEvent(e);

            // 戻り値による結果判定
            if (0 != e.ErrorCode && 13065 != e.ErrorCode && 5380 != e.ErrorCode)
            {
                // Reached only for codes other than 0, 13065 and 5380: the code is logged at BLOCK
                // level and rethrown with 24873, before any paste notification is raised.
                TraceLog.LogOutput(e.ErrorCode, TraceType.BLOCK);
                throw new ExternalNotifyException(e.ErrorCode, 24873);
            }
        }

        /// <summary>ペースト後のNodeコレクションとコピー元IDの集合から、ユニット貼付け後の拡張処理を行います。</summary>
        /// <param name="pasteNodeCollention">ペースト後のNodeコレクション</param>
        /// <param name="copySourceIdList">コピー元IDの集合</param>
        protected override void AfterPasteUnit(NodeCollection pasteNodeCollention, List<uint> copySourceIdList)
        {
            NodeCollection selectNodes = this.GetSelectNodesCount(pasteNodeCollention);
            // When the pasted selection and the source ID list differ in count, the method returns
            // without building a map or raising the paste notification.
            if (selectNodes.Count != copySourceIdList.Count)
            {
                return;
            }

            // コピー元IDとペースト先IDの対応表を作成
            Dictionary<uint, uint> copyPasteIdDictionary = new Dictionary<uint, uint>();
            // index advances only for non-text nodes, so the nth pasted shape is paired with the
            // nth source ID.
            int index = 0;
            foreach (Node node in selectNodes)
            {
                if (node is BaseText)
                    continue;
                uint pasteId = (node as IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
                // A duplicate source ID makes Dictionary.Add throw ArgumentException.
                copyPasteIdDictionary.Add(copySourceIdList[index], pasteId);
                index++;
            }
            this.AfterPasteUnit(copyPasteIdDictionary);
        }

        /// <summary>ユニット貼付け後の拡張処理の外部発火を行います。</summary>
        /// <param name="dicCopyPasteIdInfo">Dictionary＜uint,uint＞</param>
        private void AfterPasteUnit(Dictionary<uint, uint> dicCopyPasteIdInfo)
        {
            // CPUペーストイベントの作成
            UnitCopyForGXW3EventArgs e = new UnitCopyForGXW3EventArgs();
            // The handler receives the map of source ObjectID to pasted ObjectID as built by the
            // caller.
            e.CopyPasteIdDictionary = dicCopyPasteIdInfo;

            // CPUペーストイベントの発火
            this.OnAfterPasteUnitEvent(e);

            // 戻り値による結果判定
            if (0 != e.ErrorCode && 13065 != e.ErrorCode && 5380 != e.ErrorCode)
            {
                // Same acceptance rule as the copy notification; unaccepted codes are logged and
                // rethrown with 24874.
                TraceLog.LogOutput(e.ErrorCode, TraceType.BLOCK);
                throw new ExternalNotifyException(e.ErrorCode, 24874);
            }
        }
    }
}
