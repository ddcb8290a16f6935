/*
 * Specializes the QnX unit configuration diagram control for the GXW3 application type: the
 * constructor installs a GXW3CheckConnection as the model's check manager, and ConfigControl_Load
 * swaps in a GXW3 parts factory after the base load has run. Diagram notifications (slot mounts,
 * wiring changes, property, reserve and parameter edits, copy and paste) are turned into public
 * events that carry SCObject lists. If a subscriber writes back any error code other than 0, 13065
 * or 5380, the control throws an ExternalNotifyException. Own-CPU rules block reserving or
 * deleting the marked CPU, and they assign CPU numbers and the Own flag to the other units when
 * units are added, copied or renumbered. CreateNode imports a list of SCObjects: it fills in
 * sizes, positions and unit keys, builds and appends the nodes, then checks slot allocation, with
 * m_QuietCallBack set so the list events stay silent until its finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.QnXUnitConfig
{
    /// <summary>
    /// Besides the event delegates, its only field is m_QuietCallBack; the rest of the data it
    /// reads and updates lives in the base control's configModel, configDiagram and DataManager.
    /// </summary>
    public class QnXUnitConfigControlForGXW3 : QnXUnitConfigControl
    {
        /// <summary>
        /// Set to true only inside CreateNode, after BeginUpdate, and reset in its finally block.
        /// While it is true, the five SCObjectList On...Event methods write 5380 into the arguments
        /// instead of raising the event. Every caller of those methods accepts 5380, so a bulk
        /// import neither notifies subscribers nor throws.
        /// </summary>
        private bool m_QuietCallBack;

        /// <summary>
        /// Raised through OnMountedUnitEvent from MountedUnit, with the SCObjects of the QnXBitmap
        /// nodes reported by a slot connection change; a handler signals failure by setting
        /// ErrorCode on the arguments.
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> MountedUnitEvent;

        /// <summary>
        /// Raised from ConnectionsChangedUnit, with the SCObjects of the containers of endpoints
        /// whose connections changed.
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ConnectionsChangedUnitEvent;

        /// <summary>
        /// Raised from ChangedProperty, always with exactly one SCObject in the list.
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ChangedPropertyEvent;

        /// <summary>
        /// Raised from ChangedUnitReserve, with the SCObjects of the nodes the base class passes
        /// in.
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ChangedUnitReserveEvent;

        /// <summary>
        /// Raised from ChangedParameter; the list it carries comes from the caller, for example the
        /// units UpdateUnitInfo renumbered.
        /// </summary>
        public event EventHandler<SCObjectListEventArgs> ChangedParameterEvent;

        /// <summary>
        /// Raised after every UpdateZoom, with the clamped magnification as a whole number.
        /// </summary>
        public event EventHandler<ZoomEventArgs> ZoomEvent;

        /// <summary>
        /// Raised from AfterCopyUnit with freshly constructed arguments that carry no data set
        /// here, so handlers can only answer with an error code.
        /// </summary>
        public event EventHandler<ExternalEventArgs> AfterCopyUnitEvent;

        /// <summary>
        /// Raised from AfterPasteUnit with a map from each copied unit's ObjectID to the ObjectID
        /// of its pasted counterpart.
        /// </summary>
        public event EventHandler<UnitCopyForGXW3EventArgs> AfterPasteUnitEvent;

        public virtual void OnMountedUnitEvent(SCObjectListEventArgs e)
        {
            // While an import is running, the event is skipped and 5380 is written back;
            // MountedUnit treats that code as success, so the mount is accepted without notifying
            // anyone.
            if (m_QuietCallBack)
            {
                //コールバック停止
                e.ErrorCode = 5380;
                return;
            }
            if (MountedUnitEvent != null)
            {
                MountedUnitEvent(this, e);
            }
        }

        public virtual void OnConnectionsChangedUnitEvent(SCObjectListEventArgs e)
        {
            // Same suppression as for mounts; ConnectionsChangedUnit also accepts 5380 and does
            // not throw.
            if (m_QuietCallBack)
            {
                //コールバック停止
                e.ErrorCode = 5380;
                return;
            }
            if (ConnectionsChangedUnitEvent != null)
            {
                ConnectionsChangedUnitEvent(this, e);
            }
        }

        public virtual void OnChangedPropertyEvent(SCObjectListEventArgs e)
        {
            // Silenced during CreateNode like the other list events, leaving 5380 for
            // ChangedProperty to accept.
            if (m_QuietCallBack)
            {
                //コールバック停止
                e.ErrorCode = 5380;
                return;
            }
            if (ChangedPropertyEvent != null)
            {
                ChangedPropertyEvent(this, e);
            }
        }

        public virtual void OnChangedUnitReserveEvent(SCObjectListEventArgs e)
        {
            // Silenced during import; ChangedUnitReserve accepts the 5380 left here.
            if (m_QuietCallBack)
            {
                //コールバック停止
                e.ErrorCode = 5380;
                return;
            }
            if (ChangedUnitReserveEvent != null)
            {
                ChangedUnitReserveEvent(this, e);
            }
        }

        public virtual void OnChangedParameterEvent(SCObjectListEventArgs e)
        {
            // Silenced during import; ChangedParameter accepts the 5380 left here.
            if (m_QuietCallBack)
            {
                //コールバック停止
                e.ErrorCode = 5380;
                return;
            }
            if (ChangedParameterEvent != null)
            {
                ChangedParameterEvent(this, e);
            }
        }

        /// <summary>
        /// Unlike the five list events, the zoom, copy and paste notifications have no quiet check
        /// and are raised whenever a subscriber exists.
        /// </summary>
        public virtual void OnZoomEvent(ZoomEventArgs e)
        {
            if (ZoomEvent != null)
            {
                ZoomEvent(this, e);
            }
        }

        public virtual void OnAfterCopyUnitEvent(ExternalEventArgs e)
        {
            if (AfterCopyUnitEvent != null)
            {
                AfterCopyUnitEvent(this, e);
            }
        }

        public virtual void OnAfterPasteUnitEvent(UnitCopyForGXW3EventArgs e)
        {
            if (AfterPasteUnitEvent != null)
            {
                AfterPasteUnitEvent(this, e);
            }
        }

        public QnXUnitConfigControlForGXW3()
        {
            // Relies on the base constructor having created configModel as a QnXModel; otherwise
            // the as-cast yields null and the next statement throws NullReferenceException.
            QnXModel model = configModel as QnXModel;
            model.QnXCheckManager = new GXW3CheckConnection();
            // QnXCheckManager and CheckManager end up referencing the same GXW3CheckConnection
            // instance, so checks made through either property share that object.
            model.CheckManager = model.QnXCheckManager;
        }

        protected override void OnSlotConnectionChanged(object sender, CollectionExEventArgs evtArgs)
        {
            // The base handling runs first; only afterwards are the QnXBitmap elements collected
            // and announced.
            base.OnSlotConnectionChanged(sender, evtArgs);

            NodeCollection nodes = new NodeCollection();
            IEnumerator it = evtArgs.Elements.GetEnumerator();
            while (it.MoveNext())
            {
                // Elements that are not QnXBitmap are skipped. An empty result still reaches
                // MountedUnit and raises the event with an empty list, because MountedUnit filters
                // out only a null collection.
                QnXBitmap node = it.Current as QnXBitmap;
                if (node != null)
                {
                    nodes.Add(node);
                }
            }
            // May throw ExternalNotifyException when a subscriber reports a code that is not
            // accepted; the exception leaves this handler after the base processing has already
            // completed.
            MountedUnit(nodes);
        }

        protected override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
            base.EventSink_ConnectionsChanged(evtArgs);

            NodeCollection nodes = new NodeCollection();
            IEnumerator it = evtArgs.Elements.GetEnumerator();
            while (it.MoveNext())
            {
                // The changed elements are connection endpoints; each endpoint's container
                // PathNode is reported, and endpoints without a container are skipped.
                EndPoint point = it.Current as EndPoint;
                if (point != null)
                {
                    PathNode node = point.Container;
                    if (node != null)
                    {
                        nodes.Add(node);
                    }
                }
            }
            ConnectionsChangedUnit(nodes);
        }

        protected override void QnXUnitConfig_MouseWheelZoom(object sender, Syncfusion.Windows.Forms.MouseWheelZoomEventArgs e)
        {
            // Both arguments are required. Any positive Delta zooms in by one step of 15, and zero
            // or a negative Delta zooms out, so the size of Delta never changes the step.
            if (sender == null || e == null)
            {
                throw new ArgumentNullException();
            }
            //マウスホイールの方向によりズームイン・ズームアウトを選択
            bool bZoomIn = (e.Delta > 0) ? true : false;
            //ズームの更新
            UpdateZoom(bZoomIn);
        }

        public override int ConfigControl_Load(System.String strLinkFilePath)
        {
            // Returns 1 when DataManager is null, in which case nothing is loaded; returns 0 after
            // a complete load; otherwise returns the result of the exception message box.
            int iRet = 1;

            try
            {
                if (null != DataManager)
                {
                    // 継承元のConfigControl_Load実施
                    base.ConfigControl_Load(strLinkFilePath);

                    // IPartsFactoryの再作成 + Model プロパティ更新
                    GXW3UnitConfigPartsFactory partsFactory = new GXW3UnitConfigPartsFactory();
                    // The factory is created after base.ConfigControl_Load, so it replaces
                    // whatever factory the model held after the base load, and it gets the same
                    // DataManager before being handed to the model.
                    partsFactory.DataManager = DataManager;
                    configModel.PartsFactory = partsFactory;

                    // UnitConfigDataManager.ChangeManagerDataの内容を再実施
                    QnXUnitConfigDataManager manager = this.DataManager as QnXUnitConfigDataManager;
                    if (null != manager)
                    {
                        // Applied only when DataManager is a QnXUnitConfigDataManager; with any
                        // other manager ChangeManagerDataForGXW3 is skipped, but the load still
                        // returns 0.
                        manager.ChangeManagerDataForGXW3(GetAppType());
                    }
                    iRet = 0;
                }
            }
            catch (Exception ex)
            {
                // 異常発生処理
                TraceLog.LogPrint(ex);
                // On an exception, the value ShowExceptionMessage returns becomes the load result
                // in place of 1.
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25090, 0);
            }

            return iRet;
        }
        

        public void UpdateZoom(bool bZoomIn)
        {
            // The step is applied to the current magnification and then clamped by AdjustZoom. For
            // example, 100 becomes 115 on zoom in; 195 would become 210 and is clamped to 200; 20
            // on zoom out would become 5 and is raised to 10.
            float fZoom = configDiagram.Magnification;

            //一度に変化する割合の設定
            float fSign = (bZoomIn) ? 1 : -1;
            fZoom += fSign * 15f;

            //設定値が範囲内かをチェックする
            float fResult = AdjustZoom(fZoom);

            //10%～200%に調整した倍率を設定する
            SetZoom(fResult);

            //パラメータ用に参照型クラスにする
            ZoomEventArgs e = new ZoomEventArgs();

            //パラメータのクラスに倍率を設定し、コールバックへ通知する
            e.ZoomRatio = (uint)fResult;
            // ZoomRatio is the clamped value cast to uint, which drops any fraction, so 112.5
            // reaches subscribers as 112. The event fires even when clamping left the
            // magnification unchanged.
            OnZoomEvent(e);
        }

        public virtual MenuStatus CanZoom(bool bZoomIn)
        {
            MenuStatus ret = MenuStatus.Disable;

            try
            {
                // Zoom in is enabled only strictly below 200 and zoom out only strictly above 10,
                // matching the AdjustZoom limits, so at exactly 200 or 10 the matching command is
                // disabled.
                float fZoom = configDiagram.View.Magnification;

                //必要に応じて値の検査を行い、結果を反映する
                if (bZoomIn)
                {
                    if (fZoom < 200f)
                    {
                        ret = MenuStatus.Enable;
                    }
                }
                else
                {
                    if (fZoom > 10f)
                    {
                        ret = MenuStatus.Enable;
                    }
                }
            }
            catch (Exception ex)
            {
                // 異常発生処理
                TraceLog.LogPrint(ex);
            }

            // Disable is also the answer when reading the magnification throws, because the
            // exception is logged and swallowed.
            return ret;
        }

        public override int ReserveObject()
        {
            // Return codes: 1 when nothing is selected; 0 when the units are reserved, and also 0
            // when the own CPU blocks the request after its message is shown; otherwise the value
            // of the exception message box.
            int iRet = 1;

            try
            {
                // 選択オブジェクトを取得し、ＣＰＵユニットか調べる
                NodeCollection selectNodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
                if (null == selectNodes ||
                    0 >= selectNodes.Count)
                {
                    return iRet;
                }

                // ノードが複数あったらループする
                foreach (Node node in selectNodes)
                {
                    // 自CPUなら終了
                    if (IsOwnCpu(node))
                    {
                        // A single own-CPU node anywhere in the selection cancels the whole
                        // reservation, including for the other selected nodes, after message 5379
                        // is shown.
                        DataManager.ErrorMessageManager.ShowErrorMessageBox(5379);
                        return 0;
                    }
                }
                // Reserve is reached only when no selected node is the own CPU.
                this.Reserve();
                //正常終了を設定する
                iRet = 0;
            }
            catch (Exception ex)
            {
                //ログ出力を行う
                TraceLog.LogPrint(ex);
                iRet = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25130, 1);
            }
            // 後始末
            finally
            {
                // The finally block runs on every exit, including both early returns, and calls
                // ShowToolTip with false at the current mouse location.
                PointF blockPoint = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                ShowToolTip(blockPoint, false);
            }

            // 処理を終える
            return iRet;
        }

        public override int SetCPUNumber()
        {
            // The base result is discarded, and UpdateUnitInfo then pushes the own CPU's number to
            // the dependent units. Nothing here catches the ExternalNotifyException or
            // ArgumentNullException that UpdateUnitInfo can throw, so they reach the caller.
            base.SetCPUNumber();
            UpdateUnitInfo();
            return 0;
        }

        public override MenuStatus CanPaste()
        {
            MenuStatus ret = MenuStatus.Disable;

            try
            {
                //コピーバッファ判定を行う
                ret = base.CanPaste();

                // The base answer about the copy buffer is kept unless the system clipboard holds
                // image data: a DIB or bitmap format forces Disable, and a missing data object
                // returns Disable directly. If reading the clipboard throws, whatever was already
                // assigned is returned.
                IDataObject idataObject = Clipboard.GetDataObject();
                if (idataObject == null)
                {
                    return MenuStatus.Disable;
                }

                if (idataObject.GetDataPresent(DataFormats.Dib) ||
                    idataObject.GetDataPresent(DataFormats.Bitmap))
                {
                    ret = MenuStatus.Disable;
                }
            }
            catch (Exception ex)
            {
                // 異常発生処理
                TraceLog.LogPrint(ex);
            }

            return ret;
        }

        public override void AfterDragDropUnitPaste(System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Diagram.Node, Syncfusion.Windows.Forms.Diagram.Node> dictCloneNodes)
        {
            // コールバック関数of親クラス
            AfterCopyUnit();

            // AfterCopyUnit runs first and can throw, in which case no paste notification is sent.
            // The map pairs each source node's ObjectID with its clone's ObjectID. Pairs where
            // either side is BaseText are left out, and every other node must implement
            // IBaseShapeIF, or the cast throws InvalidCastException.
            Dictionary<uint, uint> dictOldNew = new Dictionary<uint, uint>();
            foreach (KeyValuePair<Node, Node> kvp in dictCloneNodes)
            {
                if (kvp.Key is BaseText ||
                    kvp.Value is BaseText)
                {
                    continue;
                }

                uint nOldID = ((IBaseShapeIF)kvp.Key).BizService.PartsAttributes.GetObject().ObjectID;
                uint nNewID = ((IBaseShapeIF)kvp.Value).BizService.PartsAttributes.GetObject().ObjectID;

                // Dictionary.Add throws ArgumentException if two source nodes report the same
                // ObjectID.
                dictOldNew.Add(nOldID, nNewID);
            }

            AfterPasteUnit(dictOldNew);
        }

        /// <summary>
        /// ユニットの増設時に呼ばれるイベント ハンドラです。(離れて配置したユニットに
        /// 下から接続する時も)。
        /// </summary>
        protected void MountedUnit(NodeCollection nodes)
        {
            // A null collection is ignored without raising the event, while an empty one still
            // raises it with an empty list. Every node must implement IBaseShapeIF, or the cast
            // throws.
            if (null == nodes)
            {
                return;
            }

            // コールバック関数のパラメーター生成
            SCObjectListEventArgs e = new SCObjectListEventArgs();
            foreach (Node node in nodes)
            {
                SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
                e.ObjectList.Add(scObj);
            }

            // コールバック関数呼び出し
            OnMountedUnitEvent(e);

            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                // Accepted codes are 0, 13065 and 5380, the last being the code the quiet flag
                // writes. Any other code is logged and thrown as ExternalNotifyException together
                // with 24864; each notification in this class passes its own second code.
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24864);
            }
        }

        /// <summary>
        /// ユニット間配線の変更時に呼ばれるイベント ハンドラです。
        /// </summary>
        protected void ConnectionsChangedUnit(NodeCollection nodes)
        {
            // Same contract as MountedUnit: null skips the event, an empty collection still
            // notifies, and each node is cast to IBaseShapeIF.
            if (null == nodes)
            {
                return;
            }

            // コールバック関数のパラメーター生成
            SCObjectListEventArgs e = new SCObjectListEventArgs();
            foreach (Node node in nodes)
            {
                SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
                e.ObjectList.Add(scObj);
            }

            // コールバック関数呼び出し
            OnConnectionsChangedUnitEvent(e);

            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                // Rejected codes are reported with 24865.
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24865);
            }
        }

        /// <summary>
        /// ユニット属性の変更時に呼ばれるイベント ハンドラです。
        /// </summary>
        protected override void ChangedProperty(SCObject scObj)
        {
            // A null object skips the notification; otherwise the event carries exactly one
            // SCObject.
            if (null == scObj)
            {
                return;
            }

            SCObjectListEventArgs e = new SCObjectListEventArgs();
            e.ObjectList.Add(scObj);
            // コールバック関数呼び出し
            OnChangedPropertyEvent(e);

            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                // Rejected codes are reported with 24866.
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24866);
            }
        }

        /// <summary>
        /// ユニットの予約の有無が更新されたときに呼ばれるイベントハンドラです。
        /// </summary>
        protected override void ChangedUnitReserve(NodeCollection nodes)
        {
            // Null skips the event; otherwise each node contributes its SCObject in collection
            // order.
            if (null == nodes)
            {
                return;
            }

            // コールバック関数のパラメーター生成
            SCObjectListEventArgs e = new SCObjectListEventArgs();
            foreach (Node node in nodes)
            {
                SCObject scObj = ((IBaseShapeIF)node).BizService.PartsAttributes.SCObject;
                e.ObjectList.Add(scObj);
            }

            // コールバック
            OnChangedUnitReserveEvent(e);

            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                // Rejected codes are reported with 24867.
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24867);
            }
        }

        /// <summary>
        /// 指定Nodeが自CPUマーク付きCPUユニットか判定する
        /// </summary>
        private bool IsOwnCpu(Syncfusion.Windows.Forms.Diagram.Node node)
        {
            // Returns true in only two cases: the BizService is a QnXPartsM2GCPUUnit whose IsOwn
            // reports true, or it is a GXW3PartsCPUUnit whose IsOwn reports true. Nodes that are
            // not IBaseShapeIF, and every other BizService type, give false.
            IBaseShapeIF shapeIF = node as IBaseShapeIF;
            if (null == shapeIF)
            {
                return false;
            }
            else if (shapeIF.BizService is QnXPartsM2GCPUUnit &&
                     ((QnXPartsUnit)shapeIF.BizService).IsOwn())
            {
                // 自CPUマークの判定のみ
                return true;
            }
            else
            {
                // 自CPUマーク付きの場合はTRUE
                GXW3PartsCPUUnit gxw3Cpu = shapeIF.BizService as GXW3PartsCPUUnit;
                if (null == gxw3Cpu)
                {
                    return false;
                }
                else if (!((QnXPartsUnit)gxw3Cpu).IsOwn())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        protected override float AdjustZoom(float fZoom)
        {
            // Clamps to the range 10 to 200 inclusive: 205 becomes 200, 5 becomes 10, and 150
            // passes through. A NaN fails both comparisons and is returned unchanged.
            float fRet = fZoom;

            if (fZoom < 10f)
            {
                //下限値以下の場合は下限値のみを返す
                fRet = 10f;
            }
            else if (fZoom > 200f)
            {
                //上限値以上の場合は上限値のみを返す
                fRet = 200f;
            }

            return fRet;
        }

        /// <summary>
        /// Both zoom overrides use the same 15-step path as the mouse wheel, including the
        /// ZoomEvent notification.
        /// </summary>
        protected override void ZoomUp()
        {
            //ズームインを示すTrueで倍率更新関数を呼ぶ
            UpdateZoom(true);
        }

        protected override void ZoomDown()
        {
            //ズームアウトを示すFalseで倍率更新関数を呼ぶ
            UpdateZoom(false);
        }

        protected override void AddObjects(NodeCollection nodeCollection, OperationType eType)
        {
            // Read once before the loop: the CPU number of the first SCCPUUnit in the model marked
            // Own, or 0 when no CPU is marked.
            uint nCpuNo = GetOwnCpuNumber();
            foreach (Node node in nodeCollection)
            {
                SCUnit target = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                if (null != target)
                {
                    ProfileQnXConfigUnitInfo profile = ((IBaseShapeIF)node).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                    // マスタ無し予備ユニット初期化設定
                    if (null != profile && (ToolDefine.NEED_SAME_MODULE == profile.PairingSameModule))
                    {
                        // Units whose profile requires pairing with the same module start out as
                        // standby units.
                        target.StandbyUnit = true;
                    }

                    //自CPUマーク付きならばチェックする
                    QnXPartsUnit unit = ((IBaseShapeIF)node).BizService as QnXPartsUnit;
                    // Only units that are neither CPU units nor power units receive the own-CPU
                    // defaults below.
                    if ((null != unit) &&
                        !unit.IsCPUUnit() &&
                        !unit.IsPowerUnit())
                    {
                        // 自CPUが指定されていなければ対象CPU No.=1
                        if (1 >= nCpuNo)
                        {
                            // Own is set when the own CPU number is 0 (no marked CPU) or 1; with
                            // an own CPU numbered 3, the new unit's Own flag is left as it came.
                            target.Own = true;
                        }
                        // 親CPU No.は１でOKとする。(GXW3は、元々親CPU=1)
                        if (0 == target.CPUNumber)
                        {
                            // Independently of Own, a unit without a CPU number gets 1, and its
                            // network parameter, if present, gets ManagementCPUNo 1 to match.
                            // Example: own CPU 3 and unit CPUNumber 0 give CPUNumber 1, with Own
                            // untouched.
                            target.CPUNumber = 1;
                            // 基本情報のManagementCPUNo更新
                            SCParameterUnit param = target.GetParameterInfo(ParameterType.PARAMETER_NETWORK) as SCParameterUnit;
                            if (null != param)
                            {
                                param.ManagementCPUNo = 1;
                            }
                        }
                    }
                }
            }

            // The base addition runs after the defaults above, so the base works on objects that
            // already carry them; station numbers are set only after the base addition.
            base.AddObjects(nodeCollection, eType);
            // パラメータ初期化設定
            UpdateParameter(nodeCollection);
        }

        private void UpdateParameter(NodeCollection nodeCollection)
        {
            // Touches only units that carry an EPROPERTYPROFILE property; among their parameters,
            // every PARAMETER_NETWORK entry that is an SCParameterUnit is checked.
            foreach (Node node in nodeCollection)
            {
                SCUnit target = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                if (null != target)
                {
                    // SCObject.GetPropertyInfo取得したSCPropertyProfileの取得
                    SCPropertyProfile property = target.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                    if (null != property)
                    {
                        // SCObject.GetParameterInfo取得したSCParameterUnitの取得
                        for (int i = 0; i < target.GetParameterCount(); i++)
                        {
                            SCParameterInfo unit = target.ParameterInfoArray[i];
                            if (ParameterType.PARAMETER_NETWORK == unit.Parameter)
                            {
                                SCParameterUnit param = unit as SCParameterUnit;
                                if (null != param)
                                {
                                    // 対象のネットワーク種別の場合は局番 = 2
                                    if (param.UnitNWType == 4866 ||
                                        param.UnitNWType == 4882)
                                    {
                                        // UnitNWType 4866 or 4882 gets station number 2 whatever
                                        // the CommIFTypeID.
                                        param.StationNo = 2;
                                    }
                                    else if ("R_Series" == property.CommIFTypeID)
                                    {
                                        // The types 4610, 4612 and 4626 get station number 2 only
                                        // when CommIFTypeID is "R_Series"; every other combination
                                        // keeps its station number.
                                        if (param.UnitNWType == 4610 ||
                                            param.UnitNWType == 4612 ||
                                            param.UnitNWType == 4626)
                                        {
                                            param.StationNo = 2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void DeleteObjects(NodeCollection deleteNodes)
        {
            try
            {
                // A null collection throws ArgumentNullException, and an empty one returns without
                // calling the base; the finally block still runs in both cases.
                if (null == deleteNodes)
                {
                    throw new ArgumentNullException();
                }
                else if (0 >= deleteNodes.Count)
                {
                    return;
                }

                // ノードが複数あったらループする
                foreach (Node node in deleteNodes)
                {
                    // 自CPUならエラーとして処理を終了する
                    if (IsOwnCpu(node))
                    {
                        // The whole request is refused as soon as one node is the own CPU, so the
                        // other selected nodes are not deleted either. The BizService is used as a
                        // QnXPartsCPUUnit here, and its SCObject must be an SCUnit, or
                        // ArgumentNullException is thrown.
                        bool isCLanguage = false;
                        QnXPartsCPUUnit cpuBizService = ((IBaseShapeIF)node).BizService as QnXPartsCPUUnit;
                        // パラメータ設定ユニットの取得
                        SCUnit cpuScObject = cpuBizService.PartsAttributes.GetObject() as SCUnit;
                        if (null == cpuScObject)
                        {
                            throw new ArgumentNullException();
                        }

                        // Cプロジェクトかどうか確認する
                        isCLanguage = cpuBizService.IsCLanguageController(cpuScObject);
                        if (!isCLanguage)
                        {
                            // Windows CPUかどうか確認する
                            isCLanguage = cpuBizService.IsWinCpu();
                        }

                        // Message 5382 is shown when the CPU is a C-language controller or,
                        // failing that, a Windows CPU; otherwise message 5378 is shown.
                        if (isCLanguage)
                        {
                            // 自CPUはCプロジェクトのため、削除できない
                            DataManager.ErrorMessageManager.ShowErrorMessageBox(5382);
                        }
                        else
                        {
                            // 自CPUのため、削除できない
                            DataManager.ErrorMessageManager.ShowErrorMessageBox(5378);
                        }

                        return;
                    }
                }
            }
            finally
            {
                // The ShowToolTip call with false runs on every exit from the try, including the
                // throws and the refusals; the base deletion after this block is reached only when
                // no own CPU was found.
                PointF blockPoint = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y);
                ShowToolTip(blockPoint, false);
            }

            //親クラス
            base.DeleteObjects(deleteNodes);
        }

        protected override void DoubleClickObject()
        {
            // 番号取得する
            NodeCollection nodes = GetSelectNodesCount(configDiagram.Controller.SelectionList);
            // An exact Ctrl modifier cancels the double-click action, while Ctrl combined with
            // Shift or Alt does not equal Keys.Control and proceeds. Anything other than exactly
            // one selected node also does nothing.
            if (Control.ModifierKeys == Keys.Control)
            {
                return;
            }
            else if (nodes.Count != 1)
            {
                return;
            }

            // アクションを取得するシェイプのIF
            IBaseShapeIF selectedShape = nodes.First as IBaseShapeIF;
            if (null == selectedShape)
            {
                return;
            }

            // ダブルクリックアクション
            uint resId = 0;
            string iconFilePath = string.Empty;
            // Only the action type is used here; the icon path and resource id outputs are
            // discarded.
            ActionType actionType = selectedShape.BizService.GetDoubleClickAction(ref iconFilePath, ref resId);
            // ACTION_UNDEFINE shows message 5377, ACTION_SETTING opens the parameter window for
            // the shape, and every other action type falls through to the base handling.
            if (ActionType.ACTION_UNDEFINE == actionType)
            {
                // 判定できなかった時はエラー
                DataManager.ErrorMessageManager.ShowErrorMessageBox(5377);
                return;
            }
            else if (ActionType.ACTION_SETTING == actionType)
            {
                // パラメータウィンドウを開く
                OpenParameterWindow(selectedShape);
                return;
            }

            // ベースクリックアクションを処理する
            base.DoubleClickObject();
        }

        /// <summary>
        /// CPUNoを変更したために影響を受けたオブジェクトの情報を更新する。
        /// </summary>
        private int UpdateUnitInfo()
        {
            //Nodesの作成
            QnXBaseUnitBitmap baseUnit = this.configModel.UtilitiesManager.GetBasicBaseUnit();
            // Without a basic base unit there is nothing to align, and 0 is returned.
            if (null == baseUnit)
            {
                return 0;
            }
            // The own CPU is looked up only among the units allocated to this base unit's group,
            // but the update loop below walks every node in the model.
            QnXPartsBaseUnit baseUnitBiz = ((IBaseShapeIF)baseUnit).BizService as QnXPartsBaseUnit;
            // Nodes取得
            NodeCollection nodes = baseUnitBiz.GetAllocatedUnitByBaseUnitGroup();
            // 自CPU判定
            Node ownCpu = GetOwnCpu(nodes);
            if (null == ownCpu)
            {
                return 0;
            }
            // If the own CPU node's object is not an SCCPUUnit, ArgumentNullException is thrown.
            SCCPUUnit cpuinfo = ((IBaseShapeIF)ownCpu).BizService.PartsAttributes.GetObject() as SCCPUUnit;
            if (null == cpuinfo)
            {
                throw new ArgumentNullException();
            }

            // CPUNoの情報の収集と更新
            List<SCObject> listUpdatedObject = new List<SCObject>();
            // Every node in the model must implement IBaseShapeIF for the cast; nodes whose object
            // is not an SCUnit are skipped, and CPU and power units are excluded from the checks
            // below.
            foreach (Node node in this.configModel.Nodes)
            {
                SCUnit scUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                if (null == scUnit)
                {
                    continue;
                }
                // CPUユニット、電源ユニット以外のユニットを対象とする
                QnXPartsUnit unit = ((IBaseShapeIF)node).BizService as QnXPartsUnit;
                if ((null != unit) &&
                    !unit.IsCPUUnit() &&
                    !unit.IsPowerUnit())
                {

                    // Two corrections are made, both against the own CPU's number N. A unit marked
                    // Own but numbered differently is renumbered to N, along with its network
                    // parameter's ManagementCPUNo. A unit not marked Own but already numbered N is
                    // marked Own and its node refreshed from the SCObject. Example with N = 2: an
                    // Own unit numbered 1 becomes 2, an unmarked unit numbered 2 becomes Own, and
                    // an unmarked unit numbered 3 is left alone.
                    if (scUnit.Own &&
                        cpuinfo.CPUNumber != scUnit.CPUNumber)
                    {
                        // 自CPU指定のユニットのCPU No.を更新する
                        scUnit.CPUNumber = cpuinfo.CPUNumber;
                        SCParameterUnit param = scUnit.GetParameterInfo(ParameterType.PARAMETER_NETWORK) as SCParameterUnit;
                        // パラメータがNULLならパラメータを持たないユニットなので、気にしない
                        if (null != param)
                        {
                            param.ManagementCPUNo = cpuinfo.CPUNumber;
                        }
                        listUpdatedObject.Add(scUnit);
                    }
                    else if (!scUnit.Own &&
                             cpuinfo.CPUNumber == scUnit.CPUNumber)
                    {
                        // 自CPUに指定
                        scUnit.Own = true;
                        unit.UpdateNodeBySCObject();
                        listUpdatedObject.Add(scUnit);
                    }
                }
            }

            // コールバック
            if (0 < listUpdatedObject.Count)
            {
                // 更新したオブジェクトを通知する
                SCObjectEventArgs e = new SCObjectEventArgs();
                // The changed units are reported as OPE_ADD. Unlike the list events, any nonzero
                // code here, including 13065 and 5380, is logged and thrown with 24835. Only after
                // a zero code is the same list passed to ChangedParameter.
                e.AddObjects(listUpdatedObject, OperationType.OPE_ADD);

                // コールバックでの異常判定
                OnModObjectsEvent(e);
                if (0 != e.ErrorCode)
                {
                    //ログ出力を行う
                    TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                    throw new ExternalNotifyException(e.ErrorCode, 24835);
                }

                // パラメータ設定
                ChangedParameter(listUpdatedObject);
            }

            // 処理を終了する
            return 0;
        }

        /// <summary>
        /// 指定ノードコレクションより、自CPUマーク付きユニットを取得します。
        /// </summary>
        private Node GetOwnCpu(NodeCollection nodes)
        {
            // Null or empty input returns null. Otherwise the method returns the first node, in
            // enumeration order, that IsOwnCpu accepts, or null when none does.
            if (null == nodes ||
                0 >= nodes.Count)
            {
                return null;
            }

            // ノードが複数あったらループする
            foreach (Node node in nodes)
            {
                // 自CPUならそのノードを返す
                if (IsOwnCpu(node))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// 自CPUマークの附されたCPUユニットの開始CPU Noを取得する
        /// </summary>
        private uint GetOwnCpuNumber()
        {
            // Checks the Own flag on the SCCPUUnit data rather than IsOwn on the parts object, as
            // IsOwnCpu does. The first match in model order wins, and a result of 0 means no
            // marked CPU, which AddObjects treats like CPU number 1.
            foreach (Node node in this.configModel.Nodes)
            {
                SCCPUUnit scUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCCPUUnit;
                if ((null != scUnit) &&
                    scUnit.Own)
                {
                    return scUnit.CPUNumber;
                }
            }

            return 0;
        }

        #region ファイルから図面を取り込むための関数

        public override int CreateNode(List<SCObject> scobjectList)
        {
            // Returns 1 for a null or empty list before any cursor, model or flag change is made.
            if ((null == scobjectList) ||
                (0 >= scobjectList.Count))
            {
                return 1;
            }
            try
            {
                //カーソルを待ち状態へ変化させる
                Cursor.Current = Cursors.WaitCursor;
                // Both the global cursor and this control's cursor are set, and the finally block
                // restores both to Arrow.
                this.Cursor = Cursors.WaitCursor;
                configModel.BeginUpdate();
                // Set after BeginUpdate so the list events raised while nodes are appended stay
                // silent; the finally block clears it even when an exception or an early return
                // leaves the method.
                m_QuietCallBack = true;

                // The adjuster carries the state the following steps share: idKeyMap, filled by
                // AdjustScObject and read by CreateNodeCollection, and the records made through
                // SetUpdatedSlotConnection.
                SCObjectAdjustment adjuster = new SCObjectAdjustment(scobjectList);

                // SCObjectにノード配置位置等の情報を補填
                AdjustScObject(adjuster);
                // SCObjectから図形オブジェクトを生成 Start
                NodeCollection nodeCollection = CreateNodeCollection(adjuster);
                ClearMemory();
                // SCObjectから図形オブジェクトを生成 End
                // 図形オブジェクト配置
                if (0 == configModel.AppendChildren(nodeCollection, true))
                {
                    // A zero from AppendChildren makes the method return 25345; the finally block
                    // still clears the selection and the update collection and ends the update.
                    return 25345;
                }
                // スロット指定ユニットのスロット番号の補正を更新(変更ユニット管理に登録された
                // スロットを繋げてから変更ユニット管理のクリア処理が実行されるため)。
                UpdateSlotConnection(nodeCollection, adjuster);
                // ユニットの表示切替
                configModel.IsTextMode = DataManager.CanUnitDispay;

                // 補正したオブジェクト情報のコールバック
                List<SCObject> listScObject = new List<SCObject>();
                // The callback runs only when the adjuster reports updated objects, with IsUpdate
                // false. Its ErrorCode is returned as is, without the 13065/5380 filtering the
                // list events use. With no updated objects the method falls through and returns 0.
                if (0 < adjuster.GetUpdatedObjects(listScObject))
                {
                    SCObjectEventArgs e = new SCObjectEventArgs();
                    e.AddObjects(listScObject, OperationType.OPE_ADD);
                    e.IsUpdate = false;
                    OnModObjectsEvent(e);
                    return e.ErrorCode;
                }
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                return DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25095, 0);
            }
            finally
            {
                // Runs on every path: the selection and the model's UpdateNodeCollection are
                // cleared before the quiet flag is reset and EndUpdate is called.
                configDiagram.Controller.SelectionList.Clear();
                configModel.UpdateNodeCollection.Clear();

                m_QuietCallBack = false;
                configModel.EndUpdate();

                //カーソルを待ち状態から戻す
                Cursor.Current = Cursors.Arrow;
                this.Cursor = Cursors.Arrow;
            }
            return 0;
        }

        /// <summary>
        /// 配置する情報に値を補填する。
        /// </summary>
        protected int AdjustScObject(SCObjectAdjustment adjuster)
        {
            // Objects are processed in list order; an empty list returns 0 and also skips the
            // container and cable adjustments.
            List<SCObject> listScObject = adjuster.target;
            int num = listScObject.Count;
            if (0 == num)
            {
                return 0;
            }

            QnXUnitConfigDataManager dataMgr =
                DataManager as QnXUnitConfigDataManager;
            // 各要素ごとに処理をする
            for (int i = 0; i < num; i++)
            {
                // All keys and sizes are settled in this loop before any position is computed, and
                // positions are computed before cables, because AdjustCables reads the ObjectPoint
                // values the container step writes.
                SCObject scObject = listScObject[i];

                // ユニットキーの作成
                UnitKey key = new UnitKey(
                    scObject.UnitSeries, scObject.UnitClass, scObject.UnitClassDetail, scObject.UnitType, 0, 0, "", "", "");
                // The key starts from series, class, detail and type, with zero vendor fields and
                // empty strings. A profile (a user-created unit) fills in vendor code and type,
                // configuration comment, version and form name, and only IN_USE or AS_COMMENT
                // profiles pass the object itself on to SetCreateUnitInfo. Standard units take
                // FormName from the Text of their unit list entry.
                SCPropertyProfile profile = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                SCObject withOptionScObject = null;
                if (null != profile)
                {
                    // プロファイルありの時(ユーザー作成ユニットの場合)
                    key.VendorCode = (int)profile.VendorCode;
                    key.VendorCodeType = (int)profile.VendorCodeType;
                    key.UnitConfigurationID = profile.UnitConfigurationComment;
                    key.UnitVersion = profile.UnitVersion;
                    key.FormName = profile.FormName;
                    if ((ProfileCondition.IN_USE == profile.ProfileCondition) ||
                        (ProfileCondition.AS_COMMENT == profile.ProfileCondition))
                    {
                        withOptionScObject = scObject;
                    }
                }
                else
                {
                    // プロファイルなしの時(標準ユニットの場合)
                    SharedUnitListAllInfo allInfo = GetUnitListAllInfo(key, false);
                    key.FormName = allInfo.Text;
                }
                // 作成補正ユニット情報の設定
                SetCreateUnitInfo(
                    key,
                    (null != profile),
                    withOptionScObject);

                // SCObjectの表示位置がデフォルトならばユニットのサイズから表示位置を計算
                if (-1 == scObject.DrawOrder)
                {
                    // Size is filled in only for objects that have the default DrawOrder of -1 and
                    // an empty size, taken from the unit info's InitSize. These sizes must exist
                    // before AdjustUnitContainerPosition, which places objects using half their
                    // size. Each object's key is then recorded under its ObjectID.
                    if (scObject.ObjectSize.IsEmpty)
                    {
                        // パーツのサイズをプロファイルから取得
                        QnXUnitInfo qnxUnitInfo = dataMgr.GetUnitInfo(key);
                        if (null != qnxUnitInfo)
                        {
                            scObject.ObjectSize = qnxUnitInfo.InitSize;
                        }
                    }
                }

                // オブジェクトIDから簡易キーへ変換する。
                adjuster.idKeyMap.Add(scObject.ObjectID, key);
            }

            // コントロールの子孫情報の補正
            AdjustUnitContainerPosition(adjuster);
            // ケーブルにサイズと表示位置を与える
            AdjustCables(adjuster);

            // 補正したオブジェクト数を返す。
            return num;
        }

        /// <summary>
        /// 親と子の位置情報を関連させて補正
        /// </summary>
        protected void AdjustUnitContainerPosition(SCObjectAdjustment adjuster)
        {
            // 親ユニットの表示位置を補正
            // サイズの半分は四捨五入とする
            SCObject baseObject = adjuster.GetObject(adjuster.baseUnitId);
            // A base unit still at the default DrawOrder is centred so that its top-left corner
            // lands at (72, 72), since ObjectPoint holds the centre. Half sizes are rounded away
            // from zero; for example, width 300 and height 101 give (72 + 150, 72 + 51) = (222,
            // 123).
            if ((null != baseObject) &&
                (-1 == baseObject.DrawOrder))
            {
                baseObject.ObjectPoint =
                    new PointF(72f + (float)Math.Round((double)(baseObject.ObjectSize.Width / 2), MidpointRounding.AwayFromZero),
                    72f + (float)Math.Round((double)(baseObject.ObjectSize.Height / 2), MidpointRounding.AwayFromZero));
            }

            // 増設ベースユニットの表示位置を補正
            List<uint> listExbase = adjuster.exbaseIdList;
            int num = listExbase.Count;
            // The usable area is the model's logical size reduced by 2 in each direction.
            float flDiagramWidth = SizeF.Subtract(configModel.LogicalSize, new SizeF(2, 2)).Width;
            float flDiagramHeight = SizeF.Subtract(configModel.LogicalSize, new SizeF(2, 2)).Height;
            for (int i = 0; i < num; i++)
            {
                uint nid = listExbase[i];
                SCObject exbaseObject = adjuster.GetObject(nid);
                if ((null != exbaseObject) &&
                    (-1 == exbaseObject.DrawOrder))
                {
                    // The parent's ObjectPoint is taken as its centre, so the new base's top-left
                    // goes under the parent's left edge, 72 below the parent's bottom edge. The
                    // parent must be found by GetObject. Extension bases are handled in list
                    // order, so a base hung from another extension base sees that parent's final
                    // position only if it comes later in the list.
                    uint nParentId = adjuster.exBaseUnitMap[nid];
                    SCObject parentObj = adjuster.GetObject(nParentId);


                    float flBaseXLeft = parentObj.ObjectPoint.X - parentObj.ObjectSize.Width / 2;
                    float flBaseYBottom = parentObj.ObjectPoint.Y + parentObj.ObjectSize.Height / 2;
                    //左下に位置させる
                    float flX = flBaseXLeft;
                    float flY = flBaseYBottom + 72f;
                    PointF pointNow = new PointF(flX, flY);
                    SizeF sizeNow = exbaseObject.ObjectSize;

                    //gridの近くへ移動
                    pointNow = GetNearestGridPoint(pointNow, true, true);

                    //diagramに入りきらない位置の場合は補正する
                    float flOverX = flDiagramWidth - (pointNow.X + sizeNow.Width);
                    float flOverY = flDiagramHeight - (pointNow.Y + sizeNow.Height);
                    // Overflow past the right or bottom edge is rounded to a multiple of 8 and
                    // subtracted. With usable width 998, X 900 and width 150, the overflow is -52;
                    // -52 / 8 = -6.5 rounds to -7, so X moves by -56 to 844. Positive margins
                    // leave the point unchanged.
                    int nolX = (int)Math.Round((double)(flOverX / 8), MidpointRounding.AwayFromZero);
                    int nolY = (int)Math.Round((double)(flOverY / 8), MidpointRounding.AwayFromZero);
                    if (0 > nolX)
                    {
                        pointNow.X += nolX * 8;
                    }
                    if (0 > nolY)
                    {
                        pointNow.Y += nolY * 8;
                    }
                    // The corrected top-left becomes a centre by adding the rounded half sizes;
                    // continuing the example, 844 + 75 gives X 919.
                    pointNow.X += (float)Math.Round((double)(sizeNow.Width / 2), MidpointRounding.AwayFromZero);
                    pointNow.Y += (float)Math.Round((double)(sizeNow.Height / 2), MidpointRounding.AwayFromZero);

                    exbaseObject.ObjectPoint = pointNow;
                }
            }

            // 包含ユニットの表示位置を補正
            List<uint> listMount = adjuster.mountUnitIdList;
            num = listMount.Count;
            for (int i = 0; i < num; i++)
            {
                uint nid = listMount[i];
                SCObject target = adjuster.GetObject(nid);
                if ((null != target) &&
                    (-1 == target.DrawOrder))
                {
                    // Mounted units at the default DrawOrder get a top-left of (16, 16), so width
                    // 40 and height 90 give the centre (36, 61).
                    target.ObjectPoint =
                        new PointF(
                        16f + (float)Math.Round((double)(target.ObjectSize.Width / 2), MidpointRounding.AwayFromZero),
                        16f + (float)Math.Round((double)(target.ObjectSize.Height / 2), MidpointRounding.AwayFromZero));
                }
            }
        }

        /// <summary>
        /// ケーブル情報に表示位置とサイズの補正を入れる。
        /// </summary>
        protected void AdjustCables(SCObjectAdjustment adjuster)
        {
            // Cables are taken from cableIdMap; a cable whose two end objects are both absent from
            // the adjuster is left untouched.
            foreach (SCNetworkCable cable in adjuster.cableIdMap.Values)
            {
                uint id1 = cable.ObjectID1;
                uint id2 = cable.ObjectID2;
                SCObject obj1 = adjuster.GetObject(id1);
                SCObject obj2 = adjuster.GetObject(id2);

                if ((null != obj1) ||
                    (null != obj2))
                {
                    // 片側開放
                    if ((null == obj1) ||
                        (null == obj2))
                    {
                        // With one end missing, Point1 is the present object's ObjectPoint (its
                        // centre) and Point2 is that point offset by the cable's existing size.
                        SCObject obj = (null != obj1) ? obj1 : obj2;
                        PointF topLeft = new PointF(obj.ObjectPoint.X, obj.ObjectPoint.Y);
                        cable.Point1 = topLeft;
                        cable.Point2 = topLeft + cable.ObjectSize;
                    }
                    // 両端接続
                    else
                    {
                        // 両端があるケーブルはサイズ、配置を計算する
                        cable.Point1 = new PointF(obj1.ObjectPoint.X, obj1.ObjectPoint.Y);
                        cable.Point2 = new PointF(obj2.ObjectPoint.X, obj2.ObjectPoint.Y);
                        List<PointF> listPoints = new List<PointF>() { cable.Point1 };
                        listPoints.AddRange(cable.PassPointArray);
                        listPoints.Add(cable.Point2);
                        // With both ends present, the rectangle is built from Point1, the pass
                        // points and Point2. The cable's size becomes the rectangle's width and
                        // height and its ObjectPoint the rectangle's centre; for example, a
                        // rectangle at (100, 50) sized 200 × 150 gives (200, 125).
                        RectangleF rect = Geometry.CreateRect(listPoints.ToArray());
                        cable.ObjectSize = new SizeF(rect.Width, rect.Height);
                        cable.ObjectPoint = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    }
                }
            }
        }

        /// <summary>
        /// SCObjectリストをノードコレクションに変換。
        /// </summary>
        protected NodeCollection CreateNodeCollection(SCObjectAdjustment adjuster)
        {
            // Must run after AdjustScObject, because every SCObject's ObjectID is looked up in
            // idKeyMap, which only that method fills.
            NodeCollection nodeCollection = new NodeCollection();
            QnXUnitConfigPartsFactory partFactory = configModel.PartsFactory as QnXUnitConfigPartsFactory;

            // シェイプの生成
            List<SCObject> listScObject = adjuster.target;
            int objectCount = listScObject.Count;
            for (int i = 0; i < objectCount; i++)
            {
                SCObject scObject = listScObject[i];

                // 生成位置情報を取得
                uint nObjectID = scObject.ObjectID;
                UnitKey key = adjuster.idKeyMap[nObjectID];

                // 図形オブジェクトのインスタンス作成
                NodeCollection nodes =
                    partFactory.CreateNodes(key, scObject, key);
                // One SCObject can yield several nodes; all of them are appended in the order of
                // the input list.
                nodeCollection.AddRange(nodes);
            }

            return nodeCollection;
        }

        // スロットの接続状態を更新する。
        protected void UpdateSlotConnection(NodeCollection nodeCollection, SCObjectAdjustment adjuster)
        {
            // Only QnXBitmap nodes whose CanAllocate is true are checked. A node with a Slot has
            // its error cleared; a node without one gets code 0x01 and the unallocated message, in
            // the GXW3 wording when AppType is APPTYPE_GXW3.
            foreach (Node node in nodeCollection)
            {
                QnXBitmap nowNode = node as QnXBitmap;
                if ((null != nowNode) &&
                    nowNode.CanAllocate)
                {
                    SCObject scObj = ((BaseBitmapImage)nowNode).BizService.PartsAttributes.GetObject();
                    // The previous code and message are kept so that only objects whose error
                    // actually changed are recorded on the adjuster; an object already flagged as
                    // unallocated is not recorded again.
                    uint tempCode = scObj.ErrCode;
                    string tempMessage = scObj.ErrMessage;
                    if (null != nowNode.Slot)
                    {
                        scObj.ErrCode = 0;
                        scObj.ErrMessage = string.Empty;
                    }
                    else
                    {
                        scObj.ErrCode = 0x01;
                        scObj.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED;

                        if (MSFDefServiceMgr.APPTYPE_GXW3 == this.AppType)
                        {
                            scObj.ErrMessage = MSGResources.IDS_ERR_ALLOCATION_UNIT_UNALLOCATED_GXW3;
                        }
                    }

                    // 更新した場合は更新先を調べる
                    if (tempCode != scObj.ErrCode ||
                        tempMessage != scObj.ErrMessage)
                    {
                        // 更新したSCObjectを記憶する
                        adjuster.SetUpdatedSlotConnection(scObj);
                    }
                }
            }
        }
        #endregion

        #region コピー＆ペースト、ペーストドラッグドロップ

        protected override void ApplyObjectDataForCopy(NodeCollection nodes, bool bSetFont, Dictionary<uint, uint> dictAllcationInfo)
        {
            // 自CPUマークのチェック
            Node ownCpuNode = GetOwnCpu(nodes);
            // If the nodes include the own CPU, its SCCPUUnit loses the Own mark; if that object
            // is not an SCCPUUnit, ArgumentNullException is thrown.
            if (null != ownCpuNode)
            {
                SCCPUUnit ownCpuInfo = ((IBaseShapeIF)ownCpuNode).BizService.PartsAttributes.GetObject() as SCCPUUnit;
                if (null == ownCpuInfo)
                {
                    throw new ArgumentNullException();
                }
                // 自CPUマークを外す
                ownCpuInfo.Own = false;

                // 同一ユニットのペアが必要なユニットは予備ユニットとし、局番ラベルを削除する
                ProfileQnXConfigUnitInfo profile = ((IBaseShapeIF)ownCpuNode).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                // When that CPU's profile requires pairing with the same module, it also becomes a
                // standby unit and its station label is removed; the direct cast to QnXBitmap
                // throws InvalidCastException if the shape node is of another type.
                if ((null != profile) &&
                    (ToolDefine.NEED_SAME_MODULE == profile.PairingSameModule))
                {
                    ownCpuInfo.StandbyUnit = true;
                    QnXBitmap bitmap = (QnXBitmap)((IBaseShapeIF)ownCpuNode).BizService.ShapeNode;
                    if (null != bitmap)
                    {
                        bitmap.RemoveStationLabel();
                    }
                }
            }

            // 自CPUの設定
            uint nCpuNo = GetOwnCpuNumber();
            // The own CPU number is read from the whole model after the mark above was cleared.
            // Each non-CPU, non-power unit's Own flag then follows its CPU number alone. With
            // number 2, a unit numbered 2 becomes Own and a unit numbered 1 loses Own; with no
            // marked CPU (0), only units numbered 0 are marked.
            foreach (Node node in nodes)
            {
                SCUnit target = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                if (null != target)
                {
                    //自CPUマーク付きならばチェックする
                    QnXPartsUnit unit = ((IBaseShapeIF)node).BizService as QnXPartsUnit;
                    if ((null != unit) &&
                        !unit.IsCPUUnit() &&
                        !unit.IsPowerUnit())
                    {
                        target.Own = ((nCpuNo == target.CPUNumber)
                            ? true : false);
                    }
                }
            }

            // The base copy handling runs last, on objects that already carry these marks.
            base.ApplyObjectDataForCopy(nodes, bSetFont, dictAllcationInfo);
        }

        /// <summary>
        /// ユニットコピー後のコールバック関数。
        /// </summary>
        protected override void AfterCopyUnit()
        {
            // コールバック関数のパラメーター生成
            ExternalEventArgs e = new ExternalEventArgs();
            // No data is placed in the arguments, so the subscriber can only answer with an error
            // code, which is filtered like the list events and thrown with 24873.
            OnAfterCopyUnitEvent(e);


            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24873);
            }
        }

        /// <summary>
        /// ユニットペースト後のコールバック関数。
        /// </summary>
        protected override void AfterPasteUnit(Dictionary<uint, uint> dicCopyPasteIdInfo)
        {
            // コールバック関数のパラメーター生成
            UnitCopyForGXW3EventArgs e = new UnitCopyForGXW3EventArgs();
            // Handlers receive the map from old to new ObjectIDs built by the caller, such as
            // AfterDragDropUnitPaste; rejected codes are thrown with 24874.
            e.CopyPasteIdDictionary = dicCopyPasteIdInfo;
            OnAfterPasteUnitEvent(e);

            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24874);
            }
        }
        #endregion

        protected override void ChangedParameter(List<SCObject> scUpdateUnitList)
        {
            // Null skips the notification. The caller's list is assigned to ObjectList instead of
            // being added item by item, and rejected codes are thrown with 24868.
            if (null == scUpdateUnitList)
            {
                return;
            }

            // コールバック関数のパラメーター生成
            SCObjectListEventArgs e = new SCObjectListEventArgs();
            e.ObjectList = scUpdateUnitList;
            OnChangedParameterEvent(e);

            // コールバック関数からの戻り値を判定
            if (e.ErrorCode != 0 &&
                e.ErrorCode != 13065 &&
                e.ErrorCode != 5380)
            {
                TraceLog.LogOutput(e.ErrorCode, TraceType.TRACE_ERROR);
                throw new ExternalNotifyException(e.ErrorCode, 24868);
            }
        }
    }
}
