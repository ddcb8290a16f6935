/*
 * Defines the event-argument classes that carry requests and results between components, each with
 * an int ErrorCode that its constructor sets to EOpFncJudge.EM_JUDGE_NORMAL, so a handler that
 * never assigns it leaves the normal value in place. A sender fills the request fields, raises the
 * event, and then reads back whatever the handler wrote through the public setters. Every class is
 * marked [Serializable], so for the runtime serializer each field type (SCObject,
 * UnitSpecificInfo, Data.Memento and so on) must itself be serializable. Some classes build empty
 * collections in their constructor and others leave collections and references null until a caller
 * assigns them, so readers must know which kind they hold.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    #region SCObjectEventArgs

    /// <summary>
    /// Carries SCObject instances together with an id list, per-id parameter and label
    /// dictionaries, an undo/redo index and update flags. DialogEventArgs derives from this class,
    /// so any change to its fields or constructor also reaches every dialog request.
    /// </summary>
    [Serializable]
    public class SCObjectEventArgs : System.EventArgs
    {
        /// <summary>
        /// Starts true, unlike the other flags in this file, which start false; a handler that
        /// wants to report no update must set IsUpdate to false explicitly.
        /// </summary>
        private bool m_bUpdated = true;

        /// <summary>
        /// Starts at -1 and keeps that value until UndoRedoIndex is assigned, so code that reads
        /// the index must handle -1 as well as real positions.
        /// </summary>
        private int m_iUndoRedoBufferIndex = -1;

        /// <summary>
        /// The constructor overwrites this 0 with EM_JUDGE_NORMAL, so the constructor value is the
        /// one every instance actually starts with.
        /// </summary>
        private int m_iErrorCode = 0;

        /// <summary>
        /// Created empty by the constructor; if the setter replaces it with null, ObjectCount and
        /// AddObject throw NullReferenceException.
        /// </summary>
        private List<SCObject> m_SCObjectList;

        /// <summary>
        /// Kept apart from m_SCObjectList: adding an object does not add its id here, and the two
        /// lists may differ in length.
        /// </summary>
        private List<uint> m_SCObjectIDList;

        private bool m_bIsClearBuffer = false;

        /// <summary>
        /// Maps a uint key to a list of values; Dictionary.Add rejects a duplicate key, while
        /// indexer assignment silently replaces the earlier list.
        /// </summary>
        private Dictionary<uint, List<ParameterValue>> m_ParameterValueInfo;

        private Dictionary<uint, List<ECADLabelInfoChannel>> m_ECADLabelInfo;

        /// <summary>
        /// None has no explicit value and takes 0, so default(ModifyType) and the field default
        /// below are both None; Property, MODIFY and Normal are fixed at 1, 2 and 3.
        /// </summary>
        public enum ModifyType
        {
            None,
            Property = 1,
            MODIFY = 2, // used by 324-327
            Normal = 3, // used by 324-327
        }

        private ModifyType m_ModifyKind = ModifyType.None;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCObjectEventArgs()
        {
            // Set in the constructor body, after the field initializer above, so this is the
            // starting error code.
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Each collection is created here so callers can add to it straight away without
            // checking for null.
            this.m_SCObjectList = new List<SCObject>();
            this.m_SCObjectIDList = new List<uint>();
            this.m_ParameterValueInfo = new Dictionary<uint, List<ParameterValue>>();
            this.m_ECADLabelInfo = new Dictionary<uint, List<ECADLabelInfoChannel>>();
        }

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        /// <summary>
        /// 送受信用の[SCObject]リストを格納したMapのgettter
        /// </summary>
        public List<SCObject> SCObjectList
        {
            // Returns the live list, not a copy, so items a handler adds or removes are visible to
            // the sender after the event returns.
            get { return this.m_SCObjectList; }
            // Replaces the reference outright; null is accepted here and only fails later when the
            // list is used.
            set { this.m_SCObjectList = value; }
        }

        /// <summary>
        /// 送受信用の[ObjectID]リストを格納したMapのgettter
        /// </summary>
        public List<uint> SCObjectIDList
        {
            // Same live-list behaviour as SCObjectList: the caller and handler share one List
            // instance.
            get { return this.m_SCObjectIDList; }
            set { this.m_SCObjectIDList = value; }
        }

        /// <summary>
        /// OPにセットされているObjectの数のgettter
        /// </summary>
        public int ObjectCount
        {
            // Counts only SCObjectList; for example, 3 objects and 5 ids in SCObjectIDList give 3.
            get { return this.m_SCObjectList.Count; }
        }

        /// <summary>
        /// [Update]プロパティゲッター,セッター
        /// </summary>
        public bool IsUpdate
        {
            // Plain flag with no side effects; setting it does not touch the lists or the buffer
            // index.
            get { return this.m_bUpdated; }
            set { this.m_bUpdated = value; }
        }

        /// <summary>
        /// Undo、RedoBufferIndexプロパティゲッター,セッター
        /// </summary>
        public int UndoRedoIndex
        {
            // Stored as given, with no range check, so any int, including values below -1, can be
            // written.
            get { return this.m_iUndoRedoBufferIndex; }
            set { this.m_iUndoRedoBufferIndex = value; }
        }

        /// <summary>
        /// Bufferクリアプロパティゲッター,セッター
        /// </summary>
        public bool IsClearBuffer
        {
            get { return this.m_bIsClearBuffer; }
            set { this.m_bIsClearBuffer = value; }
        }

        /// <summary>
        /// ModifyTypeプロパティゲッター,セッター
        /// </summary>
        public ModifyType ModifyKind
        {
            // Defaults to None until a caller chooses Property, MODIFY or Normal.
            get { return this.m_ModifyKind; }
            set { this.m_ModifyKind = value; }
        }

        /// <summary>
        /// ParameterValueInfoプロパティゲッター,セッター
        /// </summary>
        public Dictionary<uint, List<ParameterValue>> ParameterValueInfo
        {
            // Created empty by the constructor; replacing it with null makes readers responsible
            // for a null check.
            get { return this.m_ParameterValueInfo; }
            set { this.m_ParameterValueInfo = value; }
        }

        /// <summary>
        /// プロパティゲッター
        /// </summary>
        public Dictionary<uint, List<ECADLabelInfoChannel>> ECADLabelInfo
        {
            // Same rules as ParameterValueInfo: shared instance, keyed by uint, one list per key.
            get { return this.m_ECADLabelInfo; }
            set { this.m_ECADLabelInfo = value; }
        }
        /// <summary>
        /// 受信用の[SCObject]インスタンスを送受信用の[SCObject]リストへ格納するメソッド
        /// </summary>
        /// <param name="scObject"></param>
        /// <param name="operationType"></param>
        public void AddObject(SCObject scObject, OperationType operationType)
        {
            // A null object is rejected here, so no null can enter SCObjectList through this
            // method.
            if (null == scObject)
            {
                throw new ArgumentNullException();
            }

            // Appends at the end with no duplicate check; adding the same instance twice leaves it
            // in the list twice and ObjectCount rises by 2.
            m_SCObjectList.Add( scObject );
        }

        /// <summary>
        /// 受信用の [SCObject] インスタンスの集合体を送受信用の[SCObject]リストへ格納するメソッド
        /// </summary>
        /// <param name="scObjectList"></param>
        /// <param name="operationType"></param>
        public void AddObjects(List<SCObject> scObjectList, OperationType operationType)
        {
            // A null list throws, whereas null elements inside the list are skipped below.
            if (null == scObjectList)
            {
                throw new ArgumentNullException();
            }

            // The source list must not be this instance's own SCObjectList, because adding to a
            // List while enumerating it throws InvalidOperationException.
            foreach (SCObject scObject in scObjectList)
            {
                // Null entries are dropped silently; for example, [a, null, b] adds two objects
                // and no exception is raised.
                if (null != scObject)
                {
                    // Routed through AddObject so both methods share one append rule and
                    // operationType is passed on unchanged.
                    this.AddObject(scObject, operationType);
                }
            }
        }
    }

    #endregion

    #region SCIDEventArgs

    /// <summary>
    /// Holds a list of uint ids and a separate counter, and can be reset for reuse through Clear.
    /// </summary>
    [Serializable]
    public class SCIDEventArgs : System.EventArgs
    {
        /// <summary>
        /// [errorCode]ゲッターセッター
        /// </summary>
        private int m_iErrorCode = 0;
        /// <summary>
        /// [targetList]カウンター
        /// </summary>
        private int m_iListCount = 0;

        /// <summary>
        /// [SCIdList]セッターゲッター
        /// </summary>
        private List<uint> m_SCIdList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SCIDEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Explicit zero, matching the field initializer; the count is only a stored number.
            this.m_iListCount = 0;
            this.m_SCIdList = new List<uint>();
        }

        #region プロパティ

        /// <summary>
        /// [ErrorCode]ゲッターセッター
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        /// <summary>
        /// [targetList]カウンターのゲッターセッター
        /// </summary>
        public int ListCount
        {
            // ListCount is stored independently of IDList and is never computed from it; adding
            // four ids leaves it at 0 unless someone sets it.
            get { return this.m_iListCount; }
            set { this.m_iListCount = value; }
        }

        /// <summary>
        /// [IdList]リスト情報のゲッターセッター
        /// </summary>
        public List<uint> IDList
        {
            // Returns the shared list instance; the setter may replace it, including with null.
            get{ return this.m_SCIdList; }
            set{ this.m_SCIdList = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// リストクリアメソッド
        /// </summary>
        public void Clear()
        {
            // Clear puts the error code back to normal first, so a reused instance does not carry
            // an earlier failure.
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_iListCount = 0;
            // Empties the existing list in place, so anyone holding a reference to it sees it
            // empty; if IDList was set to null, this call throws.
            this.m_SCIdList.Clear();
        }
        #endregion
    }
    #endregion

    #region CheckJoinUnitEventArgs

    /// <summary>
    /// Carries two unit-info lists to be checked and a list for results, all null until a caller
    /// assigns them.
    /// </summary>
    [Serializable]
    public class CheckJoinUnitEventArgs : System.EventArgs
    {
        private List<UnitSpecificInfo> m_TargetUnitInfoList;

        private List<UnitSpecificInfo> m_CheckUnitInfoList;

        /// <summary>
        /// Result list starts null, so a reader must check for null before iterating even when
        /// ErrorCode is normal.
        /// </summary>
        private List<LogicalCheckResult> m_CheckResultList;

        private int m_iErrorCode = 0;

        #region プロパティ

        /// <summary>
        /// 判定対象のユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        public List<UnitSpecificInfo> TargetUnitInfoList
        {
            get { return this.m_TargetUnitInfoList; }
            set { this.m_TargetUnitInfoList = value; }
        }

        /// <summary>
        /// 判定するユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        public List<UnitSpecificInfo> CheckUnitInfoList
        {
            get { return this.m_CheckUnitInfoList; }
            set { this.m_CheckUnitInfoList = value; }
        }

        /// <summary>
        /// 判定結果情報ﾘｽﾄ(get/set)
        /// </summary>
        public List<LogicalCheckResult> CheckResultList
        {
            get { return this.m_CheckResultList; }
            set { this.m_CheckResultList = value; }
        }

        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }
        #endregion

        #region メソッド開始（コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckJoinUnitEventArgs()
        {
            // All three lists are explicitly null rather than empty; readers must null-check
            // before calling Count or iterating.
            this.m_TargetUnitInfoList = null;
            this.m_CheckUnitInfoList = null;
            this.m_CheckResultList = null;
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
        }
        #endregion
    }
    #endregion

    #region DialogEventArgs

    /// <summary>
    /// Inherits the SCObject lists, dictionaries, flags and AddObject methods; the base constructor
    /// runs before this class's constructor, so those collections already exist when this body
    /// executes.
    /// </summary>
    [Serializable]
    public class DialogEventArgs : SCObjectEventArgs
    {
        /// <summary>
        /// ZOOM to RnENCPU take 0–9 and DialogTypeCommonDiag is 10; the unnumbered members after it
        /// take 11 to 14 in order, so inserting a member shifts every value after it.
        /// </summary>
        public enum DialogType
        {
            ZOOM = 0,
            IMAGE = 1,
            LINKFILE = 2,
            LAYOUTPROJECT = 3,
            SELECTPROJECT = 4,
            CHANGEUNIT = 5,
            GOT = 6,
            PROPERTY = 7,
			GENERALUNIT = 8,
            RnENCPU = 9,
            DialogTypeCommonDiag = 10, // used by 324-327
            /// <summary>
            /// Implicitly 11 because it follows the explicit 10; OPEN_FILE, PropertyDialog and
            /// SHOW_NEW_RNENCPU_MESSAGE become 12, 13 and 14.
            /// </summary>
            DialogTypeGeneralUnitDiag, // used by 324-327
            OPEN_FILE, // used by 324-327
            PropertyDialog, // used by 324-327
            SHOW_NEW_RNENCPU_MESSAGE, // used by 324-327
        }

        private DialogType m_RequestType;

        private OptionInfo m_OptionInfo;

        /// <summary>
        /// Separate from the inherited SCObjectList; setting ScObject does not add the object to
        /// that list.
        /// </summary>
        private SCObject m_scObject;

        /// <summary>
        /// Starts as an empty string, not null, so string methods can be called on it until the
        /// setter stores null.
        /// </summary>
        private string m_strFileName;

        private bool m_bCopyCheck;

        #region プロパティ
        public DialogType RequestType
        {
            get { return this.m_RequestType; }
            set { this.m_RequestType = value; }
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        public OptionInfo OptionInfo
        {
            get { return this.m_OptionInfo; }
            set { this.m_OptionInfo = value; }
        }

        /// <summary>
        /// [SCObject]プロパティ(get/set)
        /// </summary>
        public SCObject ScObject
        {
            get { return this.m_scObject; }
            set { this.m_scObject = value; }
        }

        public string FileName
        {
            get { return this.m_strFileName; }
            set { this.m_strFileName = value; }
        }

        /// <summary>
        /// Uses the same backing-field pattern as the other properties, written with
        /// expression-bodied accessors.
        /// </summary>
        public bool CopyCheck { get => m_bCopyCheck; set => m_bCopyCheck = value; }
        #endregion

        public DialogEventArgs()
        {
            // ZOOM is 0, the same value the enum field would hold by default.
            m_RequestType = DialogType.ZOOM;
            m_OptionInfo  = null;
            m_scObject    = null;
            // Empty string rather than null, in line with the FileName note on its field.
            m_strFileName = string.Empty;
            m_bCopyCheck = false;
        }
    }
    #endregion

    #region AppEventArgs

    /// <summary>
    /// Carries an application request kind, a string payload, an optional SCObject and a package
    /// type.
    /// </summary>
    [Serializable]
    public class AppEventArgs : System.EventArgs
    {
        /// <summary>
        /// アプリの種類列挙型
        /// </summary>
        public enum AppType
        {
            ProjectStart = 0,
            ProjectCreate = 1,
            LinkFileOpen = 2,
            LinkFilePath = 3,
            DetailProjectRun = 4,
            ShowSelectProcess = 5,
            GetLinkFileProc = 6, // used by 324-327
            /// <summary>
            /// No explicit value, so PCPU is 7, one more than GetLinkFileProc.
            /// </summary>
            PCPU, // used by 324-327
            /// <summary>
            /// The explicit 8 matches the implicit sequence; Package, START_APP and START_URL then
            /// take 9, 10 and 11.
            /// </summary>
            Config = 8, // used by 324-327
            Package, // used by 324-327
            START_APP, // used by 324-327
            START_URL, // used by 324-327
        }

        private int m_iErrorCode;

        private AppType m_AppMode;

        /// <summary>
        /// Initialised to an empty string by the constructor; the setter can still store null.
        /// </summary>
        private string m_strAppData;

        private SCObject m_scObject;

        /// <summary>
        /// Stored as uint while the constructor starts it from an int cast of an enum member.
        /// </summary>
        private uint m_PackageType;

        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(アプリケーション情報)
        /// </summary>
        #region プロパティ（アプリケーション情報）

        /// <summary>
        /// アプリケーション情報(get/set)
        /// </summary>
        public AppType AppMode
        {
            get { return this.m_AppMode; }
            set { this.m_AppMode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(アプリケーションデータ)
        /// </summary>
        #region プロパティ（アプリケーションデータ）

        /// <summary>
        /// アプリケーションデータ(get/set)
        /// </summary>
        public string AppData
        {
            get { return this.m_strAppData; }
            set { this.m_strAppData = value; }
        }

        #endregion

        /// <summary>
        /// [SCObject]プロパティ(get/set)
        /// </summary>
        public SCObject ScObject
        {
            get { return this.m_scObject; }
            set { this.m_scObject = value; }
        }

        /// <summary>
        /// タイプのget/set
        /// </summary>
        public UInt32 PackageType
        {
            // UInt32 and uint are the same type, so this property and its field match exactly.
            get { return this.m_PackageType; }
            set { this.m_PackageType = value; }
        }
        #endregion

        public AppEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // ProjectStart is 0, so this assignment equals the enum default.
            this.m_AppMode = AppType.ProjectStart;
            this.m_strAppData = string.Empty;
            // The int-to-uint assignment compiles only because the cast yields a non-negative
            // constant; a negative EM_PACKAGE_NONE would break the build.
            this.m_PackageType = (int)EPackageType.EM_PACKAGE_NONE;
            // No SCObject by default; readers must null-check ScObject.
            this.m_scObject = null;
        }
    }
    #endregion

    #region ChangeConnectionEventArgs

    /// <summary>
    /// Carries a connection change mode, a target object id, an option value and a clear-buffer
    /// flag.
    /// </summary>
    [Serializable]
    public class ChangeConnectionEventArgs : System.EventArgs
    {
        /// <summary>
        /// Option starts at this value; the only other named option here is 1.
        /// </summary>
        public const uint DISCONNECT_OPTION_NONE = 0;
        public const uint DISCONNECT_OPTION_NOT_CLEAR_ETHERNET = 1;

        /// <summary>
        /// Add is 2, CPU_CONFIG_INFO through ENABLE take 3 to 8 implicitly, NETWORK_INFO is fixed
        /// at 9 and RemoveObject becomes 10.
        /// </summary>
        public enum ChangeMode
        {
            Disconnect = 0,
            Connect = 1,
            Add = 2, // used by 324-327
            CPU_CONFIG_INFO, // used by 324-327
            ChangeConnect, // used by 324-327
            DISABLE, // used by 324-327
            Delete, // used by 324-327
            DispModeChange, // used by 324-327
            ENABLE, // used by 324-327
            /// <summary>
            /// The explicit 9 equals the implicit next value today; a member inserted before ENABLE
            /// would push ENABLE to 9 and give two members the same value.
            /// </summary>
            NETWORK_INFO = 9, // used by 324-327
            RemoveObject, // used by 324-327
        }

        private int m_iErrorCode;

        private ChangeMode m_Mode;

        private uint m_ObjectID;

        /// <summary>
        /// Not set in the constructor, so it keeps this false initializer.
        /// </summary>
        private bool m_bIsClearBuffer = false;

        /// <summary>
        /// Typed uint to match the DISCONNECT_OPTION_* constants above, with no range check on
        /// assignment.
        /// </summary>
        private uint m_Option;

        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(モード)
        /// </summary>
        #region プロパティ（モード）

        /// <summary>
        /// モード(get/set)
        /// </summary>
        public ChangeMode Mode
        {
            get { return this.m_Mode; }
            set { this.m_Mode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(ObjectID)
        /// </summary>
        #region プロパティ（ObjectID）

        /// <summary>
        /// ObjectID(get/set)
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_ObjectID; }
            set { this.m_ObjectID = value; }
        }

        public bool IsClearBuffer
        {
            get { return this.m_bIsClearBuffer; }
            set { this.m_bIsClearBuffer = value; }
        }
        #endregion

        public uint Option
        {
            get { return this.m_Option; }
            set { this.m_Option = value; }
        }
        #endregion

        public ChangeConnectionEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Disconnect is 0, so a newly built instance asks for a disconnect unless Mode is
            // changed.
            this.m_Mode = ChangeMode.Disconnect;
            this.m_ObjectID = 0;
            // Option starts as DISCONNECT_OPTION_NONE, which is 0.
            this.m_Option = DISCONNECT_OPTION_NONE;
        }
    }


    #endregion

    #region AssignProjectsEventArgs

    /// <summary>
    /// Carries an object id, a list of project names and an optional SCObject, and can be reset by
    /// Clear.
    /// </summary>
    [Serializable]
    public class AssignProjectsEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        private uint m_ObjectID;

        private List<string> m_ProjectsNameList;
        private SCObject m_scObject;

        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(ObjectID)
        /// </summary>
        #region プロパティ（ObjectID）

        /// <summary>
        /// ObjectID(get/set)
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_ObjectID; }
            set { this.m_ObjectID = value; }
        }

        #endregion

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public List<string> ProjectsNameList
        {
            get { return this.m_ProjectsNameList; }
            set { this.m_ProjectsNameList = value; }
        }

        /// <summary>
        /// プロジェクト名の数
        /// </summary>
        public int ProjectsNameCount
        {
            // Reads the list's Count directly; if ProjectsNameList was set to null, this property
            // throws NullReferenceException.
            get { return this.m_ProjectsNameList.Count; }
        }

        /// <summary>
        /// ScObject
        /// </summary>
        public SCObject SCObject
        {
            get { return this.m_scObject; }
            set { this.m_scObject = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AssignProjectsEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_ObjectID = 0;
            // An empty list is created so that ProjectsNameCount returns 0 rather than throwing on
            // a new instance.
            this.m_ProjectsNameList = new List<string>();
            this.m_scObject = null;
        }

        /// <summary>
        /// クリアメソッド
        /// </summary>
        public void Clear()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_ObjectID = 0;
            // Clears the existing list in place instead of replacing it, so references held
            // elsewhere see it empty.
            this.m_ProjectsNameList.Clear();
            // Clear also drops the SCObject reference, putting every field back to its constructor
            // value.
            this.m_scObject = null;
        }

    }
    #endregion

    #region RenameObjectEventArgs

    [Serializable]
    public class RenameObjectEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        private uint m_ObjectID;
        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(ObjectID)
        /// </summary>
        #region プロパティ（ObjectID）

        /// <summary>
        /// ObjectID(get/set)
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_ObjectID; }
            set { this.m_ObjectID = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Only the error code is set; ObjectID keeps the runtime default of 0.
        /// </summary>
        public RenameObjectEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
        }
    }

    #endregion

    #region GetIOPointOfAutoSettingEventArgs

    [Serializable]
    public class GetIOPointOfAutoSettingEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        private uint m_ObjectID;

        /// <summary>
        /// Null by default; a reader must check before using it.
        /// </summary>
        private UnitSpecificInfo m_TartgetUnitInfo;

        private uint m_uiIOPoint;

        #region プロパティ
        /// <summary>
        /// エラーコードプロパティ(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        /// <summary>
        /// プロパティ開始(ObjectID)
        /// </summary>
        #region プロパティ（ObjectID）

        /// <summary>
        /// ObjectID(get/set)
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_ObjectID; }
            set { this.m_ObjectID = value; }
        }
        #endregion

        public UnitSpecificInfo TartgetUnitInfo
        {
            get { return this.m_TartgetUnitInfo; }
            set { this.m_TartgetUnitInfo = value; }
        }

        public uint IOPoint
        {
            get { return this.m_uiIOPoint; }
            set { this.m_uiIOPoint = value; }
        }

        #endregion

        /// <summary>
        /// All four fields are written out explicitly, with the unit info null and both numbers 0.
        /// </summary>
        public GetIOPointOfAutoSettingEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_ObjectID = 0;
            this.m_TartgetUnitInfo = null;
            this.m_uiIOPoint = 0;
        }
    }

    #endregion

    #region GetSerialConnectObjectIDEventArgs

    [Serializable]
    public class GetSerialConnectObjectIDEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// The source id and the connected object's id are separate uint fields, and both start at
        /// 0.
        /// </summary>
        private uint m_ObjectID;

        private uint m_ConnectObjectID;

        private string m_strObjectName;
        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコードプロパティ(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(ObjectID)
        /// </summary>
        #region プロパティ（ObjectID）

        /// <summary>
        /// ObjectID(get/set)
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_ObjectID; }
            set { this.m_ObjectID = value; }
        }
        #endregion

        #region プロパティ（ConnectObjectID）

        /// <summary>
        /// ConnectObjectID(get/set)
        /// </summary>
        public uint ConnectObjectID
        {
            get { return this.m_ConnectObjectID; }
            set { this.m_ConnectObjectID = value; }
        }

        #endregion

        #region プロパティ（ObjectName）

        /// <summary>
        /// ObjectName(get/set)
        /// </summary>
        public string ObjectName
        {
            get { return this.m_strObjectName; }
            set { this.m_strObjectName = value; }
        }
        #endregion

        #endregion

        public GetSerialConnectObjectIDEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // ObjectName starts empty rather than null; the two ids are left at their runtime
            // default of 0.
            this.m_strObjectName = string.Empty;
        }

    }

    #endregion

    #region OpenContextMenuEventArgs

    [Serializable]
    public class OpenContextMenuEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// System.Drawing.Point is a struct, so the getter and setter copy the value and changing a
        /// returned Point does not change this field.
        /// </summary>
        private System.Drawing.Point m_ptMouseLocation;

        #region プロパティ
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        /// <summary>
        /// マウス座標のget/set
        /// </summary>
        public System.Drawing.Point MouseLocation
        {
            get { return this.m_ptMouseLocation; }
            set { this.m_ptMouseLocation = value; }
        }
        #endregion

        public OpenContextMenuEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Point.Empty is (0, 0), so a new instance reports the origin until MouseLocation is
            // set.
            this.m_ptMouseLocation = System.Drawing.Point.Empty;
        }
    }

    #endregion

    #region ExternalEventArgs

    [Serializable]
    public class ExternalEventArgs : System.EventArgs
    {
        private int m_iErrorCode;
        #region プロパティ

        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// Only the error code is carried; the constructor just sets it to the normal value.
        /// </summary>
        public ExternalEventArgs()
        {
            m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
        }


    }

    #endregion

    #region CheckConnectionEventArgs

    /// <summary>
    /// Carries a check number, network type, cable id, plain and Ex source/destination unit info,
    /// and a result slot, all empty or zero at construction.
    /// </summary>
    [Serializable]
    public class CheckConnectionEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        private int m_iCheckNumber;

        private NetworkType m_NetworkKind;

        private uint m_uiCableID;

        private UnitSpecificInfo m_rstSourceInfo;

        private UnitSpecificInfo m_rstDestinationInfo;

        /// <summary>
        /// 判定結果情報
        /// </summary>
        private LogicalCheckResult m_CheckResult;

        /// <summary>
        /// The Ex fields are independent of SourceInfo and DestinationInfo; setting one pair leaves
        /// the other untouched.
        /// </summary>
        private UnitSpecificInfoEx m_rstSourceInfoEx;

        private UnitSpecificInfoEx m_rstDestinationInfoEx;

        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        public int CheckNumber
        {
            get { return this.m_iCheckNumber; }
            set { this.m_iCheckNumber = value; }
        }

        public NetworkType NetworkKind
        {
            get { return this.m_NetworkKind; }
            set { this.m_NetworkKind = value; }
        }

        public uint CableID
        {
            get { return this.m_uiCableID; }
            set { this.m_uiCableID = value; }
        }

        public UnitSpecificInfo SourceInfo
        {
            get { return this.m_rstSourceInfo; }
            set { this.m_rstSourceInfo = value; }
        }

        /// <summary>
        /// プロパティ開始(接続先ユニット情報)
        /// </summary>
        #region プロパティ（接続先ユニット情報）

        /// <summary>
        /// 接続先ユニット情報(get/set)
        /// </summary>
        public UnitSpecificInfo DestinationInfo
        {
            get { return this.m_rstDestinationInfo; }
            set { this.m_rstDestinationInfo = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(判定結果情報)
        /// </summary>
        #region プロパティ（判定結果情報）

        /// <summary>
        /// 判定結果情報(get/set)
        /// </summary>
        public LogicalCheckResult CheckResult
        {
            get { return this.m_CheckResult; }
            set { this.m_CheckResult = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(E方式　ユニット情報)
        /// </summary>
        #region プロパティ（E方式　ユニット情報）

        /// <summary>
        /// 接続元ユニット情報(get/set)
        /// </summary>
        public UnitSpecificInfoEx SourceInfoEx
        {
            get { return this.m_rstSourceInfoEx; }
            set { this.m_rstSourceInfoEx = value; }
        }

        /// <summary>
        /// 接続先ユニット情報(get/set)
        /// </summary>
        public UnitSpecificInfoEx DestinationInfoEx
        {
            get { return this.m_rstDestinationInfoEx; }
            set { this.m_rstDestinationInfoEx = value; }
        }

        #endregion

        #endregion
        public CheckConnectionEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_iCheckNumber = 0;
            // Starts at ENONETWORKTYPE instead of the enum's default value.
            this.m_NetworkKind = NetworkType.ENONETWORKTYPE;
            this.m_uiCableID = 0;
            this.m_rstSourceInfo = null;
            this.m_rstDestinationInfo = null;
            // No result exists until someone assigns one, so CheckResult must be null-checked.
            this.m_CheckResult = null;
            this.m_rstSourceInfoEx = null;
            this.m_rstDestinationInfoEx = null;
        }
    }

    #endregion

    #region CheckObjectCountOverEventArgs

    [Serializable]
    public class CheckObjectCountOverEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        private ObjectType m_ObjectKind;

        private int m_iCurrentValue;
        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(オブジェクト種類)
        /// </summary>
        #region プロパティ（オブジェクト種類）

        /// <summary>
        /// オブジェクト種類(get/set)
        /// </summary>
        public ObjectType ObjectKind
        {
            get { return this.m_ObjectKind; }
            set { this.m_ObjectKind = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(現在値)
        /// </summary>
        #region プロパティ（現在値）

        /// <summary>
        /// 現在値(get/set)
        /// </summary>
        public int CurrentValue
        {
            get { return this.m_iCurrentValue; }
            set { this.m_iCurrentValue = value; }
        }

        #endregion

        #endregion

        public CheckObjectCountOverEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // ObjectKind starts at EOBJECT and CurrentValue at 0.
            this.m_ObjectKind = ObjectType.EOBJECT;
            this.m_iCurrentValue = 0;
        }
    }

    #endregion

    #region BufferGetterEventArgs

    [Serializable]
    public class BufferGetterEventArgs : System.EventArgs
    {
        private int m_ErrorCode;

        private Data.Memento m_Buffer;

        public BufferGetterEventArgs()
        {
            m_ErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Buffer stays null until it is assigned, so a reader must null-check it.
            m_Buffer    = null;
        }

        #region プロパティ
        public int ErrorCode
        {
            get { return this.m_ErrorCode; }
            set { this.m_ErrorCode = value; }
        }

        public Data.Memento Buffer
        {
            get { return this.m_Buffer; }
            set { this.m_Buffer = value; }
        }
        #endregion
    }
    #endregion

    #region BufferingEventArgs

    [Serializable]
    public class BufferingEventArgs : System.EventArgs
    {
        private int m_ErrorCode;

        private Data.FunctionType m_FunctionType;

        /// <summary>
        /// Null at construction, like SelectedObjectIdList; neither collection is created by this
        /// class.
        /// </summary>
        private Dictionary<uint, int> m_ZOrderDictionary;

        /// <summary>
        /// プロパティ開始(ターゲットObjectIDリスト)
        /// </summary>
        #region プロパティ（ターゲットObjectIDリスト）

        /// <summary>
        /// ターゲットObjectIDリスト(get/set)
        /// </summary>
        private List<uint> m_SelectedObjectIdList;
        #endregion
        #region プロパティ
        
        public int ErrorCode
        {
            get { return this.m_ErrorCode; }
            set { this.m_ErrorCode = value; }
        }

        public Data.FunctionType FunctionType
        {
			get { return this.m_FunctionType; }
            set { this.m_FunctionType = value; }
        }

        /// <summary>
        /// Z序列リスト
        /// </summary>
        public Dictionary<uint, int> ZOrderDictionary
        {
            get { return this.m_ZOrderDictionary; }
            set { this.m_ZOrderDictionary = value; }
        }

        public List<uint> SelectedObjectIdList
        {
            get { return this.m_SelectedObjectIdList; }
            set { this.m_SelectedObjectIdList = value; }
        }
        #endregion

        public BufferingEventArgs()
        {
            this.m_ErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Starts at FunctionType.None; both collections below stay null.
            this.m_FunctionType = Data.FunctionType.None;
            this.m_ZOrderDictionary = null;
            this.m_SelectedObjectIdList = null;
        }
    }
    #endregion

    #region UndoRedoStateEventArgs

    [Serializable]
    public class UndoRedoStateEventArgs : System.EventArgs
    {
        private int m_ErrorCode;

        private bool m_CanUndoRedo;

        public UndoRedoStateEventArgs()
        {
            this.m_ErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // CanUndoRedo starts false, so an unhandled request reports that undo/redo is not
            // possible.
            this.m_CanUndoRedo = false;
        }

        #region プロパティ
        public int ErrorCode
        {
            get { return this.m_ErrorCode; }
            set { this.m_ErrorCode = value; }
        }

        public bool CanUndoRedo
        {
            get { return this.m_CanUndoRedo; }
            set { this.m_CanUndoRedo = value; }
        }
        #endregion
    }
    #endregion

    #region ZOrderSetterEventArgs

    [Serializable]
    public class ZOrderSetterEventArgs : System.EventArgs
    {
        private int m_ErrorCode;

        /// <summary>
        /// Each uint key maps to one int; a Dictionary cannot hold the same key twice.
        /// </summary>
        private Dictionary<uint, int> m_ZOrderDictionary;

        public ZOrderSetterEventArgs()
        {
            this.m_ErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Left null; the caller must supply the dictionary before anyone reads it.
            this.m_ZOrderDictionary = null;
        }

        #region プロパティ
        public int ErrorCode
        {
            get { return this.m_ErrorCode; }
            set { this.m_ErrorCode = value; }
        }

        /// <summary>
        /// Z序列リスト
        /// </summary>
        public Dictionary<uint,int> ZOrderDictionary
        {
            get{ return this.m_ZOrderDictionary; }
            set{ this.m_ZOrderDictionary = value; }
        }
        #endregion
    }
    #endregion

    #region UnitTypeEventArgs

    [Serializable]
    public class UnitTypeEventArgs : System.EventArgs
    {
        private int m_iErrorCode;

        /// <summary>
        /// Not assigned in the constructor, so it holds default(Data.UnitType), the enum value 0.
        /// </summary>
        private Data.UnitType m_UnitType;

        private string m_strData;
        #region プロパティ
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(CPU種類)
        /// </summary>
        #region プロパティ（CPU種類）

        /// <summary>
        /// CPU種類(get/set)
        /// </summary>
        public Data.UnitType UnitType
        {
            get { return this.m_UnitType; }
            set { this.m_UnitType = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(データ)
        /// </summary>
        #region プロパティ（データ）

        /// <summary>
        /// データ(get/set)
        /// </summary>
        public string Data
        {
            get { return this.m_strData; }
            set { this.m_strData = value; }
        }

        #endregion

        #endregion

        public UnitTypeEventArgs()
        {
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            // Data starts as an empty string; the error code is set just before it.
            this.m_strData = string.Empty;
        }
    }
    #endregion

    #region CheckJoinUnitForFXEventArgs

    [Serializable]
    public class CheckJoinUnitForFXEventArgs : System.EventArgs
    {
        /// <summary>
        /// 判定対象の親ユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        private List<UnitSpecificInfo> m_SourceUnitInfoList = null;

        /// <summary>
        /// 判定対象の子ユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        private List<UnitSpecificInfo> m_TargetUnitInfoList = null;

        /// <summary>
        /// The field initializers run first and the constructor below then writes the same values
        /// again, so to change a default both places must be edited.
        /// </summary>
        private int m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;

        /// <summary>
        /// False until a result is written through CheckRsult.
        /// </summary>
        private bool m_bCheckRsult = false;

        private int m_iMaxCount = 0;

        private int m_iIOScore = 0;

        #region プロパティ
        /// <summary>
        /// 判定対象の親ユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        public List<UnitSpecificInfo> SourceUnitInfoList
        {
            get { return this.m_SourceUnitInfoList; }
            set { this.m_SourceUnitInfoList = value; }
        }

        /// <summary>
        /// 判定対象の子ユニット情報ﾘｽﾄ(get/set)
        /// </summary>
        public List<UnitSpecificInfo> TargetUnitInfoList
        {
            get { return this.m_TargetUnitInfoList; }
            set { this.m_TargetUnitInfoList = value; }
        }
        public int ErrorCode
        {
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        public bool CheckRsult
        {
            get { return this.m_bCheckRsult; }
            set { this.m_bCheckRsult = value; }
        }

        public int MaxCount
        {
            get { return this.m_iMaxCount; }
            set { this.m_iMaxCount = value; }
        }

        public int IOScore
        {
            get { return this.m_iIOScore; }
            set { this.m_iIOScore = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckJoinUnitForFXEventArgs()
        {
            // Repeats the initializer values; because the constructor runs after the initializers,
            // its values are the ones each instance ends up with.
            this.m_iErrorCode = (int)EOpFncJudge.EM_JUDGE_NORMAL;
            this.m_SourceUnitInfoList = null;
            this.m_TargetUnitInfoList = null;
            this.m_bCheckRsult = false;
            this.m_iMaxCount = 0;
            this.m_iIOScore = 0;
        }
    }
    #endregion
}
