/*
 * Keeps the rows of an interrupt-priority editing grid as a list of item objects, and builds,
 * checks, registers and distributes their values. After construction, Initialize stores the
 * element ID and child element name and connects the checker and a program-setting accessor.
 * BuildItemInfoArray then reads the program settings into a name-keyed dictionary and turns each
 * heading record into a row. BuildProgramItemInfoArray then inserts one row per cyclic or event
 * program under its heading row. The ItemID of each row is kept equal to its list index, because
 * insertion, lookup and error marking rely on that. The check methods open the parameter element,
 * register edit values, run the checker and mark failing rows, while UpdatePrgSetting and
 * UpdateInterval rebuild or adjust rows when other settings change.
 */
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 割込み優先度指定(固定周期)の値と設定と制御をまとめたクラスです。
    /// </summary>
    public class InterruptPriorityFixedScanItemController
        : List<InterruptPriorityFixedScanItemInfo>
    {
        #region 定数の宣言
        /// <summary>
        /// プログラムの設定の子要素名。
        /// </summary>
        private const string CHILDELEMENT_PRGSETTING = "ProgramSettings";
        #endregion

        #region private変数(for C#)
        /// <summary>
        /// シーケンスプログラムの要素ID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// パラメータの子要素名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// チェック呼び出し用
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor m_CheckerAccessor = null;

        /// <summary>
        /// EntityAccessor
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor m_EntityAccessor_PrgSetting = null;

        /// <summary>
        /// プログラムの設定のDictionary。
        ///  Key: プログラム名
        ///  Value: プログラムの設定
        ///   wExecType が 4 (サイクリック) または 5 (イベント) のもの
        /// </summary>
        private Dictionary<string, ST_PARAM_PROGRAMSETTING> m_stProgramName;

        /// <summary>
        /// イベント通知クラス
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer m_EventTransferInstance = null;

        /// <summary>
        /// プログラム実行（サイクリック）の表示情報
        /// </summary>
        private ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN m_stPrgWndInfo;

        /// <summary>
        /// プログラム実行（イベント）の表示情報
        /// </summary>
        private ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN m_stEventPrgWndInfo;

        /// <summary>
        /// 設定用コントロール
        /// </summary>
        private Control m_EditorCtrl = null;

        /// <summary>
        /// サイクリック実行ノード表示名
        /// </summary>
        private string m_szFixedCycleProgram;

        /// <summary>
        /// イベント実行ノード表示名
        /// </summary>
        private string m_szFixedEventProgram;

        #endregion

        #region コンストラクタ(for C#)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラス</param>
        /// <param name="editorControl">設定用コントロール(アイテムが使用)</param>
        public InterruptPriorityFixedScanItemController(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer EventTransferInstance, Control editorControl)
        {
            // Both are stored for every item created later, so each row gets the same event
            // transfer and editor control.
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_EditorCtrl = editorControl;

            // These stay zero and empty until Initialize supplies the element ID and child element
            // name that every entity, checker and parameter call uses.
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new Mileria.GXW3.WorkWindow.Parameter.Common.CheckerAccessor();

            // These are the display names of the cyclic and event heading rows.
            // GetLastProgramItemID and GetLastEventProgramItemID find where to insert program rows
            // by comparing row names against these strings.
            m_szFixedCycleProgram = StringResource.Instance.GetString(GXW3StringID.CMN_PRGSET_PROGNAMEFIXEDSCAN);
            m_szFixedEventProgram = StringResource.Instance.GetString(GXW3StringID.CMN_PRGSET_PROGNAMEFIXEDSCANEXT);

            m_EntityAccessor_PrgSetting = new Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor();

            // The dictionary is filled by InitializePrgSettingDictionary or
            // UpdatePrgSettingDictionary, and only entries that pass IsValidProgramSetting are
            // kept.
            m_stProgramName = new Dictionary<string, ST_PARAM_PROGRAMSETTING>();
        }
        #endregion

        #region プロパティの定義

        /// <summary>
        /// エラー表示回数カウンター。
        /// エラーダイアログが表示されているときにVisibleChangedが呼ばれたときなどは、
        /// メッセージを抑止するためにカウンターを参照するようにします。
        /// </summary>
        public ushort ErrorCounter { get; set; }

        #endregion // プロパティの定義

        #region パブリックメソッド

        /// <summary>
        /// 初期化が成功したかどうか。
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // Both values are stored before connecting, so they are set even when one of the
            // connections below fails.
            this.m_llElementID = llElementID;
            this.m_szChildElementName = szChildElementName;

            // Checker呼び出し用クラスの初期化
            if (!m_CheckerAccessor.ConnectChecker())
            {
                // The method returns on the first failed connection. BuildItemInfoArray and the
                // check methods use both connections, so a false result leaves the controller
                // unusable.
                return false;
            }

            // プログラム設定との情報の統合用
            if (!m_EntityAccessor_PrgSetting.ConnectEntity(llElementID, CHILDELEMENT_PRGSETTING))
            {
                // The program-setting accessor connects to the fixed ProgramSettings child element
                // of the same element ID, regardless of szChildElementName.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ItemInfoリストの作成
        /// </summary>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        public bool BuildItemInfoArray()
        {
            // プログラム設定の情報を格納しておく
            if (!InitializePrgSettingDictionary())
            {
                // The dictionary must be filled first, because BuildProgramItemInfoArray at the
                // end creates one row per entry in it.
                return false;
            }

            // 割り込み優先度指定の設定見出し一覧を取得
            List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfoList = new List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN>();
            // Besides returning the heading list, this call caches the headings for the cyclic and
            // event program rows, which GetInterruptPrioritySetting_Program later uses as
            // templates.
            if (!GetInterruptPrioritySetting(ref stWndInfoList))
            {
                return false;
            }

            // Rows added in this loop get consecutive IDs from zero, so each ID equals the row's
            // index in the list.
            uint dwItemID = 0;
            // 割り込み優先度指定の設定見出し一覧毎に、設定要素機能クラス用オブジェクトに保存
            foreach (ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo in stWndInfoList)
            {
                // An item is created for every heading. It is replaced by the system variant for
                // item type 1 and left unused when the heading is skipped.
                InterruptPriorityFixedScanItemInfo ItemInfo = new InterruptPriorityFixedScanItemInfo(m_EventTransferInstance);
                ItemInfo.EditorControl = m_EditorCtrl;

                string szItemName = System.String.Empty;
                
                if(!string.IsNullOrEmpty(stWndInfo.szName))
                {
                    // The heading name is used as a format string that takes the heading number.
                    // For example, a name of "I{0}" with dwNumber 44 gives "I44". An empty name
                    // leaves szItemName empty.
                    szItemName = string.Format(stWndInfo.szName, stWndInfo.dwNumber);
                }

                // アイテムレベルの基準をもとにクラスを作成
                if (0 == stWndInfo.dwItemLevel)
                {
                    // A level-0 heading carries no value, so it only needs its display structure
                    // and no entity access.
                    ItemInfo.SetWndStructInfo(stWndInfo);
                }
                else if (0 == stWndInfo.dwItemType)
                {
                    uint nodeId = 0;

                    // The formatted name is mapped to a node ID, and a name without a known node
                    // ID fails the whole build.
                    if (!InternalTimerNodeIDList.GetNodeID(szItemName, ref nodeId))
                    {
                        return false;
                    }
                    ItemInfo.SetWndStructInfo(stWndInfo);

                    // Entity access and item initialization must succeed before the interrupt
                    // setting for the node can be read into the row.
                    if (!ItemInfo.InitializeEntityAccessor(this.m_llElementID, this.m_szChildElementName))
                    {
                        return false;
                    }

                    if (!ItemInfo.InitializeItem())
                    {
                        return false;
                    }

                    ItemInfo.GetInterruptSetting(nodeId);
                    // An interval of zero read from the node marks the row as not valid.
                    if (0 == ItemInfo.IntervalValue)
                    {
                        ItemInfo.ItemValid = false;
                    }
                }
                else if (1 == stWndInfo.dwItemType)
                {
                    // The system variant replaces the plain item created above. Only the names I44
                    // and I45 are accepted; any other name aborts the build.
                    InterruptPriorityFixedScanSystemItemInfo SystemItemInfo = new InterruptPriorityFixedScanSystemItemInfo(m_EventTransferInstance);
                    SystemItemInfo.EditorControl = this.m_EditorCtrl;
                    SystemItemInfo.SetWndStructInfo(stWndInfo);

                    if (!SystemItemInfo.InitializeEntityAccessor(m_llElementID, m_szChildElementName))
                    {
                        return false;
                    }

                    if (!SystemItemInfo.InitializeItem())
                    {
                        return false;
                    }

                    switch (szItemName)
                    {
                        case "I44":
                            // Only I44 also loads the synchronization unit setting.
                            SystemItemInfo.GetSynchroUnitSetting();
                            ItemInfo = SystemItemInfo;
                            break;

                        case "I45":
                            ItemInfo = SystemItemInfo;
                            break;

                        default:
                            return false;
                    }
                }
                else if (2 == stWndInfo.dwItemType || 3 == stWndInfo.dwItemType)
                {
                    // プログラム実行の行とプログラム実行（イベント）の行はプログラム毎にアイテムを作成するため、ここでは何もしない。
                    continue;
                }

                // IDs count only rows actually added, so skipped type 2 and 3 headings leave no
                // gap in the numbering.
                ItemInfo.ItemID = dwItemID;
                dwItemID++;
                this.Add(ItemInfo);
            }

            // Program rows are inserted after the fixed rows exist, because their positions are
            // found by searching for the heading rows added above.
            if (!BuildProgramItemInfoArray())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ItemInfoリストの作成(プログラム実行)
        /// </summary>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        public bool BuildProgramItemInfoArray()
        {
            // This method is also called from UpdatePrgSetting, so it first removes program rows
            // left by an earlier build before inserting new ones.
            List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfoList = new List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN>();

            // This yields one heading per dictionary entry, taken from the cached template for its
            // execution type and named after the program.
            GetInterruptPrioritySetting_Program(ref stWndInfoList);

            uint dwItemID = 0;
            // The removal criteria match the template headings cached in
            // GetInterruptPrioritySetting: execution type 4 with item type 2, and execution type 5
            // with item type 3.
            RemoveAll(ItemInfo => 4 == ItemInfo.ExecType && 2 == ItemInfo.ItemType);

            RemoveAll(ItemInfo => 5 == ItemInfo.ExecType && 3 == ItemInfo.ItemType);

            // Renumbering after the removals restores ItemID equal to list index, which the
            // position search below returns as an insertion index.
            SettingItemID();

            // 割り込み優先度指定の設定見出し一覧毎に、設定要素機能クラス用オブジェクトに保存
            foreach (ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo in stWndInfoList)
            {
                InterruptPriorityFixedScanItemInfo ItemInfo = new InterruptPriorityFixedScanItemInfo(m_EventTransferInstance);
                ItemInfo.EditorControl = this.m_EditorCtrl;

                // Row placement follows the execution type of the template heading.
                if (4 == stWndInfo.dwProgramExecType)
                {
                    // サイクリックプログラムの終端のIDを検索し一行挿入
                    dwItemID = GetLastProgramItemID();
                    // Example: a cyclic heading at index 5, level-1 rows at 6 and 7 and a level-0
                    // row at 8 gives 8. The new row goes right after the last existing program
                    // row, and the next program is placed after this one, so rows follow the order
                    // of the heading list.
                    if (!BuildFixedCycleItemInfo(stWndInfo, ref ItemInfo))
                    {
                        return false;
                    }
                } 
                else if (5 == stWndInfo.dwProgramExecType)
                {
                    // イベントプログラムの終端のIDを検索し一行挿入
                    dwItemID = GetLastEventProgramItemID();
                    // This is the same search as the cyclic case, started from the event heading
                    // row.
                    if (!BuildEventItemInfo(stWndInfo, ref ItemInfo))
                    {
                        return false;
                    }
                }
                else
                {
                    // 上記以外の値は行を作成しない。
                    continue;
                }

                // 取得したアイテム情報を挿入し、ItemIDを更新
                ItemInfo.ItemID = dwItemID;
                // Insert uses the ID as a list index. The ID can equal Count when the heading
                // group ends the list, and then the row is appended.
                Insert((int)dwItemID, ItemInfo);

                // Renumbering after each insert shifts the IDs of the following rows by one, so
                // the next search returns a correct index.
                SettingItemID();
            }


            return true;
        }

        /// <summary>
        /// サイクリック実行行のストラクチャ情報初期化及び入力情報取得
        /// </summary>
        /// <param name="stWndInfo">見出し設定情報</param>
        /// <param name="ItemInfo">行アイテム</param>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        private bool BuildFixedCycleItemInfo(ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo, ref InterruptPriorityFixedScanItemInfo ItemInfo)
        {
            // Builds a program-row item for a cyclic program. On any failure before the assignment
            // below, the caller's ItemInfo keeps the plain item it passed in.
            InterruptPriorityFixedScanProgramItemInfo FixedCycleProgramInfo = new InterruptPriorityFixedScanProgramItemInfo(m_EventTransferInstance);
            FixedCycleProgramInfo.EditorControl = this.m_EditorCtrl;
            FixedCycleProgramInfo.SetWndStructInfo(stWndInfo);

            if (!FixedCycleProgramInfo.InitializeEntityAccessor(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            if (!FixedCycleProgramInfo.InitializeItem())
            {
                return false;
            }

            ST_PARAM_PROGRAMSETTING stPrgSetting;
            // The heading's item name was set to the program name. A missing dictionary entry
            // fails this row and with it the whole rebuild.
            if (!m_stProgramName.TryGetValue(stWndInfo.szItemName, out stPrgSetting) || null == stPrgSetting)
            {
                return false;
            }

            // Interval and priority come from the program setting, not from the interrupt-priority
            // element.
            FixedCycleProgramInfo.GetProgramSettingInterval(stPrgSetting);
            FixedCycleProgramInfo.EditValue.dwPriority = stPrgSetting.dwPriority;

            ItemInfo = FixedCycleProgramInfo;

            return ItemInfo != null ? true : false;
        }

        /// <summary>
        /// 割り込み優先度指定の設定見出し一覧取得
        /// </summary>
        /// <param name="stWndInfoList">見出し設定情報リスト</param>
        /// <returns>成功したかどうか</returns>
        private bool GetInterruptPrioritySetting(ref List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfoList)
        {
            // パラメータ情報アクセスクラスのインスタンス化
            ParameterDataAccessor ParamDataAccess = new ParameterDataAccessor();
            // A new parameter-data accessor is connected on each call, using the element ID stored
            // by Initialize.
            if (!ParamDataAccess.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            if (!ParamDataAccess.GetWndInfo_InterruptPriorityFixedScanSetting(out stWndInfoList))
            {
                return false;
            }

            // If several headings match, the last one of each kind is kept. If none matches, the
            // field keeps its earlier value.
            foreach (ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo in stWndInfoList)
            {
                if ((4 == stWndInfo.dwProgramExecType) &&
                    2 == stWndInfo.dwItemType)
                {
                    m_stPrgWndInfo = stWndInfo;
                }
                else if ((5 == stWndInfo.dwProgramExecType) &&
                    3 == stWndInfo.dwItemType)
                {
                    m_stEventPrgWndInfo = stWndInfo;
                }
            }

            return true;
        }

        /// <summary>
        /// 割り込み優先度指定の設定見出し一覧(プログラム実行)取得
        /// </summary>
        /// <param name="stWndInfoList">見出し設定情報リスト</param>
        private void GetInterruptPrioritySetting_Program(ref List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN> stWndInfoList)
        {
            // Every dictionary entry has execution type 4 or 5, because IsValidProgramSetting
            // admits no others, so one of the two cached templates is always chosen.
            foreach (ST_PARAM_PROGRAMSETTING stProgramSetting in m_stProgramName.Values)
            {
                ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo = new ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN();
                if (4 == stProgramSetting.wExecType)
                {
                    stWndInfo = m_stPrgWndInfo;
                }
                else if (5 == stProgramSetting.wExecType)
                {
                    stWndInfo = m_stEventPrgWndInfo;
                }

                // The program name becomes the item name. BuildFixedCycleItemInfo and
                // BuildEventItemInfo use it as the dictionary key, and DivideItem uses it to
                // report priorities.
                stWndInfo.szItemName = stProgramSetting.szProgramName;
                stWndInfoList.Add(stWndInfo);
            }
        }

        /// <summary>
        /// 編集値のクリア
        /// </summary>
        /// <param name="itemId">項目ID</param>
        /// <param name="beforeValue">変更前の値</param>
        /// <param name="afterValue">変更後の値</param>
        /// <param name="ItemInfoList">再設定したItemInfoのリスト</param>
        /// <returns>処理成功ならtrue、処理失敗ならfalse</returns>
        public bool RestoreDefaultValue(uint itemId, ref string beforeValue, ref string afterValue, ref List<object> ItemInfoList)
        {
            // itemId must belong to an existing row, since GetItemInfo returns null otherwise and
            // the next line dereferences the result.
            InterruptPriorityFixedScanItemInfo ItemInfo = GetItemInfo(itemId);

            // 変更前の値
            beforeValue = ItemInfo.EditValue.dwPriority.ToString();

            if (ItemInfo.RestoreDefaultValue())
            {
                // 変更後の値
                afterValue = ItemInfo.EditValue.dwPriority.ToString();

                // ItemInfoList gains the row only when the restore succeeds.
                ItemInfoList.Add(ItemInfo);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gridの値を各IDの値に適用します。
        /// </summary>
        /// <returns>成功した場合はtrue、失敗した場合はfalse。</returns>
        public bool ApplyEditValue()
        {
            // The loop stops at the first row that fails, and rows before it keep their applied
            // values.
            foreach (InterruptPriorityFixedScanItemInfo ItemInfo in this)
            {
                if (!ItemInfo.ApplyEditValue())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// デフォルト値を保持しているか。
        /// </summary>
        /// <returns>デフォルト値ならばtrue、そうでない場合はfalse</returns>
        public bool IsDefaultValue()
        {
            // An empty list counts as holding default values.
            foreach (InterruptPriorityFixedScanItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 値が保持された値と変更されているか
        /// </summary>
        /// <returns>変更されていたらtrue、変更されてない場合はfalse</returns>
        public bool IsModified()
        {
            // Any single modified row makes the whole list modified, and an empty list counts as
            // unmodified.
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                if (m_ItemInfo.IsModified())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 項目IDから割り込み優先度指定(固定周期)の値と設定と制御を保持したクラスを返します。
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        /// <returns>割り込み優先度指定(固定周期)の値と設定と制御を保持したクラス</returns>
        public InterruptPriorityFixedScanItemInfo GetItemInfo(uint dwItemID)
        {
            // Returns null when no row has that ID. Since IDs are renumbered to list positions,
            // this is normally the row at that index.
            return Find(ItemInfo => dwItemID == ItemInfo.ItemID);
        }

        /// <summary>
        /// 編集値のチェック
        /// </summary>
        /// <param name="Checker">CheckerAccessorオブジェクト</param>
        /// <returns> trueなら正常、falseでエラー</returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // The result starts non-zero, so a call that does not set it is not taken as success.
            uint result = 1;

            // This calls OperateElement with 0 on the ProgramSettings element. A result of 0 leads
            // to writing the settings and a later call with 2, AlreadySetupMode lets the check
            // proceed without either step, and any other value aborts.
            EntityAccessor.OperateElement(0, m_llElementID, CHILDELEMENT_PRGSETTING, out result, false);

            if (result == 0)
            {
                // Writes the cached program settings into the element so the checker reads them
                // together with the interrupt-priority values.
                List<ST_PARAM_PROGRAMSETTING> ProgramSettingList = new List<ST_PARAM_PROGRAMSETTING>(m_stProgramName.Values);
                if (m_EntityAccessor_PrgSetting.SetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref ProgramSettingList) != 0)
                {
                    // Calls OperateElement with 2 before returning, pairing the earlier call with
                    // 0.
                    EntityAccessor.OperateElement(2, m_llElementID, CHILDELEMENT_PRGSETTING, false);
                    return false;
                }
            }
            else if (ParamErr.AlreadySetupMode != result)
            {
                return false;
            }

            // Both the simple and the multiple check run even when the first fails, so the error
            // list collects results from both.
            bool result2 = true;
            if (!Checker.CheckSimpleParameter(NID.PCSys_PInterruptPriority_Setting, m_llElementID, m_szChildElementName))
            {
                result2 = false;
            }

            if (!Checker.CheckMultipleParameter(NID.PCSys_PInterruptPriority_Setting, m_llElementID, m_szChildElementName))
            {
                result2 = false;
            }

            if (result == 0)
            {
                // The closing call is made only when this method's own call returned 0. In the
                // AlreadySetupMode case the element is left as found.
                EntityAccessor.OperateElement(2, m_llElementID, CHILDELEMENT_PRGSETTING, false);
            }

            List<ST_PARAM_CHECKRESULT> Error = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref Error);
            // Rows are marked from the errors held by the checker passed in, which need not be the
            // controller's own checker.
            ChangeErrorStatus(Error);

            return result2;
        }

        /// <summary>
        /// 編集値のチェック
        /// </summary>
        /// <returns>true：エラーが無い、false：エラーが発生している</returns>
        public bool CheckEditValue()
        {
            // Clears earlier results so only this check's errors are marked.
            m_CheckerAccessor.ClearResults();
            bool checkResult = CheckEditValue(m_CheckerAccessor);

            // Passing false marks the rows without scrolling to the first error or showing the
            // message.
            ChangeErrorItems(false);

            return checkResult;
        }

        /// <summary>
        /// 編集値のチェック
        /// </summary>
        /// <returns>true：エラーが無い、false：エラーが発生している</returns>
        /// <remarks>
        /// IDごとの値の登録をしてからマルチ配置のチェックを行う。
        /// </remarks>
        public bool CheckAndRegistEditValue()
        {
            // Unlike CheckEditValue(), this registers every row's edit value first so the checker
            // reads current values, then marks errors with a scroll and a message.
            m_CheckerAccessor.ClearResults();

            // CheckerがParameterElementのデータを参照できるようにするため
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                // Calls OperateElement with 0 on the interrupt-priority child element, and every
                // later exit calls it with 2.
                return false;
            }

            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                // All rows are registered, modified or not. The first failure closes the element
                // and returns before any check runs.
                if (!m_ItemInfo.RegistEditValue())
                {
                    EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                    return false;
                }
            }

            // CheckEditValue opens and closes the separate ProgramSettings element while this one
            // is still open.
            bool checkResult = CheckEditValue(m_CheckerAccessor);

            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            ChangeErrorItems();

            return checkResult;
        }

        /// <summary>
        /// 編集値を登録
        /// </summary>
        /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
        public bool RegistNodeEdittingValue()
        {
            // Only modified rows are registered, and the first failure stops the loop, leaving
            // later rows unregistered.
            bool result = true;
            foreach (InterruptPriorityFixedScanItemInfo ItemInfo in this)
            {
                if (ItemInfo.IsModified() && !ItemInfo.RegistEditValue())
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gridの値のチェックを行います。
        /// </summary>
        /// <returns>OKならば0、属性エラーならば1、範囲エラーならば2</returns>
        public ushort CheckDataStatus()
        {
            bool bHasWarning = false;
            bool bHasError = false;
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                if (0 == m_ItemInfo.ItemLevel)
                {
                    // 値を持たないものはスキップ
                    continue;
                }

                // A status of 2 ends the loop at once, because nothing outranks it, while 1 only
                // sets a flag. For example, statuses 1, 0, 2 give 2, and statuses 1, 0 give 1.
                // Values other than 1 and 2 count as OK.
                ushort result = m_ItemInfo.CheckDataStatus();
                if (1 == result)
                {
                    bHasWarning = true;
                }
                else if(2 == result)
                {
                    bHasError = true;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (bHasError)
            {
                return 2;
            }

            if (bHasWarning)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// dwNodeIDが当該ナビゲーションに含まれるか
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>ナビゲーションに含まれていたらtrue、含まれていない場合はfalse</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Every row is compared, heading rows included, and an empty list gives false.
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                if (dwNodeID == m_ItemInfo.NodeID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 貼り付け値のチェック
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象項目ID</param>
        /// <param name="szPasteString">値</param>
        /// <returns>OKならtrue、不正ならfalse</returns>
        public bool CheckPasteString(uint dwCheckItemID, string szPasteString)
        {
            // Clears earlier results so IsError below reflects only this paste.
            m_CheckerAccessor.ClearResults();

            InterruptPriorityFixedScanItemInfo ItemInfo = this.GetItemInfo(dwCheckItemID);
            // TryParse receives szPasteString by reference and can replace it. A non-zero return
            // is an input error number.
            uint dwInputErrorNo = ItemInfo.TryParse(szPasteString, ref szPasteString);

            // エラーならUI入力エラー発生。
            // ただし、既にエラー表示を行っている場合は表示しない。
            if ((0 != dwInputErrorNo) && (0 == ErrorCounter))
            {
                // ErrorCounter limits the dialogs: the message appears only while the counter is
                // zero, and each shown message increments it.
                m_CheckerAccessor.MakeUIError(dwInputErrorNo);

                string caption = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.GXW3_KIND_ERROR);
                MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID.M_2_SETTINGVALUE_OUTOFRANGE), caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ErrorCounter++;
                return false;
            }

            // The row's own child element name is used here, not the one stored by Initialize.
            if (!EntityAccessor.OperateElement(0, m_llElementID, ItemInfo.ChildElementName, false))
            {
                return false;
            }

            // Registers the pasted value so the simple check reads it. The element is closed with
            // 2 on both the failure and success paths.
            if (!ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, ItemInfo.ChildElementName, false);
                return false;
            }

            // Only the simple check for this row's node runs here, while the full check methods
            // also run the multiple check.
            bool result = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, ItemInfo.ChildElementName);

            EntityAccessor.OperateElement(2, m_llElementID, ItemInfo.ChildElementName, false);

            // While the counter is zero, an error recorded by the checker makes the paste fail
            // after the message. Otherwise the check result is returned without another dialog.
            if ((m_CheckerAccessor.IsError()) && (0 == ErrorCounter))
            {
                // エラーが存在する場合、メッセージをポップアップさせます。
                string szCaption = StringResource.Instance.GetString(GXW3StringID.GXW3_KIND_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.M_2_SETTINGVALUE_OUTOFRANGE), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ErrorCounter++;
                return false;
            }

            return result;
        }

        /// <summary>
        /// プログラム設定の編集結果から、プログラム実行の行を更新します。
        /// </summary>
        /// <param name="args">イベント引数</param>
        /// <returns>更新した場合はtrue、更新しなかった場合はfalse</returns>
        public bool UpdatePrgSetting(ParamEventArgs args)
        {
            // A copy of the dictionary is taken before the update so changes can be detected.
            Dictionary<string, ST_PARAM_PROGRAMSETTING> prevPrgSetting = new Dictionary<string, ST_PARAM_PROGRAMSETTING>(m_stProgramName);

            // The dictionary is left untouched when the arguments carry no program-setting data,
            // and the comparison below then finds no change.
            UpdatePrgSettingDictionary(args);

            // 変更があるかを調べる
            if (m_stProgramName.SequenceEqual(prevPrgSetting))
            {
                // SequenceEqual compares key-value pairs in enumeration order, so entries in a
                // different order count as different.
                return false;
            }

            // The rebuild result is returned, so a failed rebuild also reports false.
            return this.BuildProgramItemInfoArray();
        }

        /// <summary>
        /// 間隔の編集結果から、該当する行を更新する
        /// </summary>
        /// <param name="args">更新値</param>
        /// <returns>無効にした行の編集データ</returns>
        public EdittingData UpdateInterval(ParamEventArgs args)
        {
            // An empty EdittingData is returned when no row matches or the matched row stays
            // valid.
            EdittingData result = new EdittingData();
            uint nodeId = 0;

            // Each row name is mapped through the same node-ID list used in BuildItemInfoArray,
            // and names without a node ID are skipped.
            for (int i = 1; i < Count; i++)
            {
                // i = 0 は設定行なので判定に入らない
                if (InternalTimerNodeIDList.GetNodeID(this[i].ItemName, ref nodeId))
                {
                    if (nodeId == args.NodeID)
                    {
                        InterruptPriorityFixedScanItemInfo ItemInfo = this[i];
                        // Only the first row whose node matches is updated.
                        ItemInfo.UpdateInterval(args);

                        if (ItemInfo.ItemValid)
                        {
                            // 更新が必要なのは無効にする行だけ
                            break;
                        }

                        // For a row made invalid by the new interval, i + 1 and the text form of
                        // 32 are passed to SetValueString, and the resulting edit data goes back
                        // to the caller.
                        result = ItemInfo.SetValueString(i + 1, 32u.ToString());

                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ExecBodyへの配布
        /// </summary>
        /// <param name="ItemInfoList">編集値情報リスト</param>
        public void DivideItem(List<object> ItemInfoList)
        {
            // Splits the edited rows into program rows and other rows, then sends one change
            // notification per group through the first row of that group.
            List<InterruptPriorityFixedScanProgramItemInfo> ListPrgItem = new List<InterruptPriorityFixedScanProgramItemInfo>();
            List<InterruptPriorityFixedScanItemInfo> ListInterruptItem = new List<InterruptPriorityFixedScanItemInfo>();

            foreach (object ItemInfo in ItemInfoList)
            {
                // The program subclass is tested first, because its objects also pass the
                // base-class test below.
                if (ItemInfo is InterruptPriorityFixedScanProgramItemInfo)
                {
                    ListPrgItem.Add(ItemInfo as InterruptPriorityFixedScanProgramItemInfo);
                }
                else if (ItemInfo is InterruptPriorityFixedScanItemInfo)
                {
                    ListInterruptItem.Add(ItemInfo as InterruptPriorityFixedScanItemInfo);
                }
            }
            
            // プログラム実行の行の優先度をプログラム名ごとに通知する
            if (0 < ListPrgItem.Count)
            {
                Dictionary<string, uint> programPriority = new Dictionary<string, uint>();
                foreach (InterruptPriorityFixedScanProgramItemInfo m_ItemInfo in ListPrgItem)
                {
                    // Priorities are keyed by program name, so if two rows share a name the later
                    // priority wins.
                    programPriority[m_ItemInfo.ItemName] = m_ItemInfo.EditValue.dwPriority;
                }

                // 先頭のアイテムから通知
                ListPrgItem.First().NotifyChange(programPriority);
            }

            // プログラム実行以外の行の優先度を通知する
            uint dwNumber = System.Convert.ToUInt32(ListInterruptItem.Count());
            // The other rows are reported as pointer-number and priority pairs, in the order they
            // appear in ItemInfoList.
            if (0 < dwNumber)
            {
                List<ST_PARAM_INTERRUPT> cntstIntermediateParam = new List<ST_PARAM_INTERRUPT>();

                foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in ListInterruptItem)
                {
                    ST_PARAM_INTERRUPT stCnt = new ST_PARAM_INTERRUPT();
                    stCnt.dwPointerNo = m_ItemInfo.EditValue.dwPointerNo;
                    stCnt.dwPriority = m_ItemInfo.EditValue.dwPriority;
                    cntstIntermediateParam.Add(stCnt);
                }

                // 先頭のアイテムから通知
                ListInterruptItem.First().NotifyChange(cntstIntermediateParam);
            }
        }

        #endregion // パブリックメソッド

        #region プライベートメソッド

        /// <summary>
        /// プログラム実行（イベント）のストラクチャ情報初期化及び入力情報取得
        /// </summary>
        /// <param name="stWndInfo">見出し設定情報</param>
        /// <param name="ItemInfo">行アイテム</param>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        private bool BuildEventItemInfo(ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN stWndInfo, ref InterruptPriorityFixedScanItemInfo ItemInfo)
        {
            // A missing dictionary entry for the heading's item name fails the row.
            ST_PARAM_PROGRAMSETTING stPrgSetting;
            if (!m_stProgramName.TryGetValue(stWndInfo.szItemName, out stPrgSetting) || null == stPrgSetting)
            {
                return false;
            }

            // 内部ネットワーク周期モードの判定
            if (4 == stPrgSetting.stEventData.wInternalNetworkCycleMode)
            {
                // Network cycle mode 4 gets a program-row item with the communication cycle
                // synchronization setting. Every other mode gets a communication-cycle item whose
                // TSN interval must be read.
                InterruptPriorityFixedScanProgramItemInfo FixedCycleProgramInfo = new InterruptPriorityFixedScanProgramItemInfo(m_EventTransferInstance);
                FixedCycleProgramInfo.EditorControl = this.m_EditorCtrl;
                FixedCycleProgramInfo.SetWndStructInfo(stWndInfo);

                if (!FixedCycleProgramInfo.InitializeEntityAccessor(m_llElementID, m_szChildElementName))
                {
                    return false;
                }

                if (!FixedCycleProgramInfo.InitializeItem())
                {
                    return false;
                }

                // 通信周期の同期設定を取得
                FixedCycleProgramInfo.GetNetComCycleSyncSetting(stPrgSetting);


                FixedCycleProgramInfo.EditValue.dwPriority = stPrgSetting.dwPriority;

                ItemInfo = FixedCycleProgramInfo;

                return ItemInfo != null ? true : false;
            }
            else
            {
                InterruptPriorityFixedScanComCycleItemInfo FixedScanComCycle = new InterruptPriorityFixedScanComCycleItemInfo(m_EventTransferInstance);

                FixedScanComCycle.EditorControl = this.m_EditorCtrl;
                FixedScanComCycle.SetWndStructInfo(stWndInfo);

                if (!FixedScanComCycle.InitializeEntityAccessor(m_llElementID, m_szChildElementName))
                {
                    return false;
                }

                if (!FixedScanComCycle.InitializeItem())
                {
                    return false;
                }

                // TSN通信周期の間隔値を取得
                if (!FixedScanComCycle.GetTSNIntervalValue(stPrgSetting))
                {
                    // Unlike the mode 4 branch, a failed interval read fails this row.
                    return false;
                }

                FixedScanComCycle.EditValue.dwPriority = stPrgSetting.dwPriority;

                ItemInfo = FixedScanComCycle;

                return ItemInfo != null ? true : false;
            }
        }

        /// <summary>
        /// エラー項目に強調表示
        /// </summary>
        private void ChangeErrorItems(bool isActiveParameter = true)
        {
            // Reads the errors of the controller's own checker, not those of a checker passed to
            // CheckEditValue.
            List<ST_PARAM_CHECKRESULT> error = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref error);
            // エラー情報のあるグリッドアイテムを表示する
            ChangeErrorStatus(error);

            if (!isActiveParameter)
            {
                // With false, errors are marked but no event is fired and no message is shown.
                return;
            }

            // エラーが存在する場合、エラー情報の最初の行ヘジャンプ
            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs e = new ParamEventArgs();
                // Only the first error is used. IsError must imply a non-empty list, or error[0]
                // throws.
                e.dwParam1 = error[0].dwChkNodeID;
                e.dwParam2 = error[0].dwSubInfo;
                e.dwParam3 = error[0].dwSubInfo2;
                e.dwParam4 = error[0].dwSubInfo3;
                e.bParam1 = true;    // スポットスクロールであることのフラグ

                // The ErrorOccurred event carries the node and sub information of the first error,
                // so listeners can scroll to it.
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, 
                                                                  Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ErrorOccurred, 
                                                                  e);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// Checkerの戻り項目に強調表示
        /// </summary>
        /// <param name="CheckResultList">Checkerの戻り値リスト</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // All flags are reset first, so rows that no longer fail lose their mark.
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                m_ItemInfo.SetError(false);
            }

            foreach (ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {
                // The sub information of each result selects a row. Results that map to -1 or past
                // the end are ignored.
                int rowIndex = this.GetRowIndexFromCheckInfo(CheckResult.dwSubInfo, CheckResult.dwSubInfo2, CheckResult.dwSubInfo3);

                if (0 <= rowIndex && rowIndex < this.Count())
                {
                    this[rowIndex].SetError((-1 == rowIndex) ? false : true);
                }
            }
        }

        /// <summary>
        /// チェッカーエラー情報から行位置に変換
        /// </summary>
        /// <param name="checkInfo1">チェック情報1</param>
        /// <param name="checkInfo2">チェック情報2</param>
        /// <param name="checkInfo3">チェック情報3</param>
        /// <returns>行位置</returns>
        /// <remarks>
        /// 対象が見つからない場合は-1
        /// </remarks>
        public int GetRowIndexFromCheckInfo(uint checkInfo1, uint checkInfo2, uint checkInfo3)
        {
            // checkInfo2 picks the mapping. With 3, checkInfo3 is matched against each row's
            // pointer number; with 4, checkInfo1 is a position in the program dictionary; anything
            // else selects row 0. A failed match gives -1.
            int rowIndex = 0;
            switch (checkInfo2)
            {
            case 3:
                rowIndex = FindIndex(ItemInfo => checkInfo3 == ItemInfo.EditValue.dwPointerNo);
                break;

            case 4:
                // Example: a checkInfo1 of 2 takes the third program in the dictionary's
                // enumeration order and returns the index of the row with that name.
                rowIndex = ConvertToFixedScanIndex_FromProgramSetting((int)checkInfo1);
                break;

            default:
                rowIndex = 0;
                break;
            }

            return rowIndex;
        }

        /// <summary>
        /// プログラム設定情報をメンバ変数で持っておく。
        /// </summary>
        /// <returns>成功ならばtrue、失敗ならばfalse</returns>
        private bool InitializePrgSettingDictionary()
        {
            // Cleared first so a repeated build holds only the current settings.
            m_stProgramName.Clear();

            List<ST_PARAM_PROGRAMSETTING> ProgramSettingList = new List<ST_PARAM_PROGRAMSETTING>();
            // A non-zero return from the accessor counts as failure and leaves the dictionary
            // empty.
            if (m_EntityAccessor_PrgSetting.GetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref ProgramSettingList) != 0)
            {
                return false;
            }

            foreach (ST_PARAM_PROGRAMSETTING ProgramSetting in ProgramSettingList)
            {
                if (IsValidProgramSetting(ProgramSetting))
                {
                    // Dictionary.Add throws on a duplicate key, so program names must be unique
                    // among valid settings.
                    m_stProgramName.Add(ProgramSetting.szProgramName, ProgramSetting);
                }
            }

            return true;
        }

        /// <summary>
        /// サイクリック実行要素の終端の次の挿入位置を取得
        /// </summary>
        /// <returns>終端のID+1</returns>
        private uint GetLastProgramItemID()
        {

            // Starts at 0, so when no heading row is found the result is 1.
            uint dwItemID = 0;

            bool isFixedScanProgram = false;

            // 固定周期スキャン設定一行目から探索
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                // Matching is by display name, so the heading row's name must equal the string
                // loaded in the constructor.
                if (m_szFixedCycleProgram == m_ItemInfo.ItemName)
                {
                    // 固定周期スキャン設定を格納したら探索開始
                    dwItemID = m_ItemInfo.ItemID;
                    isFixedScanProgram = true;
                }
                else if (isFixedScanProgram)
                {
                    // Rows of levels other than 0 and 1 neither extend nor end the group.
                    if (1 == m_ItemInfo.ItemLevel)
                    {
                        // 固定周期スキャン設定が見つかり探索の間は、低ランクなら格納
                        dwItemID = m_ItemInfo.ItemID;
                    }
                    else if (0 == m_ItemInfo.ItemLevel)
                    {
                        // 低ランクを格納後に、高ランク行を見つけたら探索終了。
                        break;
                    }
                }
            }

            // 終端の次の位置にする。
            dwItemID++;

            // Example: heading ID 5, level-1 rows 6 and 7 and a level-0 row 8 give 7 before the
            // increment and 8 after it.
            return dwItemID;
        }

        /// <summary>
        /// イベントプログラム要素の終端の次の挿入位置を取得
        /// </summary>
        /// <returns>終端のID+1</returns>
        private uint GetLastEventProgramItemID()
        {
            // Example: with the event heading last in the list and program rows at IDs 10 and 11
            // after it, the result is 12, equal to Count, so Insert appends.
            uint dwItemID = 0;

            bool isFixedScanEvent = false;

            // 固定周期スキャン設定一行目から探索
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                if (m_szFixedEventProgram == m_ItemInfo.ItemName)
                {
                    // イベントプログラム設定を格納したら探索開始
                    dwItemID = m_ItemInfo.ItemID;
                    isFixedScanEvent = true;
                }
                else if (isFixedScanEvent)
                {
                    if (1 == m_ItemInfo.ItemLevel)
                    {
                        // イベントプログラム設定が見つかり探索の間は、低ランクなら格納
                        dwItemID = m_ItemInfo.ItemID;
                    }
                    else if (0 == m_ItemInfo.ItemLevel)
                    {
                        // 低ランクを格納後に、高ランク行を見つけたら探索終了。
                        break;
                    }
                }
            }

            // 終端の次の位置にする。
            dwItemID++;

            return dwItemID;
        }

        /// <summary>
        /// Countを数えなおして、IDを予備の値から正式な値に上書き。
        /// </summary>
        private void SettingItemID()
        {
            // Renumbers all rows from zero in list order, restoring ItemID equal to index after
            // removals and inserts.
            uint dwItemID = 0;
            foreach (InterruptPriorityFixedScanItemInfo m_ItemInfo in this)
            {
                m_ItemInfo.ItemID = dwItemID;
                dwItemID++;
            }
        }

        /// <summary>
        /// プログラム設定の編集結果から内部に保持しているプログラム設定の情報を更新する。
        /// </summary>
        /// <param name="args">イベント引数</param>
        private void UpdatePrgSettingDictionary(ParamEventArgs args)
        {
            // Only program-setting data is accepted, and any other type leaves the dictionary
            // unchanged.
            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_ProgramSetting IntParam = args.IntParam as Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_ProgramSetting;

            if (null == IntParam)
            {
                return;
            }

            m_stProgramName.Clear();

            uint dwSize = 0;
            IntParam.GetListSize(ref dwSize);
            // Reads each entry by index up to the reported size. Since the dictionary was cleared,
            // only these entries remain.
            for (uint i = 0; i < dwSize; i++)
            {
                ST_PARAM_PROGRAMSETTING ProgramSetting = new ST_PARAM_PROGRAMSETTING();
                IntParam.GetAtData(i, ref ProgramSetting);

                if (IsValidProgramSetting(ProgramSetting))
                {
                    m_stProgramName.Add(ProgramSetting.szProgramName, ProgramSetting);
                }
            }
        }

        /// <summary>
        /// プログラム実行（サイクリック）、または、プログラム実行（イベント）の対象となるプログラム設定かを判定する。
        /// </summary>
        /// <returns>OKならtrue、ダメならfalse</returns>
        private bool IsValidProgramSetting(ST_PARAM_PROGRAMSETTING programSettingData)
        {
            // An empty name always fails. Execution type 4 passes on its own, while type 5 passes
            // only when wCondExec is also 5.
            if (!string.IsNullOrEmpty(programSettingData.szProgramName))
            {
                if (4 == programSettingData.wExecType)
                {
                    // プログラム実行（サイクリック）
                    return true;                
                }

                // プログラム実行（イベント）
                if (5 == programSettingData.wExecType &&
                    5 == programSettingData.stEventData.wCondExec)
                {
                    return true;
                }   
            }

            return false;
        }

        /// <summary>
        /// プログラム設定の要素位置から内部整数値へ変換
        /// </summary>
        /// <param name="programSettingIndex">プログラム設定の要素位置</param>
        /// <returns>インデックス</returns>
        private int ConvertToFixedScanIndex_FromProgramSetting(int programSettingIndex)
        {
            // ElementAt takes the dictionary entry at that position in enumeration order, so the
            // index must be below the dictionary count. The result is -1 when no row has that
            // program name.
            return FindIndex(ItemInfo => m_stProgramName.ElementAt(programSettingIndex).Key == ItemInfo.ItemName);
        }

        #endregion // プライベートメソッド
    }
}
