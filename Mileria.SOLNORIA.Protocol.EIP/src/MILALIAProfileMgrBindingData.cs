/*
 * Holds one row of the profile manager's list for a single unit catalog entry and exposes its
 * columns as attributed properties for UI data binding. The constructor takes the catalog data and
 * a core controller, asks the controller whether the profile is in use and whether it can be
 * deleted, and keeps the answer as a private status enum together with a unit type. Each read of
 * ColDelStatus turns the enum into display text. A written string is mapped back to the enum
 * through the same static text table, which the static constructor fills from resources. The Is…
 * queries and GetUnitType let callers decide selection and deletion from these two fields alone.
 */
using System;
using System.ComponentModel;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Profile Register Managerで使用するデータバインディングクラス
    /// このクラスのプロパティはＵＩとデータのバインディングで使用される
    /// このクラスは、左一覧の１行のデータに相当する
    /// </summary>
    public class MILALIAProfileMgrBindingData : SOLNORIAProfileMgrBindingData
    {
        /// <summary>
        /// 選択指定ＣＨＥＣＫＢＯＸ列
        /// </summary>
        internal const string COL_CHECK = "ColCheck";
        /// <summary>
        /// 削除状態列
        /// </summary>
        internal const string COL_DEL_STATUS = "ColDelStatus";
        /// <summary>
        /// UnitCatalog.Model general information:VENDNAME(ベンダ名)列
        /// </summary>
        internal const string COL_VENDER_NAME = "ColColumn1";
        /// <summary>
        /// UnitCatalog.Model general information:PRODTYPENAME(製品タイプ名)列
        /// </summary>
        internal const string COL_PRODUCT_TYPE = "ColColumn2";
        /// <summary>
        /// UnitCatalog.Model general information:UNITNAME(ユニット名)列
        /// </summary>
        internal const string COL_UNIT_NAME = "ColColumn3";
        /// <summary>
        /// UnitCatalog.Model general information:REVISION(リビジョン)列
        /// </summary>
        internal const string COL_REVISON = "ColColumn4";

        /// <summary>
        /// 削除状態：削除可能表示
        /// </summary>
        public static string STR_DELSTATUS_Deletable { get; private set; }
        /// <summary>
        /// 削除状態：初期登録につき削除可能表示
        /// </summary>
        public static string STR_DELSTATUS_PreInstall_Deletable { get; private set; }
        /// <summary>
        /// 削除状態：初期登録につき削除不可表示
        /// </summary>
        public static string STR_DELSTATUS_PreInstall_NotDelete { get; private set; }
        /// <summary>
        /// 削除状態：使用中のため削除不可表示
        /// </summary>
        public static string STR_DELSTATUS_Used { get; private set; }
        /// <summary>
        /// 削除状態：削除完了表示
        /// </summary>
        public static string STR_DELSTATUS_Deleted { get; private set; }
        /// <summary>
        /// 削除状態：削除失敗表示
        /// </summary>
        public static string STR_DELSTATUS_DeleteFaild { get; private set; }

        /// <summary>
        /// 削除状態
        /// </summary>
        private Status m_eStatus;

        /// <summary>
        /// デバイス種別
        /// </summary>
        private UnitType m_eUnitType;

        /// <summary>
        /// 削除状態
        /// </summary>
        private enum Status
        {
            /// <summary>
            /// 削除可能
            /// </summary>
            Deletable = 0,
            /// <summary>
            /// 初期登録につき削除可能
            /// </summary>
            PreInstall_Deletable = 1,
            /// <summary>
            /// 初期登録につき削除不可
            /// </summary>
            PreInstall_NotDelete = 2,
            /// <summary>
            /// 使用中のため削除不可
            /// </summary>
            Used = 3,
            /// <summary>
            /// 削除完了
            /// </summary>
            Deleted = 4,
            /// <summary>
            /// 削除失敗
            /// </summary>
            DeleteFaild = 5
        }

        /// <summary>
        /// デバイス種別
        /// </summary>
        public enum UnitType
        {
            /// <summary>
            /// EtherNet/IP
            /// </summary>
            EtherNetIP = 0,
            /// <summary>
            /// モジュール
            /// </summary>
            Module,
            /// <summary>
            /// シャーシ
            /// </summary>
            Chassis
        }

        /// <summary>
        /// 選択指定ＣＨＥＣＫＢＯＸにバインドされフィールドＩＤ
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_CHECK)]
        [Description(MILALIAProfileMgrBindingData.COL_CHECK)]
        [CategoryAttribute("")]
        public override System.Boolean ColCheck
        {
            get
            {
                return base.ColCheck;
            }
            set
            {
                // This passes straight through to the base check state. The override exists so
                // that the property carries this class's own DisplayName, Description and Category
                // attributes.
                base.ColCheck = (System.Boolean)value;
            }
        }

        /// <summary>
        /// 定義ファイル削除が可能かを表す文字列が格納されるフィールド
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_DEL_STATUS)]
        [Description(MILALIAProfileMgrBindingData.COL_DEL_STATUS)]
        [CategoryAttribute(@"")]
        public override System.String ColDelStatus
        {
            get
            {
                // The text is rebuilt from m_eStatus on every read and is never taken from
                // base.ColDelStatus. For example, a row whose status is Used shows
                // STR_DELSTATUS_Used whatever string was last written.
                return CnvDelStatusStr(this.m_eStatus);
            }
            set
            {
                // The written text is parsed into the enum first. Text that matches none of the
                // resource strings becomes Deletable, so after writing arbitrary text the getter
                // returns STR_DELSTATUS_Deletable instead of that text.
                this.m_eStatus = CnvDelStatusVal((System.String)value);
                // The raw string still goes to the base property, so the base keeps exactly what
                // was written even when the getter shows a different, mapped text.
                base.ColDelStatus = (System.String)value;
            }
        }

        /// <summary>
        /// UnitCatalog.Model general information:VENDNAME(ベンダ名)列用プロパティ。
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_VENDER_NAME)]
        [Description(MILALIAProfileMgrBindingData.COL_VENDER_NAME)]
        [CategoryAttribute(@"")]
        public String ColVenderName
        {
            get
            {
                // The vendor name is kept in the base's generic ColColumn1 slot. The setter is
                // protected, so only this class and its subclasses fill it, as the constructor
                // does; the three properties below follow the same pattern with ColColumn2 to
                // ColColumn4.
                return base.ColColumn1;
            }
            protected set
            {
                base.ColColumn1 = value;
            }
        }

        /// <summary>
        /// UnitCatalog.Model general information:PRODTYPENAME(製品タイプ名)列用プロパティ
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_PRODUCT_TYPE)]
        [Description(MILALIAProfileMgrBindingData.COL_PRODUCT_TYPE)]
        [CategoryAttribute(@"")]
        public String ColProdTypeName
        {
            get
            {
                return base.ColColumn2;
            }
            protected set
            {
                base.ColColumn2 = value;
            }
        }

        /// <summary>
        /// UnitCatalog.Model general information:UNITNAME(ユニット名)列用プロパティ
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_UNIT_NAME)]
        [Description(MILALIAProfileMgrBindingData.COL_UNIT_NAME)]
        [CategoryAttribute(@"")]
        public String ColUnitName
        {
            get
            {
                return base.ColColumn3;
            }
            protected set
            {
                base.ColColumn3 = value;
            }
        } 

        /// <summary>
        /// UnitCatalog.Model general information:REVISION(リビジョン)列用プロパティ
        /// </summary>
        [DisplayName(MILALIAProfileMgrBindingData.COL_REVISON)]
        [Description(MILALIAProfileMgrBindingData.COL_REVISON)]
        [CategoryAttribute(@"")]
        public String ColRevison
        {
            get
            {
                return base.ColColumn4;
            }
            protected set
            {
                base.ColColumn4 = value;
            }
        }

        /// <summary>
        /// staticコンストラクタ
        /// </summary>
        static MILALIAProfileMgrBindingData()
        {
            // This runs once before the type is first used, so every row shares these texts. They
            // serve both as the displayed status and as the keys that CnvDelStatusVal compares
            // against, so changing one text changes both directions of the mapping. Deletable is
            // given an empty text, so a deletable row shows a blank status cell.
            STR_DELSTATUS_Deletable = string.Empty;
            STR_DELSTATUS_PreInstall_Deletable = Resources.PROFILE_MANAGEMENT_EIP_INITIAL_REGIST;
            STR_DELSTATUS_PreInstall_NotDelete = Resources.PROFILE_MANAGEMENT_EIP_UNDELITEABLE;
            STR_DELSTATUS_Used = Resources.PROFILE_MANAGEMENT_EIP_IN_USED;
            STR_DELSTATUS_Deleted = Resources.PROFILE_MANAGEMENT_EIP_DELETE_COMPLETE;
            STR_DELSTATUS_DeleteFaild = Resources.PROFILE_MANAGEMENT_EIP_DELETE_FAILED;
        }

        /// <summary>
        ///  コンストラクタです
        /// </summary>
        /// <param name="cCatalogData">EIPUnitCatalogData</param>
        /// <param name="cCoreCtrl">EIPCoreCtrl</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public MILALIAProfileMgrBindingData(MILALIAUnitCatalogData cCatalogData, MILALIACoreCtrl cCoreCtrl)
            : base(cCatalogData)
        {
            MILALIAUnitCatalogData cInnnerCatalogData = cCatalogData;

            // The status is worked out here because the core controller is only passed to the
            // constructor and is not kept in a field. Afterwards the status changes only through
            // the ColDelStatus setter.
            m_eStatus = GetStatus(cInnnerCatalogData, cCoreCtrl);
            m_eUnitType = GetUnitType(cInnnerCatalogData);

            // These four writes go through the protected setters into the base ColColumn1 to
            // ColColumn4 slots, which the grid columns named by the COL_ constants display.
            ColVenderName = cInnnerCatalogData.strVendName;
            ColProdTypeName = cInnnerCatalogData.strProdTypeName;
            ColUnitName = cInnnerCatalogData.strUnitName;
            ColRevison = cInnnerCatalogData.strRevision;
        }

        /// <summary>
        /// 初期登録かどうかを返す
        /// </summary>
        /// <returns>初期登録:true, 初期登録以外:false</returns>
        public bool IsPreInstall()
        {
            // Both preinstalled states count here, whether or not deletion is allowed.
            if (Status.PreInstall_NotDelete == m_eStatus ||
                Status.PreInstall_Deletable == m_eStatus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 登録済みのデバイスファイルが削除できるかどうかを返す
        /// </summary>
        /// <returns>true:削除できる, false:削除できない</returns>
        public bool IsDeletable()
        {
            // Deletable and PreInstall_Deletable allow deletion. Used, PreInstall_NotDelete,
            // Deleted and DeleteFaild do not.
            if (Status.Deletable == m_eStatus ||
                Status.PreInstall_Deletable == m_eStatus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 使用済み勝かどうかを返す
        /// </summary>
        /// <returns>使用済み:true, それ以外:false</returns>
        public bool IsUsed()
        {
            if (Status.Used == m_eStatus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 削除できるかどうかを返す
        /// </summary>
        /// <returns>できる:true, できない:false</returns>
        public bool IsSelectAllCheck()
        {
            // Unlike IsDeletable, this accepts only plain Deletable, so a preinstalled row whose
            // status is PreInstall_Deletable returns false here.
            if (Status.Deletable == m_eStatus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 削除したかどうかを返す
        /// </summary>
        /// <returns>削除した:true, 削除していない:false</returns>
        public bool IsDeleted()
        {
            // GetStatus never produces Deleted, so this becomes true only after the ColDelStatus
            // setter has received STR_DELSTATUS_Deleted.
            if (Status.Deleted == m_eStatus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 種別を取得
        /// </summary>
        public UnitType GetUnitType()
        {
            // The unit type is fixed at construction from the catalog flags, and nothing in this
            // class changes it afterwards.
            return m_eUnitType;
        }

        /// <summary>
        /// EIPのカタログを返す
        /// </summary>
        public MILALIAUnitCatalogData GetEipCatalogData()
        {
            // Returns null if the base catalog is not an MILALIAUnitCatalogData.
            return this.UnitCatalogData as MILALIAUnitCatalogData;
        }

        /// <summary>
        /// 種別取得
        /// </summary>
        /// <param name="cCatalogData">ユニットカタログデータ</param>
        /// <returns>デバイス種別</returns>
        private UnitType GetUnitType(MILALIAUnitCatalogData cCatalogData)
        {
            // The type starts as EtherNetIP and changes only when a flag is set. The chassis flag
            // is tested first, so an entry flagged both as a chassis and as a module local station
            // is reported as Chassis.
            UnitType eUnitType = UnitType.EtherNetIP;
            if (true == cCatalogData.bIsChassis)
            {
                // シャーシの場合
                eUnitType = UnitType.Chassis;
            }
            else if (true == cCatalogData.bIsModuleLocalStation)
            {
                // モジュールの場合
                eUnitType = UnitType.Module;
            }
            return eUnitType;
        }

        /// <summary>
        /// 削除状態→文字列変換
        /// 「削除状態」の内部の振る舞いで使用します。
        /// </summary>
        /// <param name="eStatus">削除状態row</param>
        /// <returns>削除状態を文字列化したもの</returns>
        private String CnvDelStatusStr(Status eStatus)
        {
            // Deletable has no branch of its own. It falls through to this default and yields the
            // empty Deletable text.
            String strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_Deletable;
            if (Status.Used == eStatus)
            {
                strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_Used;
            }
            else if (Status.PreInstall_NotDelete == eStatus)
            {
                strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_PreInstall_NotDelete;
            }
            else if (Status.PreInstall_Deletable == eStatus)
            {
                strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_PreInstall_Deletable;
            }
            else if (Status.Deleted == eStatus)
            {
                strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_Deleted;
            }
            else if (Status.DeleteFaild == eStatus)
            {
                strStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_DeleteFaild;
            }
            return strStatus;
        }

        /// <summary>
        /// 削除状態列から削除状態を返す
        /// 「ColDelStatus」プロパティ（削除状態）に入力される文字列から、
        /// 削除状態を判定するメソッドです。
        /// </summary>
        /// <param name="szDelStatus">削除状態文字列</param>
        /// <returns>削除状態</returns>
        private Status CnvDelStatusVal(String szDelStatus)
        {
            // This is the reverse of CnvDelStatusStr. Each resource text is compared with
            // string.Equals, which is ordinal and case-sensitive. Text that matches none of them,
            // including null, yields Deletable. Used is tested first, so if two resource texts
            // were ever identical, the earlier branch would win.
            Status eStatus = Status.Deletable;

            if (STR_DELSTATUS_Used.Equals(szDelStatus))
            {
                // 戻り値：使用済みの場合
                eStatus = Status.Used;
            }
            else if (STR_DELSTATUS_PreInstall_NotDelete.Equals(szDelStatus))
            {
                // 戻り値：初期登録につき削除不可の場合
                eStatus = Status.PreInstall_NotDelete;
            }
            else if (STR_DELSTATUS_PreInstall_Deletable.Equals(szDelStatus))
            {
                // 戻り値：初期登録につき削除可能の場合
                eStatus = Status.PreInstall_Deletable;
            }
            else if (STR_DELSTATUS_Deleted.Equals(szDelStatus))
            {
                // 戻り値：削除完了の場合
                eStatus = Status.Deleted;
            }
            else if (STR_DELSTATUS_DeleteFaild.Equals(szDelStatus))
            {
                // 戻り値：削除失敗の場合
                eStatus = Status.DeleteFaild;
            }
            return eStatus;
        }

        /// <summary>
        /// ユニットカタログデータから削除状態を返す。
        /// </summary>
        /// <param name="cCatalogData">キャタログ データ</param>
        /// <param name="cCoreCtrl">コアコントローラ</param>
        /// <returns>削除状態</returns>
        private Status GetStatus(MILALIAUnitCatalogData cCatalogData, MILALIACoreCtrl cCoreCtrl)
        {
            // 戻り値：初期登録につき削除不可
            Status eStatus = Status.PreInstall_NotDelete;

            // 戻り値：使用済みの場合
            Boolean bUsed = false;
            // If the configured-profile check itself does not return SUCCESS, the result stays
            // PreInstall_NotDelete. A profile whose usage cannot be determined is therefore
            // treated as not deletable.
            if (SOLNORIAReturnCode.SUCCESS == cCoreCtrl.CheckConfiguredProfile(cCatalogData, out bUsed))
            {
                // Once the usage check succeeds, the baseline becomes Deletable. That baseline
                // also stands if the later IsDeletableUnit call does not return SUCCESS.
                eStatus = Status.Deletable;
                // A profile in use is reported as Used without asking about preinstallation, so a
                // Used row says nothing about whether the unit was also preinstalled.
                if (bUsed)
                {
                    // 戻り値：使用済みの場合
                    eStatus = Status.Used;
                }
                else
                {
                    Boolean bIsDeletable = false;
                    Boolean bIsPreInstallUnit = false;
                    // The four cases of the two out values, as named here, work out as follows:
                    // (true, true) gives PreInstall_Deletable, (false, true) gives
                    // PreInstall_NotDelete, and (true, false) or (false, false) gives Deletable.
                    if (SOLNORIAReturnCode.SUCCESS == cCoreCtrl.IsDeletableUnit(cCatalogData, out bIsPreInstallUnit, out bIsDeletable))
                    {
                        // IsDeletableUnit gives the deletable flag first and the preinstalled flag
                        // second, so bIsPreInstallUnit holds "deletable" and bIsDeletable
                        // "preinstalled": preinstalled and deletable gives PreInstall_Deletable;
                        // preinstalled but not deletable gives PreInstall_NotDelete; a unit that
                        // is not preinstalled gives Deletable.
                        if (bIsPreInstallUnit && bIsDeletable)
                        {
                            // 戻り値：初期登録につき削除可能の場合
                            eStatus = Status.PreInstall_Deletable;
                        }
                        else if (!bIsPreInstallUnit && bIsDeletable)
                        {
                            // 戻り値：初期登録につき削除不可の場合
                            eStatus = Status.PreInstall_NotDelete;
                        }
                        else
                        {
                            // 上記以外：削除可能
                            eStatus = Status.Deletable;
                        }
                    }
                }
            }
            return eStatus;
        }
    }
}
