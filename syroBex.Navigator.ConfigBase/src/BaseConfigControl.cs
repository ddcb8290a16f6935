/*
 * Hosts a configuration diagram inside a WinForms user control and converts calls from the host
 * application into notification events, returning integer status codes where 0 means success. The
 * check and query methods each fill an event-args object, raise the matching event and copy
 * results back only when the handler reports ErrorCode 0. Nodes added to the diagram pass through
 * CanAppendUnit, ApplayObjectData and AddObjects, which assign object and unit-config IDs and
 * notify listeners. Drag-and-drop fills configModel.TempNodeCollection in OnDragEnter, which
 * OnDragOver then needs before it allows a copy effect. All of these paths share configModel,
 * configDiagram and DataManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.Properties;
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace syroBex.Navigator.ConfigBase
{
    public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region メンバ

        /// <summary>
        /// 複数形状を生成するためのオブジェクト
        /// </summary>
        private IBaseMultiPartsBizService m_MultiPartsBizService;

        /// <summary>
        /// 各種Data操作を行うクラス
        /// </summary>
        private AbstractDataManager m_DataManager;

        /// <summary>
        /// メニュー表示有無を表現するプロパティ
        /// </summary>
        private bool m_bShowMenu;

        /// <summary>
        /// ShortCut表示有無を表現するプロパティ
        /// </summary>
        private bool m_bShortCutMenu;

        /// <summary>
        /// 単体プロジェクト一覧を保持する変数
        /// </summary>
        private List<AssignProjectInfo> m_ProjectList;

        /// <summary>
        /// ツールチップ表示位置のプロパティ
        /// </summary>
        private Point m_MousePoint;

        /// <summary>
        /// ツールチップのノード
        /// </summary>
        private Node m_ToolTipNode;

        /// <summary>
        /// DiagramViewのハンドル
        /// </summary>
        private IntPtr m_DiagramViewHandle;

        /// <summary>
        /// アンドゥ・リドゥマネージャ
        /// </summary>
        protected UndoRedoManager m_UndoRedoManager;

        /// <summary>
        /// 工程アサインプロジェクト一覧を保持する変数
        /// </summary>
        private ShowProjectAssignDataSet m_ShowProjectAssign;

        /// <summary>
        /// コンポーネントのコンテナ
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ツールチップ
        /// </summary>
        protected ToolTip toolTip;

        /// <summary>
        /// 配置ダイアグラム
        /// </summary>
        protected BaseDiagram configDiagram;

        /// <summary>
        /// 配置ダイアグラムのモデル
        /// </summary>
        protected BaseModel configModel;
        #endregion メンバ

        /// <summary>
        /// オブジェクトのダブルクリック時の処理
        /// </summary>
        protected abstract void DoubleClickObject();

        /// <summary>
        /// コピーしたノードをメタファイルとしてクリップボードに設定する
        /// </summary>
        /// <param name="copyNodes">コピーしたノードコレクション</param>
        protected abstract void MetafileOnClipboard(BaseNodeCollection copyNodes);

        /// <summary>
        /// Connection check for one cable between two units, handed to the OnCheckConnectionEvent
        /// handler; returns the handler's ErrorCode, or the value ShowExceptionMessage returns if
        /// anything throws.
        /// </summary>
        public virtual int CheckUnitConnect(
            int iCheckNumber,
            NetworkType networkType,
            uint uiCableID,
            UnitSpecificInfo rstSourceInfo,
            UnitSpecificInfo rstDestinationInfo,
            out LogicalCheckResult checkResult)

        {
            // Starts at 1 so that a failure before the event is raised never reports 0.
            int iResult = 1;
            checkResult = null;
            try
            {
                // A value cast from an int outside NetworkType is rejected here; the exception
                // goes to the catch below rather than to the caller.
                if (!Enum.IsDefined(typeof(NetworkType), networkType))
                {
                    throw new ArgumentOutOfRangeException();
                }

                CheckConnectionEventArgs arg = new CheckConnectionEventArgs();

                arg.CheckNumber = iCheckNumber;
                arg.NetworkKind = networkType;
                arg.CableID = uiCableID;
                arg.SourceInfo = rstSourceInfo;
                arg.DestinationInfo = rstDestinationInfo;

                //イベント発火
                OnCheckConnectionEvent(arg);

                // checkResult stays null unless the handler reports 0, so callers must check the
                // return value before using it.
                if (0 == arg.ErrorCode)
                {
                    checkResult = arg.CheckResult;
                }

                //実行結果
                iResult = arg.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // On an exception the displayed message's return value becomes the status,
                // replacing the initial 1.
                iResult = DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25348, 0);
            }

            return iResult;
        }

        /// <summary>
        /// 結合チェック機能
        /// </summary>
        /// <param name="targetUnitInfoList"></param>
        /// <param name="checkUnitInfoList"></param>
        /// <param name="checkResultList"></param>
        /// <returns>tatus</returns>
        public int CheckJoinUnit(List<UnitSpecificInfo> targetUnitInfoList, List<UnitSpecificInfo> checkUnitInfoList, out List<LogicalCheckResult> checkResultList)
        {
            // Starts at 1, and only the handler's ErrorCode replaces it on the normal path.
            int iResult = 1;
            checkResultList = null;
            try
            {
                // Either list being null is treated as an argument error and reported through the
                // message manager instead of being thrown to the caller.
                if (null == targetUnitInfoList || null == checkUnitInfoList)
                {
                    throw new ArgumentNullException();
                }

                CheckJoinUnitEventArgs arg = new CheckJoinUnitEventArgs();

                arg.TargetUnitInfoList = targetUnitInfoList;
                arg.CheckUnitInfoList = checkUnitInfoList;

                //イベント発火
                OnCheckJoinUnitEvent(arg);

                // checkResultList stays null unless the handler reports 0.
                if (0 == arg.ErrorCode)
                {
                    checkResultList = arg.CheckResultList;
                }

                //実行結果
                iResult = arg.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25349, 0);
            }
            return iResult;
        }

        /// <summary>
        /// Asks the OnCheckObjectCountOverEvent handler whether another object of objectType can be
        /// placed; checkInfo is always a non-null object, even when an exception occurs.
        /// </summary>
        public virtual int CheckAllocation(ObjectType objectType, out LogicalCheckResult checkInfo)
        {
            int iResult = 1;
            // Created before the try block, so callers receive an instance even if the check fails
            // and only its default values are set.
            checkInfo = new LogicalCheckResult();
            try
            {
                if (!Enum.IsDefined(typeof(ObjectType), objectType))
                {
                    throw new ArgumentOutOfRangeException();
                }

                CheckObjectCountOverEventArgs arg = new CheckObjectCountOverEventArgs();
                arg.ObjectKind = objectType;

                //イベント発火
                OnCheckObjectCountOverEvent(arg);

                // ResultCode always carries the handler's ErrorCode, cast to uint, whatever its
                // value.
                checkInfo.ResultCode = (uint)arg.ErrorCode;
                // CurrentValue is copied for success and also for code 23081; for any other code
                // it keeps its default.
                if (arg.ErrorCode == 0 || arg.ErrorCode == 23081)
                {
                    checkInfo.CurrentValue = arg.CurrentValue;
                }

                //実行結果
                iResult = arg.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25350, 0);
            }
            return iResult;
        }

        /// <summary>
        /// シリアルケーブル情報を取得する
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="netObjectId"></param>
        /// <param name="netObjectName"></param>
        /// <returns>ステータス</returns>
        public int GetSerialMainLineInfo(uint objectId, out uint netObjectId, out string netObjectName)
        {
            // netObjectId 0 and an empty name are what callers get whenever the handler reports a
            // nonzero ErrorCode or an exception occurs.
            int iResult = 1;
            netObjectId = 0;
            netObjectName = string.Empty;
            try
            {
                GetSerialConnectObjectIDEventArgs arg = new GetSerialConnectObjectIDEventArgs();

                arg.ObjectID = objectId;

                //イベント発火
                OnGetSerialConnectObjectIDEvent(arg);

                // Both out values are taken from the handler only together and only when it
                // reports 0.
                if (0 == arg.ErrorCode)
                {
                    netObjectId = arg.ConnectObjectID;
                    netObjectName = arg.ObjectName;
                }

                //実行結果
                iResult = arg.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25351, 0);
            }
            return iResult;
        }

        /// <summary>
        /// 各コンフィグの配置ダイアグラムにノードを追加する際のメソッド
        /// </summary>
        /// <param name="nodes">追加するノードコレクション</param>
        /// <param name="bSetFont">フォント情報設定有無</param>
        /// <returns></returns>
        public virtual int GetAddObjectData(NodeCollection nodes, bool bSetFont)
        {
            // Stays 1 when CanAppendUnit refuses the nodes or the user cancels in
            // AddCancelMaxCheck, so neither case reports success.
            int iResult = 1;
            try
            {
                if (null == nodes)
                {
                    throw new System.ArgumentNullException();
                }

                // A pending configModel.ErrorCode, or an exceeded unit count while pasting, stops
                // the add before any IDs are assigned.
                if (CanAppendUnit(nodes))
                {
                    // A false result means the user chose to cancel, so the method returns 1
                    // without showing an error.
                    if (!AddCancelMaxCheck(nodes))
                    {
                        return iResult; //ユーザー操作による中断
                    }

                    //オブジェクトデータの設定
                    ApplayObjectData(nodes, bSetFont);

                    //デフォルトのステータスで返す。
                    iResult = 0;
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by ApplayObjectData, including ExternalNotifyException from
                // AddObjects or AddUnitConfig, end up here.
                iResult = DataManager.ErrorMessageManager.ShowErrorMessage(ex, 0);
            }
            return iResult;
        }
        /// <summary>
        /// ユニット数の制限を確認する
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        protected bool CanAppendUnit(NodeCollection nodes)
        {
            // Returns true only when no earlier error is pending and, in copy mode, the unit count
            // check passes; the error message is shown here, not by the caller.
            bool bRet = false;

            //前提条件エラー
            if (null != this.configModel.ErrorCode)
            {
                // configModel.ErrorCode is cleared in OnDragEnter and OnDragLeave, so a value set
                // during one drag cannot block the next one.
                DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(this.configModel.ErrorCode);
                return bRet;
            }

            //貼り付けの時はユニットの数の制限を確認する。
            if (configModel.CopyMode)
            {
                // The unit limit is checked only in copy mode; plain placement skips this check.
                int iRet = configModel.CheckManager.CheckUnitCountOver(nodes);

                //制限エラーの場合
                if (iRet != 0)
                {
                    return bRet;
                }
            }

            // Reached only after both checks pass, so true never goes with a shown error.
            bRet = true;
            return bRet;

        }

        /// <summary>
        /// オブジェクトデータの設定
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="bSetFont"></param>
        protected void ApplayObjectData(NodeCollection nodes, bool bSetFont)
        {
            //引数チェックを基底で行う。
            //引数チェックが必要な所のみ、派生クラス側で行う。

            bool isTrinity = IsTrinityCollection(nodes);
            // changedUnitID and changedOldID are parallel lists: the entry at index i of each
            // describes the same unit config, the new ID and the old ObjectID it replaces.
            List<ObjectID> changedUnitID = new List<ObjectID>();// MSFからもらってくる
            List<uint> changedOldID = new List<uint>();


            // In copy mode the nodes are sorted with SCObjectCompareUnit before IDs are assigned,
            // so the order of pasted units follows that comparer rather than the clipboard order.
            if (isTrinity && this.configModel.CopyMode)
            {
                System.Collections.IComparer Comparer = new SCObjectCompareUnit();
                nodes.Sort(Comparer);
            }

            // GetObjectID runs after the optional sort and before any unit configs are created, so
            // it sees the final node order.
            GetObjectID(nodes);

            if (isTrinity)
            {
                // Each node is handled by kind: connectors restore their SCObject, groups are
                // skipped, and other shapes that carry an SCASLINKUnitConfig get a new unit
                // config.
                foreach (Node node in nodes)
                {
                    ObjectID changedUnitConfigID = new ObjectID();
                    string strName = string.Empty;

                    // Connectors are checked first, so a connector is never treated as a unit
                    // shape even if it also implements IBaseShapeIF.
                    if (node is IBaseConnectorIF)
                    {
                        ((IBaseShapeIF)node).BizService.RecoverySCObject();
                    }
                    else if (node is BaseGroup)
                    {
                        // Groups get no unit config of their own here.
                        continue;
                    }
                    else
                    {
                        // as returns null for any other attribute type, and text shapes are
                        // excluded as well, so only real unit shapes call AddUnitConfig.
                        SCASLINKUnitConfig unitConfig = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCASLINKUnitConfig;
                        if (null != unitConfig && !(node is BaseText)) //CUnitConfigが存在する時は追加する
                        {
                            AddUnitConfig(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject(), out changedUnitConfigID, out strName);

                            // Both lists are appended together so their indexes stay aligned for
                            // SetConfigID.
                            changedUnitID.Add(changedUnitConfigID);
                            //配置コピーを行った時、連動パーツ設定の参照が旧ＩＤのままになっているのを新IDに変えてあげるため格納
                            changedOldID.Add(unitConfig.ObjectID);//ユニットID
                            // The node's config now points at the newly created unit config and
                            // takes the name the handler returned; its ObjectID was recorded in
                            // changedOldID just before.
                            unitConfig.UnitConfigID = changedUnitConfigID;
                            unitConfig.ObjectName = strName;
                        }
                    }
                }
            }

            // The two modes run the same steps in a different order: placement notifies listeners
            // through AddObjects first and fixes IDs afterwards, while copy mode fixes IDs first
            // and then calls CopyObjects.
            if (!this.configModel.CopyMode)
            { //配置の場合
                AddObjects(nodes, OperationType.EADD);

                // フォント情報を設定
                SetDefaultFont(nodes, bSetFont);
            }
            else
            { //配置以外（コピー、ペースト、配置、ドロップ、順序変更）

                // すべてのオブジェクトを配置する
                // いままでの処理において発生した様々な更新をオブジェクトIDに反映する
                SetObjectID(nodes);

                //連動パーツの設定を参照している場合は書き換える
                if (0 < changedUnitID.Count)
                {
                    // Only runs when at least one unit config was recreated; an empty list means
                    // no linked-part references need rewriting.
                    SetConfigID(nodes, changedUnitID, changedOldID);
                }
                // Called after SetObjectID and SetConfigID, so the copied objects already carry
                // their final IDs.
                CopyObjects(nodes, OperationType.EADD);
            }

            //当初nodesになかったので追加する。
            if (!this.configModel.CopyMode)
            { //配置の場合
                // すべてのオブジェクトを配置する
                // いままでの処理において発生した様々な更新をオブジェクトIDに反映する
                SetObjectID(nodes);

                //連動パーツの設定を参照している場合は書き換える
                if (0 < changedUnitID.Count)
                {
                    // Same rewrite as in copy mode, but done after AddObjects has already notified
                    // listeners about the nodes.
                    SetConfigID(nodes, changedUnitID, changedOldID);
                }
            }
            //エフェクト箇所配置数の更新
            this.ChangeEffectsObjectCount(nodes);
        }
        /// <summary>
        /// 各コンフィグの配置ダイアグラムのノードを変更する際のメソッド
        /// </summary>
        /// <param name="nodeCollection">変更するノードコレクション</param>
        /// <returns></returns>
        public virtual int ModObjects(NodeCollection nodeCollection)
        {
            // Starts at 1 and becomes 0 only after ModifyObjects returns without throwing.
            int iResult = 1;
            try
            {
                if (null == nodeCollection)
                {
                    throw new System.ArgumentNullException();
                }
                //オブジェクトデータの修正
                ModifyObjects(nodeCollection);
                //デフォルトのステータスで返す。
                iResult = 0;
            }
            catch (Exception ex)
            {
                iResult = DataManager.ErrorMessageManager.ShowErrorMessage(ex, 0);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードをテキスト（編集）に設定する
        /// </summary>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolText()
        {
            // ActivateTool selects the diagram tool by its registered name; any exception is
            // logged and its message result becomes the status.
            int iResult = 1;
            try
            {
                this.configDiagram.ActivateTool("_CustomToolTextBox_");
                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25105, 1);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードを直線（編集）に設定する
        /// </summary>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolLine()
        {
            int iResult = 1;
            try
            {
                this.configDiagram.ActivateTool("_CustomToolLine_");
                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25106, 1);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードを円（編集）に設定する
        /// </summary>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolEllipse()
        {
            int iResult = 1;
            try
            {
                this.configDiagram.ActivateTool("_CustomToolEllipse_");
                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25107, 1);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードを四角（編集）に設定する
        /// </summary>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolRectangle()
        {
            int iResult = 1;
            try
            {
                this.configDiagram.ActivateTool("_CustomToolRectangle_");
                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25170, 1);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードをネットワークケーブル（編集）に設定する
        /// </summary>
        /// <param name="type">直線種類</param>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolNetworkCable(LineMode type)
        {
            int iResult = 1;
            try
            {
                // A value outside LineMode and a defined value other than O both throw, so each
                // gets the same error message through the catch.
                if (!Enum.IsDefined(typeof(LineMode), type))
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Only LineMode.O maps to a registered cable tool name; every other line mode is
                // refused.
                if (LineMode.O == type)
                {
                    this.configDiagram.ActivateTool("_CustomToolNetworkCableO_");
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }

                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25108, 1);
            }
            return iResult;
        }

        /// <summary>
        /// マウスの描画モードをシリアルケーブル（編集）に設定する
        /// </summary>
        /// <param name="type">直線種類</param>
        /// <returns>ステータス</returns>
        public virtual int ActivateToolSerialCable(LineMode type)
        {
            int iResult = 1;
            try
            {
                if (!Enum.IsDefined(typeof(LineMode), type))
                {
                    throw new ArgumentOutOfRangeException();
                }

                // Same rule as for network cables: only LineMode.O is accepted.
                if (LineMode.O == type)
                {
                    this.configDiagram.ActivateTool("_CustomToolSerialCableO_");
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }

                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25109, 1);
            }
            return iResult;
        }

        /// <summary>
        /// 描画ツールのキャンセル
        /// </summary>
        public virtual int CancelActiveTool()
        {
            int iResult = 1;
            try
            {
                // Select and move tools are left running; only drawing tools are cancelled, and
                // with no active tool the method still returns 0.
                if (null != configDiagram.Controller.ActiveTool && !(configDiagram.Controller.ActiveTool is SelectTool) && !(configDiagram.Controller.ActiveTool is MoveTool))
                {
                    Tool activeTool = configDiagram.Controller.ActiveTool;
                    // Abort is called before DeactivateTool, and only afterwards is ActiveTool set
                    // to null, so the tool is stopped before the controller lets go of it.
                    activeTool.Abort();
                    activeTool.DeactivateTool();

                    configDiagram.Controller.ActiveTool = null;

                    // Repaints the control so that any partly drawn shape from the aborted tool
                    // disappears.
                    Refresh();
                }
                iResult = 0;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iResult = configModel.ErrorManager.ShowExceptionMessage(ex, 25110, 1);
            }
            return iResult;
        }

        /// <summary>
        /// オブジェクトを追加する際のメソッド
        /// </summary>
        /// <param name="nodeCollection">追加するノードコレクション</param>
        /// <param name="eType">呼び出し元を表現する列挙型</param>
        private void AddObjects(NodeCollection nodeCollection, OperationType eType)
        {
            // The SCObjects are taken from the nodes and tagged with the operation type before the
            // event is raised.
            SCObjectEventArgs eventArg = new SCObjectEventArgs();
            eventArg.AddObjects(GetSCObjects(nodeCollection), eType);
            OnAddObjectsEvent(eventArg);
            // A nonzero handler code becomes an ExternalNotifyException carrying that code and
            // 24843, which the caller's catch then reports.
            if (eventArg.ErrorCode != 0)
            {
                throw new ExternalNotifyException(eventArg.ErrorCode, 24843);
            }
        }

        /// <summary>
        /// ユニット構成オブジェクトを生成する
        /// </summary>
        /// <param name="scObject"></param>
        /// <param name="configID"></param>
        /// <param name="strName">SCUnitconfigのオブジェクト名</param>
        private void AddUnitConfig(SCObject scObject, out ObjectID configID, out string strName)
        {
            // scObjectのnullチェック
            if (null == scObject)
            {
                throw new System.ArgumentNullException();
            }

            // configID starts as null; strName is set only on success, which C# allows because the
            // only other path throws.
            configID = null;

            ChangeUnitConfigEventArgs arg = new ChangeUnitConfigEventArgs();
            arg.AddObject(scObject);
            arg.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.ConfigCopy;

            // The same event is used for connection updates; Mode ConfigCopy tells the handler to
            // create a copy of the unit config.
            OnUpdateConnectionEvent(arg);
            if (arg.ErrorCode != 0)
            {
                TraceLog.LogOutput(arg.ErrorCode, TraceType.Error);
                throw new ExternalNotifyException(arg.ErrorCode, 24843);
            }
            else
            {
                // Only the first entry of each list is used, because a single object was added to
                // the request.
                configID = arg.UnitConfigIDList[0];
                strName = arg.NameList[0];
            }
        }

        /// <summary>
        /// ドラッグ情報から、ユニットの型名を取得する
        /// </summary>
        protected UnitType GetUnitType(IDataObject dataObject)
        {
            // All four fields start at int.MinValue, and these values are returned whenever the
            // data has the wrong format or no usable series.
            UnitType ut = new UnitType(int.MinValue, int.MinValue, int.MinValue, int.MinValue);

            //フォーマットをチェック
            string[] formats = dataObject.GetFormats();
            // Only the first format offered by the drag source is compared with the application's
            // drag-drop format, so data that lists it later is ignored.
            if (null != formats && 0 < formats.Length && DataManager.GetDragDropFormat().Equals(formats[0]))
            {
                object objDepict = dataObject.GetData(formats[0]);

                if (objDepict is MemoryStream)
                {
                    MemoryStream ms = (MemoryStream)objDepict;
                    byte[] bUnitType = new byte[10];
                    // Reads 8 bytes and uses the even ones as the four fields; for example, bytes
                    // 3,0,5,0,1,0,2,0 give Series 3, Class 5, ClassDetail 1, Type 2.
                    ms.Read(bUnitType, 0, 8);
                    ut.Series = (int)bUnitType[0];
                    ut.Class = (int)bUnitType[2];
                    ut.ClassDetail = (int)bUnitType[4];
                    ut.Type = (int)bUnitType[6];
                }
                // Series 0 is treated as no unit and reset to the int.MinValue values, which is
                // also what happens when the data is not a MemoryStream.
                if (ut.Series == 0)
                {
                    ut = new UnitType(int.MinValue, int.MinValue, int.MinValue, int.MinValue);
                }
            }

            return ut;
        }

        /// <summary>
        /// ドラッグリーブ時の処理を定義するメソッド
        /// </summary>
        /// <param name="sender">ドラッグリーブを引き起こしたオブジェクト</param>
        /// <param name="e">ドラッグリーブイベントを表現する型</param>
        protected virtual void OnDragLeave(object sender, EventArgs e)
        {
            ((BaseDiagramController)(object)configDiagram.Controller).OnDragLeave(e);
            // Clears any error recorded during this drag so that CanAppendUnit does not refuse a
            // later add because of it.
            this.configModel.ErrorCode = null;
        }

        /// <summary>
        /// ドラッグオーバー時の処理を定義するメソッド
        /// </summary>
        /// <param name="sender">ドラッグオーバーを引き起こしたオブジェクト</param>
        /// <param name="e">ドラッグオーバーイベントを表現する型</param>
        protected virtual void OnDragOver(object sender, DragEventArgs e)
        {
            // TempNodeCollection is filled by OnDragEnter; if it is empty, that drag was refused
            // or its node creation failed.
            NodeCollection collection = this.configModel.TempNodeCollection;
            if (null != collection && 0 < collection.Count)
            {
                //データファイルが存在していたら、
                //ドラッグを有効化する。
                e.Effect = DragDropEffects.Copy;
                ((BaseDiagramController)(object)configDiagram.Controller).OnDragOver(e);
            }
            else
            {
                //ドラッグを無効化する。
                if (DragDropEffects.None != e.Effect)
                {
                    // The effect is only written when it differs, so an effect that is already
                    // None is left as it is.
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// ドラッグエンター時の処理を定義するメソッド
        /// </summary>
        /// <param name="sender">ドラッグエンターを引き起こしたオブジェクト</param>
        /// <param name="e">ドラッグエンターイベントを表現する型</param>
        protected virtual void OnDragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // A failure to cancel the active tool is logged but does not stop the drag from
                // being evaluated.
                OnCancelActiveTool();
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
            }

            //初期値として、ドラッグを無効化した状態にする。
            e.Effect = DragDropEffects.None;

            // マウスの左ボタンが押されているのかどうかチェックする
            if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Left)
            {
                // Drags with any button state other than the left button alone keep the None
                // effect, and the temporary nodes from the last drag are left untouched.
                return;
            }

            // The temporary nodes, the pending error and the main line point are all reset so that
            // nothing from a previous drag carries over.
            this.configModel.TempNodeCollection.Clear();

            this.configModel.ErrorCode = null;

            // メインラインポイントはいったん消しておく
            this.configModel.MainLinePoint = null;

            // ドラッグ元のユニット情報を取得する
            UnitType ut = GetUnitType(e.Data);

            // 指定された型情報をもとに、部品の配置が可能かどうかチェックする
            if (!DataManager.CanDropDiagram(ut))
            {
                return;
            }

            // ドラッグを有効化する
            e.Effect = DragDropEffects.Copy;

            // The factory builds the node set for the dragged unit type, and CreateEXENodes may
            // then change it before the emptiness check below.
            PartsFactory man = (PartsFactory)(object)this.configModel.PartsFactory;
            NodeCollection arrayNodes = man.CreateNodes(ut);

            // ドラッグした部品が実行ファイルに影響を与えるかどうかチェックを行う
            this.CreateEXENodes(man, arrayNodes);

            // 返却コレクションの Count が 1未満の場合、エラー
            if (null == arrayNodes || 1 > arrayNodes.Count)
            {
                TraceLog.LogOutput(65535, TraceType.Error);

                // レポートの検知結果表示に表示する用にする
                string strErrMsg = string.Format("{0:X}", 25607);

                // The message shows the manager's ErrorCd in hex followed by 25607 in hex, which
                // is "6407".
                string strErrCd = string.Format("{0:X}", DataManager.ErrorMessageManager.ErrorCd);
                DataManager.ErrorMessageManager.ShowErrorMessageBox(
                    65535,
                    new string[] { strErrCd + strErrMsg });

                return;
            }

            //部品毎の初期値処理を呼び出します。
            foreach (object o in arrayNodes)
            {
                // Items that do not implement IBaseShapeIF are still added to the collection
                // below, but they are not initialised.
                IBaseShapeIF node = o as IBaseShapeIF;
                if (null != node)
                {
                    node.BizService.InitializeNode(false);
                }
            }

            // 返却された部品のコレクションを
            // あらかじめプログラムで保持しているコレクションに格納しておく
            this.configModel.TempNodeCollection.AddRange(arrayNodes);

            #region 位置情報を処理する前に配置への通知

            // Called after the nodes are stored, so the notification can already see the full
            // TempNodeCollection.
            this.DragEnterNotify(e);

            #endregion
        }
    }
}
