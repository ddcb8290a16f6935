/*
 * Manages the system-label link between the project's label rows and an external MMS instance, and
 * moves label rows between registration states. Shared state lives on the ISystemLabel element
 * under the project root: InstanceId, ProjectId, CpuId, Connected, DisConnected, ChangeNotice,
 * SyncroFlag and the pending ID lists. GetISystemLabelElemnt looks this element up again on every
 * call instead of caching it. Connection runs ConnectToMMS, then PrivateConnectToMMS under
 * lockObj, then ConnectToMMSExe, which calls OpenMMS and, when needed, AddProjectV2, before a
 * short workspace open and close to read the CPU. The dialog methods classify their outcome as
 * CONNECTION_ERROR, DIALOG_ERROR or Success, and a connection error disconnects and sets
 * DisConnected. Status writes go through the transition table m_registUpdateMapList, and most
 * public methods catch every exception and return an error code or default value.
 */
namespace Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel
{
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Dialog.SystemLabel.Managed;
using Mileria.GXW3.Controller.SyroBex.Managed.MsfAdapter;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;

/// -----------------------------------------------------------------------------------
/// <summary>
/// システムラベルコントローラークラス
/// </summary>
/// <remarks>
/// システムラベルコントローラのロジックを提供する。
/// </remarks>
/// <notes>
/// なし
/// </notes>
/// <history>
/// 2012/10/26 初版
/// </history>
/// -----------------------------------------------------------------------------------
public partial class SystemLabelController : ISystemLabelController, IService, IVersionable
{
    // Subproject
    private const string User = "User";
    /// <summary>
    /// Name passed to FindRoot and FindFirstElement to locate the project root and the project
    /// element; GetReadOnly, GetFilePathName and GetISystemLabelElemnt all depend on it.
    /// </summary>
    private const string Project = "Project";
    private const string ProjectInfo = "ProjectInfo";
    private const string SystemInfo = "SystemInfo";
    /// <summary>
    /// Static, so it is shared by every controller instance in the process. It serializes
    /// connecting, disconnecting, workspace open/close around CPU and option queries, and reads of
    /// the Connected flag.
    /// </summary>
    private static object lockObj = new object();

    /// <summary>
    /// Adapter methods return a long that is compared against this value; any other value is
    /// treated as failure.
    /// </summary>
    private const int HRESULT_S_OK = 0;
    private const int HRESULT_S_FAIL = 0;

    /// <summary>
    /// Return codes are seeded with the success value before each dialog or adapter call. A dialog
    /// call that returns false together with MSF_RESULT_FAIL is the only case classified as
    /// CONNECTION_ERROR; MSF_RESULT_FAIL is also one of the codes GetOpenMMSError maps to
    /// CONNECTION_ERROR.
    /// </summary>
    private const long MSF_RESULT_SUCCESS = 0xF3010001;
    private const long MSF_RESULT_FAIL = 0xF3010005;
    /// <summary>
    /// The dialog result starts at OK, and any other value left by the dialog yields DIALOG_ERROR.
    /// The cancel value is checked on its own only in SynchroSystemLabelInfo, where a cancelled
    /// dialog still leads to saving the project.
    /// </summary>
    private const ulong DIALOG_RESULT_OK = 0x01040000;
    private const ulong DIALOG_RESULT_CANCEL = 0x01040002;
    /// <summary>
    /// Application type passed to every OpenMMS call, and stored in the project record when
    /// ConnectToMMSExe has to add the project first.
    /// </summary>
    private const long APP_TYPE_SYSTEMLABEL = 10;

    #region IVersionable

    ///<summary>
    ///  インスタンスが生成する Version クラスのオブジェクトを表すプロパティです。
    ///</summary>
    public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
    {
        get { return _instVersion; }
    }
    /// <summary>
    /// 本インスタンスが生成するアプリケーションが対応する最小Bool値を示す Version クラスのオブジェクトを表すプロパティです。
    /// </summary>
    public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
    {
        get { return _minAppVersion; }
    }
    /// <summary>
    /// 本インスタンスが生成するアプリケーションが対応する最大Bool値を示す Version クラスのオブジェクトを表すプロパティを取得します。
    /// </summary>
    public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
    {
        get { return _maxAppVersion; }
    }

    protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
    protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
    protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

    #endregion

    #region システムラベル登録状態の遷移マップ
    /// <summary>
    /// Transition table keyed by the pair (current status, requested status); GetRegistStatusToSet
    /// applies a row only when exactly one row matches. Every pair in the table is unique, so a
    /// pair that is missing (for example current VirtualOnly with requested RELEASE) means "no
    /// change". Only the three rows that start from None set bSetRelation. Examples: Subscribe +
    /// Unsubscibe gives None, Update + Unsubscibe gives Unsubscibe, Unsubscibe + Subscribe gives
    /// Update.
    /// </summary>
    private static readonly List<RegStatUpdateMap> m_registUpdateMapList = new List<RegStatUpdateMap>()
    {
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.None, setting = SystemLabelRegistStatus.Subscribe, after = SystemLabelRegistStatus.Subscribe, bSetRelation = true },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.None, setting = SystemLabelRegistStatus.ReadOnly, after = SystemLabelRegistStatus.ReadOnly, bSetRelation = true },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.None, setting = SystemLabelRegistStatus.VirtualOnly, after = SystemLabelRegistStatus.VirtualOnly, bSetRelation = true },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Subscribe, setting = SystemLabelRegistStatus.Update, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Subscribe, setting = SystemLabelRegistStatus.Unsubscibe, after = SystemLabelRegistStatus.None, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Subscribe, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.None, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.ReadOnly, setting = SystemLabelRegistStatus.Update, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.ReadOnly, setting = SystemLabelRegistStatus.Unsubscibe, after = SystemLabelRegistStatus.None, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.ReadOnly, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.None, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.VirtualOnly, setting = SystemLabelRegistStatus.Update, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.VirtualOnly, setting = SystemLabelRegistStatus.Unsubscibe, after = SystemLabelRegistStatus.None, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Update, setting = SystemLabelRegistStatus.Unsubscibe, after = SystemLabelRegistStatus.Unsubscibe, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Update, setting = SystemLabelRegistStatus.Unlieked, after = SystemLabelRegistStatus.Unlieked, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Update, setting = SystemLabelRegistStatus.Unlinked, after = SystemLabelRegistStatus.Unlinked, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Update, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.RELEASE, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unsubscibe, setting = SystemLabelRegistStatus.Subscribe, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unsubscibe, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.RELEASE, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlieked, setting = SystemLabelRegistStatus.Update, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlieked, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.RELEASE, bSetRelation = false },

    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlinked, setting = SystemLabelRegistStatus.Update, after = SystemLabelRegistStatus.Update, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlinked, setting = SystemLabelRegistStatus.Unsubscibe, after = SystemLabelRegistStatus.Unsubscibe, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlinked, setting = SystemLabelRegistStatus.Unlieked, after = SystemLabelRegistStatus.Unlieked, bSetRelation = false },
    new RegStatUpdateMap() { before = SystemLabelRegistStatus.Unlinked, setting = SystemLabelRegistStatus.RELEASE, after = SystemLabelRegistStatus.RELEASE, bSetRelation = false },
    };

    /// <summary>
    /// One row of the transition table; it is a value type, so the copy returned by FirstOrDefault
    /// is independent of the stored row.
    /// </summary>
    struct RegStatUpdateMap
    {
        /// <summary>
        /// Status the row currently holds, as read back by GetSystemlabelRegistStatus.
        /// </summary>
        public SystemLabelRegistStatus before;
        /// <summary>
        /// Status the caller asks for in SetUpdateTargetRegistStatusSystemLabel.
        /// </summary>
        public SystemLabelRegistStatus setting;
        /// <summary>
        /// Status actually written to the regist-status column; it can differ from the requested
        /// one, as with Unsubscibe + Subscribe giving Update.
        /// </summary>
        public SystemLabelRegistStatus after;
        /// <summary>
        /// When true, SetUpdateTargetRegistStatusSystemLabel also writes the relation column, using
        /// the value chosen by GetRelationFromSettingStatus.
        /// </summary>
        public bool bSetRelation;
    }
    #endregion

    /// <summary>
    /// Empty finalizer; it releases no resources and performs no work.
    /// </summary>
    ~SystemLabelController()
    {
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 【インターフェース実装】未更新参照ラベルの情報取得(IF-77)
    /// </summary>
    /// <param name="labelId">ラベル参照で絞込みをかける場合に指定する</param>
    /// <param name="count">対象のシステムラベル参照ラベルの残り件数</param>
    /// <param name="allCount">システムラベル参照ラベルの総件数</param>
    /// <remarks>
    /// ラベル参照の更新ダイアログ表示用
    /// メソッドの処理結果は戻り値で返却する。
    /// falseの場合、countとallCountは初期値の0が返ります
    /// </remarks>
    /// <history>
    /// 2012/11/07 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public bool GetUnreflectSystemLabelCount(ulong labelId, out int count, out int allCount)
    {
        // Both out values are set to zero first, so they hold a defined value on every return
        // path, including the catch.
        count = 0;
        allCount = 0;
        bool bRet = true;
        try
        {
            // The reference-data controller is resolved through ServiceProvider on each call; if
            // no service is supplied, the method returns false with both counts still 0.
            ServiceProvider provider = new ServiceProvider();
            ILabelReferenceDataController controller = null;
            provider.ProvideService(out controller);
            if (controller != null)
            {
                // The total is read first, and the per-label count is queried only for a nonzero
                // labelId when the total is positive. Example: labelId 0 with a total of 5 returns
                // true with count 0 and allCount 5; SystemLabelRegistrationToMMS relies on this to
                // read only the total.
                controller.GetUnreflectSysLblAllCount(ref allCount);
                if (0 < labelId && 0 < allCount)
                {
                    controller.GetUnreflectSysLblCountToLabelId(labelId, ref count);
                }
            }
            else
            {
                bRet = false;
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベルの登録状態を取得する
    /// </summary>
    /// <param name="labelId">対象のラベルID</param>
    /// <param name="rowId">対象のシステムラベル行</param>
    /// <remarks>
    /// GlobalLabel,Struct,LocalLabelデータ、及びそれ以外のエラー時は
    /// SystemLabelRegistStatus.None(0x10000000)が返却される
    /// 本メソッドはレンジラベル未対応
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelRegistStatus GetSystemlabelRegistStatus(ulong labelId,
                                      long rowId)
    {
        // None is the answer for every failure path: a missing label, a missing service, an
        // unexpected reply shape or an exception.
        SystemLabelRegistStatus systemLabelRegistStatus = SystemLabelRegistStatus.None;
        try
        {
            ServiceProvider provider = new ServiceProvider();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ILabelReferenceDataController controller = null;
                provider.ProvideService(out controller);
                List<IColumnData> lplstCol = new List<IColumnData>();
                // FindElement results that are not ILabelBase, such as a missing ID, return None
                // before any column query is made.
                ILabelBase lbElem = entityProvider.FindElement(labelId) as ILabelBase;
                if (lbElem == null || controller == null)
                {
                    return SystemLabelRegistStatus.None;
                }
                // The request column comes from the label's own factory and carries the
                // regist-status column ID, the label ID and the row, with rowId narrowed to int.
                IColumnData colRegist = lbElem.CreateColumnData();
                colRegist.ColumnID = (int)COLUMNID_LIST.COLUMNID_REGISTSTATUS;
                colRegist.LabelID = labelId;
                colRegist.RowID = (int)rowId;
                lplstCol.Add(colRegist);
                // SeeColumnData fills the list in place. The reply is accepted only when the list
                // then holds exactly two entries, and the status is read from the entry at index
                // 1.
                controller.SeeColumnData(lplstCol);
                if (lplstCol.Count != 2)
                {
                    systemLabelRegistStatus = SystemLabelRegistStatus.None;
                }
                else
                {
                    // A stored value of 0 is reported as None; any other value is cast directly to
                    // SystemLabelRegistStatus.
                    if (lplstCol[1].ColumnLongValue == 0)
                    {
                        systemLabelRegistStatus = SystemLabelRegistStatus.None;
                    }
                    else
                    {
                        systemLabelRegistStatus = (SystemLabelRegistStatus)lplstCol[1].ColumnLongValue;
                    }
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            systemLabelRegistStatus = SystemLabelRegistStatus.None;
        }
        return systemLabelRegistStatus;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報更新対象への設定(IF-48)
    /// システムラベルの登録状態を設定する
    /// </summary>
    /// <param name="labelId">対象のラベルID</param>
    /// <param name="rowId">対象のシステムラベル行</param>
    /// <param name="registStatus">登録状態</param>
    /// <remarks>
    /// labelIdが不正な場合、エラーレスポンスであるSystemLabelResult.Error
    /// が返却される。
    /// registStatusがSubscribe設定時、自動でシステムラベル参照関係も行われる。
    /// 本メソッドはレンジラベル未対応
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult SetUpdateTargetRegistStatusSystemLabel(ulong labelId,
                                       long rowId,
                                       SystemLabelRegistStatus registStatus)
    {
        // Success is also the result when the transition table has no row for the
        // current/requested pair, so "nothing to change" is reported as success.
        SystemLabelResult iRet = SystemLabelResult.Success;
        try
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                ILabelBase lbElem = entityProvider.FindElement(labelId) as ILabelBase;
                if (lbElem == null)
                {
                    return SystemLabelResult.Error;
                }
                List<IColumnData> lplstCol = new List<IColumnData>();
                bool bRelation = false;
                bool bUpdate = true;
                // GetRegistStatusToSet reads the row's current status through
                // GetSystemlabelRegistStatus and returns the target status from the table. It also
                // sets bRelation, and sets bUpdate only when a table row matched.
                SystemLabelRegistStatus settingStatus = GetRegistStatusToSet(registStatus, labelId, rowId, ref bRelation, ref bUpdate);
                // Without a matching table row nothing is written and Success is returned.
                if (!bUpdate)
                {
                    return iRet;
                }

                // サブスクライブ設定時は規制チェック
                if (SystemLabelRegistStatus.Subscribe == settingStatus)
                {
                    if (!CheckPreRegistUpdate(labelId, rowId))
                    {
                        iRet = SystemLabelResult.Error;
                    }
                }
                else if (SystemLabelRegistStatus.Unlinked == settingStatus)
                {
                    // 参照関係が残っていない場合は遷移先を変更する
                    if (!IsReferenceSystemLabel(labelId, rowId))
                    {
                        settingStatus = SystemLabelRegistStatus.Unlieked;
                    }
                }

                //正しくない場合はパラメータエラー
                if (SystemLabelResult.Success == iRet)
                {

                    // 対象の列の登録状態をセットする
                    IColumnData colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.COLUMNID_REGISTSTATUS, "", (int)settingStatus);
                    lplstCol.Clear();
                    lplstCol.Add(colRegist);

                    // 必要なものは参照関係も設定する
                    if (bRelation)
                    {
                        SystemLabelRelationType setRel = SystemLabelRelationType.DirectAssing;
                        iRet = GetRelationFromSettingStatus(registStatus, ref setRel);
                        if (SystemLabelResult.Success == iRet)
                        {
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.COLUMNID_SYSTEMLABEL_RELATION, "", (int)setRel);
                            lplstCol.Add(colRegist);
                        }
                    }

                    // 登録が解除された場合にシステムラベル情報を初期化
                    if (SystemLabelResult.Success == iRet)
                    {
                        // Reaching None (through Unsubscibe or RELEASE from Subscribe, ReadOnly or
                        // VirtualOnly) also resets the relation to DirectAssing. It zeroes the
                        // name, CPU ID, object number, object code, bit position, array data and
                        // network number columns of the row.
                        if (SystemLabelRegistStatus.None == settingStatus)
                        {
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.COLUMNID_SYSTEMLABEL_RELATION, "", (int)SystemLabelRelationType.DirectAssing);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.COLUMNID_SYSTEMLABELNAME, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.COLUMNID_SYSTEMLABEL_CPUID, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.SYSTEMLABEL_OBJECT_NO, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.SYSTEMLABEL_OBJECT_CODE, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.SYSTEMLABEL_BIT_POS, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.SYSTEMLABEL_ARRAY_DATA, "", 0);
                            lplstCol.Add(colRegist);
                            colRegist = CreateOneColumn(lbElem, (int)rowId, (int)COLUMNID_LIST.SYSTEMLABEL_NET_NO, "", 0);
                            lplstCol.Add(colRegist);
                        }
                    }

                    // The whole batch (the status column plus any relation or reset columns) goes
                    // to the label in a single UpdateSystemLabelColumnData call.
                    lbElem.UpdateSystemLabelColumnData(lplstCol);
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            iRet = SystemLabelResult.Error;
        }
        return iRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を反映済かどうか判定(IF-51)
    /// システムラベル情報を反映済かどうか判定する
    /// </summary>
    /// <param name="labelId">対象のラベルID</param>
    /// <remarks>
    /// 反映済の場合：true
    /// 反映済でない場合：false
    /// The label ID for the system structure label.
    /// If 0, all IDs will be regarded as targets.
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public bool IsReflectedSystemStruct(ulong labelId)
    {
        bool bRet = false;
        try
        {
            // The ISystemLabel element holds a per-label cache of struct info. A false return from
            // GetSystemStructInfo is a cache miss: the value is computed with
            // GetSystemStructMaxLineNo and stored, so later calls hit the cache until
            // ClearSystemStructInfoCache empties it.
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                int param = 0;
                if (!systemLabel.GetSystemStructInfo(labelId, ref param))
                {
                    param = GetSystemStructMaxLineNo(labelId);
                    systemLabel.SetSystemStructInfo(labelId, param);
                }
                // The label counts as reflected when the cached or computed value is positive. A
                // value of 0, a missing element or an exception all give false.
                bRet = (0 < param);
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を更新する(IF-45)
    /// システムラベル情報更新を通知する
    /// </summary>
    /// <remarks>
    /// プロジェクトにより実装された機能を呼び出す。
    /// </remarks>
    /// <history>
    /// 2012/11/15 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public void ReflectSystemLabelInfo()
    {
        // Delegates to ISystemLabelAction.ReflectSystemLabel when that service is supplied. A
        // missing service or an exception is silently ignored, and the caller gets no result.
        try
        {
            ServiceProvider provider = new ServiceProvider();
            ISystemLabelAction controller = null;
            provider.ProvideService(out controller);
            if (controller != null)
            {
                controller.ReflectSystemLabel();
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報をインポートする(IF-57)
    /// ELVIVIA Navigatorで定義したシステムラベルの情報をインポートする
    /// </summary>
    /// <param name="labelId">プロジェクトに設定されたサブスクライブ対象のシステムラベルを更新したい場合、更新対象のラベルIDを指定する。新規取り込みの場合は0</param>
    /// <remarks>
    /// 戻り値：SystemLabelResult_SUCCESS = 0,接続先存在なし場合
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult ImportSystemLabelFromMMS(ulong labelId)
    {
        SystemLabelResult returnValue = SystemLabelResult.Success;
        try
        {
            // The dialog is shown only after a successful connect. Any other connect result is
            // returned as it is, and a CONNECTION_ERROR from the connect also runs the disconnect
            // block below.
            returnValue = ConnectToMMS();
            if (SystemLabelResult.Success == returnValue)
            {
                ulong uiDialogErr = DIALOG_RESULT_OK;
                long lReturnCode = MSF_RESULT_SUCCESS;
                // CONNECTION_ERROR requires both a false return and MSF_RESULT_FAIL as the code. A
                // false return with any other code falls through to the dialog-result check.
                // Example: the dialog returns true but leaves the cancel value, so the result is
                // DIALOG_ERROR.
                if (!OpenMultiSelectDlgV2(labelId, ref uiDialogErr, ref lReturnCode) && lReturnCode == MSF_RESULT_FAIL)
                {
                    returnValue = SystemLabelResult.CONNECTION_ERROR;
                }
                else if (uiDialogErr != DIALOG_RESULT_OK)
                {
                    returnValue = SystemLabelResult.DIALOG_ERROR;
                }
                // The struct-info cache is cleared and the tree view refreshed after every dialog
                // outcome, so IsReflectedSystemStruct recomputes from the data the dialog may have
                // changed.
                ClearSystemStructInfoCache();
                UpdateSystemStructTreeView();
            }
            if (returnValue == SystemLabelResult.CONNECTION_ERROR)
            {   // 取込ダイアログで接続エラー
                // Closing the instance and setting DisConnected happen together under lockObj.
                // From then on PrivateConnectToMMS fails at its first check until
                // SetDisconnectStateToMMS(false) clears the flag.
                lock (lockObj)
                {
                    DisconnectMMS();
                    ISystemLabel systemLabel = GetISystemLabelElemnt();
                    // 切断後設定
                    if (systemLabel != null)
                    {
                        systemLabel.DisConnected = true;
                    }
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            returnValue = SystemLabelResult.Error;
        }
        return returnValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を同期する(IF-53)
    /// ELVIVIA Navigatorで定義したシステムラベルの情報を同期する
    /// </summary>
    /// <remarks>
    /// プロジェクトに設定されたシステムラベルを自動で同期する
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult SynchroSystemLabelInfo()
    {
        // Declared outside the try so the finally block can reset the application status for the
        // same instance.
        Int32 iInstanceId = 0;
        long lErrorCode = HRESULT_S_OK;
        long lErrorCodeCDMS = HRESULT_S_OK;
        bool bStatus = false;

        ulong uiDialogErr = DIALOG_RESULT_OK;
        long lReturnCode = MSF_RESULT_SUCCESS;

        SystemLabelResult retResult = SystemLabelResult.Success;

        bool isCancelled = false;

        try
        {
            ISystemLabel sysElem = GetISystemLabelElemnt();
            if (sysElem == null)
            {
                // A missing system-label element is reported as Error before any connect attempt.
                return SystemLabelResult.Error;
            }
            retResult = ConnectToMMS();
            if (SystemLabelResult.Success == retResult)
            {
                iInstanceId = sysElem.InstanceId;
                bStatus = true;
                // The MMS side is told this instance is busy. isCancelled records that this call
                // succeeded, so the finally block sets the status back to false even if an
                // exception follows.
                lErrorCodeCDMS = SetApplicationStatus((long)iInstanceId, bStatus, ref lErrorCode);
                if (lErrorCodeCDMS == HRESULT_S_OK)
                {
                    isCancelled = true;
                }

                // SyncroFlag stays true unless the dialog ends with OK, so after a cancel or an
                // error GetSystemLabelSynchroFlag still reports true.
                sysElem.SyncroFlag = true;

                bool isSaveProject = false;
                if (!OpenSyncDlgV2(ref uiDialogErr, ref lReturnCode) && lReturnCode == MSF_RESULT_FAIL)
                {
                    retResult = SystemLabelResult.CONNECTION_ERROR;
                }
                else if (uiDialogErr != DIALOG_RESULT_OK)
                {
                    retResult = SystemLabelResult.DIALOG_ERROR;

                    // A cancelled dialog still saves the project, while other non-OK results do
                    // not; the result stays DIALOG_ERROR in both cases.
                    if (uiDialogErr == DIALOG_RESULT_CANCEL)
                    {
                        isSaveProject = true;
                    }
                }
                else
                {//ダイアログの表示結果がＯＫの場合
                    //システムラベル変化通知情報の初期化
                    sysElem.SyncroFlag = false;
                    isSaveProject = true;
                    // After OK, the change notice is reset to 0, so CheckSystemLableChangeNotice
                    // and SystemLabelInfoToUpDate see no pending change.
                    SetSystemLabelChangeNotice(0);
                }
                if (isSaveProject)
                {
                    // Saving goes through ISystemLabelAction.SaveProjectTrgSystemLabel(true);
                    // failures there are swallowed inside SaveProject.
                    this.SaveProject();
                }
                ClearSystemStructInfoCache();
                UpdateSystemStructTreeView();
            }
            if (retResult == SystemLabelResult.CONNECTION_ERROR)
            {   // 自動同期ダイアログで接続エラー
                // The same disconnect handling as in the import path, here using sysElem, which is
                // known to be non-null at this point.
                lock (lockObj)
                {
                    DisconnectMMS();
                    sysElem.DisConnected = true;
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            retResult = SystemLabelResult.Error;
        }
        finally
        {
            // The busy status is set back only when setting it succeeded. !bStatus is false here,
            // because bStatus was set to true before the status call.
            if (isCancelled)
            {
                SetApplicationStatus((long)iInstanceId, !bStatus, ref lErrorCode);
            }
        }

        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を更新する(IF-56)
    /// ELVIVIA Navigatorで定義したシステムラベルの情報を更新する
    /// </summary>
    /// <remarks>
    /// プロジェクトに設定した、システムラベル情報を更新する
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult SystemLabelInfoToUpDate()
    {
        Int32 iInstanceId = 0;
        long lErrorCode = HRESULT_S_OK;
        bool bStatus = false;
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel sysElem = GetISystemLabelElemnt();
            if (sysElem == null)
            {
                return SystemLabelResult.Error;
            }
            iInstanceId = sysElem.InstanceId;

            // Checks run in order: no pending change gives ALREADLY_UP_TO_DATE without touching
            // the connection; then a missing connection gives DISCONNECTED. No connect is
            // attempted, so the method relies on an existing connection.
            if (sysElem.ChangeNotice == (uint)SystemLabelChangeNotice.None)
            {
                retResult = SystemLabelResult.SYSTEMLABEL_ALREADLY_UP_TO_DATE;
            }
            else if (!IsConnectionMms())
            {
                retResult = SystemLabelResult.SYSTEMLABEL_DISCONNECTED;
            }
            else
            {
                // The shared routine sets bStatus once the busy status has been applied, so the
                // finally block clears it. Unlike import and sync, a CONNECTION_ERROR here leaves
                // the connection state as it is.
                SystemLabelResultView(iInstanceId, sysElem, ref bStatus, ref retResult);
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            retResult = SystemLabelResult.Error;
        }
        finally
        {
            if (bStatus)
            {
                SetApplicationStatus((long)iInstanceId, !bStatus, ref lErrorCode);
            }
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// SystemLabelInfoToUpDate、SystemLabelInfoToAutoUpDate共用処理
    /// </summary>
    /// -----------------------------------------------------------------------------------
    internal void SystemLabelResultView(int instanceId, ISystemLabel sysElem, ref bool setStatus, ref SystemLabelResult retResult)
    {
        long lErrorCode = HRESULT_S_OK;
        long lErrorCodeCDMS = HRESULT_S_OK;

        // The instance is marked busy while the change-notice dialog is open; setStatus tells the
        // caller to undo this afterwards.
        lErrorCodeCDMS = SetApplicationStatus((long)instanceId, true, ref lErrorCode);
        if (lErrorCodeCDMS == HRESULT_S_OK)
        {
            setStatus = true;
        }

        ulong uiDialogErr = DIALOG_RESULT_OK;
        long lReturnCode = MSF_RESULT_SUCCESS;

        // Both flag structures are passed by reference to the dialog, which fills their add,
        // modify and delete ID lists.
        SystemLabelLabelClearFlags stClearSystemLableID = new SystemLabelLabelClearFlags();
        SystemLabelStructureClearFlags stClearSystemStructureID = new SystemLabelStructureClearFlags();
        // Same three-way classification as the other dialog calls: connection error, dialog error,
        // or OK.
        if (!OpenChgNoticeDlgV2(ref stClearSystemLableID, ref stClearSystemStructureID, ref uiDialogErr, ref lReturnCode) && lReturnCode == MSF_RESULT_FAIL)
        {
            retResult = SystemLabelResult.CONNECTION_ERROR;
        }
        else if (uiDialogErr != DIALOG_RESULT_OK)
        {
            retResult = SystemLabelResult.DIALOG_ERROR;
        }
        else
        {//ダイアログの表示結果がＯＫの場合

            // 更新通知がある場合は「更新」を行う。
            if (0 < (sysElem.ChangeNotice & (uint)SystemLabelChangeNotice.Update))
            {
                retResult = SystemLabelVersionup1to2();
            }

            // Each ID list from the dialog is cast element-wise to int and copied into a new
            // List<int>. These become the pending lists that ClearSystemLabelFlg and
            // ClearSystemStructureFlag later send and clear when the project is saved.
            List<int> addLabelList = new List<int>(stClearSystemLableID.AddLabelIDList.Select(i => (int)i));
            List<int> modLabelList = new List<int>(stClearSystemLableID.ModifyLabelIDList.Select(i => (int)i));
            List<int> delLabelList = new List<int>(stClearSystemLableID.DeleteLabelIDList.Select(i => (int)i));
            List<int> addStructList = new List<int>(stClearSystemStructureID.AddStructreIDList.Select(i => (int)i));
            List<int> modStructList = new List<int>(stClearSystemStructureID.ModifyStructureIDList.Select(i => (int)i));
            List<int> delStructList = new List<int>(stClearSystemStructureID.DeleteStructureIDList.Select(i => (int)i));

            sysElem.AppendLabelIdForUpd(addLabelList, modLabelList, delLabelList);
            sysElem.AppendStructIdForUpd(addStructList, modStructList, delStructList);


            //変更通知情報の初期化
            SetSystemLabelChangeNotice(0);
        }
        // The cache is cleared and the tree refreshed on every outcome, as in the import and sync
        // paths.
        ClearSystemStructInfoCache();
        UpdateSystemStructTreeView();
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 設定されているCPU番号を取得する(IF-97)
    /// プロジェクトに設定されている、CPU番号を取得する
    /// </summary>
    /// <remarks>
    /// システムラベル情報設定ダイアログでCPUを取得するために使用する。
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public int GetAssignedCPU()
    {
        // Every failure path returns 0, so 0 means both "no CPU assigned" and "error".
        int iCpuId_MyProject = 0;
        string strProjectName = string.Empty;
        string strWorkspace = string.Empty;
        string strWorkspaceHomeDir = string.Empty;
        bool isOpen = false;

        // The whole query holds lockObj, which is why PrivateConnectToMMS is called directly
        // instead of through ConnectToMMS.
        lock (lockObj)
        {
            try
            {
                ISystemLabel sysElem = GetISystemLabelElemnt();

                // プロジェクトファイル名、ワークスペース名、ワークスペースを取得する
                bool bFilePathInfo = GetFilePathName(ref strProjectName, ref strWorkspace, ref strWorkspaceHomeDir);
                if (sysElem != null)
                {
                    // Both the element and a non-empty project name are required. Otherwise the
                    // method returns 0 without connecting.
                    if (bFilePathInfo && !string.IsNullOrEmpty(strProjectName))
                    {
                        SystemLabelResult sRet = SystemLabelResult.Success;

                        // ELVIVIANavigatorへ接続する
                        sRet = PrivateConnectToMMS();

                        if (SystemLabelResult.Success == sRet)
                        {
                            sRet = OpenWorkspaceExec();
                            // isOpen is set only when the open succeeds, so the finally block
                            // closes only a workspace this method opened.
                            isOpen = SystemLabelResult.Success == sRet;
                        }

                        if (SystemLabelResult.Success == sRet)
                        {
                            // GetCpuIDOfMyProject returns Success whenever the element is
                            // connected, even when the adapter fails; in that case the CPU ID is
                            // 0.
                            sRet = GetCpuIDOfMyProject(strProjectName, ref iCpuId_MyProject);
                        }

                        if (sRet != SystemLabelResult.Success)
                        {
                            iCpuId_MyProject = 0;
                        }
                    }//End of if 
                }
            }
            catch
            {
                // EXC Fetch: A generic catch statement in C# was found.
                iCpuId_MyProject = 0;
            }
            finally
            {
                // Runs after the catch, so the workspace is closed even when the CPU query throws.
                if (isOpen)
                {
                    CloseWorkspaceExec();
                }
            }
        }

        return iCpuId_MyProject;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 【インターフェース実装】接続パスの有効性チェック(IF-89)
    /// システムの接続パスの有効性を通知する
    /// </summary>
    /// <remarks>
    ///  接続パスの有効性がfalseの場合、retCodeで以下が返ります：
    ///   1 : miss               経路確認に失敗
    ///   2 : pass through error 通過ステーション 障害中
    ///   3 : station down       対象ステーション 障害中
    ///   4 : option unplugged    多重化オプションキー未接続
    ///   5 : error              その他経路エラー
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public void CheckConnectPath(int startCpu,
                                int endCpu,
                                string devName,
                                int checkType,
                                ref long retCode)
    {
        try
        {
            // Both CPU numbers are cast from int to uint, so a negative number wraps, for example
            // -1 becomes 4294967295. checkType is widened to long by the private overload. The
            // adapter's return value is discarded; only retCode reaches the caller, and it keeps
            // its incoming value if an exception is swallowed.
            St_Msf_ConnectPath_Target_Wrap CpuID = new St_Msf_ConnectPath_Target_Wrap();
            CpuID.StartObjectID = (uint)startCpu;
            CpuID.EndObjectID = (uint)endCpu;
            CheckConnectPath(CpuID, devName, checkType, ref retCode);
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報の変化の内容を取得する(IF-59)
    /// システムラベル情報に変化のあった内容を取得する
    /// </summary>
    /// <remarks>
    /// 引数：0：変化なし　0：bit0=1　ラベル情報で追加及び変更あり bit1=1 ラベル情報に削除あり bit2=1 プロジェクト情報に削除あり　bit3=1 システム構成情報に変更あり bit4=1 システム構成情報に削除あり
    /// 参照関係はここでは判断できない。
    /// </remarks>
    /// <history>
    /// 2012/11/16 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public uint GetSystemLabelChangeNotice()
    {
        uint iRet = (uint)SystemLabelChangeNotice.None;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Returns the raw bitmask stored on the element. A missing element and an
                // exception both give None, which cannot be told apart from "no change".
                iRet = systemLabel.ChangeNotice;
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            iRet = (uint)SystemLabelChangeNotice.None;
        }
        return iRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報が同期設定かどうかを取得する(IF-61)
    /// システムラベル情報が同期設定かどうかを取得する
    /// </summary>
    /// <remarks>
    /// 同期設定時：false
    /// 非同期設定時：true
    /// </remarks>
    /// <history>
    /// 2012/11/19 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public bool GetSystemLabelSynchroFlag()
    {
        bool bRet = false;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Reflects SyncroFlag as set by SynchroSystemLabelInfo: true from the start of a
                // sync until its dialog ends with OK.
                bRet = systemLabel.SyncroFlag;
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を参照して（MsfAdapterのOpenMMSで）システムラベル情報を取得する(IF-71)
    /// </summary>
    /// <remarks>
    ///   本APIは、以下のタイミングで実施されることを想定し、引数なしとする。
    ///  １．アプリケーション起動時
    ///  ２．特定のCPUが選択された時（システムラベルオブジェクト生成時）
    /// </remarks>
    /// <history>
    /// 2012/11/19 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult ConnectToMMS()
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            // Every public connect goes through lockObj, so two callers cannot run
            // PrivateConnectToMMS at the same time.
            lock (lockObj)
            {
                retResult = PrivateConnectToMMS();
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報が変化ありかどうか判定する(IF-63)
    /// システムラベル情報が変化ありかどうか判定する
    /// </summary>
    /// <remarks>
    /// 変化あり：true
    /// 変化なし：false
    /// </remarks>
    /// <history>
    /// 2012/11/19 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public bool CheckSystemLableChangeNotice()
    {
        bool bRet = false;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Any nonzero bit counts as a change; a missing element gives false.
                if (systemLabel.ChangeNotice != (uint)SystemLabelChangeNotice.None)
                {
                    bRet = true;
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベルの登録をELVIVIA Navigatorへ依頼する(IF-68)
    /// システムラベルの登録をELVIVIA Navigatorへ依頼する
    /// </summary>
    /// <remarks>
    /// ELVIVIA Navigator登録ﾀﾞｲｱﾛｸﾞを表示する。
    /// </remarks>
    /// <history>
    /// 2012/11/19 初版
    /// </history>
    /// ----------------------------------------------------------------------------------
    public SystemLabelResult SystemLabelRegistrationToMMS()
    {
        SystemLabelResult result = SystemLabelResult.Success;

        ulong uiDialogErr = DIALOG_RESULT_OK;
        long lReturnCode = MSF_RESULT_SUCCESS;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel == null)
            {
                // A missing element returns Error. Unlike import, no connect is attempted before
                // the registration dialog is shown.
                return SystemLabelResult.Error;
            }
            if (!RegistDataV2(ref uiDialogErr, ref lReturnCode) && lReturnCode == MSF_RESULT_FAIL)
            {
                result = SystemLabelResult.CONNECTION_ERROR;
            }
            else if (uiDialogErr != DIALOG_RESULT_OK)
            {
                result = SystemLabelResult.DIALOG_ERROR;
            }

            // A connection error during registration closes the instance and sets DisConnected
            // under lockObj.
            if (result == SystemLabelResult.CONNECTION_ERROR) // 接続エラー
            {
                lock (lockObj)
                {
                    DisconnectMMS();
                    systemLabel.DisConnected = true;
                }
            }

            // With labelId 0 only the total is fetched, and it lands in iUnResoluvedCount. This
            // runs after every dialog outcome, so EditFlag follows the current number of
            // unreflected reference labels.
            int iVirtualOnly = 0, iUnResoluvedCount = 0;
            GetUnreflectSystemLabelCount(0, out iVirtualOnly, out iUnResoluvedCount);
            if (0 < iUnResoluvedCount)
            {
                systemLabel.EditFlag = true;
            }
            else
            {
                systemLabel.EditFlag = false;
            }
            ClearSystemStructInfoCache();
            UpdateSystemStructTreeView();
            // The recompile flag is cleared only after a fully successful registration.
            if (result == SystemLabelResult.Success)
            {
                SetRecompileFlag(false);
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            result = SystemLabelResult.Error;
        }
        return result;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 切断処理
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void DisconnectMMS()
    {
        try
        {
            Int32 instanceId = 0;
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                instanceId = systemLabel.InstanceId;
                // CloseMMS is called only for a positive instance ID, and its return code is
                // ignored.
                if (0 < instanceId)
                {
                    long lErrorCodeCDMS = HRESULT_S_OK;
                    CloseMMS(instanceId, ref lErrorCodeCDMS);
                }
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
        }
        finally
        {
            // The finally block always resets InstanceId and ProjectId to 0, even if closing
            // threw, so the element no longer points at a closed instance.
            try
            {
                ISystemLabel systemLabel = GetISystemLabelElemnt();
                if (systemLabel != null)
                {
                    systemLabel.InstanceId = 0;
                    systemLabel.ProjectId = 0;
                }
            }
            catch
            {
                // EXC Fetch: A generic catch statement in C# was found.
            }
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 同期前チェック
    /// プロジェクトがReadOnly、またはグローバルラベルが未変換の場合はエラーを返す
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult PreSynchroSystemLabelInfo()
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            // Read-only is checked before conversion, so a read-only project reports
            // PROJECT_READ_ONLY even if its global labels are also unconverted.
            if (GetReadOnly())
            {
                retResult = SystemLabelResult.PROJECT_READ_ONLY;
            }
            else if (!GetGlobalConverted())
            {
                retResult = SystemLabelResult.GLOBAL_LABEL_NOT_CONVERTED;
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 接続情報取得
    /// 接続中の場合、インスタンスID、プロジェクトID、CPU番号を返す
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetConnectInfo(ref int lInstanceId, ref int lProjectId, ref int lCpuID)
    {
        // Starts at Error for the case of a missing element. The ref arguments are written only
        // when connected and otherwise keep the caller's values.
        SystemLabelResult retResult = SystemLabelResult.Error;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                if (IsConnectionMms())
                {
                    lInstanceId = systemLabel.InstanceId;
                    lProjectId = systemLabel.ProjectId;
                    lCpuID = systemLabel.CpuId;
                    retResult = SystemLabelResult.Success;
                }
                else
                {
                    retResult = SystemLabelResult.NOT_CONNECTION;
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル参照関係チェック
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public bool CheckSystemLabelRelation()
    {
        bool bRet = true;
        try
        {
            // Delegates to the reference-data controller; a missing service or an exception gives
            // false.
            ServiceProvider provider = new ServiceProvider();
            ILabelReferenceDataController controller = null;
            provider.ProvideService(out controller);
            if (controller != null)
            {
                bRet = controller.CheckSystemLabelRelation();
            }
            else
            {
                bRet = false;
            }
        }
        catch
        {
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 切断状態の設定
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void SetDisconnectStateToMMS(bool bDisconnect)
    {
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // DisConnected is the first thing PrivateConnectToMMS checks. Setting it to true
                // makes every later connect return CONNECTION_ERROR, and setting it to false
                // allows connecting again.
                systemLabel.DisConnected = bDisconnect;
            }
        }
        catch
        {
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 全システム構成情報取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetAllSystemStructures(List<St_Msf_SystemLbl_St_Info_V2_Wrap> lstSystemStruct)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // ConnectToMMS does nothing further when the element is already connected and the
                // project is writable; otherwise it opens a connection first. Any non-success
                // connect result is returned unchanged.
                retResult = ConnectToMMS();
                if (SystemLabelResult.Success == retResult)
                {
                    long lStartNo = 0;
                    long lCount = 0;
                    long lReturnCode = MSF_RESULT_SUCCESS;
                    // Start number and count are passed in as 0. The adapter appends into the
                    // caller's list, and the returned start and count values and lReturnCode are
                    // discarded; only the API result decides ADAPTER_ERROR.
                    long lErrorAPI = GetAllSystemStructures((long)systemLabel.InstanceId, ref lStartNo, ref lCount, lstSystemStruct, ref lReturnCode);
                    if (lErrorAPI != HRESULT_S_OK)
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// Navigatorのシステムラベルオプション取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetNavigatorSystemLabelOption(ref uint iOption, ref string strLabelName)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        bool isOpen = false;
        // Holds lockObj and opens the workspace without connecting to MMS. The ref outputs are
        // written only when loading the option data succeeds.
        lock (lockObj)
        {
            try
            {
                retResult = OpenWorkspaceExec();
                if (SystemLabelResult.Success == retResult)
                {
                    isOpen = true;
                    St_Msf_ServiceMgr_Opt_SystemLabel_Wrap stOption = new St_Msf_ServiceMgr_Opt_SystemLabel_Wrap();
                    long lErrorAPI = LoadSystemLabelOptData(ref stOption);
                    if (lErrorAPI == HRESULT_S_OK)
                    {
                        iOption = stOption.dwKind;
                        strLabelName = stOption.strLabelName;
                    }
                    else
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
            catch
            {
                retResult = SystemLabelResult.Error;
            }
            finally
            {
                // The workspace is closed only when this method opened it, even after an
                // exception.
                if (isOpen)
                {
                    CloseWorkspaceExec();
                }
            }
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// プロジェクト情報取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetProjects(List<St_Msf_SystemLbl_Pr_Info_Wrap> lstProjectInfo)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Same connect-then-query pattern as GetAllSystemStructures, filling the caller's
                // project list.
                retResult = ConnectToMMS();
                if (SystemLabelResult.Success == retResult)
                {
                    long lStartNo = 0;
                    long lCount = 0;
                    long lReturnCode = MSF_RESULT_SUCCESS;
                    long lErrorAPI = GetProjects((long)systemLabel.InstanceId, ref lStartNo, ref lCount, lstProjectInfo, ref lReturnCode);
                    if (lErrorAPI != HRESULT_S_OK)
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベルリスト情報取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetSystemLabelLists(List<St_Msf_SystemLbl_LL_Info_V2_Wrap> lstSystemLabelList)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Same connect-then-query pattern, filling the caller's system-label list.
                retResult = ConnectToMMS();
                if (SystemLabelResult.Success == retResult)
                {
                    long lStartNo = 0;
                    long lCount = 0;
                    long lReturnCode = MSF_RESULT_SUCCESS;
                    long lErrorAPI = GetSystemLabelLists((long)systemLabel.InstanceId, ref lStartNo, ref lCount, lstSystemLabelList, ref lReturnCode);
                    if (lErrorAPI != HRESULT_S_OK)
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CPU情報取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetCPUs(List<St_Msf_SystemLbl_Cp_Info_Wrap> lstCpuDataInfo)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Same connect-then-query pattern, filling the caller's CPU list.
                retResult = ConnectToMMS();
                if (SystemLabelResult.Success == retResult)
                {
                    long lStartNo = 0;
                    long lCount = 0;
                    long lReturnCode = MSF_RESULT_SUCCESS;
                    long lErrorAPI = GetCPUs((long)systemLabel.InstanceId, ref lStartNo, ref lCount, lstCpuDataInfo, ref lReturnCode);
                    if (lErrorAPI != HRESULT_S_OK)
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ダイレクトアサインのシステムラベル情報取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult GetDirectSystemLabels(long lProjectId, List<St_Msf_SystemLbl_SL_Info_V2_Wrap> lstSystemLabelList)
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                retResult = ConnectToMMS();
                if (SystemLabelResult.Success == retResult)
                {
                    long lStartNo = 0;
                    long lCount = 0;
                    long lReturnCode = MSF_RESULT_SUCCESS;
                    // The instance ID comes from the element and the project ID from the caller;
                    // the caller's list is filled as in the other queries.
                    long lErrorAPI = GetDirectSystemLabelsV2(systemLabel.InstanceId, lProjectId, ref lStartNo, ref lCount, lstSystemLabelList, ref lReturnCode);
                    if (lErrorAPI != HRESULT_S_OK)
                    {
                        retResult = SystemLabelResult.ADAPTER_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// プロジェクト保存通知
    /// 変化通知がなく接続中の場合、更新フラグをクリアする
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult NotifySaveProjectToSystemLabel()
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel == null)
            {
                return SystemLabelResult.Error;
            }
            // Flags are cleared only when there is no pending change notice and a connection
            // exists; otherwise the method returns Success without doing anything.
            if (systemLabel.ChangeNotice == (uint)SystemLabelChangeNotice.None && IsConnectionMms())
            {
                try
                {
                    // The edit lock is taken before the flags are sent. If taking it fails, the
                    // method returns at once, but the finally block still tries to release the
                    // lock.
                    if (!SetMMSEditLock(true))
                    {
                        return SystemLabelResult.SYSTEMLABEL_ERROR;
                    }
                    // Both clears are attempted even when the first fails, and each failure sets
                    // the result to SYSTEMLABEL_ERROR.
                    if (!ClearSystemLabelFlg())
                    {
                        retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
                    }
                    if (!ClearSystemStructureFlag())
                    {
                        retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
                    }
                }
                catch
                {
                    retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
                }
                finally
                {
                    // The lock is released on every path out of the inner try, and a failed
                    // release also turns the result into SYSTEMLABEL_ERROR.
                    if (!SetMMSEditLock(false))
                    {
                        retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
                    }
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報のバージョンアップ(1→2)
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult SystemLabelVersionup1to2()
    {
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            ICallGraphOperator callGraphOperator;
            new ServiceProvider().ProvideService(out callGraphOperator);
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // For each global label, events are held while SystemLabelVerUp1to2 upgrades rows
                // and lists the rows it changed. Each changed row is marked uncompiled through the
                // call-graph operator, and then the held events are fired and automatic firing is
                // restored.
                foreach (IElement element in entityProvider.FindElements(Types.GlobalLabel))
                {
                    List<int> lstRowId = new List<int>();
                    if (element is IGlobalLabel)
                    {
                        ILabelBase labelBase = (element as IGlobalLabel);
                        labelBase.EventHold();
                        if (labelBase.SystemLabelVerUp1to2(lstRowId))
                        {
                            foreach (int rowId in lstRowId)
                            {
                                callGraphOperator.PropagateUnCompile(element.ElemId, rowId);
                            }
                        }
                        labelBase.HoldingEventFire();
                        labelBase.EventAutoFire();
                    }
                }

                List<int> addList = new List<int>();
                List<int> modList = new List<int>();
                List<int> delList = new List<int>();
                // A single 0 entry goes into the pending modify list, which ClearSystemLabelFlg
                // later sends to MMS along with the other pending IDs.
                modList.Add(0);
                ISystemLabel systemLabel = GetISystemLabelElemnt();
                if (systemLabel != null)
                {
                    systemLabel.AppendLabelIdForUpd(addList, modList, delList);
                }
            }
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システム構成ラベル解除前処理
    /// 参照しているシステムラベルをUnsubscibeに設定する
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public bool PreReleaseReferenceSystemStructLabel(ulong structId)
    {
        bool bRet = false;
        try
        {
            // Only a struct that counts as reflected (positive cached value) is processed;
            // otherwise the method returns false.
            if (IsReflectedSystemStruct(structId))
            {
                ServiceProvider provider = new ServiceProvider();
                ILabelReferenceDataController controller = null;
                provider.ProvideService(out controller);
                if (controller != null)
                {
                    List<KeyValuePair<ulong, int>> lstReference = new List<KeyValuePair<ulong, int>>();
                    // Each pair holds a label ID and a row ID that reference the struct, and each
                    // is asked to become Unsubscibe through the transition table. The real outcome
                    // depends on the row's current status: Subscribe becomes None with its columns
                    // reset, and Update becomes Unsubscibe. Individual results are ignored; true
                    // means at least one reference was found.
                    if (controller.GetReferenceSystemStructLabel(structId, lstReference) && 0 < lstReference.Count)
                    {
                        bRet = true;
                        foreach (KeyValuePair<ulong, int> reference in lstReference)
                        {
                            SetUpdateTargetRegistStatusSystemLabel(reference.Key, reference.Value, SystemLabelRegistStatus.Unsubscibe);
                        }
                    }
                }
            }
        }
        catch
        {
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システム構成情報キャッシュのクリア
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void ClearSystemStructInfoCache()
    {
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // Drops the cached struct info, so the next IsReflectedSystemStruct call
                // recomputes the value for each label.
                systemLabel.ClearSystemStructInfo();
            }
        }
        catch
        {
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 編集フラグの設定
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void SetEditFlag(bool bEditFlag)
    {
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // EditFlag is also set automatically by SystemLabelRegistrationToMMS from the
                // unreflected count.
                systemLabel.EditFlag = bEditFlag;
            }
        }
        catch
        {
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 再コンパイルフラグの設定
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void SetRecompileFlag(bool bRecompileFlag)
    {
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                // SystemLabelRegistrationToMMS clears this flag after a successful registration.
                systemLabel.RecompileFlag = bRecompileFlag;
            }
        }
        catch
        {
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 再コンパイルフラグの取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public bool GetRecompileFlag()
    {
        bool bRet = false;
        try
        {
            ISystemLabel systemLabel = GetISystemLabelElemnt();
            if (systemLabel != null)
            {
                bRet = systemLabel.RecompileFlag;
            }
        }
        catch
        {
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 自動更新抑止の設定
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public void SetAutoUpDateDeterrence(bool bSetStatus)
    {
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel == null)
        {
            return;
        }
        // Unlike the neighbouring setters, exceptions from the element lookup or the property
        // write reach the caller here.
        systemLabel.SetAutoUpDateDeterrence = bSetStatus;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 自動更新抑止の取得
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public bool GetAutoUpDateDeterrence()
    {
        return GetISystemLabelElemnt().SetAutoUpDateDeterrence;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル情報を自動更新する
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public SystemLabelResult SystemLabelInfoToAutoUpDate()
    {
        // No pending change returns ALREADLY_UP_TO_DATE. This also covers a missing element,
        // because CheckSystemLableChangeNotice returns false in that case, so the null check below
        // is reached only after the element was seen once.
        if (!CheckSystemLableChangeNotice())
        {
            return SystemLabelResult.SYSTEMLABEL_ALREADLY_UP_TO_DATE;
        }
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel == null)
        {
            return SystemLabelResult.SYSTEMLABEL_ERROR;
        }
        SystemLabelResult retResult = SystemLabelResult.Success;
        try
        {
            // AutoUpdateStatusValue is true while the update runs, and OpenChgNoticeDlgV2 passes
            // it to the dialog. The finally block clears it even if the update throws.
            systemLabel.AutoUpdateStatusValue = true;
            retResult = SystemLabelInfoToUpDate();
        }
        catch
        {
            retResult = SystemLabelResult.Error;
        }
        finally
        {
            systemLabel.AutoUpdateStatusValue = false;
        }
        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 自プロジェクトが更新済プロジェクトに含まれるかどうか判定する
    /// </summary>
    /// -----------------------------------------------------------------------------------
    public bool IsUpdateProjectStatus()
    {
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel == null)
        {
            return false;
        }
        long lStartNo = 0;
        long lCount = 0;
        long lReturnCode = 0;
        List<int> lstProjId = new List<int>();
        // No connect is made first; the adapter call uses whatever InstanceId the element holds.
        // An API failure or a count of 0 or less gives false.
        long lErrorAPI = GetAllUpdatedProjects(systemLabel.InstanceId, ref lStartNo, ref lCount, lstProjId, ref lReturnCode);
        if (lErrorAPI != HRESULT_S_OK || 0 >= lCount)
        {
            return false;
        }
        bool bFound = false;
        // Linear search for the element's ProjectId among the updated project IDs the adapter
        // returned.
        for (int index = 0; index < lstProjId.Count; index++)
        {
            if (lstProjId[index] == systemLabel.ProjectId)
            {
                bFound = true;
                break;
            }
        }
        return bFound;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 列データ生成
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private IColumnData CreateOneColumn(ILabelBase elemLabel, int rowId, int columnId, string strValue, int longValue)
    {
        // Each column comes from the label's own factory and is filled with row, column, string
        // and long values; callers collect them into one batch.
        IColumnData colData = elemLabel.CreateColumnData();
        colData.RowID = rowId;
        colData.ColumnID = columnId;
        colData.ColumnStringValue = strValue;
        colData.ColumnLongValue = longValue;

        return colData;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 切断中の判定
    /// <summary>
    /// -----------------------------------------------------------------------------------
    private bool GetDisconnectStateToMMS()
    {
        // Defaults to true, so without a system-label element PrivateConnectToMMS fails at once
        // with CONNECTION_ERROR.
        bool bDisconnect = true;
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel != null)
        {
            bDisconnect = systemLabel.DisConnected;
        }
        return bDisconnect;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ReadOnly判定
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool CheckGeneralExclusionFlag()
    {
        bool bReturnExc = false;            // サーバーとの排他用フラグ

        // Read-only is the only condition that sets this flag.
        if (GetReadOnly())
        {
            bReturnExc = true;
        }
        return bReturnExc;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 現在のプロジェクトがReadOnlyの場合は"True"
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool GetReadOnly()
    {
        // Defaults to true when no project element is found, so a missing project is handled like
        // a read-only one: PrivateConnectToMMS sets DisConnected and returns CONNECTION_ERROR.
        bool bAccessReadOnly = true;
        using (EntityProvider entityProvider = new EntityProvider())
        {
            IElement elemProject = entityProvider.FindFirstElement(Types.Project, Project);
            if ((elemProject) is IProject)
            {
                IProject project = null;
                project = (elemProject) as IProject;
                if (project != null)
                {
                    bAccessReadOnly = project.ReadOnly;
                }
            }
            return bAccessReadOnly;
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 遷移先の登録状態を取得する
    /// </summary>
    /// <remarks>
    /// 現在の登録状態と設定する登録状態の組み合わせが遷移マップにある場合は「遷移した後」の状態を返却し、
    /// bUpdateにtrue、bSetRelationに参照関係設定の要否を設定する。
    /// それ以外は設定したものがそのまま返却される。
    /// </remarks>
    /// -----------------------------------------------------------------------------------
    private SystemLabelRegistStatus GetRegistStatusToSet(SystemLabelRegistStatus regStatus, ulong labelId, long rowId, ref bool bSetRelation, ref bool bUpdate)
    {
        // Both flags start false, so a missing table row or an exception leaves bUpdate false and
        // returns the requested status unchanged.
        bSetRelation = false;
        bUpdate = false;
        SystemLabelRegistStatus retStatus = regStatus;
        try
        {
            var currentStatus = GetSystemlabelRegistStatus(labelId, rowId);
            var itemList = m_registUpdateMapList.Where(m => m.before == currentStatus && m.setting == regStatus);
            // Exactly one match is required. With the current table a pair matches once or not at
            // all. Example: current Subscribe with requested Update returns Update with bUpdate
            // true and bSetRelation false.
            if (1 == itemList.Count())
            {
                RegStatUpdateMap item = itemList.FirstOrDefault();
                bUpdate = true;
                bSetRelation = item.bSetRelation;
                retStatus = item.after;
            }
        }
        catch
        {
            bSetRelation = false;
            bUpdate = false;
            retStatus = regStatus;
        }
        return retStatus;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ファイルパス情報処理
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool GetFilePathName(ref string szProjectName, ref string szWorkspace, ref string szWorkspaceHomeDir)
    {
        bool bRet = true;
        // Outputs are cleared first, so the empty-path and failure returns leave empty strings.
        szProjectName = string.Empty;
        szWorkspace = string.Empty;
        szWorkspaceHomeDir = string.Empty;

        try
        {
            EntityProvider entityProvider = new EntityProvider();
            IElement element = ((IElement)entityProvider.FindRoot(Project)).FindFirstDescendant(Types.Project);
            if (!(element is IProject))
            {
                return false;
            }

            IProject pProj = (element) as IProject;
            string strPath = pProj.FilePathName;
            // An empty path returns true with empty outputs. Callers read the empty project name
            // as "not subscribed" (PrivateConnectToMMS) or skip the query (GetAssignedCPU).
            if (string.IsNullOrEmpty(strPath)) return true;
            // Only projects saved as files have a path that can be split.
            if (SaveTypes.File != pProj.SaveType)
            {
                return false;
            }

            const string strDelm = "\\";
            // Worked split of "C:\A\WS\proj.ext": the name part "proj.ext" is cut at its last '.'
            // to give "proj", and the remaining "C:\A\WS" is split at its last backslash into home
            // "C:\A\" and workspace "WS". strDelm.Count() is LINQ's character count, 1. A name
            // without '.' makes Substring throw, and the catch turns that into false.
            int iEndPos = strPath.LastIndexOf(strDelm);

            string strProjName = strPath.Substring(iEndPos + strDelm.Count());

            int iPerPos = strProjName.LastIndexOf(".");
            strProjName = strProjName.Substring(0, iPerPos);

            string strWorkspaceTmp = strPath.Substring(0, iEndPos);
            iEndPos = strWorkspaceTmp.LastIndexOf(strDelm);

            string strWorkspaceHomeDir = strWorkspaceTmp.Substring(0, iEndPos + strDelm.Count());
            strWorkspaceTmp = strWorkspaceTmp.Substring(iEndPos + strDelm.Count());

            szProjectName = strProjName;
            szWorkspace = strWorkspaceTmp;
            szWorkspaceHomeDir = strWorkspaceHomeDir;
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            bRet = false;
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル接続時のみ 
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool IsConnectionMms()
    {
        bool bRet = false;
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel != null)
        {
            // Connected is read under lockObj, so a reader waits for any connect or disconnect in
            // progress.
            lock (lockObj)
            {
                bRet = systemLabel.Connected;
            }
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CPU指定方法
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult GetCpuIDOfMyProject(string szProjectName, ref int iCpuId_MyProject)
    {
        // Without a connected element the result is SYSTEMLABEL_ERROR and the CPU ID is left as
        // passed in.
        SystemLabelResult retResult = SystemLabelResult.SYSTEMLABEL_ERROR;
        ISystemLabel sysElem = GetISystemLabelElemnt();
        if ((sysElem != null) && (sysElem.Connected))
        {
            uint uid = (uint)iCpuId_MyProject;
            long lErrorCodeCDMS = GetAssignCPU(szProjectName, ref uid);
            iCpuId_MyProject = (int)uid;
            // A nonzero adapter result forces the CPU ID to 0, but the method still reports
            // Success.
            if (lErrorCodeCDMS != 0)
            {
                iCpuId_MyProject = 0;
            }
            retResult = SystemLabelResult.Success;
        }

        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベルプロジェクト要素情報取得(IF-53)
    /// システムラベルプロジェクト要素情報を取得する
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private ISystemLabel GetISystemLabelElemnt()
    {
        ISystemLabel retValue = null;
        try
        {
            // Searches from the project root every time for the first descendant of type
            // SystemLabel. Any failure yields null, and every caller checks for null except
            // GetAutoUpDateDeterrence.
            EntityProvider entityProvider = new EntityProvider();
            IElement IEle = ((IElement)entityProvider.FindRoot(Project))
                    .FindFirstDescendant(Types.SystemLabel);
            if (IEle != null && (IEle) is ISystemLabel)
            {
                retValue = ((IEle) as ISystemLabel);
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            retValue = null;
        }
        return retValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// プロジェクト保存依頼
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private void SaveProject()
    {
        try
        {
            ServiceProvider provider = new ServiceProvider();
            ISystemLabelAction controller = null;
            provider.ProvideService(out controller);
            if (controller != null)
            {
                // Passes true to the action service's save; a missing service or an exception is
                // silently ignored.
                controller.SaveProjectTrgSystemLabel(true);
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// このプロセス内の排他が取れていること
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult PrivateConnectToMMS()
    {
        // The caller must hold lockObj. The guards run in order: DisConnected set gives
        // CONNECTION_ERROR, a path failure gives SYSTEMLABEL_ERROR, an empty project name gives
        // NOT_SUBSCRIBED_TO_SYSTEM_LABEL, and read-only gives CONNECTION_ERROR after setting
        // DisConnected.
        SystemLabelResult retResult = SystemLabelResult.Success;

        string szProjectName = string.Empty;           // project.tsl
        string szWorkspace = string.Empty;             // 【例:MyWorkSpace】
        string szWorkspaceHomeDir = string.Empty;      // 【例:c:\MELSEC\MyWorkSpace\】

        bool isOpen = false;

        // ELVIVIA Navigator接続情報の切断中の場合は接続エラーを返す
        if (GetDisconnectStateToMMS())
        {
            return SystemLabelResult.CONNECTION_ERROR;
        }

        // ファイルパス情報の取得に失敗した場合はエラーを返す
        if (!GetFilePathName(ref szProjectName, ref szWorkspace, ref szWorkspaceHomeDir))
        {
            return SystemLabelResult.SYSTEMLABEL_ERROR;
        }

        // プロジェクト名が取得できない場合は、システムラベルが設定されたプロジェクトが存在しないと判断する
        if (string.IsNullOrEmpty(szProjectName))
        {
            return SystemLabelResult.NOT_SUBSCRIBED_TO_SYSTEM_LABEL;
        }
        try
        {
            //ReadOnlyの場合は、切断中状態にし、外部処理を行わない(ELVIVIA Navigatorから情報を取得しない)。
            if (!CheckGeneralExclusionFlag())
            {
                ISystemLabel sysElem = GetISystemLabelElemnt();
                // Connecting happens only when the element is not yet connected; an already
                // connected, writable project returns Success with nothing done.
                if ((sysElem != null) && (!sysElem.Connected))
                {

                    // ELVIVIA Navigatorへの接続OpenMMS、及びワークスペースの展開OpenWorkspace
                    // プロジェクトの記載内容を元にELVIVIA Navigatorが起動する。

                    retResult = ConnectToMMSExe(szProjectName, szWorkspace, szWorkspaceHomeDir);
                    if (SystemLabelResult.Success == retResult)
                    {
                        retResult = OpenWorkspaceExec();
                        // The workspace is opened only to read the CPU number. isOpen lets the
                        // finally block close it after an early return.
                        isOpen = SystemLabelResult.Success == retResult;
                    }

                    //ELVIVIA Navigatorへの接続に失敗した場合はここまで
                    if (SystemLabelResult.Success != retResult)
                    {
                        return retResult;
                    }

                    // 指定したプロジェクトに設定しているCPU番号を取得する
                    int iCpuId_MyProject = 0;
                    // The CPU lookup result becomes the method result, and CpuId on the element is
                    // updated only when the lookup succeeds.
                    retResult = GetCpuIDOfMyProject(szProjectName, ref iCpuId_MyProject);
                    if (sysElem != null && SystemLabelResult.Success == retResult)
                    {
                        sysElem.CpuId = iCpuId_MyProject;
                    }
                }
            }
            else
            {
                //DisConnected(true)
                ISystemLabel systemLabel = GetISystemLabelElemnt();
                if (systemLabel != null)
                {
                    // Setting DisConnected makes later calls stop at the first guard until
                    // SetDisconnectStateToMMS(false) is called.
                    systemLabel.DisConnected = true;
                }
                retResult = SystemLabelResult.CONNECTION_ERROR;
            }
        }
        finally
        {
            if (isOpen)
            {
                CloseWorkspaceExec();
            }
        }

        return retResult;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// シュテムラベル情報更新規制チェック
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool CheckPreRegistUpdate(ulong labelId, long rowId)
    {
        bool bRet = true;
        using (EntityProvider entityProvider = new EntityProvider())
        {
            // Only global labels can be subscribed; any other element type, or a missing one,
            // fails the check.
            ILabelBase lbElem = entityProvider.FindElement(labelId) as ILabelBase;
            if (!(lbElem is IGlobalLabel))
            {
                return false;
            }
            IGlobalLabel glElem = lbElem as IGlobalLabel;

            List<IColumnData> lplstCol = null;
            IRowData lpRow = null;
            // 引数のIdで参照して、RowDataとColumnDataのリストを返却すること
            if (GetRowDataAndColumnData(glElem, (int)rowId, ref lpRow, ref lplstCol) && (lpRow != null) && (lplstCol != null))
            {
                string strValue = string.Empty;
                int iIntValue = 0;
                // The REGISTRATION_OBJ column must exist and hold one of the three Preregistration
                // formula values; otherwise the row is rejected.
                if (GetSpecifiedColumnData((COLUMNID_LIST)COLUMNID_LIST.REGISTRATION_OBJ, lplstCol, ref iIntValue, ref strValue))
                {
                    if (((int)Preregistration.RegistrationObFormula != iIntValue)
                       && ((int)Preregistration.RegistrationObJCodeFormula != iIntValue)
                         && ((int)Preregistration.RegistrationObOtherFormula != iIntValue))
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }

                if (bRet)
                {
                    // Only VarType 1, 2 or 4 passes this check.
                    if ((1 != lpRow.VarType) // bit device
                        && (2 != lpRow.VarType) //word device
                        && (4 != lpRow.VarType)
                        )
                    {
                        bRet = false;
                    }
                }

                // VarType 1 ends here with the current result; VarType 2 and 4 go on to the
                // relation checks in CheckStrAndAliasLabel.
                if (!bRet || (1 == lpRow.VarType)) // bit device 指定時はここで終了
                {
                    return bRet;
                }

                bRet = CheckStrAndAliasLabel(lpRow, lbElem, entityProvider, glElem, lplstCol);
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CheckPreRegistUpdate文字列定数or別名ラベルチェック
    /// </summary>
    /// -----------------------------------------------------------------------------------
    internal bool CheckStrAndAliasLabel(IRowData lpRowData
                                            , ILabelBase elemLabel
                                            , EntityProvider entityProvider
                                            , IGlobalLabel glElem
                                            , List<IColumnData> lplstCol
        )
    {
        bool bRet = true;
        bool bGetRow = false;
        List<IRelationData> lplstAllRelationData = new List<IRelationData>();
        IRelationData lpRelationData = null;
        // Related label data is collected from the row, but only the first entry is examined. A
        // row with no relation passes with true.
        lpRowData.GetRelatedLabelDataEx(lplstAllRelationData);
        lpRelationData = lplstAllRelationData.FirstOrDefault();

        if (lpRelationData != null)
        {
            // The elemLabel parameter is replaced by the related label, so checks from here on use
            // the related element.
            elemLabel = entityProvider.FindElement(lpRelationData.LabelID) as ILabelBase;

            //非定数の場合
            if (4 == lpRowData.VarType)
            {
                if ((elemLabel is IGlobalLabel) || (elemLabel is IStructureData) || (elemLabel is ILocalLabel))
                {
                    // ここに来る前に使っていたElemlabelはREFIDは未存在なので作り直し
                    lplstCol.Clear();
                    lpRowData = null;
                    bGetRow = GetRowData(elemLabel, (int)lpRelationData.RowID, ref lpRowData);
                }
                else
                {
                    return false;
                }

                if (!bGetRow || (lpRowData == null))
                {
                    bRet = false;
                }
                else
                {
                    if (1 == lpRowData.VarType)
                    {
                        return true;
                    }

                    if (2 != lpRowData.VarType)
                    {
                        bRet = false;
                    }
                }
            }

            // A related alias label with read-only data access rejects the row regardless of the
            // earlier result.
            ILabelBase aliasLabel = (ILabelBase)entityProvider.FindElement(lpRelationData.RelatedLabelID);
            if (aliasLabel != null)
            {
                int iDataAccessType = aliasLabel.GetDataAccessType();
                if (PrjAccessPermission.DataAccessReadOnly == iDataAccessType)
                {
                    return false;
                }
            }

            // Device assignments come from the first relation. Any assignment with Offset 0 or
            // more rejects the row, so only rows whose assignments all have negative offsets, or
            // no assignments, pass.
            if (bRet && (0 < lplstAllRelationData.Count))
            {
                List<IDeviceAssign> lplstDevAsnData = new List<IDeviceAssign>();
                lplstAllRelationData.First().GetDeviceAssign(lplstDevAsnData);
                if (0 < lplstDevAsnData.Count)
                {
                    foreach (IDeviceAssign lpDevAsn in lplstDevAsnData)
                    {
                        if (0 <= lpDevAsn.Offset)
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }
        }

        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CheckPreRegistUpdateGet行列LabelData
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool GetRowDataAndColumnData(IGlobalLabel glElem, int iRowId,
                                            ref IRowData lpRow, ref List<IColumnData> lplstCol)
    {
        bool bRetValue = false;

        try
        {
            List<int> lplstRowId = new List<int>();
            List<IRowData> lplstListRow = new List<IRowData>();
            // lpRow is reset to null before the query, so a failure never leaves a row from an
            // earlier call.
            lpRow = null;

            // Requests a single row ID and keeps the first returned row; its columns go into a
            // newly allocated list that replaces the caller's reference.
            lplstRowId.Add(iRowId);
            ((ILabelBase)glElem).GetRowData(lplstRowId, lplstListRow);
            if (0 < lplstListRow.Count)
            {
                lpRow = lplstListRow.First();
                lplstCol = new List<IColumnData>();
                lpRow.GetColumnData(lplstCol);
                bRetValue = true;
            }
        }
        catch
        {
            bRetValue = false;
        }
        return bRetValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// GetRowData行
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool GetRowData(ILabelBase lbElem, int iRowId,
                                            ref IRowData lpRow)
    {
        bool bRetValue = false;

        try
        {
            List<int> lplstRowId = new List<int>();
            List<IRowData> lplstListRow = new List<IRowData>();
            // Same single-row request as GetRowDataAndColumnData, without reading the columns.
            lpRow = null;

            lplstRowId.Add(iRowId);
            lbElem.GetRowData(lplstRowId, lplstListRow);
            if (0 < lplstListRow.Count)
            {
                lpRow = lplstListRow.First();
                bRetValue = true;
            }
        }
        catch
        {
            bRetValue = false;
        }
        return bRetValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CheckPreRegistUpdate行列LabelDataの値
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool GetSpecifiedColumnData(COLUMNID_LIST colId, List<IColumnData> lplstCol,
                                            ref int lLongValue, ref string szStringValue)
    {
        bool bRet = false;
        if (lplstCol == null)
        {
            return false;
        }

        // The first column with a matching ID wins. When none matches, the ref outputs keep their
        // incoming values and false is returned.
        foreach (IColumnData lpCol in lplstCol)
        {
            if ((int)colId == lpCol.ColumnID)
            {
                lLongValue = lpCol.ColumnLongValue;
                szStringValue = lpCol.ColumnStringValue;
                bRet = true;
                break;
            }
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ConnectToMMS_MMSパッケージ呼び出し
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult ConnectToMMSExe(string szProjectName, string szWorkspace, string szWorkspaceHomeDir)
    {
        SystemLabelResult retValue = SystemLabelResult.Error;

        long lErrorAPI = HRESULT_S_OK;
        long lErrorCodeCDMS = MSF_RESULT_SUCCESS;

        ISystemLabel sysElem = GetISystemLabelElemnt();
        long InstanceID = 0;
        Int64 lProjectID = 0;
        if (sysElem != null)
        {
            // Version 1.0 is sent with every OpenMMS call from this method.
            St_Msf_SystemLbl_Sp_Ver_Wrap Version = new St_Msf_SystemLbl_Sp_Ver_Wrap();
            Version.dwMajorVer = 1;
            Version.dwMinorVer = 0;

            // The home directory from GetFilePathName ends with a backslash, so plain
            // concatenation gives a full path: "C:\A\" + "WS" is "C:\A\WS".
            string workspacePath = szWorkspaceHomeDir + szWorkspace;
            lErrorAPI = OpenMMS(workspacePath, szProjectName, APP_TYPE_SYSTEMLABEL, Version, ref InstanceID, ref lProjectID, ref lErrorCodeCDMS);
            // Any failure is classified by the return code alone. When the API call fails but the
            // code is still the success value, GetOpenMMSError falls to its default branch and
            // returns MMS_ERROR.
            if (lErrorAPI != HRESULT_S_OK || MSF_RESULT_SUCCESS != lErrorCodeCDMS)
            {
                retValue = this.GetOpenMMSError(lErrorCodeCDMS);
            }
            else
            {
                retValue = SystemLabelResult.Success;
                // When OpenMMS returns a project ID of 0 or less, the project is added under the
                // returned instance with this name and application type. OpenMMS is then called
                // again with the ID that AddProjectV2 wrote back.
                if (lProjectID <= 0)
                {
                    St_Msf_SystemLbl_Pr_Info_Wrap ProjectDataref = new St_Msf_SystemLbl_Pr_Info_Wrap();

                    ProjectDataref.lProjectID = 0;
                    ProjectDataref.strProjectName = szProjectName;
                    ProjectDataref.lAppType = (int)APP_TYPE_SYSTEMLABEL;

                    lErrorAPI = AddProjectV2(InstanceID, ref ProjectDataref, ref lErrorCodeCDMS);

                    if (lErrorAPI != HRESULT_S_OK || MSF_RESULT_SUCCESS != lErrorCodeCDMS)
                    {
                        retValue = SystemLabelResult.SYSTEMLABEL_ERROR;
                    }
                    else
                    {
                        lProjectID = ProjectDataref.lProjectID;
                        lErrorAPI = OpenMMS(workspacePath, szProjectName,
                            APP_TYPE_SYSTEMLABEL, Version, ref InstanceID, ref lProjectID, ref lErrorCodeCDMS);
                        if (lErrorAPI != HRESULT_S_OK || MSF_RESULT_SUCCESS != lErrorCodeCDMS)
                        {
                            retValue = SystemLabelResult.SYSTEMLABEL_ERROR;
                        }
                    }
                }
            }
        }
        // Only a full success stores the instance and project IDs, cast to int, on the element.
        if (retValue == SystemLabelResult.Success)
        {
            sysElem.InstanceId = (int)InstanceID;
            sysElem.ProjectId = (int)lProjectID;
        }
        else // エラー発生時はMMSClose
        {
            // Any failure, including a missing element, runs DisconnectMMS, which resets
            // InstanceId and ProjectId to 0.
            DisconnectMMS();
        }

        return retValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// OpenMMS_エラー取得
    /// </summary>
    /// <returns></returns>
    /// -----------------------------------------------------------------------------------
    internal SystemLabelResult GetOpenMMSError(long lResult)
    {
        SystemLabelResult retValue;
        // MSF_RESULT_FAIL and two further codes map to CONNECTION_ERROR, two other codes have
        // their own results, and every other value maps to MMS_ERROR, including MSF_RESULT_SUCCESS
        // itself.
        switch (lResult)
        {
            case MSF_RESULT_FAIL:
            case 0xF301000E:
            case 0xF301000F:
                retValue = SystemLabelResult.CONNECTION_ERROR;
                break;

            case 0xF3010016:
                retValue = SystemLabelResult.MMS_DOUBLE_START;
                break;

            case 0xF301002A:
                retValue = SystemLabelResult.MMS_SUBSTUDIO_START;
                break;
            default:
                retValue = SystemLabelResult.MMS_ERROR;
                break;
        }

        return retValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// SetMMSEditLockマクロ編集フラグの変更
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool SetMMSEditLock(bool bEditLock)
    {
        bool ret = true;
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        ulong StatusTemp = 0;
        string strProjectName = string.Empty;
        long lErrorCodeCDMS = MSF_RESULT_SUCCESS;

        if (systemLabel == null)
        {
            return false;
        }
        // The status type is always 0x0000000a. The status value is the same number when locking
        // and 0 when unlocking.
        if (bEditLock)
        {
            // ELVIVIA Navigator編集モードON
            StatusTemp = 0x0000000a;
        }

        Int32 InstanceId = systemLabel.InstanceId;
        // Only the API result decides success; lErrorCodeCDMS is filled but not examined.
        long lErrorAPI = SetMMSStatus(InstanceId, 0x0000000a, StatusTemp, ref strProjectName, ref lErrorCodeCDMS);
        if (lErrorAPI != HRESULT_S_OK)
        {
            ret = false;
        }

        return ret;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ClearSystemLabelFlg
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool ClearSystemLabelFlg()
    {
        bool ret = true;
        long lErrorCodeCDMS = MSF_RESULT_SUCCESS;
        ISystemLabel systemLabel = GetISystemLabelElemnt();

        if (systemLabel == null)
        {
            return false;
        }

        List<int> delList = new List<int>();
        List<int> addList = new List<int>();
        List<int> modList = new List<int>();

        // Reads the pending label IDs recorded by SystemLabelResultView and
        // SystemLabelVersionup1to2.
        systemLabel.GetLabelIdForUpd(addList, modList, delList);

        long lErrorAPI = 0;
        // With nothing pending, no adapter call is made and the method returns true.
        if (0 < delList.Count || 0 < addList.Count || 0 < modList.Count)
        {
            // The lists are sent in the order delete, add, modify, which differs from the add,
            // modify, delete order used to read them.
            lErrorAPI = ClearSystemLabelFlags(systemLabel.InstanceId, delList, addList, modList, ref lErrorCodeCDMS);

            //レスポンス正常時
            if (lErrorAPI == HRESULT_S_OK)
            {
                // Pending IDs are cleared only after the adapter accepts them. On failure they
                // stay, so a later project save sends them again.
                systemLabel.ClearLabelIdForUpd();
            }
            else
            {
                ret = false;
            }
        }
        return ret;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// ClearSystemStructureFlag
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool ClearSystemStructureFlag()
    {
        bool ret = true;
        long lErrorCodeCDMS = MSF_RESULT_SUCCESS;
        ISystemLabel systemLabel = GetISystemLabelElemnt();

        if (systemLabel == null)
        {
            return false;
        }

        List<int> delList = new List<int>();
        List<int> addList = new List<int>();
        List<int> modList = new List<int>();

        long lErrorAPI = 0;

        // Same flow as ClearSystemLabelFlg, applied to the pending structure IDs.
        systemLabel.GetStructIdForUpd(addList, modList, delList);
        if (0 < delList.Count || 0 < addList.Count || 0 < modList.Count)
        {
            lErrorAPI = ClearSystemStructureFlags(systemLabel.InstanceId, delList, addList, modList, ref lErrorCodeCDMS);

            //レスポンス正常時
            if (lErrorAPI == HRESULT_S_OK)
            {
                systemLabel.ClearStructIdForUpd();
            }
            else
            {
                ret = false;
            }
        }
        return ret;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// 設定ステータスから参照ステータスを返却する
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult GetRelationFromSettingStatus(SystemLabelRegistStatus setStatus, ref SystemLabelRelationType setRelation)
    {
        SystemLabelResult retRes = SystemLabelResult.Success;
        // Subscribe and ReadOnly map to Assing, VirtualOnly maps to NotRelatedRemain, and any
        // other status returns Error with the relation left at DirectAssing.
        setRelation = SystemLabelRelationType.DirectAssing;
        if ((SystemLabelRegistStatus.Subscribe == setStatus)
            || (SystemLabelRegistStatus.ReadOnly == setStatus))
        {

            setRelation = SystemLabelRelationType.Assing;

        }
        else if (SystemLabelRegistStatus.VirtualOnly == setStatus)
        {

            setRelation = SystemLabelRelationType.NotRelatedRemain;

        }
        else
        {
            retRes = SystemLabelResult.Error;
        }

        return retRes;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// OpienWorkspace実行処理
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult OpenWorkspaceExec()
    {
        SystemLabelResult retValue = SystemLabelResult.Success;

        //プロジェクトファイル名、ワークスペース名、ワークスペースを取得する
        string szProjectName = string.Empty;           //project.tsl
        string szWorkspace = string.Empty;             //【例:MyWorkSpace】
        string szWorkspaceHomeDir = string.Empty;      //【例:c:\MELSEC\MyWorkSpace\】

        // Opens with mode 2 and ID -1 as fixed arguments. The security-mode and result-flag
        // outputs are not used.
        ushort wmode = 2;
        int lId = -1;
        uint dwMode = 0;
        bool bResultFlg = false;

        try
        {
            // プロジェクトファイル情報を取得 
            if (!GetFilePathName(ref szProjectName, ref szWorkspace, ref szWorkspaceHomeDir))
            {
                return SystemLabelResult.SYSTEMLABEL_ERROR;
            }
            //展開するのは"StudioABC.ws" 展開するのは"C:\Melsec\StudioABCWorkSpace\"
            long lResult = OpenWorkspaceEX3(szWorkspaceHomeDir, szWorkspace, wmode, lId, ref dwMode, ref bResultFlg);
            if (0 != lResult)
            {
                retValue = SystemLabelResult.MMS_ERROR;
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            retValue = SystemLabelResult.Error;
        }
        return retValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CloseWorkspace実行処理
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private SystemLabelResult CloseWorkspaceExec()
    {
        SystemLabelResult retValue = SystemLabelResult.Success;
        try
        {
            // Every caller shown discards this result; a failed close is not reported further.
            long lResult = CloseWorkspaceEX3();
            if (0 != lResult)
            {
                retValue = SystemLabelResult.MMS_ERROR;
            }
        }
        catch
        {
            // EXC Fetch: A generic catch statement in C# was found.
            retValue = SystemLabelResult.Error;
        }
        return retValue;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// システムラベル行の参照関係がNotRelatedRemainかどうかチェックする
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool IsReferenceSystemLabel(ulong labelId, long rowId)
    {
        bool bRet = false;
        using (EntityProvider entityProvider = new EntityProvider())
        {
            // A non-global or missing label counts as "no reference".
            // SetUpdateTargetRegistStatusSystemLabel then writes Unlieked instead of Unlinked.
            ILabelBase lbElem = entityProvider.FindElement(labelId) as ILabelBase;
            if (!(lbElem is IGlobalLabel))
            {
                return false;
            }
            IGlobalLabel glElem = lbElem as IGlobalLabel;

            List<IColumnData> lplstCol = null;
            IRowData lpRow = null;
            // 引数のIdで参照して、RowDataとColumnDataのリストを返却すること
            if (GetRowDataAndColumnData(glElem, (int)rowId, ref lpRow, ref lplstCol) && (lpRow != null) && (lplstCol != null))
            {
                string strValue = string.Empty;
                int iIntValue = 0;
                if (GetSpecifiedColumnData((COLUMNID_LIST)COLUMNID_LIST.COLUMNID_SYSTEMLABEL_RELATION, lplstCol, ref iIntValue, ref strValue))
                {
                    // True only when the relation column is present and equals NotRelatedRemain.
                    if ((int)SystemLabelRelationType.NotRelatedRemain == iIntValue)
                    {
                        bRet = true;
                    }
                }
            }
        }
        return bRet;
    }

    #region MACRODLLどの処理
    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのOpenMMS使用
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long OpenMMS(string szWorkspaceHomeDir, string szProjectName, Int64 lAppType, St_Msf_SystemLbl_Sp_Ver_Wrap version,
                        ref long lInstanceID, ref Int64 lProjectId, ref long lReturnCode)
    {
        // Each adapter wrapper resolves a new ISystemLabelMsfAdapter from ServiceProvider on every
        // call and forwards its arguments unchanged, returning the adapter's long result as it is.
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        return adapter.OpenMMS(szWorkspaceHomeDir, szProjectName,
                lAppType, version, ref lInstanceID, ref lProjectId, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのAddProject使用
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long AddProjectV2(long lInstanceID, ref St_Msf_SystemLbl_Pr_Info_Wrap ProjectDataref, ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        // The adapter writes the new project ID back into ProjectDataref, and ConnectToMMSExe
        // reads it for its second OpenMMS call.
        return adapter.AddProject(lInstanceID, ref ProjectDataref, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetAssignCPU
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long GetAssignCPU(string szProjectName,
                                        ref uint uiObjectID)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        // uiObjectID is both input and output; GetCpuIDOfMyProject seeds it with the caller's CPU
        // ID.
        return adapter.GetAssignCPU(szProjectName, ref uiObjectID);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのCloseMMS
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long CloseMMS(long lInstanceID, ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        return adapter.CloseMMS(lInstanceID, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのSetApplicationStatus
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long SetApplicationStatus(long lInstanceID, bool statusFlag, ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        // statusFlag true marks the instance busy; the sync and update paths send false afterwards
        // to undo it.
        return adapter.SetApplicationStatus(lInstanceID, statusFlag, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのCheckConnectPath
    /// </summary>
    /// -----------------------------------------------------------------------------------            
    private long CheckConnectPath(St_Msf_ConnectPath_Target_Wrap CpuID
        , string devName
        , long checkType
        , ref long retCode
        )
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        return adapter.CheckConnectPath(CpuID, devName, checkType, ref retCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetAllSystemStructures
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long GetAllSystemStructures(long lInstanceID
            , ref long SystemStructStartNo
            , ref long SystemStructCount
            , List<St_Msf_SystemLbl_St_Info_V2_Wrap> lstSystemStructArray
            , ref long lReturnCode
        )
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        return adapter.GetAllSystemStructures(lInstanceID, ref SystemStructStartNo, ref SystemStructCount, lstSystemStructArray, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのLoadSystemLabelOptData
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long LoadSystemLabelOptData(ref St_Msf_ServiceMgr_Opt_SystemLabel_Wrap stOption)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        // stOption is filled in place; GetNavigatorSystemLabelOption reads dwKind and strLabelName
        // from it.
        return adapter.LoadSystemLabelOptData(ref stOption);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetProjects
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long GetProjects(long lInstanceID
            , ref long lProjectStartNo
            , ref long lProjectCount
            , List<St_Msf_SystemLbl_Pr_Info_Wrap> lstProjectInfo
            , ref long lReturnCode
        )
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);
        return adapter.GetProjects(lInstanceID, ref lProjectStartNo, ref lProjectCount, lstProjectInfo, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetSystemLabelLists
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long GetSystemLabelLists(long lInstanceID
        , ref long lSystemLabelListStartNo
        , ref long lSystemLabelListCount
        , List<St_Msf_SystemLbl_LL_Info_V2_Wrap> lstSystemLabelList
        , ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.GetSystemLabelLists(lInstanceID, ref lSystemLabelListStartNo, ref lSystemLabelListCount,
            lstSystemLabelList, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetCPUs
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long GetCPUs(long lInstanceID
        , ref long lCpuStartNo
        , ref long lCpuCount
        , List<St_Msf_SystemLbl_Cp_Info_Wrap>  lstCpuDataInfo
        , ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.GetCPUs(lInstanceID, ref lCpuStartNo, ref lCpuCount, lstCpuDataInfo, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのGetDirectSystemLabels
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long GetDirectSystemLabelsV2(long lInstanceID
            , long lProjectID
            , ref long lSystemLabelStartNo
            , ref long lSystemLabelCount
            , List<St_Msf_SystemLbl_SL_Info_V2_Wrap> lstSystemLabel
            , ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.GetDirectSystemLabelsV2(lInstanceID, lProjectID, ref lSystemLabelStartNo, ref lSystemLabelCount, lstSystemLabel, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのClearSystemLabelFlags
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private long ClearSystemLabelFlags(long lInstanceID,
                List<int> DeleteSystemLabelIDList,
                List<int> AddSystemLabelIDList,
                List<int> ModifySystemLabelIDList,
                ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        // Arguments are forwarded in delete, add, modify order, the same order ClearSystemLabelFlg
        // uses.
        return adapter.ClearSystemLabelFlags(lInstanceID, DeleteSystemLabelIDList, AddSystemLabelIDList, ModifySystemLabelIDList, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのClearSystemStructureFlags
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long ClearSystemStructureFlags(long lInstanceID,
            List<int> DeleteSystemStructureIDList,
            List<int> AddSystemStructureIDList,
            List<int> ModifySystemStructureIDList,
            ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.ClearSystemStructureFlags(lInstanceID,
                DeleteSystemStructureIDList,
                AddSystemStructureIDList,
                ModifySystemStructureIDList,
                ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのSetMMSStatus
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long SetMMSStatus(long lInstanceID,
            ulong StatusType,
            ulong Status,
            ref string ProjectName,
            ref long lReturnCode)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        // ProjectName is passed by reference and may be written by the adapter; SetMMSEditLock
        // ignores it.
        return adapter.SetMMSStatus(lInstanceID, StatusType, Status, ref ProjectName, ref lReturnCode);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのOpenWorkspaceEX3
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long OpenWorkspaceEX3(string rstrWorkspaceHome,
        string rstrWorkspaceName,
        ushort wOpenType,
        Int32 lWorkspaceLabelID,
        ref uint pdwSecurityMode,
        ref bool pbResultFlg)
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.OpenWorkspaceEX3(rstrWorkspaceHome, rstrWorkspaceName, wOpenType,
            lWorkspaceLabelID, ref pdwSecurityMode, ref pbResultFlg);
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのCloseWorkspaceEX3
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long CloseWorkspaceEX3()
    {
        ISystemLabelMsfAdapter adapter = null;
        ServiceProvider provider = new ServiceProvider();
        provider.ProvideService(out adapter);

        return adapter.CloseWorkspaceEX3();
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// MsfAdapterのWxGetAllUpdatedProjects
    /// </summary>
    /// -----------------------------------------------------------------------------------  
    private long GetAllUpdatedProjects(long lInstanceID,
         ref long lProjIDStartNo,
         ref long lProjIDCount,
         List<int> lProjIDArray,
         ref long lReturnCode)
    {
        ServiceProvider provider = new ServiceProvider();
        ISystemLabelMsfAdapter adapter = null;
        provider.ProvideService(out adapter);

        // Forwards to the adapter's GetUpdatedProjects; IsUpdateProjectStatus checks the returned
        // count and searches the filled list.
        return adapter.GetUpdatedProjects(lInstanceID, ref lProjIDStartNo,
                                        ref lProjIDCount, lProjIDArray, ref lReturnCode);
    }
    #endregion //MMSdllどの処理

    #region Dialog

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CALLAPI_MultiSelectDialog2キックインタフェース
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool OpenMultiSelectDlgV2(ulong labelId, ref ulong uiDialogErr, ref long lReturnCode)
    {
        // The dialog comes from DialogProvider under the keys "SystemLabel" and
        // "ISystemLabelDialog", is initialized before use, and is disposed by the using block. If
        // no dialog is provided, the method returns false with MSF_RESULT_FAIL, which
        // ImportSystemLabelFromMMS treats as a connection error and so disconnects.
        bool bRet = true;
        using (ISystemLabelDialog systemLabelDialog = new DialogProvider().ProvideDialog<ISystemLabelDialog>("SystemLabel", "ISystemLabelDialog"))
        {
            if (systemLabelDialog != null)
            {
                systemLabelDialog.Initialize();
                bRet = systemLabelDialog.OpenImportDialog(labelId, ref uiDialogErr, ref lReturnCode);
            }
            else
            {
                bRet = false;
                lReturnCode = MSF_RESULT_FAIL;
            }
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CALLAPI_RegistDataキックインタフェース
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool RegistDataV2(ref ulong uiDialogErr, ref long lReturnCode)
    {
        // Same provide, initialize and open pattern for the registration dialog. A missing dialog
        // likewise gives false with MSF_RESULT_FAIL.
        bool bRet = true;
        using (ISystemLabelDialog systemLabelDialog = new DialogProvider().ProvideDialog<ISystemLabelDialog>("SystemLabel", "ISystemLabelDialog"))
        {
            if (systemLabelDialog != null)
            {
                systemLabelDialog.Initialize();
                bRet = systemLabelDialog.OpenRegistDialog(ref uiDialogErr, ref lReturnCode);
            }
            else
            {
                bRet = false;
                lReturnCode = MSF_RESULT_FAIL;
            }
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CALLAPI_OpenChangeNoticeDlg2キックインタフェース
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool OpenChgNoticeDlgV2(ref SystemLabelLabelClearFlags stClearSystemLableID, ref SystemLabelStructureClearFlags stClearSystemStructureID, ref ulong uiDialogErr, ref long lReturnCode)
    {
        ISystemLabel systemLabel = GetISystemLabelElemnt();
        if (systemLabel == null)
        {
            // A missing element returns false while the dialog and return codes keep the values
            // the caller passed in.
            return false;
        }
        bool bRet = true;
        using (ISystemLabelDialog systemLabelDialog = new DialogProvider().ProvideDialog<ISystemLabelDialog>("SystemLabel", "ISystemLabelDialog"))
        {
            // Both flag structures and the dialog must be present; otherwise false with
            // MSF_RESULT_FAIL.
            if (stClearSystemLableID != null && stClearSystemStructureID != null && systemLabelDialog != null)
            {
                systemLabelDialog.Initialize();
                try
                {
                    // The auto-update flag is passed to the dialog before it opens and reset to
                    // false in the finally block, so a later dialog does not inherit it.
                    systemLabelDialog.SetLabelAutoUpdateNotify(systemLabel.AutoUpdateStatusValue);
                    bRet = systemLabelDialog.OpenChangeNoticeDialog(ref stClearSystemLableID, ref stClearSystemStructureID, ref uiDialogErr, ref lReturnCode);
                }
                finally
                {
                    systemLabelDialog.SetLabelAutoUpdateNotify(false);
                }
            }
            else
            {
                bRet = false;
                lReturnCode = MSF_RESULT_FAIL;
            }
        }
        return bRet;
    }

    /// -----------------------------------------------------------------------------------
    /// <summary>
    /// CALLAPI_SyncDataキックインタフェース
    /// </summary>
    /// </summary>
    /// -----------------------------------------------------------------------------------
    private bool OpenSyncDlgV2(ref ulong uiDialogErr, ref long lReturnCode)
    {
        // Same provide, initialize and open pattern for the synchronize dialog used by
        // SynchroSystemLabelInfo.
        bool bRet = true;
        using (ISystemLabelDialog systemLabelDialog = new DialogProvider().ProvideDialog<ISystemLabelDialog>("SystemLabel", "ISystemLabelDialog"))
        {
            if (systemLabelDialog != null)
            {
                systemLabelDialog.Initialize();
                bRet = systemLabelDialog.OpenSynchronizeDialog(ref uiDialogErr, ref lReturnCode);
            }
            else
            {
                bRet = false;
                lReturnCode = MSF_RESULT_FAIL;
            }
        }
        return bRet;
    }

    #endregion Dialog
}
}
