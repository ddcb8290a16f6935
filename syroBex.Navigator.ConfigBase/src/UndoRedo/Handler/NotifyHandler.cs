/*
 * Provides the common base for undo and redo handlers that are linked into a chain through
 * SetNext, plus helpers that raise events on the owning configurator. A handler is bound to either
 * a system or an IO configurator, and each helper picks its branch by testing the system one for
 * null. The shared properties carry the target list, network connection list and project info
 * dictionary that the command sets on the chain head. AddObject clones the objects and raises a
 * copy or add event. On the non-undo path it then raises a modify event while project info is
 * temporarily cleared.
 */
using System.Collections.Generic;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
    /// <summary>
    /// Abstract handler base. Subclasses decide in IsTargetHandler whether a record is theirs and
    /// implement ExecuteUndoEvent and ExecuteRedoEvent, where a false result makes the command stop
    /// its loop.
    /// </summary>
    public abstract class NotifyHandler
    {
        // イベント通知
        #region 　メンバ変数

        /// <summary>
        /// 次のIOコンフィグレーター
        /// </summary>
        protected NotifyHandler m_Next;

        /// <summary>
        /// 呼び出し元のシステムコンフィグレーター
        /// </summary>
        protected BaseConfigControl m_ConfigControl;

        /// <summary>
        /// 呼び出し元のIOコンフィグレーター
        /// </summary>
        protected BaseUnitConfigControl m_UnitConfigControl;

        /// <summary>
        /// 対象オブジェクトリスト
        /// </summary>
        private List<SCObject> m_TargetObject;

        /// <summary>
        /// 通信情報
        /// </summary>
        private List<uint> m_NetworkConnection;

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        private Dictionary<uint, ProjectInfo> m_ProjectInfo;

        /// <summary>
        /// 機能通知タイプ
        /// </summary>
        protected FunctionType m_FunctionType = FunctionType.Unknown;

        #endregion

        #region  プロパティ

        /// <summary>
        /// 通信情報プロパティ
        /// </summary>
        public List<uint> NetworkConnectionInfo { get => m_NetworkConnection; set => m_NetworkConnection = value; }

        /// <summary>
        /// プロジェクト情報プロパティ
        /// </summary>
        public Dictionary<uint, ProjectInfo> ProjectInfo { get => m_ProjectInfo; set => m_ProjectInfo = value; }

        /// <summary>
        /// 対象オブジェクトプロパティ
        /// </summary>
        public List<SCObject> TargetObject { get => m_TargetObject; set => m_TargetObject = value; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 生成と初期化をおこなうコンストラクタ
        /// </summary>
        /// <param name="configControl">システムコンフィグレーター</param>
        /// <param name="type">機能通知タイプ</param>
        public NotifyHandler(BaseConfigControl configControl, FunctionType type)
        {
            // Only the system configurator is stored, and m_UnitConfigControl stays null. The
            // helpers test m_ConfigControl for null to choose their branch, so this constructor
            // needs a non-null control for the system branch to be taken.
            m_ConfigControl = configControl;
            m_FunctionType = type;
        }

        /// <summary>
        /// 生成と初期化をおこなうコンストラクタ
        /// </summary>
        /// <param name="configControl">IOコンフィグレーター</param>
        /// <param name="type">機能通知タイプ</param>
        public NotifyHandler(BaseUnitConfigControl configControl, FunctionType type)
        {
            // Leaves m_ConfigControl null, which routes every helper to the IO configurator.
            // SetParameterValue and SetECADLabelInfo act only in this case.
            m_UnitConfigControl = configControl;
            m_FunctionType = type;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// LLinkedListに次のハンドラーを登録
        /// </summary>
        /// <param name="handler">通知先のハンドラ</param>
        public NotifyHandler SetNext(NotifyHandler handler)
        {
            // Overwrites any earlier successor and returns the handler just linked rather than
            // this one. So a.SetNext(b).SetNext(c) links a to b and then b to c.
            m_Next = handler;
            return handler;
        }

        #endregion

        #region コントロール操作用メソッド

        /// <summary>
        /// プロジェクト名の取得
        /// </summary>
        /// <param name="scObject">オブジェクト情報</param>
        /// <returns>プロジェクト名</returns>
        protected string GetProjectName( SCObject scObject )
        {
            // Stays empty for any object type not matched below, so callers get an empty string
            // rather than null for those objects.
            string projectName = string.Empty;
            if ( m_ConfigControl != null)
            {
                // Under the system configurator, baseless CPU units, their building variant and
                // other-maker CPUs are all read as SCBaselessCPUUnit. The casts throw if the
                // object's runtime type does not fit the type test.
                if ( m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EBASELESSCPUUNIT)
                   || m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eBaselessCPUbuilding) )
                {
                    SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                    projectName = baselessCPUUnit.ProjectName;
                }
                else if ( m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT) )
                {
                    SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                    projectName = gotUnit.ProjectName;
                }
                else if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                {
                    SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                    projectName = baselessCPUUnit.ProjectName;
                }
            }
            else
            {
                // Under the IO configurator, CPU units and their building variant are read as
                // SCCPUUnit, and the baseless CPU unit and building types are not matched.
                if ( m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT) )
                {
                    SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                    projectName = gotUnit.ProjectName;
                }
                else if ( m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.ECPUUNIT)
                        || m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eCPUbuilding) )
                {
                    SCCPUUnit scCPUUnit = (SCCPUUnit)scObject;
                    projectName = scCPUUnit.ProjectName;
                }
                else if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                {
                    SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                    projectName = baselessCPUUnit.ProjectName;
                }
            }

            return projectName;
        }

        /// <summary>
        /// 対象オブジェクト情報の更新
        /// </summary>
        /// <param name="scObjects">変更対象情報</param>
        protected virtual void UpdateTargetObject( List<SCObject> scObjects  )
        {
            // TargetObject must have been assigned before this runs. An empty list simply takes
            // all incoming objects; otherwise the list is rebuilt in the order of scObjects.
            if ( 0 < this.TargetObject.Count )
            {
                List<SCObject> nextObjects = new List<SCObject>();
                foreach ( SCObject curObject in scObjects )
                {
                    // An object already held in TargetObject takes precedence over the incoming
                    // one. For example, target [A1 with ID 1, B with ID 2] and incoming [A2 with
                    // ID 1, C with ID 3] give [A1, C] when the search matches on ID. B is dropped
                    // because the result holds only entries for incoming objects.
                    SCObject updObject = SCObjNodeCollection.SearchSCObject(this.TargetObject, curObject.ObjectID);
                    if ( updObject != null )
                    {
                        nextObjects.Add(updObject);
                    }
                    else
                    {
                        nextObjects.Add(curObject);
                    }
                }

                // Clear and AddRange change the existing list instead of assigning a new one, so
                // every other holder of the same list, such as the command that supplied it, sees
                // the update.
                this.TargetObject.Clear();
                this.TargetObject.AddRange(nextObjects);
            }
            else
            {
                this.TargetObject.AddRange(scObjects);
            }
        }

        /// <summary>
        /// オブジェクト情報の登録
        /// </summary>
        /// <param name="type">通知タイプ</param>
        /// <param name="scObjects">登録対象パラメーター情報</param>
        /// <remarks>
        /// 呼び出し先でDeleteObjectHandlerのみキャッチしている為
        /// 元の型Listから変更不可
        /// List<SCObject> → List<SCObject>
        /// </remarks>
        protected void AddObject(NotifyType type
                                       ,List<SCObject> scObjects 
                                       ,int iCurrentIdex)
        {
            List<SCObject> undoObjects = null;

            // Only NotifyType.Undo takes the copy path; every other notify type takes the add path
            // below.
            if (type == NotifyType.Undo)
            {
                // 処理対象パラメータを複製
                undoObjects = CloneObjectList(scObjects);
                // An empty input list ends the step with IndexOutOfRangeException before any event
                // is raised.
                if (undoObjects.Count == 0)
                {
                    // 処理対象が存在しない
                    throw new System.IndexOutOfRangeException();
                }

                // The event carries the clones, not the caller's objects, together with the buffer
                // position passed in.
                SCObjectEventArgs eventArgs = new SCObjectEventArgs();
                eventArgs.AddObjects(undoObjects , OperationType.Undo);
                eventArgs.UndoRedoIndex = iCurrentIdex;

                if ( m_ConfigControl != null )
                {
                    // Undo brings the clones back through the copy event, whereas the other path
                    // uses the add event.
                    m_ConfigControl.OnCopyObjectsEvent(eventArgs);
                }
                else
                {
                    m_UnitConfigControl.OnCopyObjectsEvent(eventArgs);
                }

                // A nonzero ErrorCode set by the receiver becomes ExternalNotifyException carrying
                // that code.
                if ( eventArgs.ErrorCode != 0 )
                {
                    // 異常元エラーで復帰
                    throw new ExternalNotifyException(eventArgs.ErrorCode, (uint)ExceptionHelper.MessageCode.error24845);
                }

            }
            else
            {
                // 処理対象パラメータを複製
                undoObjects = CloneObjectList(scObjects);
                // As on the undo path, an empty list throws before the add event is raised.
                if (undoObjects.Count == 0)
                {
                    // 処理対象が存在しない
                    throw new System.IndexOutOfRangeException();
                }

                SCObjectEventArgs eventArgs = new SCObjectEventArgs();
                eventArgs.AddObjects(undoObjects , OperationType.Undo);
                eventArgs.UndoRedoIndex = iCurrentIdex;
                if ( m_ConfigControl != null )
                {
                    m_ConfigControl.OnAddObjectsEvent(eventArgs);
                }
                else
                {
                    m_UnitConfigControl.OnAddObjectsEvent(eventArgs);
                }

                if ( eventArgs.ErrorCode != 0 )
                {
                    // 異常元エラーで復帰
                    throw new ExternalNotifyException(eventArgs.ErrorCode, (uint)ExceptionHelper.MessageCode.error24843);
                }
                // The rest of the add path works on the caller's original objects, not the clones.
                // It refreshes the unit list, saves and clears project info, raises the modify
                // event and then restores project info, in that order.
                Dictionary<uint, ProjectInfo> sourceProjectInfoDictionary;

                // ユニット配置情報を更新
                if (m_UnitConfigControl != null)
                {
                    // The unit list refresh runs only for the IO configurator, and its error code
                    // is written to TraceLog before the exception is thrown.
                    SCObjectEventArgs updUnitCountEvent = new SCObjectEventArgs();
                    updUnitCountEvent.AddObjects(scObjects, OperationType.All);
                    m_UnitConfigControl.OnUpdateUnitListEvent(updUnitCountEvent);
                    if (updUnitCountEvent.ErrorCode != 0)
                    {
                        TraceLog.LogOutput( updUnitCountEvent.ErrorCode, TraceType.Error);
                        // 異常元エラーで復帰
                        throw new ExternalNotifyException(updUnitCountEvent.ErrorCode, (uint)ExceptionHelper.MessageCode.error24857);
                    }
                }

                //Undo/Redo処理対象プロジェクトを退避
                sourceProjectInfoDictionary = new Dictionary<uint, ProjectInfo>();
                // Strips project name and package type from each matching original object and
                // keeps the values keyed by ObjectID, so the modify event below receives the
                // objects without them.
                BackUpProjectInfo(scObjects, sourceProjectInfoDictionary);

                // 対象パラメータを更新
                SCObjectEventArgs modObjectEvent = new SCObjectEventArgs();
                // OperationType.Mod is used here, while the unit list refresh above uses
                // OperationType.All on the same original objects.
                modObjectEvent.AddObjects( scObjects , OperationType.Mod);

                if (m_ConfigControl != null)
                {
                    m_ConfigControl.OnModObjectsEvent(modObjectEvent);
                }
                else
                {
                    m_UnitConfigControl.OnModObjectsEvent(modObjectEvent);
                }

                // If the modify event fails, the exception is thrown before RecoveryProjectInfo
                // runs, so the objects keep the cleared name and the 0xFFFF package type.
                if (modObjectEvent.ErrorCode != 0)
                {
                    // 異常元エラーで復帰
                    throw new ExternalNotifyException(modObjectEvent.ErrorCode, (uint)ExceptionHelper.MessageCode.error24835);
                }

                // Writes the saved values back. For example, a GOT unit with ID 5, project "A" and
                // package 3 was set to an empty name and 0xFFFF for the modify event, and it
                // returns to "A" and 3 here.
                RecoveryProjectInfo(scObjects, sourceProjectInfoDictionary);
            }

            // Undo/Redo対象のパラメータをリリース
            if (undoObjects != null)
            {
                // Reached only when no exception was thrown. It disposes the clones built at the
                // start, which were the objects the events received, and leaves the caller's
                // objects untouched.
                foreach (SCObject scObject in undoObjects)
                {
                    scObject.Dispose();
                }
            }
            undoObjects = null;
        }

        /// <summary>
        /// SCCPUUnitを使用している機器の使用率更新
        /// </summary>
        protected void ChangeGotCount()
        {
            // Raises the count-change event on whichever configurator this handler is bound to. It
            // passes no objects, only a new ExternalEventArgs that collects an ErrorCode.
            ExternalEventArgs e = new ExternalEventArgs();

            if (m_ConfigControl != null)
            {
                m_ConfigControl.OnChangeEffectsObjectCountEvent(e);
            }
            else
            {
                m_UnitConfigControl.OnChangeEffectsObjectCountEvent(e);
            }

            // A nonzero ErrorCode becomes ExternalNotifyException carrying the receiver's code.
            if (e.ErrorCode != 0)
            {
                // 異常元エラーで復帰
                throw new ExternalNotifyException(e.ErrorCode, (uint)ExceptionHelper.MessageCode.error24850);
            }
        }

        /// <summary>
        /// バッファメモリユーザーエリア領域のパラメータ情報を復元
        /// </summary>
        /// <param name="scObject">対象オブジェクト</param>
        /// <param name="paramValue">パラメーター情報</param>
        protected void SetParameterValue(SCObject scObject, List<ParameterValue> paramValue)
        {
            // Does nothing under the system configurator. Only the IO configurator receives the
            // object ID and parameter values, and an error is logged to TraceLog before it is
            // thrown.
            if (m_ConfigControl == null)
            {
                SetOtherParameterValueEventArgs e = new SetOtherParameterValueEventArgs();

                e.uiObjectID = scObject.ObjectID;
                e.listParameterValue = paramValue;
                
                m_UnitConfigControl.OnSetOtherParameterValueEvent(e);

                if (e.ErrorCode != 0)
                {
                    TraceLog.LogOutput(e.ErrorCode, TraceType.Error);
                    // 異常元エラーで復帰
                    throw new ExternalNotifyException(e.ErrorCode, (uint)ExceptionHelper.MessageCode.error24869);
                }
            }
        }

        /// <summary>
        /// ECADラベル情報を復元
        /// </summary>
        /// <param name="scObject">対象オブジェクト</param>
        /// <param name="eCADLabelInfo">ECADラベル情報</param>
        protected void SetECADLabelInfo(SCObject scObject, List<ECADLabelInfoChannel> eCADLabelInfo)
        {
            // Same rule as SetParameterValue: only the IO configurator receives the ECAD label
            // data, and a failure is logged before it is thrown.
            if (m_ConfigControl == null)
            {
                SetECADLabelInfoEventArgs e = new SetECADLabelInfoEventArgs();

                e.uiObjectID = scObject.ObjectID;
                e.eCADLabelInfoList = eCADLabelInfo;
                
                m_UnitConfigControl.OnSetECADLabelInfoEvent(e);

                if (e.ErrorCode != 0)
                {
                    TraceLog.LogOutput(e.ErrorCode, TraceType.Error);
                    // 異常元エラーで復帰
                    throw new ExternalNotifyException(e.ErrorCode, (uint)ExceptionHelper.MessageCode.error24871);
                }
            }
        }

        /// <summary> ディープコピー用メソッド  オブジェクトをクローン生成しListに格納します</summary>
        /// <param name="scObjects">オブジェクト情報のList配列</param>
        private List<SCObject> CloneObjectList(List<SCObject> scObjects)
        {
            // Each object is cloned through its Clone method and cast back to SCObject, so the
            // result has the same count and order as the input, and an empty input gives an empty
            // list.
            List<SCObject> objectList = new List<SCObject>();

            foreach (SCObject scObject in scObjects)
            {
                objectList.Add((SCObject)scObject.Clone());
            }

            return objectList;
        }

        /// <summary>
        /// 退避処理用プロジェクト情報の作成及び元プロジェクト情報の削除処理
        /// </summary>
        /// <param name="scObjects">オブジェクト情報のList</param>
        /// <param name="projectInfoDictionary">退避処理用プロジェクト情報</param>
        private void BackUpProjectInfo(List<SCObject> scObjects, Dictionary<uint, ProjectInfo> projectInfoDictionary)
        {
            // One variable is reused across the loop, but a fresh ProjectInfo is created for each
            // matched object, so no two dictionary entries share an instance.
            ProjectInfo info = null;

            foreach (SCObject scObject in scObjects)
            {
                if (m_ConfigControl != null)
                {
                    if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EBASELESSCPUUNIT)
                        || m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eBaselessCPUbuilding))
                    {
                        SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = baselessCPUUnit.ProjectName;
                        info.PackageType = baselessCPUUnit.PackageType;
                        // Dictionary.Add throws ArgumentException if two objects in the list share
                        // an ObjectID.
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        // The values are cleared only after they are saved, so RecoveryProjectInfo
                        // can put them back. Types not matched here are neither saved nor cleared.
                        baselessCPUUnit.ProjectName = string.Empty;
                        baselessCPUUnit.PackageType = 0xFFFF;
                    }
                    else if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
                    {
                        SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = gotUnit.ProjectName;
                        info.PackageType = gotUnit.PackageType;
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        gotUnit.ProjectName = string.Empty;
                        gotUnit.PackageType = 0xFFFF;
                    }
                    else if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                    {
                        SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = baselessCPUUnit.ProjectName;
                        info.PackageType = baselessCPUUnit.PackageType;
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        baselessCPUUnit.ProjectName = string.Empty;
                        baselessCPUUnit.PackageType = 0xFFFF;
                    }
                }
                else
                {
                    // The IO configurator branch matches the same types that GetProjectName reads
                    // for it.
                    if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
                    {
                        SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = gotUnit.ProjectName;
                        info.PackageType = gotUnit.PackageType;
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        gotUnit.ProjectName = string.Empty;
                        gotUnit.PackageType = 0xFFFF;
                    }
                    else if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.ECPUUNIT)
                            || m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eCPUbuilding))
                    {
                        // CPU units are handled only under the IO configurator, following the same
                        // split as GetProjectName.
                        SCCPUUnit cpuUnit = (SCCPUUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = cpuUnit.ProjectName;
                        info.PackageType = cpuUnit.PackageType;
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        cpuUnit.ProjectName = string.Empty;
                        cpuUnit.PackageType = 0xFFFF;
                    }
                    else if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                    {
                        SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                        info = new ProjectInfo();
                        info.ProjectName = baselessCPUUnit.ProjectName;
                        info.PackageType = baselessCPUUnit.PackageType;
                        projectInfoDictionary.Add(scObject.ObjectID, info);

                        baselessCPUUnit.ProjectName = string.Empty;
                        baselessCPUUnit.PackageType = 0xFFFF;
                    }
                }
            }
        }

        /// <summary>
        /// 元のプロジェクト情報を復元
        /// </summary>
        /// <param name="scObjects">オブジェクト情報のList</param>
        /// <param name="projectInfoDictionary">退避処理用プロジェクト情報</param>
        private void RecoveryProjectInfo(List<SCObject> scObjects, Dictionary<uint, ProjectInfo> projectInfoDictionary)
        {
            ProjectInfo info = null;

            foreach (SCObject scObject in scObjects)
            {
                // Objects without a saved entry, meaning types that BackUpProjectInfo did not
                // match, are skipped.
                if (projectInfoDictionary.ContainsKey(scObject.ObjectID))
                {
                    info = projectInfoDictionary[scObject.ObjectID];
                    // The branch mirrors BackUpProjectInfo: the same handler and the same object
                    // types lead to the same cast on restore.
                    if (m_ConfigControl != null)
                    {
                        if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EBASELESSCPUUNIT)
                            || m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eBaselessCPUbuilding))
                        {
                            SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                            baselessCPUUnit.ProjectName = info.ProjectName;
                            baselessCPUUnit.PackageType = info.PackageType;
                        }
                        else if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
                        {
                            SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                            gotUnit.ProjectName = info.ProjectName;
                            gotUnit.PackageType = info.PackageType;
                        }
                        else if (m_ConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                        {
                            SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                            baselessCPUUnit.ProjectName = info.ProjectName;
                            baselessCPUUnit.PackageType = info.PackageType;
                        }
                    }
                    else
                    {
                        if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
                        {
                            SCGOTUnit gotUnit = (SCGOTUnit)scObject;
                            gotUnit.ProjectName = info.ProjectName;
                            gotUnit.PackageType = info.PackageType;
                        }
                        else if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.ECPUUNIT)
                                || m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eCPUbuilding))
                        {
                            SCCPUUnit cpuUnit = (SCCPUUnit)scObject;
                            cpuUnit.ProjectName = info.ProjectName;
                            cpuUnit.PackageType = info.PackageType;
                        }
                        else if (m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.eOtherMakerCPU))
                        {
                            SCBaselessCPUUnit baselessCPUUnit = (SCBaselessCPUUnit)scObject;
                            baselessCPUUnit.ProjectName = info.ProjectName;
                            baselessCPUUnit.PackageType = info.PackageType;
                        }
                    }
                }
            }
        }
        #endregion

        #region 共通
        /// <summary>
        /// ハンドラーの対象機能か判定します。
        /// </summary>
        /// <param name="notifyData"></param>
        /// <returns></returns>
        protected abstract bool IsTargetHandler( NotifyData notifyData );

        /// <summary>
        /// Undoの処理をします。
        /// </summary>
        /// <param name="notifyData"></param>
        /// <returns></returns>
        public abstract bool ExecuteUndoEvent( NotifyData notifyData );

        /// <summary>
        /// Redoの処理をします。
        /// </summary>
        /// <param name="notifyData"></param>
        /// <returns></returns>
        public abstract bool ExecuteRedoEvent( NotifyData notifyData );
        #endregion
    }

    /// <summary>
    /// プロジェクト情報
    /// </summary>
    public class ProjectInfo
    {
        #region 属性
        /// <summary>
        /// プロジェクト名
        /// </summary>
        private string m_ProjectName = null;
        /// <summary>
        /// パッケージ種別
        /// </summary>
        private ushort m_wPackageType;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName
        {
            get { return m_ProjectName; }
            set { m_ProjectName = value; }
        }
        /// <summary>
        /// パッケージ種別
        /// </summary>
        public ushort PackageType
        {
            get { return m_wPackageType; }
            set { m_wPackageType = value; }
        }
        #endregion

        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ProjectInfo()
        {
            // Starts with an empty name instead of null and leaves PackageType at 0.
            m_ProjectName = string.Empty;
        }
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <param name="wPackageType">パッケージ種別</param>
        public ProjectInfo( string strProjectName, ushort wPackageType )
        {
            // Stores the values as given, including a null name.
            this.m_ProjectName = strProjectName;
            this.m_wPackageType = wPackageType;
        }
        #endregion
    }
}
