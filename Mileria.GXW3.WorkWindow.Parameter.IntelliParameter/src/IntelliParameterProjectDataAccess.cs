/*
 * Connects the Intelli parameter item model (IntelliParameterData) to the unit module entity,
 * which stores parameter rows keyed by part label, label, X/Y array index and category. Initialize
 * must succeed first: it resolves the module and its parent folder from the element ID, loads the
 * PC series, project and string table, and seeds the parameter data; almost every other member
 * then works through the cached m_EntityIF. Reads map each entity row onto an item channel at X
 * minus one, and writes build rows from item channels at channel plus one, doubling single quotes
 * and marking the project unsaved. Before most writes, UpdateEntityDatabase runs once per instance
 * to reconcile rows with the profile, using the surplus lists gathered while reading. AutoRefresh
 * rows, range rows and cross-item effect records under the "_UIInfo" part each have their own read
 * and write paths.
 */
using StringID = Mileria.GXW3.Resource.Common.StringID;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterProjectDataAccess
    {
        #region メンバ変数

        /// <summary>
        /// Separates the six fields of the key stored under the "_UIInfo" part.
        /// AddUpdateEffectItemInfo builds that key with a literal comma of the same value, and
        /// ReadUpdateEffectItemInfoList splits on this constant.
        /// </summary>
        public const string szSyncItemDataKeyDelimiter = ",";
        /// <summary>
        /// Marker that splits a part name into its prefix and axis number, e.g. "SERVOAXIS2" splits
        /// into "SERVO" and "2". The copy methods rebuild names as prefix + this marker + target
        /// axis number.
        /// </summary>
        public const string szAxisDelimiter = "AXIS";

        //! 空き表示の文字列ID
        private const int IDS_INTELLI_CIRCUIT_EMPTY = 50060;

        //! インスタンス文字列
        public static string KeyNameNothing = "";

        //! インスタンス文字列
        public static UInt16 IndexKeyNothing = 0;

        //! プロジェクトデータ設定の先頭インデックス
        public static int DataArrayIndexY_Default = 1;

        //! Icsデータ設定のインデックスオフセット
        public static int OffsetToProjectData = 1;

        //! ラベル名一覧       
        public static readonly ST_PROJECT_DATA_SELECT_KEY AutoRefreshUISelectKey = new ST_PROJECT_DATA_SELECT_KEY("DeviceInfo", "_RefreshMode", 1, 1);

        //! エンティティアクセス成功
        public static int SucessOnEntityAccess = 0;

        /// <summary>
        /// Item model bound in Initialize; reads put entity values into its items and writes take
        /// values from them.
        /// </summary>
        private IntelliParameterData m_ParameterData;
        /// <summary>
        /// Element ID of the module being edited. SetllIntelliUnitModuleElementID can change it
        /// later without resolving m_EntityIF again.
        /// </summary>
        private UInt64 m_llIntelliUnitModuleElementID;
        private UInt64 m_llParentElementID;
        private IIntelliUnitModule m_EntityIF;
        private IIntelliUnitModuleFolder m_ParentEntityIF;
        private int m_iPCSeries;
        private ParameterChecker m_ParameterChecker;
        private Parameter_Type m_ParameterType;
        private IProject m_ProjectIF;
        private StringTable m_ResourceManager;

        // 取得の度にクエリを発行する処理が多く気になるので、初回取得時にキャッシュする
        private IntelliUnitData[] m_AutoRefParamBlockDataList;

        /// <summary>
        /// Editor filter. When it is 1, SetDefaultData keeps items whose editor type is 1 or 2 and
        /// SetRangeDataList keeps only type 1; any other value applies no filter.
        /// </summary>
        public UInt32 m_dwEditorType;
        
        /// <summary>
        /// Set once UpdateEntityDatabase has finished its complement step; from then on that method
        /// returns at once for the life of this instance.
        /// </summary>
        private bool m_bComplementEntityDB;

        //! 割り込みパラメータグループ
        private int ParamGroup_Interrupt = 0x4000;

        /// <summary>
        /// Entity rows read back that have no matching profile item, one per part and label pair
        /// (see SetSurplusItemDB). A non-empty list makes UpdateEntityDatabase run the database
        /// update.
        /// </summary>
        private List<IntelliUnitData> m_SurplusItemListDB = new List<IntelliUnitData>();
        /// <summary>
        /// Profile items whose stored data size differs from the profile's communication data, plus
        /// any items added through SetSurplusItemPF. A non-empty list also makes
        /// UpdateEntityDatabase run the database update.
        /// </summary>
        private List<IntelliParameterItemData> m_SurplusItemListPF = new List<IntelliParameterItemData>();

        //! PLCとジャーニーデータ形式 (同一フォーマット)
        public readonly int VERSION_ISOTOPE = 0;
        //! PLCよりジャーニーデータが上位に互換あり
        public readonly int VERSION_UPWARD = 1;
        //! PLCよりジャーニーデータが下位のデータ形式
        public readonly int VERSION_BACKWARD = 2;
        #endregion

        #region public メンバ関数

        /// <summary>
        /// Returns the empty string that search keys use for any part or any label;
        /// ConvertNullToString also maps null to it.
        /// </summary>
        public static string GetNullString()
        {
            return "";
        }

        /// <summary>
        /// Leaves every field unset. Initialize must succeed before other members are used, because
        /// nearly all of them dereference m_EntityIF or m_ParameterData.
        /// </summary>
        public IntelliParameterProjectDataAccess ()
        {
        }

        /// <summary>
        /// Returns false when the data is null or either element cannot be found, and in that case
        /// the instance is left partly set. The ref parameter is only read, never reassigned.
        /// </summary>
        public bool Initialize(ref IntelliParameterData parameterData, UInt64 ullElementID)
        {
            if (parameterData == null)
            {
                return false;
            }
            m_ParameterData = parameterData;

            // ユニットモジュールのIDを取得
            m_llIntelliUnitModuleElementID = ullElementID;

            // ユニットモジュールの取得
            IElement element = new EntityProvider().FindElement(ullElementID);
            if (element == null)
            {
                return false;
            }
            m_EntityIF = (IIntelliUnitModule)element;
            if (m_EntityIF == null)
            {
                return false;
            }

            // 親のユニットモジュールフォルダを取得（編集機能で使用）
            m_llParentElementID = m_EntityIF.GetParamentElementId();
            // The parent folder supplies the title that GetWindowTitle appends.
            element = new EntityProvider().FindElement(m_llParentElementID);
            if (element == null)
            {
                return false;
            }
            m_ParentEntityIF = (IIntelliUnitModuleFolder)element;
            if (m_ParentEntityIF == null)
            {
                return false;
            }

            // The code page and PC series are loaded before the ParameterChecker is built and
            // before the series is copied into the parameter data below.
            int iCodePage = GetCodePage();
            LoadPcSeriesID();
            m_ParameterType = (Parameter_Type)m_EntityIF.GetParameterType();

            // Passes the ID getter method itself rather than the current ID value.
            m_ParameterChecker = new ParameterChecker(m_ParameterData,GetllIntelliUnitModuleElementID, iCodePage);
            m_ProjectIF = LoadProjectIF();

            // Resource strings for GetWindowTitle and GetIOAndUnitName come from this table.
            m_ResourceManager = StringTable.CreateStringTable<IntelliParameterProjectDataAccess>(this);

            m_ParameterData.m_iUnitSeries = GetPcSeriesID();
            m_ParameterData.m_dwDeviceCategoryID = GetDeviceCategory();

            // キャッシュクリア
            m_AutoRefParamBlockDataList = null;

            // ユニット名を取得
            m_ParameterData.m_szUnitName = m_EntityIF.GetUnitName();

            m_ParameterData.m_szSafetyProtocolVersion = m_EntityIF.GetSafetyProtocolVersion();

            return true;
        }


        // プロジェクトＩＦ取得
        public IProject GetProjectIF()
        {
            return m_ProjectIF;
        }

        // パラメータタイプを取得
        public Parameter_Type GetParameterType()
        {
            return m_ParameterType;
        }

        //「ユニットモジュール要素ＩＤ」取得。
        public UInt64 GetllIntelliUnitModuleElementID()
        {
            return m_llIntelliUnitModuleElementID;
        }

        //「親要素ＩＤ」取得。
        public UInt64 GetParamentElementId()
        {
            return m_llParentElementID;
        }

        //「ユニットモジュール要素ＩＤ」設定。
        public void SetllIntelliUnitModuleElementID(UInt64 nlIntelliUnitModuleElementID)
        {
            m_llIntelliUnitModuleElementID = nlIntelliUnitModuleElementID;
        }

        //「ユニット名」取得。
        public string GetUnitName()
        {
            return m_EntityIF.GetUnitName();
        }

        /// <summary>
        /// 安全通信プロトコルのバージョン取得
        /// </summary>
        public string GetSafetyProtocolVersion()
        {
            return m_EntityIF.GetSafetyProtocolVersion();
        }

        //! プロジェクトのアイテムデータを書き込む                      
        public bool WriteItemData(string strPartName, string strLabelName, UInt16 wIndexX = 0, UInt16 wIndexY = 0)
        {
            // The write needs three values from the item at channel wIndexX: its data, its
            // default, and the item itself for the category. Any lookup failure returns false
            // before the entity is touched.
            string szItemData = null;
            UVALUE uDefault = null;
            IntelliParameterItemData itemData = new IntelliParameterItemData();

            string strSQLStartDummyPartName = null;

            // 書き込み対象のアイテムデータを取得
            if (!m_ParameterData.GetIntelliParameterItemSelectLabel(strPartName, strLabelName, ref itemData))
            {
                return false;
            }
            if (!itemData.GetParameterData(wIndexX, ref szItemData))
            {
                return false;
            }
            if (!itemData.GetDefaultValue(wIndexX, ref uDefault))
            {
                return false;
            }

            // スタートダミーのパートのみ書き込みパートを変換する
            if (InteliModuleAutoRefreshUIData.IsLabelNameForKindOfRefreshGroup(strLabelName))
            {
                // Refresh-group labels edited on the AutoRefresh page are stored under the
                // DeviceInfo part, so they are redirected here before the AutoRefresh test below.
                strSQLStartDummyPartName = "DeviceInfo";
            }
            else
            {
                strSQLStartDummyPartName = strPartName;
            }

            // Any other AutoRefresh label is not written by this method; WriteItemDataForAutoRef
            // writes those rows. Here only the unsaved flag is raised and true is returned.
            if ("AutoRefresh" == strSQLStartDummyPartName)
            {
                ((IProjectData)GetProjectIF()).UnsavedStateFlag = true;
                return true;
            }

            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
            IntelliUnitData stIntelliUnitData = new IntelliUnitData();
            // データキー値を代入する。
            stIntelliUnitData.stDataKey.strPartLabel = strSQLStartDummyPartName;
            stIntelliUnitData.stDataKey.strLabel = strLabelName;
            // Item channels and Y positions are zero-based, while entity array indexes are
            // one-based: wIndexX 0 and wIndexY 0 become X 1 and Y 1.
            stIntelliUnitData.stDataKey.nDataArrayIndexX = wIndexX + 1;
            stIntelliUnitData.stDataKey.nDataArrayIndexY = wIndexY + 1;

            // 書き込み用データ取得をして代入する
            stIntelliUnitData.strData = szItemData;
            // デフォルト値代入
            if (null != uDefault)
            {
                //未設定状態中で、保存するとき、デフォルト値をデータベースに保存しない。
                if (!string.IsNullOrEmpty(szItemData) || "0" != uDefault.Getstring())
                {
                    // The default is stored unless the value is empty and the default is "0".
                    // Value "" with default "0" stores no default, value "" with default "5"
                    // stores "5", and value "3" stores whatever the default is.
                    stIntelliUnitData.strDataDefault = uDefault.Getstring();
                }
            }
            stIntelliUnitData.stDataKey.iCategoryID = (int)itemData.m_dwCategoryID;
            // カテゴリ代入の後はリストに入れる。
            stIntelliUnitDataList.Add(stIntelliUnitData);

            // DBの変更前にフラッシュメモリから取り出した補完テーブルのデータでDBを最新化
            UpdateEntityDatabase();

            // The complement step above runs before this write, so rows reconciled with the
            // profile are already in place. Mode 0 and a null indexing list leave the decision on
            // indexing to the safety reference labels.
            if (!CallSetSelectDataInEntity(ref stIntelliUnitDataList, 0, false, null))
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                return false;
            }

            // 編集状態に設定
            ((IProjectData)GetProjectIF()).UnsavedStateFlag = true;

            return true;
        }



        /// <summary>
        /// プロジェクトのアイテムデータ部の読込
        /// プロジェクトデータをラベル取得してアイテムデータの状態を更新する。
        /// パート変更時の読み込みを想定している
        /// </summary>
        /// <param name="strPartName">
        /// 更新するアイテムデータのパート名を指定する。
        /// 空文字を渡すとすべてのパートに対する検索条件が追加される。
        /// </param>
        /// <returns>
        /// 読込成否
        /// </returns>
        public bool ReadAllPartData(string strPartName)
        {
            // An empty label and indexes of 0 are passed as they are, so the search covers every
            // label and channel of the part instead of a single row.
            return ExcuteReadLabelElementFromProjectData(strPartName, GetNullString(), 0, 0);
        }


        //! プロジェクトデータを取得する                         
        public bool ReadLabelElementFromProjectData(string strPartName, string strLabelName, UInt16 wChannelNum = 0, UInt16 wBlockNum = 0)
        {
            // Adds one to the zero-based channel and block so they match the entity's one-based
            // indexes. ReadAllPartData instead passes 0 directly, which the search treats as no
            // index.
            return ExcuteReadLabelElementFromProjectData(strPartName, strLabelName, wChannelNum + 1, wBlockNum + 1);
        }

        //! ユニットモジュールの取得
        private IIntelliUnitModule GetllIntelliUnitModuleElement()
        {
            // Returns the module cached by Initialize; each Call... helper checks it for null
            // before use.
            return m_EntityIF;
        }

        //! プロジェクトの測定条件データ配列を読み込み
        public bool ReadSpecialToolData(string strPartName, string strLabelName, ref List<string> szResultDataList)
        {
            IntelliParameterItemData uiItemData = new IntelliParameterItemData();
            List<IntelliParameterItemData> uiItemList = new List<IntelliParameterItemData>();
            List<ST_PARAMETER_GROUP> stCopyGroupLabelName = new List<ST_PARAMETER_GROUP>();

            // 測定条件データの取得
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>(); ;
            // Index 0 on both axes fetches every array position of the label.
            if (!CallGetSelectDataInEntity(strPartName, strLabelName, 0, 0, ref stRetIntelliUnitDataList))
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                return false;
            }

            // 取得したDB測定条件をUIの測定結果グループに反映
            foreach (IntelliUnitData IntelliData in stRetIntelliUnitDataList)
            {
                // Rows fill szResultDataList by their one-based X index, padding any gap with
                // empty strings. For example, with 1 entry and a row at X 4, iAddCount is 4 - (1 +
                // 1) = 2, so two blanks are added and then the data lands at index 3.
                if (szResultDataList.Count < IntelliData.stDataKey.nDataArrayIndexX)
                {
                    int iAddCount = IntelliData.stDataKey.nDataArrayIndexX - (szResultDataList.Count + 1);
                    for (int i = 0; i < iAddCount; i++)
                    {
                        szResultDataList.Add("");
                    }
                    szResultDataList.Add(IntelliData.strData);
                }
                else
                {
                    // A row whose X index is within the current count overwrites position X - 1.
                    // Because rows are placed by index, the order in which they arrive does not
                    // matter.
                    szResultDataList[IntelliData.stDataKey.nDataArrayIndexX - 1] = IntelliData.strData;
                }
            }

            return true;
        }

        //! 「測定条件ラベル群」のデフォルトチェック                
        public bool CheckSpecialToolDataDefault(string strPartName)
        {
            IntelliParameterItemData uiItemData = new IntelliParameterItemData();
            List<IntelliParameterItemData> uiItemList = new List<IntelliParameterItemData>();
            List<ST_PARAMETER_GROUP> stCopyGroupLabelName = new List<ST_PARAMETER_GROUP>();

            // 測定条件データの取得
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();
            // ラベル名を空文字設定し、同一パートのデータをすべて取得
            if (!CallGetSelectDataInEntity(strPartName, "", 0, 0, ref stRetIntelliUnitDataList))
            {
                // データが無ければ、デフォルトチェック不要
                return true;
            }

            // 取得したDB測定条件をデフォルトチェック
            foreach (IntelliUnitData IntelliData in stRetIntelliUnitDataList)
            {
                // The first row whose stored value differs from its stored default (ordinal
                // comparison) marks the part as non-default. An empty result, or the failed fetch
                // above, returns true.
                if (IntelliData.strData != IntelliData.strDataDefault)
                {
                    // 読み出し結果＝＞NG
                    return false;
                }
            }

            return true;
        }

        //! プロジェクトの測定条件データ配列を書き込み
        public bool WriteSpecialToolData(string strPartName, string strLabelName, List<string> szResultDataList)
        {
            IntelliParameterItemData uiItemData = new IntelliParameterItemData();
            List<IntelliParameterItemData> uiItemList = new List<IntelliParameterItemData>();
            List<ST_PARAMETER_GROUP> stCopyGroupLabelName = new List<ST_PARAMETER_GROUP>();

            // 入力データの作成 //
            List<IntelliUnitData> pInteliUnitDataList = new List<IntelliUnitData>();
            // 測定条件作成
            for (int index = 0; index < szResultDataList.Count; index++)
            {
                // Entry i maps to X = i + 1 and Y = 1. A non-empty entry becomes an upsert row
                // with an empty default and category 0; an empty entry deletes the stored row at
                // that position right away.
                if (!string.IsNullOrEmpty(szResultDataList[index]))  //文字列未設定になったら、データベースにも更新しない。
                {
                    IntelliUnitData uiSysConf = new IntelliUnitData(
                        szResultDataList[index],   //	strData
                        "",                     //	strDataDefault
                        "",                     //	strAssign
                        strPartName,            //	strPartLabel
                        strLabelName,           //	strLabel
                        (index + 1),            //	nDataArrayIndexX
                        1,                      //	nDataArrayIndexY
                        0,                      //	nDataSize
                        0,                      //	nParamGroup
                        0,                      //	nDataType
                        0,                      //	nby_Access
                        0);                     //	iCategoryID
                    pInteliUnitDataList.Add(uiSysConf);
                }
                else
                {
                    //未設定状態中で、保存する場合、データベースからもそのデータ削除。
                    IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey(
                            strPartName,            //	strPartLabel
                            strLabelName,           //	strLabel
                            (index + 1),            //	nDataArrayIndexX
                            1,                      //	nDataArrayIndexY
                            0,                      //	nRangeArrayIndexX
                            0);                     //	iCategoryID

                    // The deletion runs immediately, before the complement step and before the
                    // batch write of the remaining entries.
                    m_EntityIF.DeleteSelectData(stSearchDataKey);

                }
            }

            // DB更新前のフラッシュメモリからのIcs補完の実施
            UpdateEntityDatabase();

            // 測定条件設定
            if (!CallSetSelectDataInEntity(ref pInteliUnitDataList, 0, false, null))
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                return false;
            }

            // 編集状態に設定
            ((IProjectData)GetProjectIF()).UnsavedStateFlag = true;

            return true;
        }

        //! プロジェクトデータをラベル指定して更新する。
        //  プロジェクトデータが存在しなければ新規追加(指定インデックス)
        public bool CallSetSelectDataInEntity(ref List<IntelliUnitData> pInteliUnitDataList, byte mode,
            bool bDevData = false, List<IndexingData> pIndexingDataList = null)
        {
            // Upserts the rows with the given mode, then decides whether the module must recompute
            // its folder indexing data. Returns false when no module is cached or the entity
            // returns a non-zero code, and indexing never runs after a failed write.
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            // The quote doubling below replaces each row in the caller's list, so after the call
            // the caller holds the doubled text; for example "it's" becomes "it''s".
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }

            // Icsデータから、"'"を置き換え処理
            // シングルクォーテーションは２つ並べて文字列として認識させる。
            for (int index = 0; index < pInteliUnitDataList.Count; index++)
            {
                { var item = pInteliUnitDataList[index]; item.strData = pInteliUnitDataList[index].strData.Replace("'", "''"); pInteliUnitDataList[index] = item; }
            }

            // ユニットモジュールの該当データ取得
            iReturn = entityIF.SetSelectData(pInteliUnitDataList, mode);

            //正常取得以外はフォーマット設定の失敗
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }

            // Indexing is requested in one of two ways. Either pIndexingDataList is non-empty
            // (only its count is read here, not its contents), or, when the list is null, some
            // row's part and label match one of the safety reference labels.
            bool bCheckIndexingData = false;

            if (pIndexingDataList != null)
            {
                // A list that is non-null but empty, which WriteItemDataForAutoRef can pass, skips
                // both indexing and the safety-label scan.
                if (pIndexingDataList.Count != 0)
                {
                    bCheckIndexingData = true;
                }
            }
            else
            {
                List<Tuple<string, string>> itemCheckTargetList = new List<Tuple<string, string>>();

                // 安全通信プロトコルが設定されている場合のみ、参照I/O設定・参照CPU設定の選択によるインデックス設定を行う
                if (!string.IsNullOrEmpty(entityIF.GetSafetyProtocolVersion()))
                {
                    // These six BasicParam labels are checked only when the module reports a
                    // safety protocol version. Without one the list stays empty and this branch
                    // never triggers indexing.
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIOName"));
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIOAddress"));
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefIONum"));
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUName"));
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUAddress"));
                    itemCheckTargetList.Add(new Tuple<string, string>("BasicParam", "COMMON_P_SafetyRefCPUNum"));
                }

                // 対象ラベル、対象値にチェック対象のアイテムが含まれるかの確認する
                foreach (Tuple<string, string> itemPair in itemCheckTargetList)
                {
                    foreach (IntelliUnitData targetItem in pInteliUnitDataList)
                    {
                        // Stops at the first match, since one matching row among any number of
                        // rows is enough.
                        if ((itemPair.Item1 == targetItem.stDataKey.strPartLabel) && (itemPair.Item2 == targetItem.stDataKey.strLabel))
                        {
                            bCheckIndexingData = true;
                            break;
                        }
                    }
                    if (true == bCheckIndexingData)
                    {
                        break;
                    }
                }
            }
            // 各パラメータによって変化する選択値に合わせて更新を実施する。
            if (bCheckIndexingData)
            {
                // フォルダのインデックス設定
                entityIF.SetIndexingData();
            }
            return true;
        }

        /// <summary>
        /// Fetches with an all-default key and reports only whether the entity returned the success
        /// code; the rows themselves are discarded.
        /// </summary>
        public bool TestGetSelectDataAll()
        {
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey();
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();

            // ユニットモジュールの該当データ取得
            iReturn = entityIF.GetSelectData(ref stRetIntelliUnitDataList, stSearchDataKey);

            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a search key from part, label and one-based X and Y, where 0 means any position.
        /// The fetched list then replaces the caller's list.
        /// </summary>
        public bool CallGetSelectDataInEntity(string strPartName, string strLabelName,
                                              UInt16 wIndexX, UInt16 wIndexY,
                                              ref List<IntelliUnitData> stRetIntelliUnitDataList)
        {
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey();
            stSearchDataKey.nDataArrayIndexX = wIndexX;
            stSearchDataKey.nDataArrayIndexY = wIndexY;
            stSearchDataKey.strLabel = strLabelName;
            stSearchDataKey.strPartLabel = strPartName;

            // ユニットモジュールの該当データ取得
            List<IntelliUnitData> selectDataList = new List<IntelliUnitData>();
            iReturn = entityIF.GetSelectData(ref selectDataList, stSearchDataKey);
            // Assigned before the result check, so the caller's reference points at the fetched
            // list whether or not the call succeeded.
            stRetIntelliUnitDataList = selectDataList;
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Builds "IO:name type parent"; for example, a mounted unit at IO 0x20 named Unit1 gives
        /// "0020:Unit1 ", then the type string, a space and the folder title. It also updates
        /// m_iTopXY and m_szUnitName as side effects.
        /// </summary>
        public string GetWindowTitle(bool appendTitleMode = true)
        {
            string strWindowTitle = null;
            string strParameterData = null;

            // パラメータータイプの取得
            if (m_EntityIF.GetParameterType() == (UInt32)Parameter_Type.UnitParameter)
            {
                strParameterData = m_ResourceManager.GetString((GXW3StringID)StringID.IDS_COMMON_UNIT_PARAMETER);
            }
            else if (1 == (UInt32)m_EntityIF.GetParameterType())
            {
                // A parameter type value of 1 selects the enhance-parameter string; any type other
                // than unit parameter or 1 leaves the type text empty.
                strParameterData = m_ResourceManager.GetString((GXW3StringID)StringID.IDS_COMMON_ENHANCE_PARAMETER);
            }
            else
            {
                strParameterData = "";
            }

            // 空き／I/O初期値設定の取得
            string strIONumber = null;
            if (!m_EntityIF.GetSystemMounting())
            {
                strIONumber = m_ResourceManager.GetString((GXW3StringID)IDS_INTELLI_CIRCUIT_EMPTY);
                // 0xFFFF in m_iTopXY marks an unmounted unit, which shows the empty-slot resource
                // string instead of an IO number.
                m_ParameterData.m_iTopXY = 0xFFFF;
            }
            else
            {
                // Format X4 pads the IO number to four hex digits, e.g. 0x20 becomes "0020".
                strIONumber = m_EntityIF.GetIONo().ToString("X4");
                m_ParameterData.m_iTopXY = (int)m_EntityIF.GetIONo();
            }

            //データベースから取得したタイプの名称に変更する処理
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModuleFXV == this.m_EntityIF.Type)
            {
                // For this module type, the slot number right-aligned in two characters replaces
                // the IO number, and an IO value from 1 to 0xFE adds a bracketed suffix.
                string strIOSlot = string.Empty;
                string POSITION_FORMAT = "[U{0:X2}]";
                string POSITION_SFORMAT = "[U{0:X1}]";
                strIONumber = string.Format("{0,2}", this.m_EntityIF.GetSlotNo());
                uint iSlot = this.m_EntityIF.GetIONo();
                if (iSlot > 0 && iSlot < 0xff)
                {
                    // Values 0xA to 0xF use two hex digits and all others use X1, which still
                    // prints every digit. Slot 3 with IO 0x0B gives " 3[U0B]", IO 5 gives "
                    // 3[U5]", and IO 0x12 gives " 3[U12]".
                    strIOSlot = (iSlot >= 0xA && iSlot <= 0xF) ? string.Format(POSITION_FORMAT, iSlot) : string.Format(POSITION_SFORMAT, iSlot);
                }

                strWindowTitle = strIONumber + strIOSlot + ":" + m_EntityIF.GetUnitName() + " " + strParameterData;
            }
            else
            {
                strWindowTitle = strIONumber + ":" + m_EntityIF.GetUnitName() + " " + strParameterData;
            }

            //スタンドアロンの場合は共通タイトルがくっつかないようにする
            if (appendTitleMode)
            {
                strWindowTitle += " ";
                strWindowTitle += m_ParentEntityIF.Title;
            }

            // Refreshes the unit name in the parameter data each time a title is built.
            m_ParameterData.m_szUnitName = m_EntityIF.GetUnitName();
            return strWindowTitle;
        }

        //! 文字列にヌルが代入されていたら、空白文字列に置き換える                     
        private string ConvertNullToString(string strSrc)
        {
            // Maps null to the empty string; every other string, including an empty one, passes
            // through unchanged.
            if (strSrc == null)
            {
                return GetNullString();
            }
            return strSrc;
        }

        /// <summary>
        /// Reads all DeviceInfo rows and pushes the refresh mode, group, group number and group XY
        /// into the AutoRefresh UI items. Values missing from the rows keep the defaults set below:
        /// mode 1, group and XY from IntelliUnitModuleDef helpers, and an empty group number. A
        /// failed fetch throws IntelliModuleSystemException(5).
        /// </summary>
        public void ReadItemDataForAutoRefUI()
        {
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>(); ;
            int iReturn = 0;

            int iRefreshTypeUI = 1;
            string strRefreshGroup = IntelliUnitModuleDef.DeviceInfoTableInfo.RefreshModeValueForUnitLabel();
            string strRefreshGroupNo = "";
            string strRefreshGroupXY = IntelliUnitModuleDef.DeviceInfoTableInfo.RefreshGroupXYValueForSameBuffer();
            IHWInfoProvider providHardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out providHardwareInfo);
            // Only a result of 1 from this hardware-info query enables the range and consistency
            // handling of the group number further down.
            int isRefreshGroupNoSupport = providHardwareInfo.GetSupportInfo(1, 11600);

            IntelliParameterItemData pRefreshMode = null;

            // DeviceInfoパートでAutoRefreshのEntityデータは複数個格納することがあるので、
            // UIで使用されるEntityデータをBasicParameterを扱うのと共通のやり方でデータを取得する(=DeviceInfoでデータを取得すると正しく取得できない)

            // ラベル名を空文字設定し、DeviceInfoパートのデータをすべて取得
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey("DeviceInfo", "", 0, 0, 0, 0);

            iReturn = m_EntityIF.GetSelectData(ref stIntelliUnitDataList, stSearchDataKey);

            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new IntelliModuleSystemException(5);
            }

            //対象のパラメータだけ更新する。
            foreach (IntelliUnitData itemData in stIntelliUnitDataList)
            {
                if ("_RefreshMode" == itemData.stDataKey.strLabel)
                {
                    // When several rows share a label, the last one read wins. If _RefreshMode
                    // does not parse, TryParse sets iRefreshTypeUI to 0, not to the default of 1.
                    Int32.TryParse(itemData.strData, out iRefreshTypeUI);
                }
                if ("_RefreshGroup" == itemData.stDataKey.strLabel)
                {
                    strRefreshGroup = itemData.strData;
                }
                if ("_RefreshGroupNo" == itemData.stDataKey.strLabel)
                {
                    strRefreshGroupNo = itemData.strData;
                }
                if (IntelliUnitModuleDef.DeviceInfoTableInfo.LabelNameOfRefreshGroupXY() == itemData.stDataKey.strLabel)
                {
                    strRefreshGroupXY = itemData.strData;
                }
            }

            // The refresh type goes to the UI data object rather than to an item;
            // WriteAutoRefreshTypeData writes it back.
            m_ParameterData.GetAutoRefreshUIData().SetRefreshType(iRefreshTypeUI);

            // Each of the three blocks copies one value into every channel of its item and links
            // each channel to the entity. A label missing from the profile is skipped.
            if (true == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroup", ref pRefreshMode))
            {
                if (null != pRefreshMode)
                {
                    for (int channel = 0; channel < pRefreshMode.GetChannelDataCount(); channel++)
                    {
                        pRefreshMode.SetParameterData(channel, strRefreshGroup);
                        pRefreshMode.SetLinkEntityItem(channel);
                    }
                }
            }
            if (true == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroupNo", ref pRefreshMode))
            {
                if (null != pRefreshMode)
                {
                    for (int channel = 0; channel < pRefreshMode.GetChannelDataCount(); channel++)
                    {
                        // ユニットの種類によって保持値の出力の設定を行わないといけないが、プロジェクト側の設定を現時点では容量的に持たせられないため
                        // G+unitではRefreshGroupとRefreshGroupNoを同じアイテムとして記憶させ、同じラベル内に記憶することによりRefreshGroupNoの小番を廃止する
                        if (1 == isRefreshGroupNoSupport)
                        {
                            // Two rules apply in order. First, a group number outside the item's
                            // range is replaced by the channel default. Second, a group of "0"
                            // with a number of "0" also takes the default. So group "0", number
                            // "0", default "1" gives "1", while group "2" with number "0" keeps
                            // "0" when "0" is in range.
                            UVALUE ret = new UVALUE("");
                            pRefreshMode.GetDefaultValue(channel, ref ret);
                            // 表示不可のデフォルト値は上書きするが、表示可能な値だった場合
                            //　且つ、強制同期設定していない状態で下記固有の処理をした場合、 RefreshGroup＝０なのに、RefreshGroupNoがデフォルト値でない という齟齬が起きる為
                            // 下記の用に追加の条件を入れている。
                            strRefreshGroupNo = (pRefreshMode.IsRangeValueString(channel, strRefreshGroupNo))
                                                 ? strRefreshGroupNo : ret.Getstring();
                            strRefreshGroupNo = ((strRefreshGroup.Equals("0")) && (strRefreshGroupNo.Equals("0")))
                                                 ? ret.Getstring() : strRefreshGroupNo;
                        }
                        // Without that support, the number read from the rows is stored unchanged.
                        pRefreshMode.SetParameterData(channel, strRefreshGroupNo);
                        pRefreshMode.SetLinkEntityItem(channel);
                    }

                }
            }
            if (true == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", IntelliUnitModuleDef.DeviceInfoTableInfo.LabelNameOfRefreshGroupXY(), ref pRefreshMode))
            {
                if (null != pRefreshMode)
                {
                    for (int channel = 0; channel < pRefreshMode.GetChannelDataCount(); channel++)
                    {
                        pRefreshMode.SetParameterData(channel, strRefreshGroupXY);
                        pRefreshMode.SetLinkEntityItem(channel);
                    }

                }
            }
        }

        //アイテムデータを直接指定して取得
        public void ReadIntelliUnitData(IntelliUnitDataKey selectKey, ref List<IntelliUnitData> dataList)
        {
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
            int iReturn = 0;

            // Fills the caller's list directly through the ref parameter and throws
            // IntelliModuleSystemException(5) on a non-zero code instead of returning false.
            iReturn = m_EntityIF.GetSelectData(ref dataList, selectKey);

            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new IntelliModuleSystemException(5);
            }
        }

        /// <summary>
        /// AutoRefreshページ上の、リフレッシュタイプのみEntityの書き込み処理を行う
        /// </summary>
        public void WriteAutoRefreshTypeData()
        {
            // Writes a single DeviceInfo/_RefreshMode row at X 1, Y 1 straight to the entity.
            // Unlike WriteItemData, this path does no quote doubling, no complement step, no
            // indexing and sets no unsaved flag.
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
            IntelliUnitData dataDB = new IntelliUnitData();
            // リフレッシュタイプのデータキー値を代入する。
            dataDB.stDataKey.strPartLabel = "DeviceInfo";
            dataDB.stDataKey.strLabel = "_RefreshMode";
            dataDB.stDataKey.nDataArrayIndexX = 1;
            dataDB.stDataKey.nDataArrayIndexY = 1;

            dataDB.strData = m_ParameterData.GetAutoRefreshUIData().GetRefreshType().ToString();
            // カテゴリ代入の後はリストに入れる。
            stIntelliUnitDataList.Add(dataDB);

            int iReturn = m_EntityIF.SetSelectData(stIntelliUnitDataList, 0);

            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new IntelliModuleSystemException(5);
            }
            return;
        }

        /// <summary>
        /// AutoRefresh用のEntityデータを取得する。
        /// 取得結果はリフレッシュグループ順でソートされる。
        /// </summary>
        /// <returns>AutoRef用のEnittyデータ配列</returns>
        public IntelliUnitData[] ReadAutoRefParamBlockData()
        {
            // Later calls return the cached sorted array. Initialize and a successful
            // UpdateEntityDatabase reset the cache to null, so the next call queries again. All
            // callers share this one array instance.
            if (m_AutoRefParamBlockDataList != null)
            {
                return m_AutoRefParamBlockDataList;
            }

            // An empty part and label with zero indexes select every row, and the method type
            // picks out the AutoRefresh rows.
            IntelliUnitDataKey stSearctDataKey = new IntelliUnitDataKey("", "", 0, 0, 0, 0);
            List<IntelliUnitData> itemModeDataList = new List<IntelliUnitData>();
            List<IntelliUnitData> returnDataList = new List<IntelliUnitData>();

            int iReturn = m_EntityIF.GetSelectDataByMethodType(stSearctDataKey, IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef(), ref itemModeDataList);
            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new IntelliModuleSystemException(5);
            }
            returnDataList.AddRange(itemModeDataList);

            // 強制同期設定が有効の場合、強制同期設定データの配列を取得
            if (GetSynchroSettingStatus())
            {
                // Synchro-refresh rows are added only while the module reports the synchro setting
                // as enabled, and they follow the AutoRefresh rows before sorting.
                iReturn = m_EntityIF.GetSelectDataByMethodType(stSearctDataKey, IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForSynchroRefresh(), ref itemModeDataList);
                if (iReturn != SucessOnEntityAccess)
                {
                    // データ取得したものをエンティティメソッドに渡し、取得失敗
                    throw new IntelliModuleSystemException(5);
                }
                returnDataList.AddRange(itemModeDataList);
            }

            // キャッシュ更新し次回以降キャッシュを返すようにする。
            m_AutoRefParamBlockDataList = returnDataList.ToArray();

            // ソート(決められたRefreshGroup順にしないとAutoRefreshUIで表示と正しく紐付かず、紐づけがずれたデータで取得したEntityデータが描画されてしまうため)
            IntelliAutoRefDataComparer autoRefComparer = new IntelliAutoRefDataComparer();
            // The sort runs in place on the array already stored as the cache, so the cache holds
            // the sorted order. The comparer needs a device manager built for the current PC
            // series.
            IntelliModuleDeviceManager deviceManager = new IntelliModuleDeviceManager(GetPcSeriesID());
            autoRefComparer.Initialize(deviceManager);
            // Array.Sort is not stable, so rows with equal device numbers can come out in any
            // order.
            Array.Sort(m_AutoRefParamBlockDataList, autoRefComparer);
            autoRefComparer.Terminate();

            return m_AutoRefParamBlockDataList;
        }


        // 指定テーブルの存在確認
        public bool CallIsExistTableInEntity(String tableName)
        {
            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }

            // Passes the table name straight to the module; also returns false when no module is
            // cached.
            return entityIF.IsExistTable(tableName);
        }

        //アイテムデータを直接指定して取得
        public bool WriteItemDataForAutoRef()
        {
            // Rebuilds every stored AutoRefresh and synchro-refresh row from the profile items,
            // records the old values that change, and writes everything together with that
            // indexing data. Returns false, with nothing written, when the AutoRefresh item lookup
            // fails or a matched item has no default.
            Dictionary<string, bool> dicTableSurface = new Dictionary<string, bool>();
            List<IntelliParameterItemData> itemList = new List<IntelliParameterItemData>();
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
            List<IndexingData> pIndexingDataList = new List<IndexingData>();

            // データ変更前にフラッシュメモリからDB更新
            UpdateEntityDatabase();

            // 今回の書き込みによって変更の可能性がある=現在登録されているAutoRefのテーブルを取得
            IntelliUnitDataKey stSearctDataKey = new IntelliUnitDataKey();
            stSearctDataKey.nDataArrayIndexX = (UInt16)IndexKeyNothing;
            stSearctDataKey.nDataArrayIndexY = (UInt16)IndexKeyNothing;
            stSearctDataKey.strLabel = GetNullString();
            stSearctDataKey.strPartLabel = GetNullString();

            List<IntelliUnitData> itemModeDataList = new List<IntelliUnitData>();

            // Both tables are fetched whatever the synchro setting is, unlike
            // ReadAutoRefParamBlockData, which adds synchro rows only when the setting is enabled.
            GetllIntelliUnitModuleElement().GetSelectDataByMethodType(stSearctDataKey,
                                                                      IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef(),
                                                                      ref itemModeDataList);
            stIntelliUnitDataList.AddRange(itemModeDataList);

            // 強制同期設定のテーブルを取得
            GetllIntelliUnitModuleElement().GetSelectDataByMethodType(stSearctDataKey,
                                                                      IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForSynchroRefresh(),
                                                                      ref itemModeDataList);
            stIntelliUnitDataList.AddRange(itemModeDataList);

            // PF上のAutoRef情報をItemに設定し、Entityへ書き込む。
            // 今回存在していないデータは今後の書き込みからも削除される
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", itemList))
            {
                return false;
            }

            // AutoRefの持つデータは、デバイスが割り当てれらる。
            foreach (IntelliParameterItemData itemData in itemList)
            {
                for (int i = 0; i < stIntelliUnitDataList.Count; i++)
                {
                    // DBから取得したデータがPF内のラベル名データと一致した場合
                    if (itemData.GetLabelName() == stIntelliUnitDataList[i].stDataKey.strLabel)
                    {
                        string sVal = null;
                        UVALUE val = null;

                        // アイテムデータのチャンネル数を超えた箇所は参照しない
                        // ※ジャーニーデータの方が最新かもしれないが、プロジェクトデータはキャラクタ型のため参照した時点でUINT変換せざる負えないため
                        //     対象外とした。
                        if (itemData.GetChannelDataCount() >= stIntelliUnitDataList[i].stDataKey.nDataArrayIndexX)
                        {
                            // PFから値、デフォルト値を取得
                            itemData.GetParameterData(stIntelliUnitDataList[i].stDataKey.nDataArrayIndexX - 1, ref sVal);
                            itemData.GetDefaultValue(stIntelliUnitDataList[i].stDataKey.nDataArrayIndexX - 1, ref val);

                            // PF設定値がDB値と異なる場合はIndexingUpdateにて差分吸収を実施する
                            // DB値と異なる場合は書き込みによって差分があるPFの値をインデックスデータに登録する
                            if (stIntelliUnitDataList[i].strData != sVal)
                            {
                                pIndexingDataList.Add(new IndexingData(stIntelliUnitDataList[i].stDataKey.strPartLabel,
                                                                       stIntelliUnitDataList[i].stDataKey.strLabel,
                                                                       stIntelliUnitDataList[i].strData,
                                                                       stIntelliUnitDataList[i].stDataKey.nDataArrayIndexX));
                            }

                            // PF値をDBに登録
                            { var item = stIntelliUnitDataList[i]; item.strData = sVal; stIntelliUnitDataList[i] = item; }

                            // A missing default returns false before any write, even though
                            // earlier rows in the local list were already changed.
                            if (null == val)
                            {
                                return false;
                            }
                            { var item = stIntelliUnitDataList[i]; item.strDataDefault = val.Getstring(); stIntelliUnitDataList[i] = item; }
                            //書き込むデータにカテゴリIDも入れる。
                            { var item = stIntelliUnitDataList[i]; item.stDataKey.iCategoryID = (int)itemData.m_dwCategoryID; stIntelliUnitDataList[i] = item; }
                        }
                    }
                }
            }

            // ラベル登録先テーブル群でのArrayIndexを設定したらAutoRefデバイス情報の変更検知を走らす
            // SetSelectDataでPFのAutoRefが全て登録されるので、ArrayIndex変更が起きない時でも常に登録を行う
            bool bForceCheckState = true;
            // この中で、指定のパートのデータを更新
            return CallSetSelectDataInEntity(ref stIntelliUnitDataList, 0, bForceCheckState, pIndexingDataList);
        }
        /// <summary>
        /// AutoRefリフレッシュグループ昇順ソート用IComparer
        /// </summary>
        public class IntelliAutoRefDataComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Set by Initialize before sorting. Compare uses it to resolve each row's strAssign
            /// into device details, so Compare must not run before Initialize.
            /// </summary>
            private IntelliModuleDeviceManager m_DeviceManager;
            public void Initialize(IntelliModuleDeviceManager deviceManager)
            {
                m_DeviceManager = deviceManager;
            }
            /// <summary>
            /// Orders rows by the device number resolved from strAssign, ascending; numbers 100 and
            /// 40 give 60, which places x after y. Only the number is compared, not the device
            /// symbol.
            /// </summary>
            int System.Collections.IComparer.Compare(Object xPrjData, Object yPrjData)
            {
                IntelliUnitData x = (IntelliUnitData)xPrjData;
                IntelliUnitData y = (IntelliUnitData)yPrjData;
                ST_INTELLI_DEVICE_DETAIL_INFO detailInfoX = new ST_INTELLI_DEVICE_DETAIL_INFO();
                ST_INTELLI_DEVICE_DETAIL_INFO detailInfoY = new ST_INTELLI_DEVICE_DETAIL_INFO();
                detailInfoX = m_DeviceManager.GetIntelliBufferMemoryDetailInfo(x.strAssign);
                detailInfoY = m_DeviceManager.GetIntelliBufferMemoryDetailInfo(y.strAssign);
                return (int)detailInfoX.ullDeviceNo - (int)detailInfoY.ullDeviceNo;
            }

            /// <summary>
            /// Does nothing; it is called after sorting to pair with Initialize.
            /// </summary>
            public void Terminate()
            {
            }
        }

        //! PCのシステムプロパティを読み込む                           
        public void LoadPcSeriesID()
        {
            // Throws when the Project root is missing; otherwise takes the PC series of the first
            // Project element found under the root.
            IRoot rootIF = new EntityProvider().FindRoot("Project");
            if (rootIF == null)
            {
                // 探し出せなかった場合は、エラーを発生する
                throw new Gxw3SystemException();
            }
            // Projectのタイプを検索
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject pItemObserver = null;
            // The loop breaks on its first pass, so only ppArray[0] is used.
            IElement[] ppArray = rootIF.FindDescendants(Types.Project);
            for (int iNest = 0; iNest < ppArray.Length; ++iNest)
            {
                pItemObserver = (IProject)ppArray[iNest];
                break;
            }

            //PCシリーズを設定
            m_iPCSeries = pItemObserver.PCSeries;
        }

        /// <summary>
        /// Returns the series loaded by LoadPcSeriesID, which stays 0 until Initialize has run.
        /// </summary>
        public int GetPcSeriesID()
        {
            return m_iPCSeries;
        }

        //! ジャーニーデータ(ラッチあり)がラッチ対象かどうかをチェック
        public bool CheckLatchTarget()
        {
            // ラッチあり型式はラッチ無し型式と構成が異なるため
            // アンラッチトップグループ不要
            return true;
        }

        //! ラベルデータがラッチデータかどうかをチェック
        public bool CheckTargetDataForLatchData(string szUnitLabelName)
        {

            // ラッチあり型式はラッチ無し型式と構成が異なるため
            // 常にセット
            return true;
        }


        //! ラベルデータが汎用機が参加するラベルかどうかをチェック

        public bool CheckUnitLabelInstance(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData GlobalLabelData,
                                           string szUnitLabelName)
        {
            // ラッチ型式あり型式はラッチ無し型式と構成が異なるため
            // 00に対する処理は無い
            return true;

        }

        //! ラベルデータがラッチデータである旨の属性をセット              
        public bool SetGlobalLabelClass(bool bLatchFlg)
        {

            // ラッチ型式あり型式はラッチ無し型式と構成が異なるため
            // 00setに対する処理は無い
            return true;
        }

        //! プロジェクトのアイテムデータをデフォルト値に更新する                         
        public bool SetDefautData(IntelliParameterItemData writeData, Byte opt)
        {

            // Wraps the single item in a list and passes opt through to SetDefaultData.
            List<IntelliParameterItemData> writeItemList = new List<IntelliParameterItemData>();
            writeItemList.Add(writeData);

            return SetDefaultData(writeItemList, opt);
        }

        //! プロジェクトの複数のアイテムデータをデフォルト値に更新する                         
        public bool SetDefaultData(List<IntelliParameterItemData> writeDataList, byte opt)
        {

            // Collects rows for displayed items that pass the editor filter and writes them, with
            // opt as the entity mode. UpdateEntityDatabase calls this with 2 after a successful
            // database update. An item with a missing part or label aborts with false before any
            // write.
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();

            // ユニットモジュールの該当データ取得
            UVALUE uDefault = new UVALUE("");
            foreach (IntelliParameterItemData itemData in writeDataList)
            {
                // エディタ種別が指定されている場合は対象エディタのアイテムのみとする
                if (m_dwEditorType == 1 && itemData.dwEditorTypeID != 1 && itemData.dwEditorTypeID != 2)
                {
                    continue;
                }
                // Items hidden from display are skipped entirely.
                if (itemData.GetDisplayFlag())   // 表示可だけ対象とする
                {
                    if (!AddUpdateDataForDefautValue(itemData, stIntelliUnitDataList))
                    {
                        return false;
                    }
                }
            }

            // This call passes no indexing list, so the safety-label check decides whether
            // indexing runs.
            return CallSetSelectDataInEntity(ref stIntelliUnitDataList, opt);
        }

        //! プロジェクトのアイテムデータをデフォルトに更新するためのデータを生成し、
        public bool AddUpdateDataForDefautValue(IntelliParameterItemData itemData, List<IntelliUnitData> stDataList)
        {
            // Adds one row per non-empty channel value, carrying the current value and the channel
            // default at X = channel + 1 and Y = 1. Items with no category name, or nested deeper
            // than one category level, are skipped as groups and count as success.
            UVALUE uDefault = new UVALUE("");

            //グループは除外
            if (string.IsNullOrEmpty(itemData.GetCategoryName()) || (1 < itemData.GetCategoryHierarchyNameList().Count))
            {
                return true;
            }

            int iDataCnt = itemData.GetChannelDataCount();
            for (int iCntItem = 0; iCntItem < iDataCnt; iCntItem++)
            {
                IntelliUnitData stUpdateData = new IntelliUnitData();
                // PFのデータ構造からプロジェクトのデータ構造の値を取得               
                string sVal = null;
                itemData.GetParameterData(iCntItem, ref sVal);
                // Empty channel values are skipped, so those positions get no row in this batch.
                if (!string.IsNullOrEmpty(sVal))
                {
                    stUpdateData.strData = sVal;
                    // プロジェクトのデータ構造の特定の値に、PFのデータ構造の値を設定
                    if (string.IsNullOrEmpty(itemData.GetPartLabel()))
                    {
                        return false;
                    }
                    stUpdateData.stDataKey.strPartLabel = itemData.GetPartLabel();
                    if (string.IsNullOrEmpty(itemData.GetLabelName()))
                    {
                        return false;
                    }
                    stUpdateData.stDataKey.strLabel = itemData.GetLabelName();
                    //書き込むデータにカテゴリIDも入れる。
                    stUpdateData.stDataKey.iCategoryID = (int)itemData.m_dwCategoryID;
                    // A default that comes back null is stored as the empty string.
                    itemData.GetDefaultValue(iCntItem, ref uDefault);
                    if (null != uDefault)
                    {
                        stUpdateData.strDataDefault = uDefault.Getstring();
                    }
                    else
                    {
                        stUpdateData.strDataDefault = "";
                    }
                    // With OffsetToProjectData 1 and DataArrayIndexY_Default 1, channel 0 maps to
                    // X 1, Y 1 and channel 2 maps to X 3, Y 1.
                    stUpdateData.stDataKey.nDataArrayIndexX = iCntItem + OffsetToProjectData;
                    stUpdateData.stDataKey.nDataArrayIndexY = DataArrayIndexY_Default;
                    stDataList.Add(stUpdateData);
                }
            }

            return true;
        }

        //! 複数のアイテムデータを指定チャンネルで書き込む
        public void WriteItemDataList(List<IntelliParameterItemData> itemDataList, int channelAxis)
        {
            // Writes each item's channelAxis channel at Y 0 (stored as Y 1) through WriteItemData,
            // so every item gets its own complement check, write and unsaved flag. The first
            // failure throws ApplicationException(5), and items written before it stay written.
            foreach (IntelliParameterItemData itemData in itemDataList)
            {
                if (!WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (UInt16)channelAxis, 0))
                {
                    throw new ApplicationException(5);
                }
            }
        }

        //! プロジェクトの範囲データを更新する
        public bool CallSetSelectRangeDataInEntity(ref List<IntelliRangeData> pInteliRangeDataList, byte mode)
        {
            // Writes the range rows as given, with the given mode; unlike the data writes, no
            // quote doubling or indexing applies.
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }

            iReturn = entityIF.SetSelectRangeData(pInteliRangeDataList, mode);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! 複数のアイテムデータの範囲データを削除する
        public bool DeleteRangeDataInPrjData(List<IntelliParameterItemData> deleteDataList)
        {
            // Deletes range rows channel by channel and stops with false at the first failed
            // delete; deletions made before it remain.
            foreach (IntelliParameterItemData itemData in deleteDataList)
            {
                for (int i = 0, iCount = itemData.GetChannelDataCount(); i < iCount; i++)
                {
                    if (!DeleteRangeDataInPrjData(itemData, i))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //! アイテムデータの指定チャンネルの範囲データを削除する
        public bool DeleteRangeDataInPrjData(IntelliParameterItemData itemData, int iIndexX)
        {
            int iReturn = 0;
            // The key carries part, label and iIndexX as given, with Y, range index and category
            // all 0.
            IntelliUnitDataKey stDataKey = new IntelliUnitDataKey(itemData.GetPartLabel(), itemData.GetLabelName(), iIndexX, 0, 0, 0);

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                return false;
            }

            iReturn = entityIF.DeleteSelectRangeData(stDataKey);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! 検索キーに該当する範囲データを削除する
        public bool CallGetSelectRangeDataInEntity(IntelliUnitDataKey stSearchDataKey)
        {
            // Despite its name, this deletes the range rows matching the key. SetRangeDataList
            // calls it with an all-default key.
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                return false;
            }

            iReturn = entityIF.DeleteSelectRangeData(stSearchDataKey);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! デフォルト値以外のデータを取得する
        public bool CallGetSelectUnDefaultDataInEntity(IntelliUnitDataKey stSearchDataKey)
        {
            // Reports only whether the entity query succeeded and discards the rows found;
            // IsExistUnDefaultData reports whether any such rows exist.
            int iReturn = 0;
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                return false;
            }

            iReturn = entityIF.GetSelectUnDefaultData(ref stRetIntelliUnitDataList, stSearchDataKey);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! 範囲外のデータを取得する
        public bool CallGetSelectOutOfRangeDataInEntity(IntelliUnitDataKey stSearchDataKey)
        {
            // Works like CallGetSelectUnDefaultDataInEntity, but for rows outside their ranges;
            // the rows found are discarded.
            int iReturn = 0;
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                return false;
            }

            iReturn = entityIF.GetSelectOutOfRangeData(ref stRetIntelliUnitDataList, stSearchDataKey);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! デフォルト値以外のデータが存在するか
        public bool IsExistUnDefaultData(string partLabel, UInt16 wCategoryID)
        {
            // Searches by part and category only, and decides the result by the row count; a query
            // that leaves the list empty gives false.
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey();

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            stSearchDataKey.strPartLabel = partLabel;
            stSearchDataKey.iCategoryID = (int)wCategoryID;
            entityIF.GetSelectUnDefaultData(ref stRetIntelliUnitDataList, stSearchDataKey);

            if (0 < stRetIntelliUnitDataList.Count())
            {
                return true;
            }
            return false;
        }

        //! 範囲外のデータが存在するか
        public bool IsExistOutOfRangeData(string partLabel, UInt16 wCategoryID)
        {
            // Same search as IsExistUnDefaultData, but for rows whose values lie outside their
            // ranges.
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey();

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            stSearchDataKey.strPartLabel = partLabel;
            stSearchDataKey.iCategoryID = (int)wCategoryID;
            entityIF.GetSelectOutOfRangeData(ref stRetIntelliUnitDataList, stSearchDataKey);

            if (0 < stRetIntelliUnitDataList.Count())
            {
                return true;
            }
            return false;
        }

        //! 範囲データをすべて削除して再設定する
        public void ResetRangeData(List<IntelliParameterItemData> writeDataList)
        {
            // Deletes every range row using an empty key and throws ApplicationException(5) on
            // failure. It then rebuilds the ranges for writeDataList with opt 1, which issues its
            // own delete before writing.
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey("", "", 0, 0, 0, 0);

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                throw new ApplicationException(5);
            }

            if (SucessOnEntityAccess != entityIF.DeleteSelectRangeData(stSearchDataKey))
            {
                throw new ApplicationException(5);
            }

            SetRangeDataList(writeDataList, 1);
        }

        //! アイテムデータの範囲データを設定する
        public void SetRangeData(IntelliParameterItemData writeData, byte opt)
        {
            // Wraps the single item in a list and passes opt through to SetRangeDataList.
            List<IntelliParameterItemData> writeItemList = new List<IntelliParameterItemData>();
            writeItemList.Add(writeData);

            SetRangeDataList(writeItemList, opt);
        }

        //! 複数のアイテムデータの範囲データを設定する
        public void SetRangeDataList(List<IntelliParameterItemData> writeDataList, byte opt)
        {
            // With opt 1, range rows matching a default key are deleted first, and the result of
            // that delete does not stop the write. Any other opt writes without deleting.
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey();
            if (1 == opt)
            {
                // 既存の範囲データを削除
                CallGetSelectRangeDataInEntity(stSearchDataKey);
            }

            List<IntelliRangeData> stRangeDataList = new List<IntelliRangeData>();
            foreach (IntelliParameterItemData itemData in writeDataList)
            {
                // エディタ種別が指定されている場合は対象エディタのアイテムのみとする
                if (m_dwEditorType == 1 && itemData.dwEditorTypeID != 1)
                {
                    // With editor type 1, only items of editor type 1 are kept, a narrower filter
                    // than SetDefaultData's 1-or-2.
                    continue;
                }
                if (!AddUpdateDataForRangeValue(itemData, stRangeDataList))
                {
                    // A missing part or label throws ApplicationException(6); a failed entity
                    // write below throws ApplicationException(5).
                    throw new ApplicationException(6);
                }
            }

            if (!CallSetSelectRangeDataInEntity(ref stRangeDataList, opt))
            {
                throw new ApplicationException(5);
            }
        }

        //! アイテムデータの範囲値を更新するためのデータを生成する
        private bool AddUpdateDataForRangeValue(IntelliParameterItemData itemData, List<IntelliRangeData> stRangeDataList)
        {
            //グループは除外
            if (string.IsNullOrEmpty(itemData.GetCategoryName()) || (1 < itemData.GetCategoryHierarchyNameList().Count))
            {
                return true;
            }

            // Builds range rows for each writable channel: one row per reference-adjusted range
            // and, outside SEPARATE parts, one row per combo-box value, all keyed at X = channel +
            // 1.
            int iDataCnt = itemData.GetChannelDataCount();
            List<ST_RANGE> rangeList = new List<ST_RANGE>();
            for (int iCntItem = 0; iCntItem < iDataCnt; iCntItem++)
            {
                AccessAuthority emAccess = AccessAuthority.Access_NA;
                itemData.GetAccessAuthority(iCntItem, ref emAccess);
                // 読み取り専用と未設定は対象外
                if (AccessAuthority.Access_Read == emAccess || 0 == (int)emAccess)
                {
                    // Read-only channels and channels whose access value is 0 contribute no rows.
                    continue;
                }

                IntelliRangeData stUpdateData = new IntelliRangeData();
                itemData.GetRangeValue(iCntItem, ref rangeList);
                List<ST_COMBOBOX> comboList = new List<ST_COMBOBOX>();
                itemData.GetComboBox(iCntItem, ref comboList);

                // 範囲値もコンボボックスも無い場合は対象外
                if (rangeList.Count < 1 && comboList.Count < 1)
                {
                    // A channel with neither ranges nor combo entries is skipped, so its part and
                    // label are never checked.
                    continue;
                }

                if (string.IsNullOrEmpty(itemData.GetPartLabel()))
                {
                    return false;
                }
                stUpdateData.stDataKey.strPartLabel = itemData.GetPartLabel();
                if (string.IsNullOrEmpty(itemData.GetLabelName()))
                {
                    return false;
                }
                stUpdateData.stDataKey.strLabel = itemData.GetLabelName();
                stUpdateData.stDataKey.nDataArrayIndexX = iCntItem + OffsetToProjectData;
                stUpdateData.stDataKey.nDataArrayIndexY = DataArrayIndexY_Default;

                // 参照範囲を含めた範囲値を登録
                List<ST_RANGE> includeRangeList = new List<ST_RANGE>();
                // The ParameterChecker expands the raw ranges with reference ranges; only entries
                // for which it returns a min and max become rows.
                m_ParameterChecker.IncludeReferenceRange(itemData.GetPartLabel(), iCntItem, rangeList, ref includeRangeList);
                for (int iRange = 0; iRange < includeRangeList.Count; iRange++)
                {
                    IntelliRangeData stRangeData = new IntelliRangeData();
                    stRangeData.stDataKey.strLabel = stUpdateData.stDataKey.strLabel;
                    stRangeData.stDataKey.strPartLabel = stUpdateData.stDataKey.strPartLabel;
                    stRangeData.stDataKey.nDataArrayIndexX = stUpdateData.stDataKey.nDataArrayIndexX;
                    stRangeData.stDataKey.nDataArrayIndexY = stUpdateData.stDataKey.nDataArrayIndexY;
                    stRangeData.stDataKey.iCategoryID = stUpdateData.stDataKey.iCategoryID;
                    long llMax = 0;
                    long llMin = 0;
                    if (m_ParameterChecker.GetReferenceRangeData(itemData.GetPartLabel(), iCntItem, includeRangeList[iRange], ref llMax, ref llMin))
                    {
                        stRangeData.ullMin = (ulong)llMin;
                        stRangeData.ullMax = (ulong)llMax;
                        // Y numbers the ranges from 1 to n, and iRangeArrayIndexX holds n. For
                        // example, two included ranges give rows at Y 1 and Y 2, each with count
                        // 2; if the lookup fails for one, its Y position is simply absent.
                        stRangeData.stDataKey.nDataArrayIndexY = iRange + 1;
                        stRangeData.stDataKey.iRangeArrayIndexX = includeRangeList.Count;
                        stRangeDataList.Add(stRangeData);
                    }
                }

                // 個別設定パート以外はコンボボックスの選択値を登録
                if (!itemData.GetPartLabel().StartsWith("SEPARATE", StringComparison.Ordinal))
                {
                    for (int iCombo = 0; iCombo < comboList.Count; iCombo++)
                    {
                        IntelliRangeData stComboData = new IntelliRangeData();
                        stComboData.stDataKey.strLabel = stUpdateData.stDataKey.strLabel;
                        stComboData.stDataKey.strPartLabel = stUpdateData.stDataKey.strPartLabel;
                        stComboData.stDataKey.nDataArrayIndexX = stUpdateData.stDataKey.nDataArrayIndexX;
                        stComboData.stDataKey.nDataArrayIndexY = stUpdateData.stDataKey.nDataArrayIndexY;
                        stComboData.stDataKey.iCategoryID = stUpdateData.stDataKey.iCategoryID;
                        long llValue = 0;
                        // Each combo value becomes a row whose min equals its max. A value that
                        // does not parse as long is stored as 0, because TryParse sets the out
                        // value to 0 on failure.
                        long.TryParse(comboList[iCombo].strValue, out llValue);
                        stComboData.ullMin = (ulong)llValue;
                        stComboData.ullMax = (ulong)llValue;
                        // Combo rows number Y from 1 again, with iRangeArrayIndexX set to the
                        // combo count. For example, 2 ranges and 3 combo values give range rows Y
                        // 1 to 2 and combo rows Y 1 to 3 for the same channel.
                        stComboData.stDataKey.nDataArrayIndexY = iCombo + 1;
                        stComboData.stDataKey.iRangeArrayIndexX = comboList.Count;
                        stRangeDataList.Add(stComboData);
                    }
                }
            }

            return true;
        }

        //! 全パートのアイテムデータを読み込む
        public void ReadAllItemData()
        {
            // Reads every group in the group and other-group lists: AutoRefresh once through
            // ReadItemDataForAutoRef however often it appears, and every other group through
            // ReadItemDataByPartName. A group read that throws stops the remaining reads.
            List<ST_GROUP_LABELNAME> groupLabelNameList = new List<ST_GROUP_LABELNAME>();
            groupLabelNameList.AddRange(m_ParameterData.GetGroupLabelName());
            groupLabelNameList.AddRange(m_ParameterData.GetOtherGroupLabelName());

            bool bReadAutoRef = false;
            foreach (ST_GROUP_LABELNAME groupLabelName in groupLabelNameList)
            {
                if ("AutoRefresh" == groupLabelName.strGroupLabel)
                {
                    // AutoRefreshは一度だけ読み込む
                    if (!bReadAutoRef)
                    {
                        ReadItemDataForAutoRef();
                        bReadAutoRef = true;
                    }
                }
                else
                {
                    ReadItemDataByPartName(groupLabelName.strGroupLabel);
                }
            }

            // The AutoRefresh UI values from DeviceInfo are read last, after all part reads.
            ReadItemDataForAutoRefUI();
        }

        //! AutoRefreshのアイテムデータを読み込む
        public void ReadItemDataForAutoRef()
        {
            // Loads AutoRefresh and synchro-refresh rows into the AutoRefresh items with their
            // assigned device details, then marks any channel whose device is assigned more than
            // once as shared buffer memory.
            List<string> assignDeviceList = new List<string>();

            // An exception anywhere in this read stops it but is caught, so the sharing pass below
            // still runs on the devices collected so far.
            try
            {
                List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
                IntelliModuleDeviceManager deviceManager = new IntelliModuleDeviceManager(GetPcSeriesID());
                ST_INTELLI_DEVICE_DETAIL_INFO detailInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();

                IntelliUnitDataKey stSearctDataKey = new IntelliUnitDataKey();
                stSearctDataKey.nDataArrayIndexX = (UInt16)IndexKeyNothing;
                stSearctDataKey.nDataArrayIndexY = (UInt16)IndexKeyNothing;
                stSearctDataKey.strLabel = GetNullString();
                stSearctDataKey.strPartLabel = GetNullString();

                List<IntelliUnitData> itemModeDataList = new List<IntelliUnitData>();

                GetllIntelliUnitModuleElement().GetSelectDataByMethodType(stSearctDataKey,
                                                                          IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForAutoRef(),
                                                                          ref itemModeDataList);
                stIntelliUnitDataList.AddRange(itemModeDataList);

                // 強制同期設定のテーブルを取得
                GetllIntelliUnitModuleElement().GetSelectDataByMethodType(stSearctDataKey,
                                                                          IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForSynchroRefresh(),
                                                                          ref itemModeDataList);
                stIntelliUnitDataList.AddRange(itemModeDataList);

                IntelliParameterItemData itemData = new IntelliParameterItemData();
                for (int i = 0; i < stIntelliUnitDataList.Count; i++)
                {
                    IntelliUnitData unitData = stIntelliUnitDataList[i];
                    // The item channel is X - 1, so a row at X 1 fills channel 0.
                    int channel = unitData.stDataKey.nDataArrayIndexX - 1;

                    // Rows with no profile item go to the DB surplus list. Rows whose value the
                    // item rejects are dropped without linking or device data.
                    if (!m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", unitData.stDataKey.strLabel, ref itemData))
                    {
                        // PFに存在しないアイテムは余剰DBアイテムとして格納
                        SetSurplusItemDB(unitData);
                    }
                    else if (itemData.SetParameterData(channel, unitData.strData))
                    {
                        itemData.SetLinkEntityItem(channel);
                        CheckDataSizeDBandCommIF(unitData, itemData);

                        // 割り付けデバイス情報を設定
                        detailInfo = deviceManager.GetIntelliBufferMemoryDetailInfo(unitData.strAssign);
                        // The bit size comes from the stored row, replacing the value the device
                        // manager returned for that field.
                        detailInfo.dwBitSize = (uint)unitData.nDataSize;
                        itemData.SetAssignDetailInfo(channel, detailInfo);
                        itemData.SetParamGroup(channel, unitData.nParamGroup);

                        // Each assignment is recorded as the symbol followed by the decimal device
                        // number, e.g. symbol "D" and number 100 give "D100".
                        assignDeviceList.Add(detailInfo.szDeviceSymbol + detailInfo.ullDeviceNo.ToString());
                    }
                }
            }
            catch (System.Exception)
            {
                // 読み込めた分で共有判定を行う
            }

            // 同一バッファメモリが複数アイテムに割り付けられている場合は共有設定する
            foreach (IntelliParameterItemData uiItemData in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                // Only profiled AutoRefresh items are checked, and each channel's current
                // assignment is rebuilt into the same symbol-plus-number text.
                if ("AutoRefresh" != uiItemData.GetPartLabel() || !InteliModuleAutoRefreshUIData.IsProfiledItemData(uiItemData))
                {
                    continue;
                }

                for (int channel = 0; channel < uiItemData.GetChannelDataCount(); channel++)
                {
                    ST_INTELLI_DEVICE_DETAIL_INFO assignInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                    uiItemData.GetAssignDetailInfo(channel, ref assignInfo);
                    string strDevice = assignInfo.szDeviceSymbol + assignInfo.ullDeviceNo.ToString();

                    int iSameCount = 0;
                    foreach (string assignDevice in assignDeviceList)
                    {
                        if (assignDevice == strDevice)
                        {
                            iSameCount++;
                        }
                    }
                    // Two or more matches mean the device is shared. A device seen once leaves the
                    // channel unchanged, since this pass only ever sets the flag to true.
                    if (1 < iSameCount)
                    {
                        uiItemData.SetSharedBufferMemory(channel, true);
                    }
                }
            }
        }

        //! 指定パートのアイテムデータを読み込む
        public void ReadItemDataByPartName(string partName)
        {
            // Loads every row of one part into its items and throws ApplicationException(5) if the
            // fetch fails.
            int iReturn = 1;
            List<IntelliUnitData> stIntelliUnitDataList = new List<IntelliUnitData>();
            IntelliUnitDataKey stSearchDataKey = new IntelliUnitDataKey(partName, "", 0, 0, 0, 0);

            iReturn = m_EntityIF.GetSelectData(ref stIntelliUnitDataList, stSearchDataKey);
            if (iReturn != SucessOnEntityAccess)
            {
                throw new ApplicationException(5);
            }

            IntelliParameterItemData itemData = new IntelliParameterItemData();
            for (int i = 0; i < stIntelliUnitDataList.Count; i++)
            {
                IntelliUnitData unitData = stIntelliUnitDataList[i];
                int channel = unitData.stDataKey.nDataArrayIndexX - 1;

                if (!m_ParameterData.GetIntelliParameterItemSelectLabel(partName, unitData.stDataKey.strLabel, ref itemData))
                {
                    // PFに存在しないアイテムは余剰DBアイテムとして格納
                    if ("DeviceInfo" != unitData.stDataKey.strPartLabel)
                    {
                        // DeviceInfo rows without an item are not counted as surplus, and
                        // DeviceInfo rows also skip the size check below.
                        SetSurplusItemDB(unitData);
                    }
                }
                else if (itemData.SetParameterData(channel, unitData.strData))
                {
                    itemData.SetLinkEntityItem(channel);
                    if ("DeviceInfo" != unitData.stDataKey.strPartLabel)
                    {
                        CheckDataSizeDBandCommIF(unitData, itemData);
                    }
                    // 割り込みパラメータグループは特殊チェック対象
                    if (ParamGroup_Interrupt == (unitData.nParamGroup & 0xF000))
                    {
                        // Only the top four bits of the group are compared. 0x4012 & 0xF000 =
                        // 0x4000 sets special-check pattern 1, while 0x5000 does not.
                        itemData.SetSpecialCheckPattern(1);
                    }
                }
            }
        }

        //! プロジェクトデータを取得してアイテムデータに反映する
        private bool ExcuteReadLabelElementFromProjectData(string strPartName, string strLabelName, int wIndexX, int wIndexY)
        {
            // Copies fetched rows onto items by label within strPartName, using channel X - 1; a
            // wIndexX or wIndexY of 0 applies no index filter.
            IntelliParameterItemData uiItemData = new IntelliParameterItemData();
            List<IntelliUnitData> stRetIntelliUnitDataList = new List<IntelliUnitData>();

            if (!CallGetSelectDataInEntity(strPartName, strLabelName, (UInt16)wIndexX, (UInt16)wIndexY, ref stRetIntelliUnitDataList))
            {
                return false;
            }

            for (int i = 0; i < stRetIntelliUnitDataList.Count; i++)
            {
                uiItemData = new IntelliParameterItemData();
                bool bFound = m_ParameterData.GetIntelliParameterItemSelectLabel(strPartName, stRetIntelliUnitDataList[i].stDataKey.strLabel, ref uiItemData);
                UInt16 wChannel = (UInt16)(stRetIntelliUnitDataList[i].stDataKey.nDataArrayIndexX - 1);
                if (bFound)
                {
                    uiItemData.SetParameterData(wChannel, stRetIntelliUnitDataList[i].strData);
                }
                else
                {
                    // If the label is not found, the empty string goes to the fresh item made for
                    // this row, not to an item found for an earlier row.
                    uiItemData.SetParameterData(wChannel, "");
                }
            }

            return true;
        }

        //! 指定チャンネルのプロジェクトデータを他チャンネルへコピーする
        public bool CopyProjectData(string strPartName, string strLabelName, int iBase, List<int> iTargetList)
        {
            // DB更新前のフラッシュメモリからのIcs補完の実施
            UpdateEntityDatabase();

            // The base channel iBase maps to X = iBase + 1 at Y 1, and targets map the same way.
            // For example, iBase 0 with targets [1, 2] copies X 1 into X 2 and X 3.
            int iBaseIndexX = iBase + 1;
            int iIndexY = 1;
            List<IntelliUnitData> baseDataList = new List<IntelliUnitData>();
            if (!CallGetSelectDataInEntity(strPartName, strLabelName, (UInt16)iBaseIndexX, (UInt16)iIndexY, ref baseDataList))
            {
                return false;
            }

            bool bResult = false;
            foreach (int iTarget in iTargetList)
            {
                List<IntelliUnitData> targetDataList = new List<IntelliUnitData>();
                if (!CallGetSelectDataInEntity(strPartName, strLabelName, (UInt16)(iTarget + 1), (UInt16)iIndexY, ref targetDataList))
                {
                    return false;
                }

                // 同一ラベルのデータをコピー
                for (int iBaseCnt = 0; iBaseCnt < baseDataList.Count; iBaseCnt++)
                {
                    for (int iTargetCnt = 0; iTargetCnt < targetDataList.Count; iTargetCnt++)
                    {
                        // Only labels already stored at the target channel receive values; base
                        // labels with no target row are not added.
                        if (targetDataList[iTargetCnt].stDataKey.strLabel == baseDataList[iBaseCnt].stDataKey.strLabel)
                        {
                            { var item = targetDataList[iTargetCnt]; item.strData = baseDataList[iBaseCnt].strData; targetDataList[iTargetCnt] = item; }
                            break;
                        }
                    }
                }

                // This overload writes with mode 0 and does no indexing.
                bResult = CallSetSelectDataInEntity(ref targetDataList);
                // Stops at the first failed target, and targets written before it stay written. An
                // empty target list leaves bResult false.
                if (!bResult)
                {
                    break;
                }
            }

            // 編集状態に設定
            ((IProjectData)GetProjectIF()).UnsavedStateFlag = true;

            // The unsaved flag above is set whether or not the writes succeeded.
            return bResult;
        }

        //! 指定軸の拡張パラメータを他軸へコピーする
        public bool CopyEnhanceParameterData(string strPartName, int iBase, List<int> iTargetList)
        {
            // Copies all rows of one axis part into other axis parts. Each target part is cleared,
            // then given the base rows relabelled with its own part name and category ID. The copy
            // runs only when strPartName is the base axis's part, so calling this for every part
            // copies the source once.
            string[] splitAxisPhase = new string[] { szAxisDelimiter };
            string[] splitAxisToken = strPartName.Split(splitAxisPhase, StringSplitOptions.None);

            int iAxis = 0;
            // The text after the last AXIS marker is the axis number: "SERVOAXIS2" gives 2, which
            // matches iBase 1. A name without the marker does not parse and leaves 0, which
            // matches no iBase of 0 or more.
            int.TryParse(splitAxisToken[splitAxisToken.Length - 1], out iAxis);
            // コピー元の軸以外は対象外
            if (iAxis != iBase + 1)
            {
                return true;
            }

            List<IntelliUnitData> baseDataList = new List<IntelliUnitData>();
            if (!CallGetSelectDataInEntity(strPartName, "", 0, 0, ref baseDataList))
            {
                return false;
            }

            bool bResult = false;
            foreach (int iTarget in iTargetList)
            {
                // copyDataList is the same list object as baseDataList, so each target relabels
                // the same rows in place before writing them.
                List<IntelliUnitData> copyDataList = baseDataList;
                // Target names keep the text before the first marker, so base "SERVOAXIS2" with
                // target 3 writes part "SERVOAXIS4".
                string strTargetPartName = splitAxisToken[0] + szAxisDelimiter + (iTarget + 1).ToString();

                // コピー先パートのカテゴリIDを取得
                List<IntelliParameterItemData> targetItemList = new List<IntelliParameterItemData>();
                m_ParameterData.GetIntelliParameterItemByPartLabel(strTargetPartName, targetItemList);
                // A target part with no profile items returns false, after any earlier targets
                // have already been copied.
                if (targetItemList.Count == 0)
                {
                    return false;
                }
                int iCategoryID = (int)targetItemList[0].m_dwCategoryID;

                // CallDeleteDataInEntity throws on a failed delete instead of returning false.
                bResult = CallDeleteDataInEntity(strTargetPartName);
                if (!bResult)
                {
                    break;
                }

                for (int i = 0; i < copyDataList.Count; i++)
                {
                    { var item = copyDataList[i]; item.stDataKey.strPartLabel = strTargetPartName; copyDataList[i] = item; }
                    { var item = copyDataList[i]; item.stDataKey.iCategoryID = iCategoryID; copyDataList[i] = item; }
                }

                bResult = CallSetSelectDataInEntity(ref copyDataList);
                if (!bResult)
                {
                    break;
                }
            }

            return bResult;
        }

        //! 指定軸の拡張パラメータを他軸へコピーする(テーブル名変換あり)
        public bool CopyEnhanceParameterDataExt(List<ST_PARAMETER_GROUP> stGroupList, string strPartName, int iBase, List<int> iTargetList)
        {
            // コピー元のテーブル以外は対象外
            string strBasePartName = ConvertAxisCopyTblName(stGroupList, strPartName, iBase);
            // ConvertAxisCopyTblName maps the name to the base index. Only a part that maps to
            // itself continues; any other part returns true with nothing done.
            if (!strPartName.Equals(strBasePartName))
            {
                return true;
            }

            List<IntelliUnitData> baseDataList = new List<IntelliUnitData>();
            if (!CallGetSelectDataInEntity(strPartName, "", 0, 0, ref baseDataList))
            {
                return false;
            }

            bool bResult = false;
            foreach (int iTarget in iTargetList)
            {
                List<IntelliUnitData> copyDataList = baseDataList;
                string strTargetPartName = ConvertAxisCopyTblName(stGroupList, strPartName, iTarget);
                // Targets without a convertible name are skipped rather than treated as a failure.
                if (string.IsNullOrEmpty(strTargetPartName))
                {
                    continue;
                }

                bResult = CallDeleteDataInEntity(strTargetPartName);
                if (!bResult)
                {
                    break;
                }

                // Only the part label changes here; unlike CopyEnhanceParameterData, the rows keep
                // the base part's category ID.
                for (int i = 0; i < copyDataList.Count; i++)
                {
                    { var item = copyDataList[i]; item.stDataKey.strPartLabel = strTargetPartName; copyDataList[i] = item; }
                }

                bResult = CallSetSelectDataInEntity(ref copyDataList);
                if (!bResult)
                {
                    break;
                }
            }

            return bResult;
        }

        //! 指定テーブルのデータを削除する
        public bool CallDeleteDataInEntity(string tableName)
        {
            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            // Deletes every row of the named part, using an empty label and zero indexes. Returns
            // false only when no module is cached; a non-zero entity code throws
            // ApplicationException(5).
            if (entityIF == null)
            {
                return false;
            }

            IntelliUnitDataKey stDataKey = new IntelliUnitDataKey(tableName, "", 0, 0, 0, 0);
            if (SucessOnEntityAccess != entityIF.DeleteSelectData(stDataKey))
            {
                throw new ApplicationException(5);
            }
            return true;
        }

        //! プロジェクトデータをそのまま更新する
        public bool CallSetSelectDataInEntity(ref List<IntelliUnitData> pInteliUnitDataList)
        {
            // Used by the copy methods, which write back rows read straight from the entity.
            int iReturn = 0;

            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                return false;
            }

            // Each single quote is doubled, as in the other overload, but in a copy, so the
            // caller's rows keep their text when the same list is written again.
            iReturn = entityIF.SetSelectData(pInteliUnitDataList.ConvertAll(d => { d.strData = d.strData.Replace("'", "''"); return d; }), 0);
            if (SucessOnEntityAccess != iReturn)
            {
                return false;
            }
            return true;
        }

        //! Universe上の連動変更対象のアイテムデータの格納
        public void AddUpdateEffectItemInfo(IntelliParameterItemData affectItemData, int affectItemChannel, List<IntelliParameterItemData> effectItemDataList)
        {
            // Records one _UIInfo row per affected item, whose label is the six-field key
            // part,label,channel,value,effect part,effect label, for example "P1,L1,0,5,P2,L2".
            // The rows carry no data and are written with mode 1; failure throws
            // ApplicationException(5).
            List<IntelliUnitData> intelliUnitDataList = new List<IntelliUnitData>();

            foreach (IntelliParameterItemData effectItem in effectItemDataList)
            {
                // 影響を受けられる変更対象と影響を受ける変更対象の値が混在している
                string dataAffectItemValue = "";
                // The affecting item's value at affectItemChannel becomes the fourth field; an
                // empty value leaves two adjacent commas.
                affectItemData.GetParameterData(affectItemChannel, ref dataAffectItemValue);

                string szDataKey =
                    affectItemData.GetPartLabel() + "," +
                    affectItemData.GetLabelName() + "," +
                    affectItemChannel.ToString() + "," +
                    dataAffectItemValue + "," +
                    effectItem.GetPartLabel() + "," +
                    effectItem.GetLabelName();

                // Every row sits at X 1, Y 1, so only the key text in the label tells the rows
                // apart.
                IntelliUnitData data = new IntelliUnitData("", "", "", "_UIInfo", szDataKey, 1, 1, 0, 0, 0, 0, 0);

                intelliUnitDataList.Add(data);
            }
            if (!CallSetSelectDataInEntity(ref intelliUnitDataList, 1))
            {
                throw new ApplicationException(5);
            }
        }

        //! Universe上の変更対象のアイテムデータを読み込み
        public void ReadUpdateEffectItemInfoList(ref List<ST_UPDATE_EFFECT_ITEM_INFO> updateEffectItemList)
        {
            // Appends one entry per _UIInfo row to the caller's list, which is not cleared first;
            // a failed fetch throws ApplicationException(5).
            List<IntelliUnitData> intelliUnitDataList = new List<IntelliUnitData>();

            // ユニットモジュールの該当データ取得
            IntelliUnitDataKey searchKey = new IntelliUnitDataKey("_UIInfo", "", 0, 0, 0, 0);
            int iReturn = m_EntityIF.GetSelectData(ref intelliUnitDataList, searchKey);

            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new ApplicationException(5);
            }

            foreach (IntelliUnitData sourceData in intelliUnitDataList)
            {
                ST_UPDATE_EFFECT_ITEM_INFO updateEffectItem = new ST_UPDATE_EFFECT_ITEM_INFO();
                string[] splitKey = new string[] { szSyncItemDataKeyDelimiter };
                // The split drops empty fields, so a key written with an empty value comes back as
                // five fields. The five-field branch then reads it with an empty value and the
                // effect part and label in their correct places.
                string[] splitValueList = sourceData.stDataKey.strLabel.Split(splitKey, StringSplitOptions.RemoveEmptyEntries);

                if (splitValueList.Count() == 6)
                {
                    updateEffectItem.affectPartLabel    = splitValueList[0];
                    updateEffectItem.affectLabelName    = splitValueList[1];
                    // int.Parse throws if the channel field is not a number.
                    updateEffectItem.affectTargetChannel = int.Parse(splitValueList[2]);
                    updateEffectItem.affectParameterData = splitValueList[3];
                    updateEffectItem.effectPartLabel    = splitValueList[4];
                    updateEffectItem.effectLabelName    = splitValueList[5];
                }
                else
                {
                    // Keys that split into anything other than five or six fields are skipped.
                    if (splitValueList.Count() != 5)
                    {
                        continue;
                    }
                    //旧データ互換
                    updateEffectItem.affectPartLabel = splitValueList[0];
                    updateEffectItem.affectLabelName = splitValueList[1];
                    updateEffectItem.affectTargetChannel = int.Parse(splitValueList[2]);
                    updateEffectItem.affectParameterData = "";
                    updateEffectItem.effectPartLabel    = splitValueList[3];
                    updateEffectItem.effectLabelName    = splitValueList[4];
                }

                updateEffectItemList.Add(updateEffectItem);
            }
        }

        //! Universe上の変更対象のアイテムデータを削除
        public void DeleteUpdateEffectItemInfoListAll()
        {
            // ユニットモジュールの該当データ削除
            IntelliUnitDataKey searchDataKey = new IntelliUnitDataKey("_UIInfo", "", 0, 0, 0, 0);
            // Removes every _UIInfo row; a non-zero code throws ApplicationException(5).
            int iReturn = m_EntityIF.DeleteSelectData(searchDataKey);
            if (iReturn != SucessOnEntityAccess)
            {
                // データ取得したものをエンティティメソッドに渡し、取得失敗
                throw new ApplicationException(5);
            }
        }

        //! CrossViewの再描画（変更対象アイテムが存在しない場合は、読み取り専用状態にする)
        public void FireEvent_UpdateOtherParameterView(bool bRedraw = false)
        {
            // Forwards bRedraw to the module's event without changing any state here.
            m_EntityIF.FireEvent_UpdateOtherParameterView(bRedraw);
        }

        /// <summary>
        /// Returns the first Project element under the Project root, or null when the root is
        /// missing or that element is not an IProject. The provider is disposed after the lookup.
        /// </summary>
        private IProject LoadProjectIF()
        {
            IProject project = null;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");
                if (null != root)
                {
                    project = root.FindDescendants(Types.Project)[0] as IProject;
                }
            }

            return project;
        }

        public IRoot GetRootElementIF()
        {
            // Returns the Project root, or null when none is found.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");
                if (null != root)
                {
                    return root;
                }
            }

            return null;
        }

        // ユニットのカテゴリID取得
        public uint GetDeviceCategory()
        {
            // Category ID of the unit, which Initialize copies into m_dwDeviceCategoryID.
            return m_EntityIF.GetUnitCategoryID();
        }

        //! 強制同期設定が有効かどうか
        public bool GetSynchroSettingStatus()
        {
            // Decides whether ReadAutoRefParamBlockData includes synchro-refresh rows.
            return m_EntityIF.GetSynchroSettingStatus();
        }

        //! システム搭載状況
        public bool GetSystemMounting()
        {
            // false marks an empty slot for GetWindowTitle and GetIOAndUnitName.
            return m_EntityIF.GetSystemMounting();
        }

        //ユニットラベルが使用可能かどうかを判定
        //  (1)管理情報リストの指定位置(2C0H)に「1」が設定されているユニットであること。
        //  (2)ユニット通信I/Fが対応ユニットであること。
        //  (3)ユニット名の文字列最後尾に「(Q)」を含まないこと。
        public bool CheckUseUnitLabel()
        {
            // (3)
            if (-1 != GetUnitName().IndexOf("(Q)"))
            {
                // IndexOf matches "(Q)" anywhere in the unit name, not only at the end.
                return false;
            }

            // (2)(3)
            IntelliUnitDataKey pDataKey = new IntelliUnitDataKey();
            // The key sets only part DeviceInfo and label CommIFTypeID. The first returned row's
            // data is passed to the hardware-info service as the communication interface.
            List<IntelliUnitData> pItemDataList = new List<IntelliUnitData>();
            pDataKey.strPartLabel = "DeviceInfo";
            pDataKey.strLabel = "CommIFTypeID";

            //ユニット情報を取得
            if (SucessOnEntityAccess != m_EntityIF.GetSelectData(ref pItemDataList, pDataKey))
            {
                return false;
            }

            // UNIT読取
            IHWInfoProvider hWInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hWInfoProvider);
            // With a supported interface, the result is true only if at least one AutoRefresh
            // edit-control channel has Access_UL authority. Otherwise, or with an unsupported
            // interface, the result is false.
            if (hWInfoProvider.IsEnableUnitLabel(pItemDataList[0].strData))
            {
                foreach (IntelliParameterItemData uiItemData in m_ParameterData.GetIntelliParameterItemDataArray())
                {
                    if (m_ParameterData.IsAutoRefreshEditControl(uiItemData))
                    {
                        for (int i = 0, iCount = uiItemData.GetChannelDataCount(); i < iCount; i++)
                        {
                            AccessAuthority emAccess = AccessAuthority.Access_NA;
                            uiItemData.GetAccessAuthority(i, ref emAccess);
                            // 1つでもUniteが参照可の場合はよい                                                        
                            if (AccessAuthority.Access_UL == emAccess)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;

            }
            return false;
        }

        //モータ号機読み出しスロットがコピー不要な場合にテーブル名の1文字を変更するよう仕様変更された為歳し点した関数
        public string ConvertAxisCopyTblName(List<ST_PARAMETER_GROUP> stGroupArray, string strPartName, int iTarget)
        {
            // Maps a part name to the part for axis iTarget, which is zero-based. A name
            // containing AXIS gets its trailing number swapped, e.g. "SERVOAXIS1" with iTarget 2
            // gives "SERVOAXIS3"; every other name goes through ConvertMCodeCommentTblName.
            string[] splitAxisPhase = new string[] { szAxisDelimiter };
            string[] splitAxisToken = strPartName.Split(splitAxisPhase, StringSplitOptions.None);

            //軸数設定タイプなら AXISを含むのでその手の関数を使う
            if (splitAxisToken.Length >1)
            {
                return splitAxisToken[0] + szAxisDelimiter + (iTarget + 1).ToString();

            }

            // それ以外ならMコード
            return ConvertMCodeCommentTblName(stGroupArray, strPartName, iTarget);
        }

        //mコードコメント付きのコピー処理故に行う変換
        public string ConvertMCodeCommentTblName(List<ST_PARAMETER_GROUP> stGroupArray, string strPartName, int iTarget)
        {
            string strAxisName = "";

            // Only the final character is read as the part number, so "MCODE3" keeps "MCODE" and
            // reads 3. A non-digit final character returns the empty string.
            strAxisName = strPartName.Substring(0, strPartName.Length - 1);

            UInt16 wNum = 0;
            // 末尾が番号でない場合はNG
            if (!UInt16.TryParse(strPartName.Substring(strPartName.Length - 1, 1), out wNum))
            {
                return string.Empty;
            }

            // 元ラベルを取得
            string label = "";
            UInt32 count = 0;
            List<ST_GROUP_LABELNAME> GroupLabelName = new List<ST_GROUP_LABELNAME>();
            GroupLabelName.AddRange(m_ParameterData.GetGroupLabelName());
            GroupLabelName.AddRange(m_ParameterData.GetOtherGroupLabelName());
            // The number is a one-based position in the combined group list: 3 selects the third
            // group label. That label's text before AXIS, joined with iTarget + 1, is the name
            // looked up below.
            label = GroupLabelName[wNum - 1].strGroupLabel;

            // 変換目的名になる文字を生成する
            string[] splitAxisPhase = new string[] { szAxisDelimiter };
            string[] splitAxisToken = label.Split(splitAxisPhase, StringSplitOptions.None);
            String target = splitAxisToken[0] + szAxisDelimiter + (iTarget + 1).ToString();

            // グループラベル一覧の中から変換目的名を探し、その位置を変換後の番号とする
            count = 0;

            bool isContaining = false;
            foreach (ST_GROUP_LABELNAME iter in GroupLabelName)
            {
                if (iter.strGroupLabel == target)
                {
                    isContaining = true;
                    break;
                }
                // count stops at the zero-based position of the match; for example, a match at
                // position 4 turns "MCODE3" into "MCODE5".
                count++;
            }
            //参照軸が存在しないなら文字列変換NG
            if (isContaining == false)
            {
                // If no group has the target axis name, the empty string is returned, and
                // CopyEnhanceParameterDataExt skips that target.
                return string.Empty;
            }

            // 変換実行の生成はオリジナル+挿入対象の軸番号

            wNum = (UInt16)(count + 1);
            strAxisName += (wNum).ToString();


            return strAxisName;
        }


        /// <summary>
        /// Deletes rows matching all six key fields as given. Returns false only when no module is
        /// cached; a non-zero code throws ApplicationException(5).
        /// </summary>
        public bool DeleteSelectData(string tableName, string szLabel, int nDataArrayIndexX, int nDataArrayIndexY, int iRangeArrayIndexX, int iCategoryID)
        {
            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }

            // ユニットモジュールの該当データ削除
            IntelliUnitDataKey dataKey = new IntelliUnitDataKey(tableName, szLabel, nDataArrayIndexX, nDataArrayIndexY, iRangeArrayIndexX, iCategoryID);

            int iReturn = entityIF.DeleteSelectData(dataKey);
            if (iReturn != SucessOnEntityAccess)
            {
                // データ削除したものをエンティティメソッドに渡し、取得失敗
                throw new ApplicationException(5);
            }
            return true;
        }

        /// <summary>
        /// Asks the module to delete the blank rows of the table, with the same failure handling as
        /// DeleteSelectData.
        /// </summary>
        public bool DeleteBlankData(string szTableName)
        {
            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();
            if (entityIF == null)
            {
                // データ取得失敗
                return false;
            }

            int iReturn = entityIF.DeleteBlankData(szTableName);
            if (iReturn != SucessOnEntityAccess)
            {
                // データ削除したものをエンティティメソッドに渡し、取得失敗
                throw new ApplicationException(5);
            }
            return true;
        }

        /// <summary>
        /// unitmoduleの更新日時を更新する
        /// </summary>
        public void UpdateModifiedDate()
        {
            // ユニットモジュールの取得
            IIntelliUnitModule entityIF = GetllIntelliUnitModuleElement();

            // プロジェクトDBのユニットモジュールテーブルのModifiedDateを更新する
            entityIF.UpdateModifiedDate();
        }

        /// <summary>
        /// 余剰DBアイテム格納
        /// </summary>
        /// <param name="intelliData">余剰アイテムを格納</param>
        private void SetSurplusItemDB(IntelliUnitData intelliData)
        {
            // Keeps one copy per part and label pair. A later row with the same pair, such as
            // another channel of the same label, is ignored, so only the first row's data is kept.
            int index = m_SurplusItemListDB.FindIndex(data =>
            {
                return (data.stDataKey.strPartLabel == intelliData.stDataKey.strPartLabel &&
                        data.stDataKey.strLabel == intelliData.stDataKey.strLabel);
            });

            if (-1 == index)
            {
                m_SurplusItemListDB.Add(new IntelliUnitData(intelliData));
            }
        }

        /// <summary>
        /// 余剰PFアイテム格納
        /// </summary>
        /// <param name="IntelliParamItemList">余剰アイテムを格納</param>
        public void SetSurplusItemPF(List<IntelliParameterItemData> IntelliParamItemList)
        {
            // Appends without removing duplicates; UpdateEntityDatabase clears this list once it
            // completes.
            m_SurplusItemListPF.AddRange(IntelliParamItemList);
        }

        /// <summary>
        /// PF、DB両面にあるアイテム同士
        /// でユニットとプロジェクトのデータサイズ＋通信I/Fの比較
        /// </summary>
        /// <param name="itemDataDB">余剰アイテムDB</param>
        /// <param name="itemDataPF">余剰アイテムPF</param>
        private void CheckDataSizeDBandCommIF(IntelliUnitData itemDataDB, IntelliParameterItemData itemDataPF)
        {
            // イメージファイルからアイテムを検索
            int index = m_ParameterData.GetProfileCommIFData().FindIndex(commIFdata =>
            {
                // A profile entry must match part, label and X index; rows with no such entry are
                // not compared.
                return (commIFdata.czPartLabel == itemDataDB.stDataKey.strPartLabel &&
                    commIFdata.czLabel == itemDataDB.stDataKey.strLabel &&
                    commIFdata.nDataArrayIndexX == itemDataDB.stDataKey.nDataArrayIndexX);
            }
            );

            //イメージファイルにアイテムが見つからない場合は比較処理を終了
            if (index == -1)
            {
                return;
            }

            // データベース側とイメージファイル側のデータサイズが異なる場合はデータベース側に余計なアイテムが
            // 存在するものとして余剰PFアイテムに登録する
            if (itemDataDB.nDataSize != m_ParameterData.GetProfileCommIFData()[index].iDataSize)
            {
                // A size mismatch adds the profile item to the surplus list, which makes
                // UpdateEntityDatabase run the database update.
                m_SurplusItemListPF.Add(itemDataPF);
            }
        }

        /// <summary>
        /// 保存前にDBを補完
        /// </summary>
        public void UpdateEntityDatabase()
        {
            // 既に補完済みであれば何もしない
            if (m_bComplementEntityDB)
            {
                return;
            }

            // Only unit parameters are reconciled. Other types are marked complete and their
            // surplus lists cleared without touching the database.
            if (GetParameterType() != Parameter_Type.UnitParameter)
            {
                m_bComplementEntityDB = true;
                m_SurplusItemListPF.Clear();
                m_SurplusItemListDB.Clear();
                return;
            }

            bool ret = true;
            // DB更新
            if (0 < m_SurplusItemListPF.Count || 0 < m_SurplusItemListDB.Count)
            {
                // The update runs only when reading found surplus items on either side. With both
                // lists empty, ret stays true and the instance is simply marked complete.
                ret = m_EntityIF.UpdateDatabaseToProfile(m_ParameterData.GetProfileCommIFData(), m_ParameterData.GetPartLabelMap());
                // DB更新中の更新の場合はデフォルト値の再設定と範囲設定の更新
                if (ret)
                {
                    // After a successful update, the defaults are rewritten with mode 2, the
                    // ranges are rebuilt, and the AutoRefresh cache is dropped so the next read
                    // queries the changed rows.
                    SetDefaultData(m_ParameterData.GetIntelliParameterItemDataArray(), 2);
                    ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());
                    m_AutoRefParamBlockDataList = null;
                }
            }

            // ユニットデータ更新成功時(パートラベル、データ長チェック後の初回)
            if (ret == true)
            {
                // A failed update leaves the flag false and keeps both lists, so the next write
                // runs the update again.
                m_bComplementEntityDB = true;
                m_SurplusItemListPF.Clear();
                m_SurplusItemListDB.Clear();
            }
        }

        /// <summary>
        /// 世代不一致が無いことを判定
        /// </summary>
        /// <returns>true：余剰DBアイテムあり/false：余剰DBアイテムなし</returns>
        public bool IsExgistOtherVersionData()
        {
            // Narrows the DB surplus list to rows whose part and label have no entry in the
            // profile's communication data, and returns true if any remain. The narrowed list
            // replaces the old one, so a second call sees only those rows.
            bool retVal = false;
            List<IntelliUnitData> surplusItemListDB = new List<IntelliUnitData>();

            // データベース側に余剰アイテムが存在する場合イメージファイルの旧バージョンのデータになるので検査を行う
            // データベース側の余剰アイテムにイメージファイルのラベルダウンが無い場合、新しい余剰アイテムとして登録する
            foreach (var item in m_SurplusItemListDB)
            {
                int index = m_ParameterData.GetProfileCommIFData().FindIndex(commIFdata =>
                {
                    return (commIFdata.czPartLabel == item.stDataKey.strPartLabel &&
                        commIFdata.czLabel == item.stDataKey.strLabel);
                }
                );

                if (index == -1)
                {
                    // データベース側に余剰アイテムがイメージファイル上に存在しない場合
                    retVal = true;
                    surplusItemListDB.Add(item);
                }
            }

            // 他世代の余剰アイテムで探しなおした結果を入れ替える
            m_SurplusItemListDB.Clear();
            m_SurplusItemListDB = surplusItemListDB;
            return retVal;
        }

        /// <summary>
        /// DBに入っているユニットモジュールテーブル内のバージョン取得
        /// </summary>
        /// <returns>VERSION_ISOTOPE：PLCとジャーニーデータ形式 (同一フォーマット)
        /// VERSION_UPWARD:PLCよりジャーニーデータが上位に互換あり
        /// VERSION_BACKWARD:PLCよりジャーニーデータが下位のデータ形式</returns>
        public int GetEntityDBVersion()
        {
            // Compares the profile version stored with the module against the unit version, main
            // version first and then the first sub-version; the second sub-version does not affect
            // the result. Profile 2.1 against unit 2.3 gives VERSION_UPWARD, 3.0 against 2.9 gives
            // VERSION_BACKWARD, and equal main and first sub-versions give VERSION_ISOTOPE.
            int retVal = VERSION_ISOTOPE;
            ulong dbMainVersion = 0;
            uint dbSubVersion1 = 0;
            Byte dbSubVersion2 = 0;

            // プロファイルバージョン取得
            if (!m_EntityIF.GetProfileVersion(ref dbMainVersion, ref dbSubVersion1, ref dbSubVersion2))
            {
                // If the profile version cannot be read, the formats are reported as the same.
                return retVal;
            }

            ulong unitMainVersion = 0;
            uint unitSubVersion1 = 0;
            Byte unitSubVersion2 = 0;

            // DBユニットバージョン取得
            m_EntityIF.GetUnitVersion(ref unitMainVersion, ref unitSubVersion1, ref unitSubVersion2);

            if (dbMainVersion > unitMainVersion)
            {
                retVal = VERSION_BACKWARD;
            }
            else if (dbMainVersion < unitMainVersion)
            {
                retVal = VERSION_UPWARD;
            }
            else if (dbSubVersion1 > unitSubVersion1)
            {
                retVal = VERSION_BACKWARD;
            }
            else if (dbSubVersion1 < unitSubVersion1)
            {
                retVal = VERSION_UPWARD;
            }

            return retVal;
        }

        public string GetIOAndUnitName()
        {
            // Builds the same IO or slot prefix as GetWindowTitle, followed by ":" and the unit
            // name, without the parameter type or folder title. It updates m_iTopXY in the same
            // way.
            string strIOUnitName = null;
            string strIONumber = null;
            // 空き　IO番号取得
            if (!m_EntityIF.GetSystemMounting())
            {
                strIONumber = m_ResourceManager.GetString((GXW3StringID)IDS_INTELLI_CIRCUIT_EMPTY);
                m_ParameterData.m_iTopXY = 0xFFFF;
            }
            else
            {
                strIONumber = m_EntityIF.GetIONo().ToString("X4");
                m_ParameterData.m_iTopXY = (int)m_EntityIF.GetIONo();
            }

            //データベースから取得したタイプの名称に変更する処理
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModuleFXV == this.m_EntityIF.Type)
            {
                string strIOSlot = string.Empty;
                string POSITION_FORMAT = "[U{0:X2}]";
                string POSITION_SFORMAT = "[U{0:X1}]";
                strIONumber = string.Format("{0,2}", this.m_EntityIF.GetSlotNo());
                uint iSlot = this.m_EntityIF.GetIONo();
                if (iSlot > 0 && iSlot < 0xff)
                {
                    strIOSlot = (iSlot >= 0xA && iSlot <= 0xF) ? string.Format(POSITION_FORMAT, iSlot) : string.Format(POSITION_SFORMAT, iSlot);
                }

                strIOUnitName = strIONumber + strIOSlot + ":" + m_EntityIF.GetUnitName();
            }
            else
            {
                strIOUnitName = strIONumber + ":" + m_EntityIF.GetUnitName();
            }
            return strIOUnitName;
        }
        #endregion
    }
}
