/*
 * Provides an abstract base user control for a unit configuration diagram built on the Syncfusion
 * diagram library. Its public check and query methods pack their inputs into event-args objects,
 * raise them through On...Event methods, and return the handler's ErrorCode; their catch blocks
 * log the exception and return a code obtained from an error message manager. Placing objects
 * follows one path: GetAddObjectData calls CanAppendUnit, then AddCancelMaxCheck, then
 * ApplyObjectData, which registers unit configs through AddUnitConfig before AddObjects or
 * CopyObjects. Drag-and-drop helpers read unit data from a MemoryStream at fixed byte offsets.
 * Several methods read and write shared state on configModel (CopyMode, ErrorCode,
 * TempNodeCollection, MainLinePoint), while derived classes supply the drag enter, drop and
 * clipboard update handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData ;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// 業務依存のあるユーザーコントロールに対するベースクラス
    /// </summary>
    public abstract partial class BaseUnitConfigControl : BaseConfigControl, IBaseUserControlDiagram, 
                                  IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        #region 定数

        /// <summary>バッファサイズ</summary>
        public const int BUFFER_SIZE = 9939;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_SERIES = 0;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_CLASS = sizeof(short);
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_CLASSDETAIL = sizeof(short) * 2;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_TYPE = sizeof(short) * 3;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_VENDORCODETYPE = 0x25B9;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_VENDORCODE = 0x25BD;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_FORMNAME_START = sizeof(int) * 2;
        /// <summary>バッファサイズ</summary>
        public const int BUFFER_FORMNAME_SIZE = 256;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_UNITCONFIGURATIONID_START = 0x25C1;
        /// <summary>バッファサイズ</summary>
        public const int BUFFER_UNITCONFIGURATIONID_SIZE = 66;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_UNITVERSION_START = 0x2335;
        /// <summary>バッファサイズ</summary>
        public const int BUFFER_UNITVERSION_SIZE = 128;
        /// <summary>バッファ先頭位置</summary>
        public const int BUFFER_UNITVERSION = 0x1E20;

        /// <summary>段落</summary>
        public const char PARAGRAPH = '\0';

        #endregion

        #region メンバー変数

        /// <summary>部品情報クラスサービス</summary>
        private IBaseMultiPartsBizService m_MultiPartsBizService;
        /// <summary>データマネージャ</summary>
        private AbstractDataManager m_DataManager;

        /// <summary>
        /// メニューの表示
        /// メニュークリック時の場合はFalseに、
        /// ショートカットメニューなどから呼ばれた場合はTrueにする
        /// </summary>
        private bool m_bShowMenu;

        /// <summary>ショートカットメニューから呼ばれたか</summary>
        private bool m_bShortCutMenu;

        /// <summary>
        /// 一時保存プロジェクト情報リスト
        /// </summary> 
        private List<AssignProjectInfo> m_ProjectList;

        /// <summary>ツールチップ用のポイント</summary>
        private Point m_MousePoint;

        /// <summary>ツールチップ用のノード</summary>
        private Node m_ToolTipNode;

        /// <summary>図の描画先</summary>
        private IntPtr m_DiagramViewHandle;

        protected ConfigBase.UndoRedo.UndoRedoManagerQnX m_UndoRedoManager;

        private System.ComponentModel.IContainer components;

        /// <summary>ツールチップ</summary>
        protected ToolTip toolTip;

        /// <summary>図面</summary>
        protected BaseDiagram configDiagram;

        /// <summary>図面モデル</summary>
        protected BaseModel configModel;

        #endregion

        #region プロパティ

        /// <summary>
        /// データマネージャプロパティ
        /// </summary>
        protected AbstractDataManager DataManager
        {
            // The check, placement and modify methods report caught exceptions through this
            // property, so if the field is null their catch blocks throw NullReferenceException
            // instead of returning a code.
            get 
            { 
                return this.m_DataManager; 
            }
        }

        /// <summary>
        /// エラーマネージャプロパティ
        /// </summary>
        internal ErrorMessageManager ErrorManager
        {
            get
            {
                // Casts the diagram's model to BaseModel and its ErrorManager to
                // ErrorMessageManager, so either object being of another type throws
                // InvalidCastException.
                return (ErrorMessageManager)((BaseModel)this.configDiagram.Model).ErrorManager;
            }
        }

        /// <summary>クリップボード名</summary>
        private static string m_strClipboardFormat = string.Empty;
        /// <summary>クリップボード名</summary>
        public string ClipboardFormat { get { return m_strClipboardFormat; }}

        private long m_AppType;

        private ShowProjectAssignDataSet m_ShowProjectAssign;
        #endregion

        #region メソッド

        #region IBaseUserControl メンバ


        /// <summary>
        /// ユニット間の接続可否をチェックする
        /// </summary>
        /// <param name="iCheckNumber">オフラインチェック回数</param>
        /// <param name="networkType">チェック対象ネットワーク種類</param>
        /// <param name="uiCableID">ケーブルID</param>
        /// <param name="rstSourceInfo">接続元ユニット情報</param>
        /// <param name="rstDestinationInfo">接続先ユニット情報</param>
        /// <param name="checkResult">チェック結果</param>
        /// <returns>０：正常、それ以外：エラー</returns>
        public virtual int CheckUnitConnect( int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfo rstSourceInfo, UnitSpecificInfo rstDestinationInfo, out LogicalCheckResult checkResult )
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            checkResult = null;
            try
            {
                // Rejects a numeric value that is not a named NetworkType member, such as an
                // out-of-range cast integer. The exception is caught below and reported as a
                // connection-check error, and the handler is never raised.
                if(false == Enum.IsDefined ( typeof(NetworkType), networkType ))
                {
                    throw new ArgumentOutOfRangeException();
                }
                // The handler of the event raised through OnCheckConnectionEvent does the actual
                // check. The args object carries the inputs in and brings ErrorCode and
                // CheckResult back out.
                CheckConnectionEventArgs checkConnectionEvent = new CheckConnectionEventArgs();
                checkConnectionEvent.CheckNumber = iCheckNumber;
                checkConnectionEvent.NetworkKind = networkType;
                checkConnectionEvent.CableID = uiCableID;
                checkConnectionEvent.SourceInfo = rstSourceInfo;
                checkConnectionEvent.DestinationInfo = rstDestinationInfo;

                this.OnCheckConnectionEvent(checkConnectionEvent);

                // checkResult stays null unless the handler reports success, so callers must test
                // the return code before reading it.
                if(NVConstants.NAVINET_SUCCESS == checkConnectionEvent.ErrorCode)
                {
                    checkResult = checkConnectionEvent.CheckResult;
                }
                // The handler's code is returned unchanged, so a non-success code from the handler
                // reaches the caller without any message being shown here.
                iret = checkConnectionEvent.ErrorCode;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                // On an exception, the return value is whatever ShowExceptionMessage returns for
                // the connection-check message, not a handler code.
                iret = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, MPEMessageConstants.MPE_CHECK_CONNECTION_ERROR);
            }

            return iret;
        }

        /// <summary>
        /// ユニット間の接続可否をチェックする
        /// </summary>
        /// <param name="iCheckNumber">オフラインチェック回数</param>
        /// <param name="networkType">チェック対象ネットワーク種類</param>
        /// <param name="uiCableID">ケーブルID</param>
        /// <param name="rstSourceInfo">接続元ユニット情報</param>
        /// <param name="rstDestinationInfo">接続先ユニット情報</param>
        /// <param name="checkResult">チェック結果</param>
        /// <returns>０：正常、それ以外：エラー</returns>
        public virtual int CheckUnitConnect( int iCheckNumber, NetworkType networkType, uint uiCableID, UnitSpecificInfoEx rstSourceInfo, UnitSpecificInfoEx rstDestinationInfo, out LogicalCheckResult checkResult )
        {
            // Same flow as the UnitSpecificInfo overload, except the unit info goes into
            // SourceInfoEx and DestinationInfoEx. A handler must therefore read the Ex properties
            // for calls that come through this overload.
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            checkResult = null;
            try
            {
                if (false == Enum.IsDefined(typeof(NetworkType), networkType))
                {
                    throw new ArgumentOutOfRangeException();
                }
                CheckConnectionEventArgs checkConnectionEvent = new CheckConnectionEventArgs();
                checkConnectionEvent.CheckNumber = iCheckNumber;
                checkConnectionEvent.NetworkKind = networkType;
                checkConnectionEvent.CableID = uiCableID;
                checkConnectionEvent.SourceInfoEx = rstSourceInfo;
                checkConnectionEvent.DestinationInfoEx = rstDestinationInfo;

                this.OnCheckConnectionEvent(checkConnectionEvent);

                if (NVConstants.NAVINET_SUCCESS == checkConnectionEvent.ErrorCode)
                {
                    checkResult = checkConnectionEvent.CheckResult;
                }
                iret = checkConnectionEvent.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, MPEMessageConstants.MPE_CHECK_CONNECTION_ERROR);
            }

            return iret;
        }

        /// <summary>
        /// ユニット間の結合可否を返す
        /// </summary>
        /// <param name="targetUnitInfoList">結合対象ユニットの汎用ユニット情報リスト</param>
        /// <param name="checkUnitInfoList">結合可否をチェックするユニットの汎用ユニット情報リスト</param>
        /// <param name="checkResultList">結合可否</param>
        /// <returns>0：正常、それ以外：エラー</returns>
        public int CheckJoinUnit(List<UnitSpecificInfo> targetUnitInfoList, List<UnitSpecificInfo> checkUnitInfoList, out List<LogicalCheckResult> checkResultList)
        {
            // Always returns success and hands back a null list without reading either input list,
            // so callers must not enumerate checkResultList.
            int iret = NVConstants.NAVINET_SUCCESS;
            checkResultList = null;
            // ユニット結合はオンラインでは行われないので放置
            return iret;
        }

        /// <summary>
        /// オブジェクト上限数を規定値以下に設定できるか
        /// </summary>
        /// <param name="objectType">オブジェクトの種類</param>
        /// <param name="checkInfo">チェック結果</param>
        /// <returns>0：正常、それ以外：エラー</returns>
        public virtual int CheckAllocation(ObjectType objectType, out LogicalCheckResult checkInfo)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            // checkInfo is created before the try, so it is non-null on every return, including
            // when the enum check or the handler throws.
            checkInfo = new LogicalCheckResult();
            try
            {
                if(false == Enum.IsDefined ( typeof(ObjectType), objectType ))
                {
                    throw new ArgumentOutOfRangeException();
                }
                CheckObjectCountOverEventArgs checkObjCntOverEvent = new CheckObjectCountOverEventArgs();
                checkObjCntOverEvent.ObjectKind = objectType;
                
                this.OnCheckObjectCountOverEvent(checkObjCntOverEvent);

                // ResultCode always receives the handler's code cast to uint, but CurrentValue is
                // copied only for success or MPE_ALLOC_ERROR_CONFIG. For example, a handler that
                // reports MPE_ALLOC_ERROR_CONFIG produces that code as both ResultCode and return
                // value, with CurrentValue filled in. Any other error code leaves CurrentValue at
                // its default.
                checkInfo.ResultCode = (uint)checkObjCntOverEvent.ErrorCode;
                if(NVConstants.NAVINET_SUCCESS == checkObjCntOverEvent.ErrorCode
                    ||NVConstants.MPE_ALLOC_ERROR_CONFIG == checkObjCntOverEvent.ErrorCode)
                {
                    checkInfo.CurrentValue = checkObjCntOverEvent.CurrentValue;
                }

                iret = checkObjCntOverEvent.ErrorCode;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                // Unlike CheckUnitConnect, the message manager's return value is discarded here.
                // An exception therefore makes the method return NAVINET_ERROR_DEFAULT.
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, MPEMessageConstants.MPE_CHECK_ALLOCATION_ERROR);
            }
            return iret;
        }

        /// <summary>
        /// シリアルネットの親子のoidを返す
        /// </summary>
        /// <param name="objectId">ケーブルのObjectID</param>
        /// <param name="netObjectId">親の情報</param>
        /// <param name="netObjectName">親(ネットワークベース)のオブジェクト名称</param>
        /// <returns>0：正常、それ以外：エラー</returns>
        public int GetSerialMainLineInfo(uint objectId, out uint netObjectId, out string netObjectName)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            // Both out values start as 0 and an empty string and are replaced only when the
            // handler reports success.
            netObjectId = 0;
            netObjectName = string.Empty;
            try
            {
                GetSerialConnectObjectIDEventArgs getConnectObjectIDEvent = new GetSerialConnectObjectIDEventArgs();
                getConnectObjectIDEvent.ObjectID = objectId;          // シリアルケーブルのObjectID
                // The handler behind OnGetSerialConnectObjectIDEvent resolves the parent; this
                // method only copies ConnectObjectID and ObjectName back out.
                this.OnGetSerialConnectObjectIDEvent(getConnectObjectIDEvent);
                if (NVConstants.NAVINET_SUCCESS == getConnectObjectIDEvent.ErrorCode)
                {
                    netObjectId = getConnectObjectIDEvent.ConnectObjectID;
                    netObjectName = getConnectObjectIDEvent.ObjectName;
                }
                iret = getConnectObjectIDEvent.ErrorCode;
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // As in CheckAllocation, the message result is dropped. An exception therefore
                // returns NAVINET_ERROR_DEFAULT with both out values still at their initial
                // values.
                this.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, MPEMessageConstants.MPE_CONNECT_SERIAL_PARENT_ID_ERROR);
            }

            return iret;
        }

        /// <summary>
        /// 図面から、ドラッグ&ドロップされた図形を配置する
        /// </summary>
        /// <param name="nodes">配置するノードコレクション</param>
        /// <param name="bSetFont">フォントを設定するか</param>
        /// <returns>0:正常、それ以外：エラー</returns>
        public virtual int GetAddObjectData(NodeCollection nodes, bool bSetFont)
        {
            // Stays NAVINET_ERROR_DEFAULT when CanAppendUnit or AddCancelMaxCheck refuses the
            // nodes, so both refusals come back as errors without an exception being raised.
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;

            try
            {
                if(nodes == null)
                {
                    // Thrown only to be caught below, so a null collection is reported through
                    // ShowErrorMessage and its return value is returned.
                    throw new ArgumentNullException();
                }

                // The order matters. CanAppendUnit first shows any pending model error or
                // unit-count error, then AddCancelMaxCheck runs, and object data is applied to the
                // system only when both pass.
                if(this.CanAppendUnit(nodes))
                {
                    if(false == this.AddCancelMaxCheck(nodes))
                    {
                        return iret;
                    }

                    // オブジェクト情報をシステムに設定
                    this.ApplyObjectData(nodes, bSetFont);

                    // 追加できた場合はDragEnterNotifyでリセットされるまで
                    // クリップボードのデータを破棄しない
                    iret = NVConstants.NAVINET_SUCCESS;
                }
            }
            catch(Exception ex)
            {
                iret = this.DataManager.ErrorMessageManager.ShowErrorMessage(ex);
            }

            return iret;
        }
        /// <summary> ユニットが追加できるか</summary>
        protected bool CanAppendUnit(NodeCollection nodes)
        {
            bool bRet = false;
            // When configModel holds an error code, it is shown as a connection-check message and
            // false is returned. OnDragLeave clears that code, so the error keeps blocking
            // placement until it is cleared.
            if (configModel.ErrorCode != null)
            {
                this.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
            }
            else
            {
                // Outside copy mode any collection is accepted here. In copy mode the check
                // manager's unit-count check must return NAVINET_SUCCESS, and any other code makes
                // the method return false.
                if (configModel.CopyMode)
                {
                    // コピー・貼付け時
                    if(configModel.CheckManager.CheckUnitCountOver(nodes) == NVConstants.NAVINET_SUCCESS)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>配置ユニットに対して、オブジェクト情報をシステムに設定</summary>
        protected virtual void ApplyObjectData(NodeCollection nodes, bool bSetFont)
        {
            if(nodes == null)
            {
                // This ArgumentNullException propagates to the caller; GetAddObjectData checks for
                // null before it calls here.
                throw new ArgumentNullException();
            }
            // Later steps run in a fixed order: an optional sort, GetObjectID, unit config
            // creation for each node, then either AddObjects and font setup or SetObjectID,
            // SetConfigID and CopyObjects, and finally ChangeEffectsObjectCount.
            bool bCheck = this.IsTrinityCollection(nodes);

            // objectList and srcConfigIDObjectIDList are filled together in the loop, so entry i
            // of each belongs to the same node: its new unit config ID and the ObjectID its config
            // had before. For example, nodes holding one connector and two units give two entries
            // in each list.
            List<ObjectID> objectList = new List<ObjectID>();
            List<uint> srcConfigIDObjectIDList = new List<uint>();

            // コピー貼付け、複数ドロップの場合
            if(bCheck && configModel.CopyMode)
            {
                // シート順に並び変える
                IComparer sorter = new SCObjectCompareUnit();
                // The sort runs only when IsTrinityCollection is true and the model is in copy
                // mode. It happens before GetObjectID and before the loop, so AddUnitConfig is
                // called in the sorted order.
                nodes.Sort(sorter);
            }

            this.GetObjectID(nodes);

            // Configオブジェクトの生成と設定
            if(bCheck == true)
            {
                // This loop runs only when IsTrinityCollection returned true. Otherwise no unit
                // configs are created, both lists stay empty, and SetConfigID is skipped later.
                foreach(Node node in nodes)
                {
                    ObjectID newConfigID = new ObjectID();
                    string strConfigName = string.Empty;
                    
                    // コネクター
                    if(node is IBaseConnectorIF)
                    {
                        ((IBaseShapeIF)node).BizService.RecoverySCObject();
                        // Connector nodes only have their SC object recovered; they add nothing to
                        // either list.
                        continue;
                    }
                    else
                    {
                        SCASLINKUnitConfig config = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCASLINKUnitConfig;
                        // The parts object is expected to be an SCASLINKUnitConfig. The assert
                        // fires only in debug builds; in other builds a null result is simply
                        // skipped by the check below.
                        Debug.Assert(config != null);

                        // Text nodes are skipped even when they carry a unit config object.
                        if ((config != null) && (false == (node is BaseText)))
                        {
                            this.AddUnitConfig(config, out newConfigID, out strConfigName);

                            objectList.Add(newConfigID);
                            srcConfigIDObjectIDList.Add(config.ObjectID);                       // 新旧の対応を調べるのに使用。フォーム間の情報コピーにも対応するのに使用する

                            // The new ID and name are written back onto the node's config object,
                            // so that object carries the values returned by AddUnitConfig from
                            // this point on.
                            config.UnitConfigID = newConfigID;
                            config.ObjectName = strConfigName;
                        }
                    }
                }
            }

            // In the normal add path, the objects are announced to the configuration first and the
            // object IDs and config IDs are set afterwards in the block further down. In copy mode
            // both IDs are set before CopyObjects runs.
            if(configModel.CopyMode == false)
            {
                // ユニットの追加処理
                this.AddObjects(nodes, OperationType.EADD);
                // Font設定
                this.SetDefaultFont(nodes, bSetFont);
            }
            else
            {
                new BaseUtilities().SetObjectID(nodes);

                // SetConfigID runs only when at least one unit config was created in the loop.
                if(objectList.Count > 0)
                {
                    // ユニットコンフィグIDを設定
                    SetConfigID(nodes, objectList , srcConfigIDObjectIDList);                 
                }
                
                // ユニットの追加処理
                this.CopyObjects(nodes, OperationType.EADD);
            }

            if(configModel.CopyMode == false)
            {
                new BaseUtilities().SetObjectID(nodes);

                if(objectList.Count > 0)
                {
                    // ユニットコンフィグIDを設定
                    SetConfigID(nodes, objectList , srcConfigIDObjectIDList);
                }
            }

            // Runs in both modes, after all object IDs and config IDs are set.
            this.ChangeEffectsObjectCount(nodes);
        }

        /// <summary>図面上のユニット情報を変更する</summary>
        /// <param name="nodeCollection">変更対象ノードコレクション</param>
        /// <returns>0:正常、それ以外：エラー</returns>
        public virtual int ModObjects(NodeCollection nodeCollection)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;

            try
            {
                if(nodeCollection == null)
                {
                    throw new ArgumentNullException();
                }
                this.ModifyObjects(nodeCollection);
                // Success is returned only when ModifyObjects finishes without throwing. Any
                // exception from it becomes the code returned by ShowErrorMessage.
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                iret = this.DataManager.ErrorMessageManager.ShowErrorMessage(ex);
            }

            return iret;
        }

        /// <summary>
        /// テキスト描画モードに切り替える
        /// </summary>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolText()
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                ((Diagram)this.configDiagram).ActivateTool("_CustomToolTextBox_");
                // Success is set only after ActivateTool returns. Any exception from the cast or
                // the activation is logged and turned into the code from the model's error
                // manager, using this method's message number.
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25105, 1);
            }

            return iret;
        }

        /// <summary>
        /// 線描画モードに切り替える
        /// </summary>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolLine()
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                ((Diagram)this.configDiagram).ActivateTool("_CustomToolLine_");
                // Same pattern as ActivateToolText, using the line tool's name and message number.
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25106, 1);
            }

            return iret;
        }

        /// <summary>
        /// 楕円描画モードに切り替える
        /// </summary>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolEllipse()
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                ((Diagram)this.configDiagram).ActivateTool("_CustomToolEllipse_");
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25107, 1);
            }

            return iret;
        }

        /// <summary>
        /// 矩形描画モードに切り替える
        /// </summary>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolRectangle()
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                ((Diagram)this.configDiagram).ActivateTool("_CustomToolRectangle_");
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25170, 1);
            }

            return iret;
        }

        /// <summary>ネットワークケーブル描画モードに切り替える</summary>
        /// <param name="type">線種</param>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolNetworkCable(LineMode type)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                // The enum check rejects undefined values, and the following if rejects every
                // defined value except SolidLine. Both rejections end in the catch and return the
                // code from ShowExceptionMessage.
                if(false == Enum.IsDefined(typeof(LineMode), type))
                {
                    throw new ArgumentOutOfRangeException();
                }

                if (type == LineMode.SolidLine)
                    ((Diagram)this.configDiagram).ActivateTool("_CustomToolNetworkCableO_");
                else
                {
                    throw new ArgumentOutOfRangeException();
                }

                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25108, 1);
            }

            return iret;
        }

        /// <summary>バスケーブル描画モードに切り替える</summary>
        /// <param name="type">線種</param>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolBusCable(LineMode type)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                if(false == Enum.IsDefined(typeof(LineMode), type))
                {
                    throw new ArgumentOutOfRangeException();
                }
                // As with the network cable, only LineMode.SolidLine activates a tool; any other
                // value is reported as an error.
                if (type == LineMode.SolidLine)
                {
                    ((Diagram)this.configDiagram).ActivateTool("_CustomToolBusCableO_");
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }

                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25108, 1);
            }

            return iret;
        }

        /// <summary>シリアルケーブル描画モードに切り替える</summary>
        /// <param name="type">線種</param>
        /// <returns>0:正常、それ以外：例外発生</returns>
        public virtual int ActivateToolSerialCable(LineMode type)
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;
            try
            {
                if(false == Enum.IsDefined(typeof(LineMode), type))
                {
                    throw new ArgumentOutOfRangeException();
                }
                // As with the other cable tools, only LineMode.SolidLine activates the serial
                // cable tool.
                if (type == LineMode.SolidLine)
                {
                    ((Diagram)this.configDiagram).ActivateTool("_CustomToolSerialCableO_");
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }

                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, 25109, 1);
            }

            return iret;
        }

        /// <summary>
        /// アクティブツールの動作をキャンセルし、デフォルトのツールに戻す
        /// </summary>
        /// <returns>正常:0、異常：それ以外</returns>
        public virtual int CancelActiveTool()
        {
            int iret = NVConstants.NAVINET_ERROR_DEFAULT;

            try
            {
                // Nothing is aborted when no tool is active or the active tool is the select or
                // move tool, and the method still returns success in those cases.
                if(((Diagram)this.configDiagram).Controller.ActiveTool != null
                    && ((Diagram)this.configDiagram).Controller.ActiveTool is SelectTool == false
                    && ((Diagram)this.configDiagram).Controller.ActiveTool is MoveTool == false)
                {
                    Tool activeTool = ((Diagram)this.configDiagram).Controller.ActiveTool;
                    // Abort is called before DeactivateTool. The controller's active tool is then
                    // set to null and the control repainted, so no tool is active afterwards
                    // rather than a particular default tool being selected.
                    activeTool.Abort();
                    activeTool.DeactivateTool();
                    ((Diagram)this.configDiagram).Controller.ActiveTool = null;
                    this.Refresh();
                }
                iret = NVConstants.NAVINET_SUCCESS;
            }
            catch(Exception ex)
            {
                TraceLog.LogPrint(ex);
                iret = this.configModel.ErrorManager.ShowExceptionMessage(ex, MPEMessageConstants.MPE_CANCEL_TOOL, 1);
            }

            return iret;
        }
        #endregion

        #region

        /// <summary>
        /// 業務プロセスを利用し、コンフィグへオブジェクトの追加/変更を通知する
        /// </summary>
        /// <param name="nodeCollection">対象ノードコレクション</param>
        /// <param name="eType">操作種別</param>
        protected virtual void AddObjects(NodeCollection nodeCollection, OperationType eType)
        {
            if(nodeCollection == null)
            {
                throw new ArgumentNullException();
            }
            SCObjectEventArgs eventArgs = new SCObjectEventArgs();
            // GetSCObjects converts the whole node collection to SC objects, which are sent with
            // the operation type in a single event, so the handler receives every node at once.
            eventArgs.AddObjects(this.GetSCObjects(nodeCollection), eType);
            // Configへイベント発行
            this.OnAddObjectsEvent(eventArgs);
            if(eventArgs.ErrorCode != NVConstants.NAVINET_SUCCESS)
            {
                // A non-success handler code becomes an ExternalNotifyException that carries the
                // code and the add-unit message. ApplyObjectData has no catch, so when this is
                // called from there the exception unwinds to GetAddObjectData's catch.
                throw new ExternalNotifyException(eventArgs.ErrorCode, MPEMessageConstants.MPE_ADD_UNIT_ERROR);
            }
        }

        /// <summary>
        /// ユニットコンフィグステータスの変更通知を行う
        /// </summary>
        /// <param name="scObject">SC新規配置情報</param>
        /// <param name="configID">ユニットコンフィグID</param>
        /// <param name="strName">オブジェクト名称</param>
        protected void AddUnitConfig(SCObject scObject, out ObjectID configID, out string strName)
        {
            if(scObject == null)
            {
                throw new ArgumentNullException();
            }

            // configID is set to null first. strName is assigned only on success, which the
            // compiler allows because the failure path throws.
            configID = null;
            ChangeUnitConfigEventArgs eventArgs = new ChangeUnitConfigEventArgs();

            // ユニットケーブル追加
            eventArgs.AddObject(scObject);
            // モード指定
            eventArgs.Mode = ChangeUnitConfigEventArgs.UnitConfigChangeMode.AddUnitConfig;
            // Configへイベント発行
            this.OnUpdateConnectionEvent(eventArgs);
            if(eventArgs.ErrorCode != NVConstants.NAVINET_SUCCESS)
            {
                TraceLog.LogOutput(eventArgs.ErrorCode, TraceType.ErrorInformation);
                throw new ExternalNotifyException(eventArgs.ErrorCode, MPEMessageConstants.MPE_ADD_UNIT_ERROR);
            }
            else
            {
                // Takes the first entry of each result list for the single object added, so the
                // handler must return at least one ID and one name; an empty list makes this
                // indexing throw.
                configID = eventArgs.UnitConfigIDList[0];
                strName = eventArgs.NameList[0];
            }
        }

        #endregion

        /// <summary>
        /// コピー・貼付け時、ドラッグ&ドロップ時のデータオブジェクト情報を取得
        /// </summary>
        /// <param name="dataObject">データオブジェクト</param>
        /// <returns>ユニット種別</returns>
        protected UnitType GetUnitType(IDataObject dataObject)
        {
            if(dataObject == null)
            {
                throw new ArgumentNullException();
            }
            // All four fields start at Int32.MinValue, which is what the caller gets when the data
            // is not in this control's clipboard format or is not a MemoryStream.
            UnitType ut = new UnitType(Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue);
            string[] arStrFormat = dataObject.GetFormats();
            if((arStrFormat != null) && (arStrFormat.Length != 0))
            {
                // Only the first format reported by the data object is compared with
                // ClipboardFormat, so data that lists another format first is treated as not
                // matching.
                if(ClipboardFormat.Equals(arStrFormat[0]))
                {
                    object dragData = dataObject.GetData(arStrFormat[0]);
                    if(dragData is MemoryStream)
                    {
                        MemoryStream memWork = (MemoryStream)dragData;

                        byte[] arWork = new Byte[10];
                        
                        // Reads 8 bytes from the stream's current position. The offsets 0, 2, 4
                        // and 6 are multiples of sizeof(short), and one byte is taken at each, so
                        // every field is in the range 0 to 255. Bytes the stream cannot supply
                        // stay zero.
                        memWork.Read(arWork, 0, 8);
                        ut.Series = arWork[BUFFER_SERIES];
                        ut.Class = arWork[BUFFER_CLASS];
                        ut.ClassDetail = arWork[BUFFER_CLASSDETAIL];
                        ut.Type = arWork[BUFFER_TYPE];
                    }
                    // A zero series is treated as no unit, and all four fields are reset to
                    // Int32.MinValue. This also covers a stream too short to supply the series
                    // byte.
                    if(ut.Series == 0)
                    {
                        ut = new UnitType(Int32.MinValue, Int32.MinValue, Int32.MinValue, Int32.MinValue);
                    }
                }
            }
            return ut;
        }

        /// <summary>
        /// ドラッグアンドドロップ時のデータオブジェクト情報から、ユニットキー情報を取得
        /// </summary>
        /// <param name="dataObject">データオブジェクト</param>
        /// <param name="unitKey">ユニットキー情報</param>
        /// <param name="bProfileUnit">プロファイルユニットかどうか</param>
        protected void GetUnitKey(IDataObject dataObject, ref UnitKey unitKey, ref bool bProfileUnit)
        {
            if(dataObject == null)
            {
                throw new ArgumentNullException();
            }
            string[] arStrFormat = dataObject.GetFormats();
            if((arStrFormat != null) && (arStrFormat.Length != 0))
            {
                // Here the first format is compared with the data manager's drag-and-drop format
                // instead of ClipboardFormat.
                if(DataManager.GetDragDropFormat().Equals(arStrFormat[0]))
                {
                    object dragData = dataObject.GetData(arStrFormat[0]);
                    if(dragData is MemoryStream)
                    {
                        MemoryStream memWork = (MemoryStream)dragData;

                        byte[] arWork = new Byte[BUFFER_SIZE];
                        string sWork = string.Empty;
                        
                        // Reads up to BUFFER_SIZE bytes from the stream's current position, and
                        // any missing bytes stay zero. Every field start plus its size lies inside
                        // this buffer.
                        memWork.Read(arWork, 0, BUFFER_SIZE);
                        unitKey.Series = arWork[BUFFER_SERIES];
                        unitKey.Class = arWork[BUFFER_CLASS];
                        unitKey.ClassDetail = arWork[BUFFER_CLASSDETAIL];
                        unitKey.Type = arWork[BUFFER_TYPE];
                        // Series, class, class detail, type and vendor code type are each read as
                        // a single byte at their offsets.
                        unitKey.VendorCodeType = arWork[BUFFER_VENDORCODETYPE];
                        UInt16 [] arUshWork = new UInt16[BUFFER_SIZE];
                        byte[] arBytesWork = new Byte[BUFFER_SIZE];
                        MemoryStreamData memWork2 = new MemoryStreamData();
                        // The two bytes at BUFFER_VENDORCODE are copied to the start of a separate
                        // buffer and passed to MemoryStreamData.Read with sizeof(UInt16). The
                        // first UInt16 written into arUshWork becomes VendorCode.
                        arBytesWork.SetValue(arWork[BUFFER_VENDORCODE], 0);
                        arBytesWork.SetValue(arWork[BUFFER_VENDORCODE + 1],1);
                        memWork2.Read(arBytesWork, arUshWork, 0, sizeof(UInt16));
                        unitKey.VendorCode = Convert.ToInt32(arUshWork[0]);

                        // Each text field is decoded as UTF-16 and cut at its first '\0'. The 256
                        // bytes here give up to 128 characters, the 66-byte configuration ID gives
                        // 33, and the 128-byte version gives 64. An all-zero field yields an empty
                        // string, and a field with no '\0' in its range makes IndexOf return -1
                        // and Substring throw.
                        sWork = Encoding.Unicode.GetString(arWork, BUFFER_FORMNAME_START, BUFFER_FORMNAME_SIZE);
                        unitKey.FormName = sWork.Substring(0, sWork.IndexOf(PARAGRAPH));
                        sWork = Encoding.Unicode.GetString(arWork, BUFFER_UNITCONFIGURATIONID_START, BUFFER_UNITCONFIGURATIONID_SIZE);
                        unitKey.UnitConfigurationID = sWork.Substring(0, sWork.IndexOf(PARAGRAPH));
                        sWork = Encoding.Unicode.GetString(arWork, BUFFER_UNITVERSION_START, BUFFER_UNITVERSION_SIZE);
                        unitKey.UnitVersion = sWork.Substring(0, sWork.IndexOf(PARAGRAPH));
                        
                        // プロファイルユニットかどうか
                        bProfileUnit = arWork[BUFFER_UNITVERSION] == 0 ? false : true;
                    }
                    // Only the four type fields are reset when the series is zero; the vendor
                    // code, the names and bProfileUnit keep their values. This test also runs
                    // against the caller's unitKey when the data was not a MemoryStream.
                    if(unitKey.Series == 0)
                    {
                        unitKey.Series = Int32.MinValue;
                        unitKey.Class = Int32.MinValue;
                        unitKey.ClassDetail = Int32.MinValue;
                        unitKey.Type = Int32.MinValue;
                    }
                }
            }
        }

        #region イベント処理
        /// <summary>
        /// ドラッグ中、ウィンドウエリアの外に出た場合イベント発生
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void OnDragLeave(object sender, System.EventArgs e)
        {
            ((BaseDiagramController)((Diagram)this.configDiagram).Controller).OnDragLeave(e);
            // Clearing the model's error code lets CanAppendUnit accept the next drop instead of
            // showing the same error again.
            configModel.ErrorCode = null;
        }

        /// <summary>
 		/// Dragイベント
 		/// </summary>
        protected virtual void OnDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // A drop is allowed only while the model holds temporary nodes to place. In that case
            // the effect is forced to Copy and the controller is notified; otherwise the effect is
            // set to None and the controller is not called.
            NodeCollection tempCollection = configModel.TempNodeCollection;
            if (tempCollection != null && 0 < tempCollection.Count)
            {
                e.Effect = DragDropEffects.Copy;
                ((BaseDiagramController)((Diagram)this.configDiagram).Controller).OnDragOver(e);
            }
            else
            {
                if (e.Effect != DragDropEffects.None)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// ユニット設置場所を計算
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DragEnterNotify(System.Windows.Forms.DragEventArgs e)
        {
            // nodes must hold at least one node, because nodes.First is cast to IBaseShapeIF and
            // used without a check.
            NodeCollection nodes = configModel.TempNodeCollection;

            POINTNATIVE point = new POINTNATIVE(e.X, e.Y);
            // e.X and e.Y are screen coordinates. They are converted in place to diagram client
            // coordinates and then to model coordinates for positioning.
            NativeMethods.ScreenToClient(this.configDiagram.Handle, ref point);
            PointF modelPoint = ((Diagram)this.configDiagram).Controller.ConvertToModelCoordinates(new PointF((float)(point.X), (float)(point.Y)));


            ObjectType bizType =((IBaseShapeIF)nodes.First).BizService.PartsAttributes.GetObject().ObjectType;

            // When IsTrinityCollection is false, only the first node is placed, at the pinpoint
            // adjusted by GetNodePinpoint. Otherwise the whole collection goes through
            // SetEXEPinPoint with the unadjusted model point.
            if(this.IsTrinityCollection(nodes) == false)
            {
                // ドラッグ＆ドロップは単数配置のみ
                GetNodePinpoint(nodes.First, ref modelPoint);
                ((IUnitIndependent)nodes.First).SetPinPoint(modelPoint, default(MeasureUnits));
            }
            else
            {
                // EXE部品
                SetEXEPinPoint(nodes, modelPoint, true);
            }

            // The controller receives a new event args object with the client-space point in place
            // of the screen point; the data, key state and effects are copied from e.
            System.Windows.Forms.DragEventArgs de = new System.Windows.Forms.DragEventArgs(e.Data, e.KeyState, point.X, point.Y, e.AllowedEffect, e.Effect);
            ((BaseDiagramController)((Diagram)this.configDiagram).Controller).OnDragEnter(de);
        }

        /// <summary>
        /// メインラインへの自動接続ノードを生成
        /// </summary>
        /// <param name="addNode">自動接続するノード</param>
        protected virtual NodeCollection CreateAutoConnectsNode(Node addNode)
        {
            // Returns null when the model has no main line point, so callers must handle a null
            // collection.
            ConnectionPoint mainLinePoint = configModel.MainLinePoint;
            NodeCollection autoconnectsCollection = null;
            if (mainLinePoint != null)
            {
                // The main line's parts object must be an SCNetworkBase. Any other type gives null
                // here and the switch then throws NullReferenceException.
                SCNetworkBase mainLine = ((IBaseShapeIF)mainLinePoint.Container).BizService.PartsAttributes.GetObject() as SCNetworkBase;
                NetworkType lineKind = default(NetworkType);

                // Serial lines map to SerialNetwork, Micon, bus and EIB lines leave lineKind at
                // default(NetworkType), and any other type maps to OrthogonalLine. The chosen kind
                // is passed to CreateOrthogonalNode.
                switch (mainLine.NetworkType)
                {
                    case NetworkType.SerialNetwork:
                        lineKind = NetworkType.SerialNetwork;
                        break;
                    case NetworkType.Micon:
                    case NetworkType.BusNetwork:
                    case NetworkType.EIB:
                        break;
                    default:
                        lineKind = NetworkType.OrthogonalLine;
                        break;
                }

                // Portのモデル座標
                PointF fromPoint = addNode.Ports[0].Container.ConvertToModelCoordinates(addNode.Ports[0].GetPosition());
                // メインラインのモデル座標
                PointF toPoint = configModel.MainLinePoint.Container.ConvertToModelCoordinates(configModel.MainLinePoint.GetPosition());

                // An empty list of intermediate points is passed, so the factory receives only the
                // two end points.
                autoconnectsCollection = ((PartsFactory)this.configModel.PartsFactory).CreateOrthogonalNode(lineKind, fromPoint, toPoint, new List<PointF>());

            }
            return autoconnectsCollection;
        }

        /// <summary> ノードのポートを配置済みの端点に接続する </summary>
        /// <param name="node">新規配置したノード、または配置済みノードがドラッグされた場合の対象ノード</param>
        protected BaseNodeCollection SetConnectPoint(Node node)
        {
            if(node == null)
            {
                throw new ArgumentNullException();
            }
            // node must implement IEndPointContainer, or the cast below throws
            // InvalidCastException.
            BaseNodeCollection addNodes = new BaseNodeCollection();
            // オブジェクト配置したノードのポート
            IEndPointContainer container = (IEndPointContainer)node;
            // The controller's pending head and tail ports are connection points held on the
            // controller. Each is connected to the matching end point of the node and then
            // cleared, so a later placement does not reuse it.
            ConnectionPoint headPort = ((Diagram)configDiagram).Controller.PortHeadConnection;
            ConnectionPoint tailPort = ((Diagram)configDiagram).Controller.PortTailConnection;

            // Head側Ｐｏｒｔあり
            if(headPort != null)
            {
                headPort.TryConnect(container.HeadEndPoint);
                ((Diagram)configDiagram).Controller.PortHeadConnection = null;
                // 追加したノードを、追加したノードコレクションへ登録
                addNodes.Add(headPort.Container);
            }
            // Tail側Ｐｏｒｔあり
            if(tailPort != null)
            {
                tailPort.TryConnect(container.TailEndPoint);
                ((Diagram)configDiagram).Controller.PortTailConnection = null;
                // 追加したノードを、追加したノードコレクションへ登録
                addNodes.Add(tailPort.Container);
            }
            // The Z-order of all nodes is rearranged only when at least one port was connected.
            // The returned collection holds the containers of the connected ports and is empty
            // when there were none.
            if (addNodes.Count > 0)
                ChangeAllNodeZOrder();
            return addNodes;
        }

        #endregion


        /// <summary>クリップボードで配置された時の処理</summary>
        protected abstract void UpdateClipboardNodes(BaseNodeCollection copyNodes, Node copyNode,
          ClipboardNodeCollection clipboardNodes, BaseNodeCollection checkList);

        /// <summary> キャンバス上のドラッグオーバー時の処理 </summary>
        protected abstract void OnDragEnter(object sender, DragEventArgs e);

        /// <summary> キャンバスへのドロップ時の処理 </summary>
        protected abstract void OnDragDrop(object sender, DragEventArgs e);

        #endregion
    }
}
