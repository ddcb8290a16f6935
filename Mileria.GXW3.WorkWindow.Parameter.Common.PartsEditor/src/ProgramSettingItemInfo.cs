/*
 * Holds the editable program-setting rows of one parameter item for a grid editor. It loads rows
 * through an entity accessor, turns stored numeric codes into localized combo texts and back, and
 * writes only the named rows back to the accessor. The expected call order is: construct,
 * SetWndStructInfo (which builds the combo maps, the row limit and the error slots),
 * InitializeItemInfo (which connects three accessors and loads the rows), then cell edits,
 * RegistEditValue and ApplyEditValue. Grid rows are offset by
 * PartsEditorDefine.RowNumberOfFlexGrid to get list indices. Error state is kept by registration
 * position, meaning the position among the rows that were last stored. Priority values are tied to
 * an interrupt-priority list that is read through a second accessor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Edit model behind one program-setting grid. Cell reads and writes go through the private
    /// GetmEditValueData/SetmEditValueData pair. Undo snapshots are separate deep copies of the
    /// rows.
    /// </summary>
    public class ProgramSettingItemInfo
    {
        /// <summary>
        /// Main accessor, connected to the child element the caller names. It reads and writes the
        /// program-setting list for NodeID, and its ConnectElementID keys change notifications.
        /// </summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Accessor connected to the CHILDELEMENT_INTERRUPTPRIORITY child. It is only used by
        /// GetEditingInterruptPriorityData to fill m_stParamInterruptPriorityList.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_IntrruptPriority;
        private const string CHILDELEMENT_INTERRUPTPRIORITY = "PcSystemSettings";
        /// <summary>
        /// Accessor connected to the CHILDELEMENT_EXECUTIONCORE child. InitializeItem reads the
        /// per-core enable values through it.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_ExecutionCore;
        private const string CHILDELEMENT_EXECUTIONCORE = "CpuOtherSettings";

        /// <summary>
        /// Copy of the window description passed to SetWndStructInfo. Every identity and capability
        /// property below reads from it, so those properties have no content before that call.
        /// </summary>
        private ST_PARAM_WNDINFO_PRGSETTING_ITEM m_stWndStructInfo;
        /// <summary>
        /// Working rows, one per grid row. The entries are reference objects, so the field writes
        /// made through list indexing throughout this class change the rows in place. After
        /// InitializeItem the list holds at least ProgramSettingMaxNum entries; unused rows have an
        /// empty program name.
        /// </summary>
        private List<ST_PARAM_PROGRAMSETTING> m_szEditValueList { get; set; }
        /// <summary>
        /// Pointer number and priority pairs read from the interrupt-priority child.
        /// UpdatePriorityFromUnit edits them. GetPriorityValueString and SetmEditEventTypePriority
        /// consult them for event rows triggered by an interrupt.
        /// </summary>
        private List<ST_PARAM_INTERRUPT> m_stParamInterruptPriorityList = new List<ST_PARAM_INTERRUPT>();
        /// <summary>
        /// Each *ComboInfo map turns a stored numeric code into its display text. The matching
        /// *Reverse map below turns a text typed or picked in the grid back into the code.
        /// </summary>
        private Dictionary<uint, string> m_stExecTypeComboInfo;
        private Dictionary<uint, string> m_stExecutionCoreComboInfo;
        /// <summary>
        /// Node ID to the value read for each multi-core option. An option is offered only when its
        /// entry exists and equals 0. The map is created in InitializeItem, so
        /// GetExecutionCoreComboList and UpdateCpuAdvancedSetting need that call first.
        /// </summary>
        private Dictionary<uint, uint> m_stExecutionCoreComboEnableInfo;
        private Dictionary<uint, string> m_stDataCommComboInfo;
        private Dictionary<uint, string> m_stBothExecComboInfo;

        /// <summary>
        /// The reverse maps are built with Dictionary.Add. Two codes sharing the same localized
        /// text would therefore throw ArgumentException in SetWndStructInfo.
        /// </summary>
        private Dictionary<string, uint> m_stExecTypeComboInfoReverse;
        private Dictionary<string, uint> m_stExecutionCoreComboInfoReverse;
        private Dictionary<string, uint> m_stDataCommComboInfoReverse;
        private Dictionary<string, uint> m_stBothExecComboInfoReverse;

        /// <summary>
        /// Overall error flag, reported by IsError when all rows are requested.
        /// </summary>
        private bool m_bItemError;
        /// <summary>
        /// Error position codes keyed by registration position, from 0 to ProgramSettingMaxNum - 1.
        /// The key set is created once in SetWndStructInfo, and SetError only clears and refills
        /// the lists.
        /// </summary>
        private Dictionary<uint, List<uint>> m_ItemErrorInfo;

        private uint m_ProgramSettingMaxNum;

        private string m_StringDispData_BitON;
        private string m_StringDispData_Clear;
        private string m_StringDispData_Coursetime;
        private string m_StringDispData_Interrupt;
        private string m_StringDispData_Not_Clear;
        private string m_StringDispData_MS;
        private string m_StringDispData_S;
        private string m_StringDispData_UseDevFile;

        /// <summary>
        /// For each stored entry in order, the index of the working row it came from. Error info
        /// keyed by stored position is mapped back to grid rows through this list.
        /// </summary>
        private List<int> m_RegistIndex;

        protected EventTransfer m_EventTransferInstance;

        //Event
        private string m_StringDispData_I28;
        private string m_StringDispData_I29;
        private string m_StringDispData_I30;
        private string m_StringDispData_I31;

        /// <summary>
        /// CheckFixedCycle rejects a fixed-cycle choice once more than this many rows already have
        /// the fixed-cycle exec type.
        /// </summary>
        private const int FixedCycleNum = 4;
        // NC/PLC Link
        private string m_StringDispData_NetComCycleSync;
        private string m_StringDispData_BasiSync;
        private string m_StringDispData_MidSync;
        private string m_StringDispData_LowSync;
        private string m_StringDispData_ExecutionCycle;
        private string m_StringDispData_NS;
        /// <summary>
        /// Unit code to multiplier, and (next field) unit code to unit text, for the
        /// execution-cycle variant of the network-cycle event trigger. Only codes 1 and 5 are
        /// present.
        /// </summary>
        private Dictionary<int, double> m_NetComCycleSyncUnit_SettingValue;
        private Dictionary<int, string> m_NetComCycleSyncUnit_SettingUnitString;


        /// <summary>
        /// Creates the accessors and empty collections and caches the display fragments.
        /// SetError(false) runs while m_ItemErrorInfo is still empty, so at this point it only
        /// clears the flag.
        /// </summary>
        public ProgramSettingItemInfo(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_EntityAccessor = new EntityAccessor();
            m_ProgramSettingMaxNum = 0;
            m_ItemErrorInfo = new Dictionary<uint, List<uint>>();
            SetError(false);
            m_szEditValueList = new List<ST_PARAM_PROGRAMSETTING>();
            m_RegistIndex = new List<int>();

            // These fragments are concatenated later by the exec-info formatters into texts such
            // as trigger + clear mode + device.
            m_StringDispData_BitON = StringResource.Instance.GetString(GXW3StringID._ID_XW_32646_PRGSET_EVENT_COMBO_BITON);
            m_StringDispData_Clear = StringResource.Instance.GetString(GXW3StringID._ID_XW_32647_PRGSET_EVENT_COMBO_CLEAR);
            m_StringDispData_Coursetime = StringResource.Instance.GetString(GXW3StringID._ID_XW_32650_PRGSET_EVENT_COMBO_COURSETIME);
            m_StringDispData_Interrupt = StringResource.Instance.GetString(GXW3StringID._ID_XW_32649_PRGSET_EVENT_COMBO_INTERRUPT);
            m_StringDispData_Not_Clear = StringResource.Instance.GetString(GXW3StringID._ID_XW_32648_PRGSET_EVENT_COMBO_NOT_CLEAR);
            m_StringDispData_MS = StringResource.Instance.GetString(GXW3StringID._ID_XW_32603_COMMON_COMBO_MS);
            m_StringDispData_S = StringResource.Instance.GetString(GXW3StringID._ID_XW_32604_COMMON_COMBO_S);
            m_StringDispData_UseDevFile = StringResource.Instance.GetString(GXW3StringID._ID_XW_32651_PRGSET_USELOCALDEV_USEDEVFILE);

            //Event
            m_StringDispData_I28 = StringResource.Instance.GetString(GXW3StringID._ID_XW_32653_PRGSET_INTERRUPT_TEXT_I28);
            m_StringDispData_I29 = StringResource.Instance.GetString(GXW3StringID._ID_XW_32654_PRGSET_INTERRUPT_TEXT_I29);
            m_StringDispData_I30 = StringResource.Instance.GetString(GXW3StringID._ID_XW_32655_PRGSET_INTERRUPT_TEXT_I30);
            m_StringDispData_I31 = StringResource.Instance.GetString(GXW3StringID._ID_XW_32656_PRGSET_INTERRUPT_TEXT_I31);

            m_StringDispData_NetComCycleSync = StringResource.Instance.GetString(GXW3StringID._ID_XW_32713_EXECTYPE_EVENT_NETCOMCYCLESYNC);
            m_StringDispData_BasiSync = StringResource.Instance.GetString(GXW3StringID._ID_XW_32714_EXECTYPE_EVENT_NETCOMCYCLESYNC_BASICSYNC);
            m_StringDispData_MidSync = StringResource.Instance.GetString(GXW3StringID._ID_XW_32715_EXECTYPE_EVENT_NETCOMCYCLESYNC_MIDSYNC);
            m_StringDispData_LowSync = StringResource.Instance.GetString(GXW3StringID._ID_XW_32716_EXECTYPE_EVENT_NETCOMCYCLESYNC_LOWSYNC);
            m_StringDispData_ExecutionCycle = StringResource.Instance.GetString(GXW3StringID._ID_XW_32717_EXECTYPE_EVENT_NETCOMCYCLESYNC_EXECUTIONCYCLE);
            m_StringDispData_NS = StringResource.Instance.GetString(GXW3StringID._ID_XW_32718_COMMON_COMBO_INTERVAL_NS);

            // The two extra accessors start unconnected. InitializeEntityAccessor must succeed
            // before any read through them.
            m_EntityAccessor_IntrruptPriority = new EntityAccessor();
            m_EntityAccessor_ExecutionCore = new EntityAccessor();
        }

        /// <summary>
        /// Connects the main accessor and then the two fixed child accessors, stopping at the first
        /// failure. Connections already made are not undone, so a false result can leave some
        /// accessors connected.
        /// </summary>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
            {
                return false;
            }
            if (!m_EntityAccessor_IntrruptPriority.ConnectEntity(llElementID, ProgramSettingItemInfo.CHILDELEMENT_INTERRUPTPRIORITY))
            {
                return false;
            }
            if (!m_EntityAccessor_ExecutionCore.ConnectEntity(llElementID, ProgramSettingItemInfo.CHILDELEMENT_EXECUTIONCORE))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the window description, then builds one error slot per allowed row, the combo
        /// maps and their reverse maps. Because the slots are added with Dictionary.Add, a second
        /// call on the same instance with overlapping row numbers would throw. Call it once, before
        /// InitializeItem.
        /// </summary>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfo)
        {
            m_stWndStructInfo = new ST_PARAM_WNDINFO_PRGSETTING_ITEM(stWndInfo);
            // This limit is the padding target in InitializeItem and the slot count for error
            // info.
            m_ProgramSettingMaxNum = m_stWndStructInfo.dwProgramFileMaxNum;
            // Example: with dwProgramFileMaxNum 8, the keys are 0 to 7, which covers every
            // registration position RegistEditValue can produce from eight rows.
            for (uint i = 0; i < m_ProgramSettingMaxNum; ++i)
            {
                m_ItemErrorInfo.Add(i, new List<uint>());
            }

            //通常/リアルスキャン/固定周期/イベント
            //Equivalent/Real Scan/Fixed Cycle/Event
            m_stExecTypeComboInfo = new Dictionary<uint, string>()
            {
                {0, StringResource.Instance.GetString(GXW3StringID._ID_XW_32617_PRGSET_EXECTYPE_COMBO_EQUIVALENT)},
                {1, StringResource.Instance.GetString(GXW3StringID._ID_XW_32618_PRGSET_EXECTYPE_COMBO_REALSCAN)},
                {2, StringResource.Instance.GetString(GXW3StringID._ID_XW_32619_PRGSET_EXECTYPE_COMBO_VIRTUAL_SERVO)},
                {4, StringResource.Instance.GetString(GXW3StringID._ID_XW_32620_PRGSET_EXECTYPE_COMBO_FIXEDCYCLE)},
                {5, StringResource.Instance.GetString(GXW3StringID._ID_XW_32621_PRGSET_EXECTYPE_COMBO_EVENT)}
            };

            //Single-core/Multi-core(for Ext.CPU1)/Multi-core(for Ext.CPU2)/Multi-core(for Ext.CPU3)
            m_stExecutionCoreComboInfo = new Dictionary<uint, string>()
            {
                {0, StringResource.Instance.GetString(GXW3StringID._ID_XW_32685_PRGSET_EXECORE_COMBO_SINGLE)},
                {1, StringResource.Instance.GetString(GXW3StringID._ID_XW_32686_PRGSET_EXECORE_COMBO_MULTI1)},
                {2, StringResource.Instance.GetString(GXW3StringID._ID_XW_32687_PRGSET_EXECORE_COMBO_MULTI2)},
                {3, StringResource.Instance.GetString(GXW3StringID._ID_XW_32688_PRGSET_EXECORE_COMBO_MULTI3)}
            };

            // The data-communication map has code 0 plus codes 1 to 64. Any other stored
            // refresh-group number is reset to 0 the next time GetmEditValueData reads it.
            m_stDataCommComboInfo = new Dictionary<uint, string>()
            {
                {0, StringResource.Instance.GetString(GXW3StringID._ID_XW_32622_PRGSET_DAYACOMM_COMBO_MAIN_ONLY)}
            };
            // Each entry formats the shared pattern with the number, so code 12 gets the pattern
            // text filled with "12".
            for (uint i = 1; i <= 64; ++i)
            {
                string sDisp = string.Format(StringResource.Instance.GetString(GXW3StringID._ID_XW_32623_PRGSET_DAYACOMM_COMBO_x), i.ToString());
                m_stDataCommComboInfo.Add(i, sDisp);
            }
            //Inlcude/Exclude
            m_stBothExecComboInfo = new Dictionary<uint, string>
            {
                {0, StringResource.Instance.GetString(GXW3StringID._ID_XW_32681_PRGSET_AVEREX_COMBO_EXCLUDE)},
                {1, StringResource.Instance.GetString(GXW3StringID._ID_XW_32682_PRGSET_AVEREX_COMBO_INCLUDE)}
            };

            // Each reverse map mirrors its forward map exactly. TryParse and the string overload
            // of SetmEditValueData accept only texts found here.
            m_stExecTypeComboInfoReverse = new Dictionary<string, uint>();
            foreach (KeyValuePair<uint, string> kvp in m_stExecTypeComboInfo)
            {
                m_stExecTypeComboInfoReverse.Add(kvp.Value, kvp.Key);
            }
            m_stDataCommComboInfoReverse = new Dictionary<string, uint>();
            foreach (KeyValuePair<uint, string> kvp in m_stDataCommComboInfo)
            {
                m_stDataCommComboInfoReverse.Add(kvp.Value, kvp.Key);
            }
            m_stBothExecComboInfoReverse = new Dictionary<string, uint>();
            foreach (KeyValuePair<uint, string> kvp in m_stBothExecComboInfo)
            {
                m_stBothExecComboInfoReverse.Add(kvp.Value, kvp.Key);
            }
            m_stExecutionCoreComboInfoReverse = new Dictionary<string, uint>();
            foreach (KeyValuePair<uint, string> kvp in m_stExecutionCoreComboInfo)
            {
                m_stExecutionCoreComboInfoReverse.Add(kvp.Value, kvp.Key);
            }

            //固定スキャンのsyncサイクル
            m_NetComCycleSyncUnit_SettingValue = new Dictionary<int, double>()
            {
                {1, 1.0},
                {5, 0.01},
            };

            // Example: dwInternalNetworkCycle 250 with unit 5 is shown as 250 * 0.01 = 2.5,
            // followed by the text stored for unit 5. Unit 1 shows the raw count followed by its
            // own text.
            m_NetComCycleSyncUnit_SettingUnitString = new Dictionary<int, string>()
            {
                {1, StringResource.Instance.GetString(GXW3StringID._ID_XW_32718_COMMON_COMBO_INTERVAL_NS)},
                {5, StringResource.Instance.GetString(GXW3StringID._ID_XW_32603_COMMON_COMBO_MS)},
            };

        }

        /// <summary>
        /// Joins the exec-type texts with "|" in the map's enumeration order, giving for example
        /// "A|B|C" for three entries. The grid uses the result as its drop-down list.
        /// </summary>
        public string GetExecTypeComboList()
        {
            string szList = string.Empty;
            foreach (KeyValuePair<uint, string> kvp in m_stExecTypeComboInfo)
            {
                // The separator is added only once something is already in the string, so there is
                // no leading or trailing bar.
                if (0 < szList.Length) szList += "|";
                szList += kvp.Value;
            }

            return szList;
        }

        /// <summary>
        /// 割り込みピッチの編集値からメンバ変数の割り込みピッチオブジェクトのプライオリティを更新します。
        /// </summary>
        /// <param name="interruptSettingList">割り込みピッチの編集値</param>
        /// <returns>更新が行われた場合true</returns>
        public bool UpdatePriorityFromUnit(List<ST_PARAM_INTERRUPT> interruptSettingList)
        {
            // A null list changes nothing and reports false.
            if (interruptSettingList == null) return false;

            bool isUpdated = false;
            foreach (var interrupt in interruptSettingList)
            {
                // Only the first entry with the same pointer number is considered.
                int num = m_stParamInterruptPriorityList.FindIndex(x => x.dwPointerNo == interrupt.dwPointerNo);

                // メンバ変数の同じインタラプトポインタ番号の値を更新します
                if (-1 < num)
                {
                    // An unchanged priority is skipped entirely, so it neither sets Modified nor
                    // touches any program row.
                    if (m_stParamInterruptPriorityList[num].dwPriority == interrupt.dwPriority) continue;
                    // The entries are objects, so this write changes the stored entry in place
                    // without reinserting it.
                    m_stParamInterruptPriorityList[num].dwPriority = interrupt.dwPriority;
                }
                else
                {
                    // A pointer number that is not yet known is appended as a new entry with its
                    // priority.
                    var newInterruptPriority = new ST_PARAM_INTERRUPT()
                    {
                        dwPointerNo = interrupt.dwPointerNo,
                        dwPriority = interrupt.dwPriority
                    };
                    m_stParamInterruptPriorityList.Add(newInterruptPriority);
                }
                
                // Modified and the return value are set whenever the interrupt list changed, even
                // when the item does not support priorities.
                Modified = true;
                isUpdated = true;

                // Without priority support only the interrupt list is kept; program rows are left
                // alone.
                if (!this.CanPriority) continue;

                // プログラムの「ラベル/デバイス」に一致したプログラムに反映
                int programIndex = m_szEditValueList.FindIndex(x => x.stEventData.szLabelDevice == "I" + interrupt.dwPointerNo.ToString());
                if (-1 < programIndex)
                {
                    m_szEditValueList[programIndex].dwPriority = interrupt.dwPriority;
                }
            }

            return isUpdated;
        }

        /// <summary>
        /// 固定周期のプライオリティを更新します。<br/>
        /// 割り込みピッチ同様の挙動で、別名で指定されている箇所が対象です
        /// </summary>
        /// <param name="fixedScanPriorityDic">固定周期プログラムのプライオリティ</param>
        /// <returns>更新した場合True</returns>
        public bool UpdatePriorityFixedCycle(Dictionary<string, uint> fixedScanPriorityDic)
        {
            // Keys are program names. For each name, the first row with that exact name is
            // compared with the given priority.
            bool isUpdated = false;
            foreach (var priority in fixedScanPriorityDic)
            {
                int updateIndex = m_szEditValueList.FindIndex(x => x.szProgramName == priority.Key);

                // A row whose priority differs marks the item modified and the result true. The
                // value itself is written only when CanPriority holds.
                if (-1 < updateIndex && m_szEditValueList[updateIndex].dwPriority != priority.Value)
                {
                    Modified = true;
                    isUpdated = true;

                    if (this.CanPriority)
                    {
                        m_szEditValueList[updateIndex].dwPriority = priority.Value;
                    }
                }
            }
            return isUpdated;
        }

        /// <summary>
        /// The single-core text is always first. Each extended-core text follows only when its
        /// node's enable value exists and is 0. Example: Ext1 = 0, Ext2 = 1, Ext3 missing gives
        /// "single|ext1".
        /// </summary>
        public string GetExecutionCoreComboList()
        {
            string szList = m_stExecutionCoreComboInfo[0];
            if (m_stExecutionCoreComboEnableInfo.ContainsKey(NID.CpuAdvancedSetting_MultiCore_Ext1)
             && m_stExecutionCoreComboEnableInfo[NID.CpuAdvancedSetting_MultiCore_Ext1] == 0)
            {
                szList += "|";
                szList += m_stExecutionCoreComboInfo[1];
            }
            if (m_stExecutionCoreComboEnableInfo.ContainsKey(NID.CpuAdvancedSetting_MultiCore_Ext2)
             && m_stExecutionCoreComboEnableInfo[NID.CpuAdvancedSetting_MultiCore_Ext2] == 0)
            {
                szList += "|";
                szList += m_stExecutionCoreComboInfo[2];
            }
            if (m_stExecutionCoreComboEnableInfo.ContainsKey(NID.CpuAdvancedSetting_MultiCore_Ext3)
             && m_stExecutionCoreComboEnableInfo[NID.CpuAdvancedSetting_MultiCore_Ext3] == 0)
            {
                szList += "|";
                szList += m_stExecutionCoreComboInfo[3];
            }

            return szList;
        }

        /// <summary>
        /// 受信したイベント通知を元にメンバ変数を更新する。
        /// </summary>
        /// <param name="args">イベント通知の引数</param>
        public void UpdateCpuAdvancedSetting(ParamEventArgs args)
        {
            // Only intermediate parameters of the unsigned-integer kind are handled. Any other
            // payload is ignored silently.
            var param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param == null) return;

            uint outValue = 0;
            // The indexer adds or overwrites the entry for args.NodeID, so later calls to
            // GetExecutionCoreComboList reflect the notified value. A failed GetUInteger leaves
            // the map unchanged.
            if (param.GetUInteger(ref outValue) == ParamErr.Success)
            {
                m_stExecutionCoreComboEnableInfo[args.NodeID] = outValue;
            }
        }

        /// <summary>
        /// Same "|" join as GetExecTypeComboList, for the 65 data-communication texts.
        /// </summary>
        public string GetDataCommComboList()
        {
            string szList = string.Empty;
            foreach (KeyValuePair<uint, string> kvp in m_stDataCommComboInfo)
            {
                if (0 < szList.Length) szList += "|";
                szList += kvp.Value;
            }

            return szList;
        }

        /// <summary>
        /// Same "|" join, for the two both-exec texts.
        /// </summary>
        public string GetBothExecComboList()
        {
            string szList = string.Empty;
            foreach (KeyValuePair<uint, string> kvp in m_stBothExecComboInfo)
            {
                if (0 < szList.Length) szList += "|";
                szList += kvp.Value;
            }

            return szList;
        }

        /// <summary>
        /// Returns the grid row numbers of every named row that has the same exec type as the given
        /// row, including that row when it is named. An invalid row gives an empty list.
        /// </summary>
        public List<int> GetExecTypeList(int row)
        {
            List<int> iList = new List<int>();

            int index = 0;
            if (!ConvRowToIndex(row, out index)) return iList;

            ushort execType = m_szEditValueList[index].wExecType;

            //同じ実行型のプログラムの行を集める
            for (int i = 0; i < m_szEditValueList.Count; ++i)
            {
                ST_PARAM_PROGRAMSETTING programSetting = m_szEditValueList[i];
                // DefaultValue's name is empty, so this skips unused rows.
                if (programSetting.szProgramName == this.DefaultValue.szProgramName) continue;
                if (programSetting.wExecType != execType) continue;

                // Indices are turned back into grid row numbers by adding the grid offset, which
                // reverses ConvRowToIndex.
                iList.Add(i + PartsEditorDefine.RowNumberOfFlexGrid);
            }

            return iList;
        }

        /// <summary>
        /// 2行のデータを入れ替える
        /// </summary>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <returns>true		non call back to OnDataMargin
        /// false	call back to OnDataMargin</returns>
        public bool SwapData(int row1, int row2)
        {
            // Swaps the two row objects only when both rows are valid. True means the grid should
            // redraw in full. False means nothing changed and Modified is left as it was.
            bool bFullDraw = false;

            int iIndex1, iIndex2;
            if (ConvRowToIndex(row1, out iIndex1) && ConvRowToIndex(row2, out iIndex2))
            {
                ST_PARAM_PROGRAMSETTING InsertData = m_szEditValueList[iIndex1];
                m_szEditValueList[iIndex1] = m_szEditValueList[iIndex2];
                m_szEditValueList[iIndex2] = InsertData;
                bFullDraw = true;
                Modified = true;
            }

            return bFullDraw;
        }
        /// <summary>
        /// True when the grid row maps to an existing list index.
        /// </summary>
        public bool IsValidRow(int iRow)
        {
            int iIndex;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reorders the rows by a 16-bit key: execution core in the high byte and the displayed
        /// priority's low byte in the low byte. The sort is stable (OrderBy), so rows with equal
        /// keys keep their order.
        /// </summary>
        public bool SortByExecutionCore()
        {
            var sorted = m_szEditValueList.OrderBy(x =>
            {
                // Unnamed rows keep 65535, so they always sort after every named row.
                const ushort NonDispKey = ushort.MaxValue;
                ushort sortedKey = NonDispKey;
                if (!string.IsNullOrEmpty(x.szProgramName))
                {
                    // Example: core 1 with priority 28 gives 256 + 28 = 284. Core 0 whose priority
                    // is not shown gives 0 + 255 = 255, which places it after core 0 rows with
                    // shown priorities below 255. Only the low byte of the priority is used, so
                    // 300 contributes 44.
                    ushort executionCoreSortKey = (ushort)(x.wExecutionCore << 8);
                    ushort prioritySortKey = (ushort)((IsDispPriorityProgram(x) ? x.dwPriority : NonDispKey) & 0xff);
                    sortedKey = (ushort)(executionCoreSortKey + prioritySortKey);
                }
                return sortedKey;
            }).ToList();

            // Compares the old and new orders position by position with Equals. The first mismatch
            // means the sort moved something.
            bool isUpdated = false;
            for (int i = 0; i < m_szEditValueList.Count; ++i)
            {
                if (!m_szEditValueList[i].Equals(sorted[i]))
                {
                    isUpdated = true;
                    break;
                }
            }

            // The list is replaced by the sorted copy even when nothing moved.
            m_szEditValueList = sorted;

            return isUpdated;
        }

        /// <summary>
        /// These read-only properties expose the window description stored by SetWndStructInfo.
        /// </summary>
        public uint ItemID
        {
            get { return m_stWndStructInfo.dwItemID; }
        }
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }
        public uint NodeID
        {
            get { return m_stWndStructInfo.dwNodeID; }
        }
        public string Description
        {
            get { return m_stWndStructInfo.szDescription; }
        }
        public string IntervalDescription
        {
            get { return m_stWndStructInfo.szIntervalDescription; }
        }
        public string EventDescription
        {
            get { return m_stWndStructInfo.szEventDescription; }
        }
        public string DeviceFileDescription
        {
            get { return m_stWndStructInfo.szDeviceFileDescription; }
        }

        /// <summary>
        /// The Can* flags gate editing. CanBothExec and CanRefleshGroup feed IsReadOnlyCol.
        /// CanPriority gates every automatic priority write and the priority display.
        /// </summary>
        public bool CanBothExec
        {
            get { return m_stWndStructInfo.bCanBothExec; }
        }
        public bool CanRefleshGroup
        {
            get { return m_stWndStructInfo.bCanRefleshGroup; }
        }
        public bool CanExecutionCore
        {
            get { return m_stWndStructInfo.bCanExecutionCore; }
        }

        public bool CanPriority
        {
            get { return m_stWndStructInfo.bCanPriority; }
        }

        /// <summary>
        /// Builds a fresh default row on each read, so callers may change the result freely. An
        /// empty program name is what marks a row as unused everywhere in this class. Fields not
        /// listed keep their type defaults.
        /// </summary>
        public ST_PARAM_PROGRAMSETTING DefaultValue
        {
            get
            {
                return new ST_PARAM_PROGRAMSETTING()
                {
                    szProgramName = string.Empty,
                    wExecType = (ushort)1,
                    dbFixedCycle = 0.0,
                    wFixedCycleUnit = 5,
                    stEventData =
                    {
                        wCondExec = 1, //ON
                        bExecMode = false,
                        szLabelDevice = string.Empty,
                        dbCourseTime = 0.0,
                        wCourseTimeUnit = 6
                    },
                    wRefleshGroupNo = 0,
                    ucUseLocalDev = 0,
                    ucUseFileReg = 0,
                    ucUseLocalDevInit = 0,
                    wPointDevice = (ushort)0,
                    szCycleInterval = string.Empty,
                    ucBothExecSetting = (byte)0,
                    dwPriority = 0,
                    wExecutionCore = (ushort)0
                };
            }
        }

        /// <summary>
        /// Set by every effective edit, swap, sort or priority update. Cleared only by
        /// ApplyEditValue.
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Takes a list index, not a grid row. An index outside the list throws.
        /// </summary>
        public uint ProgramSettingPriority(int index)
        {
            return m_szEditValueList[index].dwPriority;
        }
        public uint ProgramSettingMaxNum
        {
            get { return m_ProgramSettingMaxNum; }
        }

        /// <summary>
        /// Loads the stored rows for NodeID, builds the core-enable map, reloads interrupt
        /// priorities, resets unused event data, records identity registration indices and pads to
        /// the row limit. A failed load returns false before anything is replaced.
        /// </summary>
        public bool InitializeItem(List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList)
        {
            List<ST_PARAM_PROGRAMSETTING> StParamList = new List<ST_PARAM_PROGRAMSETTING>();

            uint error = m_EntityAccessor.GetEditingValue_ProgramSetting(this.NodeID, ref StParamList);
            if (error != GlobalDefine.ERROR_CODE_OK)
            {
                return false;
            }

            // CpuAdvancedSettingの各項目ノードID群
            List<uint> cpuAdSetCpuNodeIDs = new List<uint>
            {
                NID.CpuAdvancedSetting_MultiCore_Main, NID.CpuAdvancedSetting_MultiCore_Ext1,
                NID.CpuAdvancedSetting_MultiCore_Ext2, NID.CpuAdvancedSetting_MultiCore_Ext3
            };

            // The enable map is rebuilt here. A node ID appearing twice in stWndInfoList would
            // throw on Add.
            m_stExecutionCoreComboEnableInfo = new Dictionary<uint, uint>();
            foreach (var stWndInfo in stWndInfoList)
            {
                // Skipping node 0 means the default entry never triggers a core-enable read.
                if (stWndInfo.dwNodeID == 0) continue; // デフォルト値のノードはコレクションの最初に来る

                foreach (var nid in cpuAdSetCpuNodeIDs)
                {
                    if (nid == stWndInfo.dwNodeID)
                    {
                        uint cpuval = 0;
                        // A failed read leaves the node out of the map, so
                        // GetExecutionCoreComboList hides that option.
                        if (m_EntityAccessor_ExecutionCore.GetEditingValue_UInteger(nid, ref cpuval) == GlobalDefine.ERROR_CODE_OK)
                        {
                            m_stExecutionCoreComboEnableInfo.Add(nid, cpuval);
                        }
                    }
                }
            }
            // The interrupt list is reloaded on every initialize, which drops priorities edited
            // earlier but not stored.
            GetEditingInterruptPriorityData();

            IHWInfoProvider hwInfo;
            new ServiceProvider().ProvideService(out hwInfo);
            // The support flag decides which exec types keep their event data. It is queried again
            // in several methods below.
            int ProgramMode = hwInfo.GetSupportInfo(MF.HardWare, FIX.ProProgram_Mode);

            foreach (var prog in StParamList)
            {
                // In the supported mode fixed-cycle rows also keep their event fields. Otherwise
                // only event rows keep them, and every other row has its event fields reset to the
                // defaults.
                if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
                {
                    if (prog.wExecType != (ushort)ProgramExecType.FixedCycle
                     && prog.wExecType != (ushort)ProgramExecType.Event)
                    {
                        //実行型が固定周期,イベント以外の場合は初期値に戻しておく
                        //If the execution type is other than fixed cycle / event, return it to the initial value
                        prog.stEventData.wCondExec = DefaultValue.stEventData.wCondExec;
                        prog.stEventData.bExecMode = DefaultValue.stEventData.bExecMode;
                        prog.stEventData.szLabelDevice = DefaultValue.stEventData.szLabelDevice;
                        prog.stEventData.dbCourseTime = DefaultValue.stEventData.dbCourseTime;
                        prog.stEventData.wCourseTimeUnit = DefaultValue.stEventData.wCourseTimeUnit;
                    }
                }
                else
                {
                    if (prog.wExecType != (ushort)ProgramExecType.Event)
                    {
                        //実行型がイベント以外の場合は初期値に戻しておく
                        //If the execution type is other than event, restore it to the initial value
                        prog.stEventData.wCondExec = DefaultValue.stEventData.wCondExec;
                        prog.stEventData.bExecMode = DefaultValue.stEventData.bExecMode;
                        prog.stEventData.szLabelDevice = DefaultValue.stEventData.szLabelDevice;
                        prog.stEventData.dbCourseTime = DefaultValue.stEventData.dbCourseTime;
                        prog.stEventData.wCourseTimeUnit = DefaultValue.stEventData.wCourseTimeUnit;
                    }
                }
            }

            // Every loaded entry was stored, so registration position i is list index i.
            m_RegistIndex.Clear();
            for (int i = 0; i < StParamList.Count; ++i)
            {
                m_RegistIndex.Add(i);
            }
            // Example: 3 stored rows with a limit of 8 appends 5 default rows at indices 3 to 7.
            // Those rows have no registration index, so IsError reports no error for them. If the
            // stored count already reaches the limit, nothing is appended.
            for (int i = StParamList.Count; i < ProgramSettingMaxNum; ++i)
            {
                StParamList.Add(DefaultValue);
            }

            // Replaces the working list. Row references held from before this call no longer
            // belong to the editor.
            m_szEditValueList = StParamList;

            return true;
        }

        /// <summary>
        /// Returns the display text of a cell. Reading can also normalize an unknown code in that
        /// row (see GetmEditValueData).
        /// </summary>
        public void GetValueString(int iRow, int iCol, ref string szString)
        {
            szString = GetmEditValueData(iRow, iCol);
        }

        /// <summary>
        /// Deep copies of every row, used as whole-list undo snapshots, so later edits do not
        /// change a snapshot already taken.
        /// </summary>
        public List<ST_PARAM_PROGRAMSETTING> GetValueString()
        {
            List<ST_PARAM_PROGRAMSETTING> listProgramSetting = new List<ST_PARAM_PROGRAMSETTING>();
            foreach (var programSetting in m_szEditValueList)
            {
                listProgramSetting.Add(DeepCopy(programSetting));
            }
            return listProgramSetting;
        }
        /// <summary>
        /// Deep copy of one row for single-row snapshots, or null when the grid row is invalid.
        /// </summary>
        private ST_PARAM_PROGRAMSETTING GetValueString(int iRow)
        {
            ST_PARAM_PROGRAMSETTING programSetting = null;

            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                programSetting = DeepCopy(m_szEditValueList[iIndex]);
            }
            return programSetting;
        }
        /// <summary>
        /// Copies every field field by field, including the nested event fields. A field added to
        /// the row type must also be added here, or snapshots and SetValueString(list) will drop
        /// it.
        /// </summary>
        private ST_PARAM_PROGRAMSETTING DeepCopy(ST_PARAM_PROGRAMSETTING src)
        {
            ST_PARAM_PROGRAMSETTING deep_copy = new ST_PARAM_PROGRAMSETTING();
            deep_copy.szProgramName = src.szProgramName;
            deep_copy.wExecType = src.wExecType;
            deep_copy.wExecMode = src.wExecMode;
            deep_copy.ucUseFileReg = src.ucUseFileReg;
            deep_copy.ucUseLocalDev = src.ucUseLocalDev;
            deep_copy.ucUseLocalDevInit = src.ucUseLocalDevInit;
            deep_copy.ucUseDevComent = src.ucUseDevComent;
            deep_copy.dbFixedCycle = src.dbFixedCycle;
            deep_copy.wFixedCycleUnit = src.wFixedCycleUnit;
            deep_copy.wRefleshGroupNo = src.wRefleshGroupNo;
            deep_copy.stEventData.bExecMode = src.stEventData.bExecMode;
            deep_copy.stEventData.dbCourseTime = src.stEventData.dbCourseTime;
            deep_copy.stEventData.szLabelDevice = src.stEventData.szLabelDevice;
            deep_copy.stEventData.wCondExec = src.stEventData.wCondExec;
            deep_copy.stEventData.wCourseTimeUnit = src.stEventData.wCourseTimeUnit;
            deep_copy.szCycleInterval = src.szCycleInterval;
            deep_copy.wPointDevice = src.wPointDevice;
            deep_copy.ucBothExecSetting = src.ucBothExecSetting;
            deep_copy.dwPriority = src.dwPriority;
            deep_copy.wExecutionCore = src.wExecutionCore;
            deep_copy.stEventData.wInternalNetworkCycleMode = src.stEventData.wInternalNetworkCycleMode;
            deep_copy.stEventData.wInternalNetworkCycleUnit = src.stEventData.wInternalNetworkCycleUnit;
            deep_copy.stEventData.dwInternalNetworkCycle = src.stEventData.dwInternalNetworkCycle;

            return deep_copy;
        }

        public EdittingData SetValueString(int iRow, int iCol, string szString)
        {
            // An empty EdittingData with no column or row set is returned when the text matches
            // the current display or the row is invalid.
            EdittingData EditData = new EdittingData();
            // 入力したデータが違った場合
            if (szString != GetmEditValueData(iRow, iCol))
            {
                // マスタを設定した場合
                if (PartsEditorDefine.ColmunNumberMaster == iCol)
                {
                    int iIndex = 0;
                    if (!ConvRowToIndex(iRow, out iIndex))
                    {
                        return EditData;
                    }

                    // Keeps only the first snapshot offered. BeforeListData therefore holds the
                    // row as it was before any reset below.
                    Action<List<object>> funcSetBeforeData = (List<object> src) =>
                        {
                            EditData.BeforeListData = EditData.BeforeListData ?? src;
                        };

                    // 固定周期だった場合
                    if (ProgramExecType.FixedCycle == m_szEditValueList[iIndex].wExecType ||
                        ProgramExecType.Event == m_szEditValueList[iIndex].wExecType)
                    {
                        // 実行型情報を退避
                        funcSetBeforeData((List<object>)this.RestoreDefaultValue(iRow, PartsEditorDefine.ColmunNumberExecInfo).BeforeListData);
                    }
                    uint ExecTypeValue = 0;
                    // When the new exec type is fixed cycle or event, the both-exec column is also
                    // reset, because IsReadOnlyCol locks that column for these types.
                    if (m_stExecTypeComboInfoReverse.TryGetValue(szString, out ExecTypeValue))
                    {
                        if (ProgramExecType.FixedCycle == ExecTypeValue ||
                            ProgramExecType.Event == ExecTypeValue)
                        {

                            funcSetBeforeData((List<object>)this.RestoreDefaultValue(iRow, PartsEditorDefine.ColmunNumberBothExec).BeforeListData);
                        }
                    }
                }
                EditData.Col = iCol;
                EditData.Row = iRow;
                // Read after the resets above. The exec-type text itself is not changed by those
                // resets, so this still holds the old exec-type text.
                EditData.BeforeString = GetmEditValueData(iRow, iCol);
                EditData.AfterString = szString;

                // The actual write. For the exec-type column this also recomputes the priority
                // when priorities are supported.
                SetmEditValueData(iRow, iCol, szString);

                // When a reset took place, Before is a single row copy and After is the whole
                // list. RestoreEditOperation tells the two apart by the element type.
                if (EditData.BeforeListData != null)
                {
                    EditData.AfterListData = new List<object>();

                    // 変更後の状態を保存
                    ((List<object>)EditData.AfterListData).Add(GetValueString());
                }

                Modified = true;
            }
            return EditData;
        }

        /// <summary>
        /// Replaces each row that differs from the same position in programSettingList with a deep
        /// copy. The given list needs at least as many entries as the editor, or indexing throws.
        /// </summary>
        public bool SetValueString(List<ST_PARAM_PROGRAMSETTING> programSettingList)
        {
            bool iReturn = false;
            for (int i = 0; i < m_szEditValueList.Count; ++i)
            {
                if (!m_szEditValueList[i].Equals(programSettingList[i]))
                {
                    m_szEditValueList[i] = DeepCopy(programSettingList[i]);
                    Modified = true;
                    iReturn = true;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// データ編集値を切替える。
        /// </summary>
        /// <returns>True：正常時、False：異常時</returns>
        public bool RegistEditValue()
        {
            // Registration positions are rebuilt before the write, so they stay rebuilt even when
            // the accessor reports an error.
            m_RegistIndex.Clear();

            List<ST_PARAM_PROGRAMSETTING> StParamList = new List<ST_PARAM_PROGRAMSETTING>();

            int index = 0;
            // Only named rows are stored. Example: names at indices 0, 2 and 5 store three entries
            // and give m_RegistIndex [0, 2, 5], so error info key 1 refers to row index 2.
            foreach (ST_PARAM_PROGRAMSETTING stParamPrgSetting in m_szEditValueList)
            {
                if (!stParamPrgSetting.szProgramName.Equals(string.Empty))
                {
                    StParamList.Add(stParamPrgSetting);
                    m_RegistIndex.Add(index);
                }
                ++index;
            }

            // The stored list carries the editor's own row objects in grid order.
            uint error = m_EntityAccessor.SetEditingValue_ProgramSetting(this.NodeID, ref StParamList);
            if (error != GlobalDefine.ERROR_CODE_OK)
            {
                return false;
            }

            return true;
        }

        public void RestoreEditOperation(OperationData operation)
        {
            // For undo, the operation's entries are reversed in place so edits replay last to
            // first. The second Reverse at the end puts the operation back in its recorded order.
            if (operation.IsUndo)
            {
                operation.Reverse();
            }
            foreach (EdittingData data in operation)
            {
                if (data.IsEditting())
                {
                    // Entries with list snapshots restore whole rows. Other entries replay as a
                    // text edit of one cell.
                    if (data.AfterListData != null && data.BeforeListData != null)
                    {
                        data.GetPasteList(operation.IsUndo);
                        // A snapshot made by GetValueString() casts to a program-setting list and
                        // replaces all rows. A single-row snapshot fails this cast and is handled
                        // below.
                        List<ST_PARAM_PROGRAMSETTING> settingList = (((List<object>)data.GetPasteList(operation.IsUndo))[0] as List<ST_PARAM_PROGRAMSETTING>);
                        if (settingList != null)
                        {
                            SetValueString(settingList);
                        }
                        else
                        {
                            //元データが無い場合、行単位などで1つのデータを指定してきた場合

                            ST_PARAM_PROGRAMSETTING singleSetting = (((List<object>)data.GetPasteList(operation.IsUndo))[0] as ST_PARAM_PROGRAMSETTING);
                            if (singleSetting != null)
                            {
                                // The single row is passed with column -1 to the object overload
                                // of SetmEditValueData.
                                SetmEditValueData(data.Row, -1, singleSetting);
                            }
                        }
                    }
                    else
                    {
                        // The text path goes through the public SetValueString, so an exec-type
                        // change replays with the same resets as a live edit. The EdittingData it
                        // returns is discarded.
                        SetValueString(data.Row, data.Col, data.GetPasteString(operation.IsUndo));
                    }
                }
            }
            if (operation.IsUndo)
            {
                operation.Reverse();
            }
        }
        /// <summary>
        /// 指定した行をデフォルト値に戻す。
        /// </summary>
        /// <param name="iRow">行番号を指定。</param>
        /// <param name="iCol">列番号を指定。</param>
        /// <returns></returns>
        public EdittingData RestoreDefaultValue(int iRow, int iCol = PartsEditorDefine.ColmunNumberAll)
        {
            // Returns an empty EdittingData, and records nothing, when the requested column
            // already holds its default.
            EdittingData EditData = new EdittingData();
            if (!IsDefaultValue(iRow, iCol))
            {
                EditData.Col = ((iCol == PartsEditorDefine.ColmunNumberAll) ? PartsEditorDefine.ColmunNumberName : iCol);	// ALLの場合はプログラム名の列として退避する
                EditData.Row = iRow;
                // Before and After each hold one row copy. RestoreEditOperation restores them
                // through its single-row path.
                EditData.BeforeListData = new List<object>();
                ((List<object>)EditData.BeforeListData).Add(GetValueString(iRow));

                // Resetting the name column resets the whole row. The check above only looked at
                // the name, though.
                if (PartsEditorDefine.ColmunNumberName == iCol) { iCol = PartsEditorDefine.ColmunNumberAll; }
                // 実行型の情報をデフォルトにした場合
                int iIndex = 0;
                // Resetting the exec type of a fixed-cycle or event row also resets its exec info,
                // so no stale event or cycle data is left on a row of another type.
                if (PartsEditorDefine.ColmunNumberMaster == iCol && ConvRowToIndex(iRow, out iIndex))
                {
                    // 固定周期だった場合
                    if (ProgramExecType.FixedCycle == m_szEditValueList[iIndex].wExecType ||
                        ProgramExecType.Event == m_szEditValueList[iIndex].wExecType)
                    {
                        // 実行型情報のみ初期化にする
                        this.SetmEditValueData(iRow, PartsEditorDefine.ColmunNumberExecInfo, DefaultValue);
                    }
                }

                // For the exec-type column the default type is not fixed cycle, so the object
                // overload also copies the default priority 0.
                this.SetmEditValueData(iRow, iCol, DefaultValue);

                EditData.AfterListData = new List<object>();
                ((List<object>)EditData.AfterListData).Add(GetValueString(iRow));

                Modified = true;
            }
            return EditData;
        }

        /// <summary>
        /// With the default arguments it checks whether every row has an empty name.
        /// CheckDataStatus uses that form. An invalid single row, or a column not listed, leaves
        /// the result true.
        /// </summary>
        public virtual bool IsDefaultValue(int iRow = PartsEditorDefine.RowNumberAll, int iCol = PartsEditorDefine.ColmunNumberName)
        {
            IHWInfoProvider hwInfo;
            new ServiceProvider().ProvideService(out hwInfo);
            int ProgramMode = hwInfo.GetSupportInfo(MF.HardWare, FIX.ProProgram_Mode);

            bool bBool = true;
            int iIndex;
            if (ConvRowToIndex(iRow, out iIndex) || PartsEditorDefine.RowNumberAll == iRow)
            {
                // RowNumberAll scans every row. Any other valid row scans just that one row. The
                // loop stops at the first non-default row.
                int iFrom = (PartsEditorDefine.RowNumberAll == iRow) ? 0 : iIndex;
                int iTo = (PartsEditorDefine.RowNumberAll == iRow) ? m_szEditValueList.Count : iIndex + 1;
                for (int i = iFrom; i < iTo; ++i)
                {
                    switch (iCol)
                    {
                    case PartsEditorDefine.ColmunNumberName:
                        bBool = DefaultValue.szProgramName == m_szEditValueList[i].szProgramName;
                        break;
                    case PartsEditorDefine.ColmunNumberMaster:
                        bBool = DefaultValue.wExecType == m_szEditValueList[i].wExecType;
                        break;
                    case PartsEditorDefine.ColmunNumberExecInfo:
                        // The supported mode compares pointer device and cycle interval. The other
                        // mode compares fixed cycle value and unit. Both compare the five event
                        // fields.
                        if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
                        {
                            bBool = DefaultValue.wPointDevice == m_szEditValueList[i].wPointDevice
                                 && DefaultValue.szCycleInterval == m_szEditValueList[i].szCycleInterval
                                 && DefaultValue.stEventData.bExecMode == m_szEditValueList[i].stEventData.bExecMode
                                 && DefaultValue.stEventData.dbCourseTime == m_szEditValueList[i].stEventData.dbCourseTime
                                 && DefaultValue.stEventData.szLabelDevice == m_szEditValueList[i].stEventData.szLabelDevice
                                 && DefaultValue.stEventData.wCondExec == m_szEditValueList[i].stEventData.wCondExec
                                 && DefaultValue.stEventData.wCourseTimeUnit == m_szEditValueList[i].stEventData.wCourseTimeUnit;
                        }
                        else
                        {
                            bBool = DefaultValue.dbFixedCycle == m_szEditValueList[i].dbFixedCycle
                                 && DefaultValue.wFixedCycleUnit == m_szEditValueList[i].wFixedCycleUnit
                                 && DefaultValue.stEventData.bExecMode == m_szEditValueList[i].stEventData.bExecMode
                                 && DefaultValue.stEventData.dbCourseTime == m_szEditValueList[i].stEventData.dbCourseTime
                                 && DefaultValue.stEventData.szLabelDevice == m_szEditValueList[i].stEventData.szLabelDevice
                                 && DefaultValue.stEventData.wCondExec == m_szEditValueList[i].stEventData.wCondExec
                                 && DefaultValue.stEventData.wCourseTimeUnit == m_szEditValueList[i].stEventData.wCourseTimeUnit;
                        }
                        break;
                    case PartsEditorDefine.ColmunNumberPriority:
                        // The priority column always counts as default, so RestoreDefaultValue
                        // never records an edit for it.
                        bBool = true;
                        break;
                    case PartsEditorDefine.ColmunNumberExecutionCore:
                        bBool = DefaultValue.wExecutionCore == m_szEditValueList[i].wExecutionCore;
                        break;
                    case PartsEditorDefine.ColmunNumberDataCommInfo:
                        bBool = DefaultValue.wRefleshGroupNo == m_szEditValueList[i].wRefleshGroupNo;
                        break;
                    case PartsEditorDefine.ColmunNumberUseLocalDev:
                        // For rows whose name IsSafetyProgramMode accepts, default means
                        // local-device use matches the default while file register and init are
                        // both 1. This matches what naming such a row sets.
                        if (EntityAccessor.IsSafetyProgramMode(m_szEditValueList[i].szProgramName, false))
                        {
                            bBool = (DefaultValue.ucUseLocalDev == m_szEditValueList[i].ucUseLocalDev)
                                 && (1 == m_szEditValueList[i].ucUseFileReg)
                                 && (1 == m_szEditValueList[i].ucUseLocalDevInit);
                        }
                        else
                        {
                            bBool = (DefaultValue.ucUseLocalDev == m_szEditValueList[i].ucUseLocalDev)
                                && (DefaultValue.ucUseFileReg == m_szEditValueList[i].ucUseFileReg)
                                && (DefaultValue.ucUseLocalDevInit == m_szEditValueList[i].ucUseLocalDevInit);
                        }
                        break;
                    case PartsEditorDefine.ColmunNumberBothExec:
                        bBool = DefaultValue.ucBothExecSetting == m_szEditValueList[i].ucBothExecSetting;
                        break;
                    case PartsEditorDefine.ColmunNumberAll:
                        // The supported-mode full-row check includes pointer device and cycle
                        // interval but not both-exec, priority or execution core. The other mode
                        // checks those three but not pointer or interval.
                        if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
                        {
                            bBool = (DefaultValue.szProgramName == m_szEditValueList[i].szProgramName)
                                 && (DefaultValue.wExecType == m_szEditValueList[i].wExecType)
                                 && (DefaultValue.dbFixedCycle == m_szEditValueList[i].dbFixedCycle)
                                 && (DefaultValue.wFixedCycleUnit == m_szEditValueList[i].wFixedCycleUnit)
                                 && (DefaultValue.stEventData.bExecMode == m_szEditValueList[i].stEventData.bExecMode)
                                 && (DefaultValue.stEventData.dbCourseTime == m_szEditValueList[i].stEventData.dbCourseTime)
                                 && (DefaultValue.stEventData.szLabelDevice == m_szEditValueList[i].stEventData.szLabelDevice)
                                 && (DefaultValue.stEventData.wCondExec == m_szEditValueList[i].stEventData.wCondExec)
                                 && (DefaultValue.stEventData.wCourseTimeUnit == m_szEditValueList[i].stEventData.wCourseTimeUnit)
                                 && (DefaultValue.wRefleshGroupNo == m_szEditValueList[i].wRefleshGroupNo)
                                 && (DefaultValue.ucUseLocalDev == m_szEditValueList[i].ucUseLocalDev)
                                 && (DefaultValue.ucUseFileReg == m_szEditValueList[i].ucUseFileReg)
                                 && (DefaultValue.ucUseLocalDevInit == m_szEditValueList[i].ucUseLocalDevInit)
                                 && (DefaultValue.wPointDevice == m_szEditValueList[i].wPointDevice)
                                 && (DefaultValue.szCycleInterval == m_szEditValueList[i].szCycleInterval);
                        }
                        else
                        {
                            bBool = (DefaultValue.szProgramName == m_szEditValueList[i].szProgramName)
                                 && (DefaultValue.wExecType == m_szEditValueList[i].wExecType)
                                 && (DefaultValue.dbFixedCycle == m_szEditValueList[i].dbFixedCycle)
                                 && (DefaultValue.wFixedCycleUnit == m_szEditValueList[i].wFixedCycleUnit)
                                 && (DefaultValue.stEventData.bExecMode == m_szEditValueList[i].stEventData.bExecMode)
                                 && (DefaultValue.stEventData.dbCourseTime == m_szEditValueList[i].stEventData.dbCourseTime)
                                 && (DefaultValue.stEventData.szLabelDevice == m_szEditValueList[i].stEventData.szLabelDevice)
                                 && (DefaultValue.stEventData.wCondExec == m_szEditValueList[i].stEventData.wCondExec)
                                 && (DefaultValue.stEventData.wCourseTimeUnit == m_szEditValueList[i].stEventData.wCourseTimeUnit)
                                 && (DefaultValue.wRefleshGroupNo == m_szEditValueList[i].wRefleshGroupNo)
                                 && (DefaultValue.ucUseLocalDev == m_szEditValueList[i].ucUseLocalDev)
                                 && (DefaultValue.ucUseFileReg == m_szEditValueList[i].ucUseFileReg)
                                 && (DefaultValue.ucUseLocalDevInit == m_szEditValueList[i].ucUseLocalDevInit)
                                 && (DefaultValue.ucBothExecSetting == m_szEditValueList[i].ucBothExecSetting)
                                 && (DefaultValue.wExecutionCore == m_szEditValueList[i].wExecutionCore);
                        }
                        break;
                    }
                    if (!bBool) break;
                }
            }
            return bBool;
        }

        /// <summary>
        /// Validates pasted text for combo columns. Columns 3, 6, 7 and 9 must match a text in
        /// their reverse map. Any other column accepts anything. On success it returns 0 and copies
        /// the text out. On failure it returns 13 and szReviceString is left untouched.
        /// </summary>
        public uint TryParse(int iRow, int iCol, string szString, ref string szReviceString)
        {
            uint error = 0;
            // 実行型
            Dictionary<string, uint> ReverseDic = null;

            switch (iCol)
            {
            case 3:
                ReverseDic = m_stExecTypeComboInfoReverse;
                break;
            case 6:
                ReverseDic = m_stExecutionCoreComboInfoReverse;
                break;
            case 7:
                ReverseDic = m_stDataCommComboInfoReverse;
                break;
            case 9:
                ReverseDic = m_stBothExecComboInfoReverse;
                break;
            }

            if (ReverseDic == null || ReverseDic.ContainsKey(szString))
            {
                szReviceString = szString;
            }
            else
            {
                error = 13;
            }

            return error;
        }

        /// <summary>
        /// データ編集値を適用する。
        /// </summary>
        /// <returns></returns>
        public bool ApplyEditValue()
        {
            // Only marks the current edit state as applied. Writing to the accessor is done
            // separately by RegistEditValue.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 変更したかどうかを取得する。
        /// </summary>
        /// <returns></returns>
        public bool IsModified()
        {
            return Modified;
        }

        public ushort CheckDataStatus()
        {
            // An error wins. Otherwise any named row means data is present. Otherwise the item is
            // reported as having no data.
            if (IsError()) return PartsEditorDefine.DataInitialize_Error;
            else if (!this.IsDefaultValue()) return PartsEditorDefine.DataInitialize_Success;
            else return PartsEditorDefine.DataInitialize_None;
        }

        /// <summary>
        /// Clipboard text for a cell. It is empty for invalid rows and for cells CanDisplayData
        /// hides. Unlike the grid display, unknown codes give empty text here and are not
        /// normalized.
        /// </summary>
        public string GetClipString(int iRow, int iCol)
        {
            string sz = string.Empty;
            int index = 0;
            if (!ConvRowToIndex(iRow, out index)) return string.Empty;

            if (!CanDisplayData(iRow, iCol)) return string.Empty;

            switch (iCol)
            {
            case PartsEditorDefine.ColmunNumberRow:
                sz = iRow.ToString();
                break;
            case PartsEditorDefine.ColmunNumberName:
                sz = m_szEditValueList[index].szProgramName;
                break;
            case PartsEditorDefine.ColmunNumberMaster:
                if (m_stExecTypeComboInfo.ContainsKey(m_szEditValueList[index].wExecType))
                {
                    sz = m_stExecTypeComboInfo[m_szEditValueList[index].wExecType];
                }
                break;
            case PartsEditorDefine.ColmunNumberExecInfo:
                // The exec-info and local-device columns copy as empty text, so pasting never
                // feeds their composite display strings back in.
                sz = String.Empty;
                break;
            case PartsEditorDefine.ColmunNumberPriority:
                sz = GetPriorityValueString(iRow);
                break;
            case PartsEditorDefine.ColmunNumberExecutionCore:
                if (m_stExecutionCoreComboInfo.ContainsKey(m_szEditValueList[index].wExecutionCore))
                {
                    sz = m_stExecutionCoreComboInfo[m_szEditValueList[index].wExecutionCore];
                }
                break;
            case PartsEditorDefine.ColmunNumberDataCommInfo:
                if (m_stDataCommComboInfo.ContainsKey(m_szEditValueList[index].wRefleshGroupNo))
                {
                    sz = m_stDataCommComboInfo[m_szEditValueList[index].wRefleshGroupNo];
                }
                break;
            case PartsEditorDefine.ColmunNumberUseLocalDev:
                sz = String.Empty;
                break;
            case PartsEditorDefine.ColmunNumberBothExec:
                if (m_stBothExecComboInfo.ContainsKey(m_szEditValueList[index].ucBothExecSetting))
                {
                    sz = m_stBothExecComboInfo[m_szEditValueList[index].ucBothExecSetting];
                }
                break;
            default:
                sz = string.Empty;
                break;
            }
            return sz;
        }

        public virtual bool IsReadOnlyCol(int iRow, int iCol)
        {
            bool bReadOnly = false;
            // The row-number and data-comment columns are read-only for every row, valid or not.
            // For invalid rows every other column reports editable.
            if (PartsEditorDefine.ColmunNumberRow == iCol || PartsEditorDefine.ColmunNumberDataComment == iCol)
            {
                return true;
            }
            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                switch (iCol)
                {
                case PartsEditorDefine.ColmunNumberName:
                    break;
                case PartsEditorDefine.ColmunNumberMaster:
                    // The exec type is locked on unused rows and on rows whose name
                    // IsSafetyProgramMode accepts.
                    bReadOnly = (DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName)
                        || EntityAccessor.IsSafetyProgramMode(m_szEditValueList[iIndex].szProgramName, false);
                    break;
                case PartsEditorDefine.ColmunNumberExecInfo:
                    if (EntityAccessor.IsSafetyProgramMode(m_szEditValueList[iIndex].szProgramName, false))
                    {
                        bReadOnly = true;
                    }
                    else
                    {
                        // Exec info is editable only on named rows of fixed-cycle or event type.
                        bReadOnly = (DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName)
                                 || ((ProgramExecType.FixedCycle != m_szEditValueList[iIndex].wExecType) && (ProgramExecType.Event != m_szEditValueList[iIndex].wExecType));
                    }
                    break;
                case PartsEditorDefine.ColmunNumberPriority:
                    // The priority cell is never edited directly here. It changes through
                    // exec-type and exec-info writes and through the Update* methods.
                    bReadOnly = true;
                    break;
                case PartsEditorDefine.ColmunNumberExecutionCore:
                    bReadOnly = (DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName);
                    break;
                case PartsEditorDefine.ColmunNumberDataCommInfo:
                    bReadOnly = (DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName)
                        || (EntityAccessor.IsSafetyProgramMode(m_szEditValueList[iIndex].szProgramName, false))
                        || (CanRefleshGroup == false);
                    break;
                case PartsEditorDefine.ColmunNumberUseLocalDev:
                    bReadOnly = DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName;
                    break;
                case PartsEditorDefine.ColmunNumberBothExec:
                    // Both-exec is locked when the item does not support it, on unused rows, and
                    // on fixed-cycle or event rows. SetValueString relies on the last two when it
                    // resets this column.
                    bReadOnly = (CanBothExec == false)
                             || (DefaultValue.szProgramName == m_szEditValueList[iIndex].szProgramName)
                             || (m_szEditValueList[iIndex].wExecType == ProgramExecType.FixedCycle)
                             || (m_szEditValueList[iIndex].wExecType == ProgramExecType.Event);
                    break;
                default:
                    break;
                }
            }
            return bReadOnly;
        }

        /// <summary>
        /// Connects then loads. It uses NodeID and ProgramSettingMaxNum, so SetWndStructInfo must
        /// have run first.
        /// </summary>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName, List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList)
        {
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                return false;
            }
            return InitializeItem(stWndInfoList);
        }


        private bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Subtracts the grid's header offset. With offset k, grid row k maps to index 0 and
            // grid row k + Count - 1 to the last row. The out value is set even when the result is
            // false.
            iListIndex = (iRow - PartsEditorDefine.RowNumberOfFlexGrid);

            return ((m_szEditValueList.Count > iListIndex) && (0 <= iListIndex));
        }
        /// <summary>
        /// Despite being a getter, this resets any stored combo code missing from its map to the
        /// default, without setting Modified. Example: a stored exec type of 3, which has no combo
        /// entry, becomes 1 and shows that type's text.
        /// </summary>
        private string GetmEditValueData(int iRow, int iCol)
        {
            string sz = String.Empty;

            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                switch (iCol)
                {
                case PartsEditorDefine.ColmunNumberName:
                    sz = m_szEditValueList[iIndex].szProgramName;
                    break;
                case PartsEditorDefine.ColmunNumberMaster:
                    // マップに存在しない値の場合はデフォルト値に戻す
                    if (!m_stExecTypeComboInfo.ContainsKey(m_szEditValueList[iIndex].wExecType))
                    {
                        m_szEditValueList[iIndex].wExecType = DefaultValue.wExecType;
                    }
                    sz = m_stExecTypeComboInfo[m_szEditValueList[iIndex].wExecType];
                    break;
                case PartsEditorDefine.ColmunNumberExecInfo:
                    sz = GetmEditValueDataExecInfo(iIndex, iCol);
                    break;
                case PartsEditorDefine.ColmunNumberPriority:
                    sz = GetPriorityValueString(iRow);
                    break;
                case PartsEditorDefine.ColmunNumberExecutionCore:
                    // マップに存在しない値の場合はデフォルト値に戻す
                    if (!m_stExecutionCoreComboInfo.ContainsKey(m_szEditValueList[iIndex].wExecutionCore))
                    {
                        m_szEditValueList[iIndex].wExecutionCore = DefaultValue.wExecutionCore;
                    }
                    sz = m_stExecutionCoreComboInfo[m_szEditValueList[iIndex].wExecutionCore];
                    break;
                case PartsEditorDefine.ColmunNumberDataCommInfo:
                    // マップに存在しない値の場合はデフォルト値に戻す
                    if (!m_stDataCommComboInfo.ContainsKey(m_szEditValueList[iIndex].wRefleshGroupNo))
                    {
                        m_szEditValueList[iIndex].wRefleshGroupNo = DefaultValue.wRefleshGroupNo;
                    }
                    sz = m_stDataCommComboInfo[m_szEditValueList[iIndex].wRefleshGroupNo];
                    break;
                case PartsEditorDefine.ColmunNumberUseLocalDev:
                    // The local-device column always shows the same fixed text whatever the three
                    // flags hold.
                    sz = m_StringDispData_UseDevFile;
                    break;
                case PartsEditorDefine.ColmunNumberBothExec:
                    // マップに存在しない値の場合はデフォルト値に戻す
                    if (!m_stBothExecComboInfo.ContainsKey(m_szEditValueList[iIndex].ucBothExecSetting))
                    {
                        m_szEditValueList[iIndex].ucBothExecSetting = DefaultValue.ucBothExecSetting;
                    }
                    sz = m_stBothExecComboInfo[m_szEditValueList[iIndex].ucBothExecSetting];
                    break;
                default:
                    break;
                }
            }
            return sz;
        }

        /// <summary>
        /// Only fixed-cycle and event rows have exec-info text. Every other type shows empty.
        /// </summary>
        private string GetmEditValueDataExecInfo(int index, int iCol)
        {
            string sz = string.Empty;
            if (ProgramExecType.FixedCycle == m_szEditValueList[index].wExecType)
            {
                sz = GetmEditValueDataExecInfoFixedCycle(index, iCol);
            }
            else if (ProgramExecType.Event == m_szEditValueList[index].wExecType)
            {
                sz = GetmEditValueDataExecInfoEvent(index, iCol);
            }
            return sz;
        }

        private string GetmEditValueDataExecInfoFixedCycle(int index, int iCol)
        {
            string sz = string.Empty;

            IHWInfoProvider hwInfo;
            new ServiceProvider().ProvideService(out hwInfo);
            int ProgramMode = hwInfo.GetSupportInfo(MF.HardWare, FIX.ProProgram_Mode);
            // In the supported mode the text comes from the fixed-cycle interrupt item tied to the
            // row's pointer device. It shows that item's name and current value through the
            // item-text pattern. A pointer of 0, or one missing from either lookup, gives empty
            // text.
            if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
            {
                if (0 < m_szEditValueList[index].wPointDevice)
                {
                    ushort pointerNo = m_szEditValueList[index].wPointDevice;
                    if (ProgramFixedCycleInterrupt.FixedCycleInterrupt.ContainsKey(pointerNo))
                    {
                        uint nodeID = ProgramFixedCycleInterrupt.FixedCycleInterrupt[pointerNo];
                        if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(nodeID))
                        {
                            string value = string.Empty;
                            ProgramFixedCycleInterrupt.m_RelationList[nodeID].GetValueString(ref value);
                            sz = StringResource.Instance.GetString(GXW3StringID._ID_XW_32657_PRGSET_INTERRUPT_TEXT_ITEM);
                            sz = string.Format(sz, ProgramFixedCycleInterrupt.m_RelationList[nodeID].ItemName, value);
                        }
                    }

                }
            }
            else
            {
                // In the other mode a positive cycle is shown with unit 5 as the ms text or unit 9
                // as the s text. Other units get no suffix. Example: 10.5 with unit 5 gives "10.5"
                // followed by the ms text. A value of 0 shows nothing.
                if (0 < m_szEditValueList[index].dbFixedCycle.CompareTo(0.0))
                {
                    sz = m_szEditValueList[index].dbFixedCycle.ToString(NumberFormat.DefaultInfo);
                    switch (m_szEditValueList[index].wFixedCycleUnit)
                    {
                        case 5:
                            sz += m_StringDispData_MS;
                            break;
                        case 9:
                            sz += m_StringDispData_S;
                            break;
                    }
                }           
            }
            return sz;
        }

        private string GetmEditValueDataExecInfoEvent(int index, int iCol)
        {
            string sz = string.Empty;
            ST_PARAM_PRGSETTING_EVENT event_param = m_szEditValueList[index].stEventData;
            // The trigger picks the pattern. Bit-on and course-time add the clear or not-clear
            // text from bExecMode. Bit-on and interrupt append the label device.
            switch (event_param.wCondExec)
            {
            case (int)ProgramTrigger.BitDataOn:
                sz = m_StringDispData_BitON;
                if (event_param.bExecMode)
                {
                    sz += m_StringDispData_Clear;
                }
                else
                {
                    sz += m_StringDispData_Not_Clear;
                }
                sz += event_param.szLabelDevice;
                break;
            case (int)ProgramTrigger.Interrupt:
                sz = m_StringDispData_Interrupt;
                sz += event_param.szLabelDevice;
                break;
            case (int)ProgramTrigger.CourseTime:
                sz = m_StringDispData_Coursetime;
                if (event_param.bExecMode)
                {
                    sz += m_StringDispData_Clear;
                }
                else
                {
                    sz += m_StringDispData_Not_Clear;
                }
                sz += event_param.dbCourseTime.ToString(NumberFormat.DefaultInfo);
                // Course time uses unit 6 for ms and 9 for s, which differ from the fixed-cycle
                // codes 5 and 9. Other units add no suffix.
                switch (event_param.wCourseTimeUnit)
                {
                    case 6:
                        sz += m_StringDispData_MS;
                        break;
                    case 9:
                        sz += m_StringDispData_S;
                        break;
                }
                break;
            case (int)ProgramTrigger.NetComCycleSync:
                sz = m_StringDispData_NetComCycleSync;
                // Sync modes 0, 1 and 2 append a fixed name. Mode 4 appends the execution-cycle
                // text with a scaled value. Other modes show only the trigger text.
                switch (event_param.wInternalNetworkCycleMode)
                {
                    case 0:
                        sz += m_StringDispData_BasiSync;
                        break;
                    case 1:
                        sz += m_StringDispData_MidSync;
                        break;
                    case 2:
                        sz += m_StringDispData_LowSync;
                        break;
                    case 4:
                        sz += m_StringDispData_ExecutionCycle;
                        // Only units 1 and 5 are in the maps. Any other unit throws
                        // KeyNotFoundException while the cell text is being built.
                        double value = event_param.dwInternalNetworkCycle * m_NetComCycleSyncUnit_SettingValue[event_param.wInternalNetworkCycleUnit];
                        sz += value.ToString(NumberFormat.DefaultInfo);
                        sz += m_NetComCycleSyncUnit_SettingUnitString[event_param.wInternalNetworkCycleUnit];
                        break;
                }
                break;
            }
            return sz;
        }

        /// <summary>
        /// Writes a cell from its display text. Invalid rows are ignored. Text missing from a
        /// reverse map leaves the stored code unchanged.
        /// </summary>
        private void SetmEditValueData(int iRow, int iCol, string szString)
        {
            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
              switch (iCol)
              {
                  case PartsEditorDefine.ColmunNumberName:
                      // Naming a row sets file register and local-device init to 1 for names
                      // IsSafetyProgramMode accepts, and to 0 otherwise. This overwrites any
                      // earlier choice.
                      m_szEditValueList[iIndex].szProgramName = szString;
                      if (EntityAccessor.IsSafetyProgramMode(szString, false))
                      {
                          m_szEditValueList[iIndex].ucUseFileReg = 1;
                          m_szEditValueList[iIndex].ucUseLocalDevInit = 1;
                      }
                      else
                      {
                          m_szEditValueList[iIndex].ucUseFileReg = 0;
                          m_szEditValueList[iIndex].ucUseLocalDevInit = 0;
                      }
                      break;
                  case PartsEditorDefine.ColmunNumberMaster:
                      if (m_stExecTypeComboInfoReverse.ContainsKey(szString))
                      {
                          m_szEditValueList[iIndex].wExecType = (ushort)m_stExecTypeComboInfoReverse[szString];
                      }
                      // Even when the text was not recognized, the priority is recomputed from the
                      // current type: 28 for fixed cycle, 0 for any other type.
                      if (CanPriority)
                      {
                          switch (m_szEditValueList[iIndex].wExecType)
                          {
                              case (ushort)ProgramExecType.FixedCycle:
                                  m_szEditValueList[iIndex].dwPriority = 28;
                                  break;
                              default:
                                  m_szEditValueList[iIndex].dwPriority = 0;
                                  break;
                          }
                      }
                      break;
                      
                  case PartsEditorDefine.ColmunNumberExecInfo:
                      // The text itself is not stored here. Only the priority of event rows is
                      // refreshed from event data already on the row. Interrupt triggers take it
                      // from the label. Network sync takes 10. Other triggers take 0.
                      if (!CanPriority) break;
                      if (m_szEditValueList[iIndex].wExecType == (ushort)ProgramExecType.Event)
                      {
                          var eventParam = m_szEditValueList[iIndex].stEventData;
                          ushort execCond = eventParam.wCondExec;
                          switch (execCond)
                          {
                              case (ushort)ProgramTrigger.Interrupt:
                                  string szLabelDevice = m_szEditValueList[iIndex].stEventData.szLabelDevice;
                                  this.SetmEditEventTypePriority(iIndex, szLabelDevice);
                                  break;
                              case (ushort)ProgramTrigger.NetComCycleSync:
                                  m_szEditValueList[iIndex].dwPriority = 10;
                                  break;
                              default:
                                  m_szEditValueList[iIndex].dwPriority = 0;
                                  break;
                          }
                      }
                      break;
                  case PartsEditorDefine.ColmunNumberPriority:
                      uint priority = 0;
                      // Non-numeric text leaves the priority unchanged.
                      if(uint.TryParse(szString, out priority))
                      {
                          m_szEditValueList[iIndex].dwPriority = priority;
                      }
                      break;
                  case PartsEditorDefine.ColmunNumberExecutionCore:
                      if (m_stExecutionCoreComboInfoReverse.ContainsKey(szString))
                      {
                          m_szEditValueList[iIndex].wExecutionCore = (ushort)m_stExecutionCoreComboInfoReverse[szString];
                      }
                      break;
                  case PartsEditorDefine.ColmunNumberDataCommInfo:
                      if (m_stDataCommComboInfoReverse.ContainsKey(szString))
                      {
                          m_szEditValueList[iIndex].wRefleshGroupNo = (ushort)m_stDataCommComboInfoReverse[szString];
                      }
                      break;
                  case PartsEditorDefine.ColmunNumberBothExec:
                      if (m_stBothExecComboInfoReverse.ContainsKey(szString))
                      {
                          m_szEditValueList[iIndex].ucBothExecSetting = (byte)m_stBothExecComboInfoReverse[szString];
                      }
                      break;
                  default:
                      break;
                }
            }
        }
        private void SetmEditValueData(int iRow, int iCol, ST_PARAM_PROGRAMSETTING data)
        {
            // Copies the fields belonging to one column from a whole row object. Default resets
            // and single-row undo use it.
            IHWInfoProvider hwInfo;
            new ServiceProvider().ProvideService(out hwInfo);
            int ProgramMode = hwInfo.GetSupportInfo(MF.HardWare, FIX.ProProgram_Mode);
            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                switch (iCol)
                {
                    case PartsEditorDefine.COLUMNNUMBER_NO:
                    case PartsEditorDefine.COLUMNNUMBER_CHANGE:
                        // 更新する情報がないので上記2項目はデータを更新しない。
                        break;
                    case PartsEditorDefine.ColmunNumberName:
                        m_szEditValueList[iIndex].szProgramName = data.szProgramName;
                        break;
                    case PartsEditorDefine.ColmunNumberMaster:
                        m_szEditValueList[iIndex].wExecType = data.wExecType;
                        // A fixed-cycle row keeps its current priority. Any other type takes the
                        // priority from data.
                        switch (m_szEditValueList[iIndex].wExecType)
                        {
                            case (ushort)ProgramExecType.FixedCycle:
                                // 固定周期の場合はプライオリティを更新しない
                                break;
                            default:
                                m_szEditValueList[iIndex].dwPriority = data.dwPriority;
                                break;
                        }
                        break;
                    case PartsEditorDefine.ColmunNumberExecInfo:
                        // Supported mode copies pointer device, cycle interval and event data, but
                        // not the priority. The other mode copies cycle value and unit and event
                        // data, plus the priority unless the row is fixed cycle.
                        if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
                        {
                            // 固定スキャンの場合は実行型とポインタ情報で更新
                            m_szEditValueList[iIndex].wPointDevice = data.wPointDevice;
                            m_szEditValueList[iIndex].szCycleInterval = data.szCycleInterval;
                            // イベント実行型の場合はイベント情報で更新
                            m_szEditValueList[iIndex].stEventData.bExecMode = data.stEventData.bExecMode;
                            m_szEditValueList[iIndex].stEventData.dbCourseTime = data.stEventData.dbCourseTime;
                            m_szEditValueList[iIndex].stEventData.szLabelDevice = data.stEventData.szLabelDevice;
                            m_szEditValueList[iIndex].stEventData.wCondExec = data.stEventData.wCondExec;
                            m_szEditValueList[iIndex].stEventData.wCourseTimeUnit = data.stEventData.wCourseTimeUnit;
                        }
                        else
                        {
                            // 周期スキャンの場合は実行型とポインタ情報で更新
                            m_szEditValueList[iIndex].dbFixedCycle = data.dbFixedCycle;
                            m_szEditValueList[iIndex].wFixedCycleUnit = data.wFixedCycleUnit;
                            // イベント実行型の場合はイベント情報で更新
                            m_szEditValueList[iIndex].stEventData.bExecMode = data.stEventData.bExecMode;
                            m_szEditValueList[iIndex].stEventData.dbCourseTime = data.stEventData.dbCourseTime;
                            m_szEditValueList[iIndex].stEventData.szLabelDevice = data.stEventData.szLabelDevice;
                            m_szEditValueList[iIndex].stEventData.wCondExec = data.stEventData.wCondExec;
                            m_szEditValueList[iIndex].stEventData.wCourseTimeUnit = data.stEventData.wCourseTimeUnit;
                            switch (m_szEditValueList[iIndex].wExecType)
                            {
                                case (ushort)ProgramExecType.FixedCycle:
                                    // 固定周期の場合はプライオリティを更新しない
                                    break;
                                default:
                                    m_szEditValueList[iIndex].dwPriority = data.dwPriority;
                                    break;
                            }
                        }
                        break;
                    case PartsEditorDefine.ColmunNumberPriority:
                        m_szEditValueList[iIndex].dwPriority = data.dwPriority;
                        break;
                    case PartsEditorDefine.ColmunNumberExecutionCore:
                        m_szEditValueList[iIndex].wExecutionCore = data.wExecutionCore;
                        break;
                    case PartsEditorDefine.ColmunNumberDataCommInfo:
                        m_szEditValueList[iIndex].wRefleshGroupNo = data.wRefleshGroupNo;
                        break;
                    case PartsEditorDefine.ColmunNumberUseLocalDev:
                        m_szEditValueList[iIndex].ucUseLocalDev = data.ucUseLocalDev;
                        m_szEditValueList[iIndex].ucUseFileReg = data.ucUseFileReg;
                        m_szEditValueList[iIndex].ucUseLocalDevInit = data.ucUseLocalDevInit;
                        break;
                    case PartsEditorDefine.ColmunNumberBothExec:
                        m_szEditValueList[iIndex].ucBothExecSetting = data.ucBothExecSetting;
                        break;
                    case PartsEditorDefine.ColmunNumberAll:
                        // Neither full-row branch copies wExecMode, ucUseDevComent or the internal
                        // network-cycle fields. The supported branch also leaves both-exec,
                        // priority and execution core unchanged.
                        if (ProgramMode == (int)SUPPORT_INFO.SUPPORT)
                        {
                            // 固定スキャンの場合は実行型、プログラム名、他程再開初期化項目、リフレッシュグループ、
                            // ポインタ情報、インターバル値 以外を除いて更新する
                            m_szEditValueList[iIndex].szProgramName = data.szProgramName;
                            m_szEditValueList[iIndex].wExecType = data.wExecType;
                            m_szEditValueList[iIndex].wPointDevice = data.wPointDevice;
                            m_szEditValueList[iIndex].szCycleInterval = data.szCycleInterval;
                            m_szEditValueList[iIndex].stEventData.bExecMode = data.stEventData.bExecMode;
                            m_szEditValueList[iIndex].stEventData.dbCourseTime = data.stEventData.dbCourseTime;
                            m_szEditValueList[iIndex].stEventData.szLabelDevice = data.stEventData.szLabelDevice;
                            m_szEditValueList[iIndex].stEventData.wCondExec = data.stEventData.wCondExec;
                            m_szEditValueList[iIndex].stEventData.wCourseTimeUnit = data.stEventData.wCourseTimeUnit;
                            m_szEditValueList[iIndex].wRefleshGroupNo = data.wRefleshGroupNo;
                            m_szEditValueList[iIndex].ucUseLocalDev = data.ucUseLocalDev;
                            m_szEditValueList[iIndex].ucUseFileReg = data.ucUseFileReg;
                            m_szEditValueList[iIndex].ucUseLocalDevInit = data.ucUseLocalDevInit;
                        }
                        else
                        {
                            m_szEditValueList[iIndex].szProgramName = data.szProgramName;
                            m_szEditValueList[iIndex].wExecType = data.wExecType;
                            m_szEditValueList[iIndex].dbFixedCycle = data.dbFixedCycle;
                            m_szEditValueList[iIndex].wFixedCycleUnit = data.wFixedCycleUnit;
                            m_szEditValueList[iIndex].stEventData.bExecMode = data.stEventData.bExecMode;
                            m_szEditValueList[iIndex].stEventData.dbCourseTime = data.stEventData.dbCourseTime;
                            m_szEditValueList[iIndex].stEventData.szLabelDevice = data.stEventData.szLabelDevice;
                            m_szEditValueList[iIndex].stEventData.wCondExec = data.stEventData.wCondExec;
                            m_szEditValueList[iIndex].stEventData.wCourseTimeUnit = data.stEventData.wCourseTimeUnit;
                            m_szEditValueList[iIndex].wRefleshGroupNo = data.wRefleshGroupNo;
                            m_szEditValueList[iIndex].ucUseLocalDev = data.ucUseLocalDev;
                            m_szEditValueList[iIndex].ucUseFileReg = data.ucUseFileReg;
                            m_szEditValueList[iIndex].ucUseLocalDevInit = data.ucUseLocalDevInit;
                            m_szEditValueList[iIndex].ucBothExecSetting = data.ucBothExecSetting;
                            m_szEditValueList[iIndex].dwPriority = data.dwPriority;
                            m_szEditValueList[iIndex].wExecutionCore = data.wExecutionCore;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// インタラプトポインタ毎のデフォルトのプライオリティ値を返却
        /// </summary>
        /// <param name="deviceNo">インタラプトポインタの番号</param>
        /// <returns>デフォルトプライオリティ値</returns>
        private uint SetDefaultPriority(uint deviceNo)
        {
            if (this.IsInterruptPointerFromUnit(deviceNo))
            {
                // 割込みピッチのデフォルトプライオリティ
                return 32;
            }
            else
            {
                if (deviceNo == 44)
                {
                    return 10;
                }
                else if (deviceNo == 48)
                {
                    return 4;
                }
                else if (deviceNo == 49)
                {
                    return 3;
                }
                else if (28 <= deviceNo && deviceNo <= 31)
                {
                    // I28～31は割り込みピッチ値から取得不可なのでハードコードした値をデフォルトにする
                    return 28;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// データ状態の通知を行う。
        /// </summary>
        public void NotifyChange()
        {
            // Notifies only when the event transfer has this element and node registered. The
            // payload carries every row, including unused padded rows.
            if (m_EventTransferInstance.IsRegistNode(this.m_EntityAccessor.ConnectElementID, this.NodeID))
            {
                CGCParam_IntermediateParam_ProgramSetting intParam = new CGCParam_IntermediateParam_ProgramSetting();

                foreach (var programSettingList in m_szEditValueList)
                {
                    intParam.AddData(programSettingList);
                }

                ParamEventArgs eventArgs = new ParamEventArgs();
                eventArgs.IntParam = intParam;

                m_EventTransferInstance.FireNotify(this.m_EntityAccessor.ConnectElementID, this.NodeID, eventArgs);
            }
        }

        /// <summary>
        /// データアイテムエラー状態を設定する。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="info"></param>
        public void SetError(bool value, Dictionary<uint, List<uint>> info = null)
        {
            // Every error list is emptied but its key is kept. An info key outside 0 to
            // ProgramSettingMaxNum - 1 throws KeyNotFoundException.
            foreach (var itemError in m_ItemErrorInfo)
            {
                itemError.Value.Clear();
            }
            if (info != null)
            {
                foreach (var itemInfo in info)
                {
                    m_ItemErrorInfo[itemInfo.Key].AddRange(itemInfo.Value);
                }
            }

            m_bItemError = value;
        }

        /// <summary>
        /// 入力エラーがあるかどうか。
        /// </summary>
        /// <param name="iRow">判定したい行番号。(省略時は全行)</param>
        /// <param name="iCol">判定したい列番号。(省略時は全列)</param>
        /// <returns>True：エラー、False：正常</returns>
        public bool IsError(int iRow = PartsEditorDefine.RowNumberAll, int iCol = PartsEditorDefine.ColmunNumberAll)
        {
            // A row counts only if it is valid and was part of the last stored list. Otherwise it
            // has no registration position and reports no error.
            bool bError = false;
            int iIndex;
            bool bSuccess = ConvRowToIndex(iRow, out iIndex);
            int registIndex = -1;
            if (bSuccess)
            {
                registIndex = ConvRowIndexToRegistIndex(iIndex);
                bSuccess = (-1 != registIndex);
            }

            // RowNumberAll returns the overall flag whatever the column.
            if (PartsEditorDefine.RowNumberAll == iRow)
            {
                bError = m_bItemError;
            }
            else if (PartsEditorDefine.ColmunNumberAll == iCol)
            {
                if (bSuccess)
                {
                    // With all columns, any recorded position code for the row counts as an error.
                    bError = 0 < m_ItemErrorInfo[(uint)registIndex].Count;
                }
            }
            else
            {
                if (bSuccess)
                {
                    var erroInfo = m_ItemErrorInfo[(uint)registIndex];
                    // List.Find returns 0 when a code is absent, so the sum is positive only when
                    // a listed code with a nonzero value was recorded. Columns not listed, such as
                    // priority, never report errors.
                    uint resultFind = 0;
                    switch (iCol)
                    {
                        case PartsEditorDefine.ColmunNumberName: // プログラム名
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_PrgName);
                            break;
                        case PartsEditorDefine.ColmunNumberMaster:
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_ExecType);
                            break;
                        case PartsEditorDefine.ColmunNumberExecInfo:
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_FixedCycle);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_ExecMode);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_Event_ExecCond);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_Event_ExecBitDev);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_Event_Interrupt);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_Event_CourseTime);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_Event_NetComCycleSync);
                            break;
                        case PartsEditorDefine.ColmunNumberExecutionCore:
                            resultFind = erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_ExecutionCore);
                            break;
                        case PartsEditorDefine.ColmunNumberDataCommInfo:
                            resultFind = erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_RefGroupNo);
                            break;
                        case PartsEditorDefine.ColmunNumberUseLocalDev:
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_UsedLDevInit);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_UsedFileReg);
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_UsedLDev);
                            break;
                        case PartsEditorDefine.ColmunNumberBothExec:
                            resultFind += erroInfo.Find(data => data == ProgramSetting_ErrorCode.ErrPos_PrgSetting_BothExecSetting);
                            break;
                    }
                    bError = 0 < resultFind;
                }
            }

            return bError;
        }

        /// <summary>
        /// 編集データのint、編集エラー状態のint変換を行う。
        /// </summary>
        /// <param name="iRowIndex"></param>
        /// <returns></returns>
        public int ConvRowIndexToRegistIndex(int iRowIndex)
        {
            // Returns -1 for rows that were not part of the last stored list. Example: with [0, 2,
            // 5], index 5 gives position 2 and index 3 gives -1.
            return m_RegistIndex.IndexOf(iRowIndex);
        }

        public int ConvRegistIndexToRowIndex(int iRegistIndex)
        {
            // Only the upper bound is checked, so callers pass a non-negative position.
            if (m_RegistIndex.Count <= iRegistIndex)
            {
                return -1;
            }
            return m_RegistIndex[iRegistIndex];
        }

        /// <summary>
        /// 固定周期情報である場合に最大値の確認を行う。
        /// </summary>
        /// <param name="szInputString"></param>
        public bool CheckFixedCycle(string szInputString)
        {
            // Only the fixed-cycle exec-type text is checked; any other text passes. The rows
            // already in the list are counted, and five or more fixed-cycle rows give false.
            bool bReturn = true;
            ushort wExecType = 0;
            int iFixedCycleNum = 0;

            if (szInputString == StringResource.Instance.GetString(GXW3StringID._ID_XW_32620_PRGSET_EXECTYPE_COMBO_FIXEDCYCLE))
            {
                wExecType = PartsEditorDefine.ExecTypeMaster_FixedCycle;
            }
            else
            {
                return true;
            }
            int MaxRow = m_szEditValueList.Count;
            for (int i = 0; i < MaxRow; ++i)
            {
                if (m_szEditValueList[i].wExecType == wExecType)
                {
                    ++iFixedCycleNum;
                }
                if (iFixedCycleNum > FixedCycleNum)
                {
                    bReturn = false;
                    break;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// 固定周期情報を初期化する。
        /// </summary>
        public void SetDefaultFixedCycleInfo(int iRow, int iCol)
        {
            // Rows not of fixed-cycle type get pointer device, cycle interval, trigger and label
            // set back to their defaults. Fixed-cycle rows are left alone.
            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                // 固定スキャン以外の場合は初期値に戻しておく
                if (ProgramExecType.FixedCycle != m_szEditValueList[iIndex].wExecType)
                {
                    m_szEditValueList[iIndex].wPointDevice = DefaultValue.wPointDevice;
                    m_szEditValueList[iIndex].szCycleInterval = DefaultValue.szCycleInterval;

                    m_szEditValueList[iIndex].stEventData.wCondExec = DefaultValue.stEventData.wCondExec;
                    m_szEditValueList[iIndex].stEventData.szLabelDevice = DefaultValue.stEventData.szLabelDevice;
                }
            }
        }

        /// <summary>
        /// データを表示できるかどうかを返す。
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        public bool CanDisplayData(int iRow, int iCol)
        {
            // 入力可能なセルは表示する
            if (!this.IsReadOnlyCol(iRow, iCol))
            {
                return true;
            }
            else if (PartsEditorDefine.ColmunNumberMaster == iCol)
            {
                // 安全プログラムのときのみ表示する
                string sz = string.Empty;
                // The row's name is read through the display path, which is a plain field read for
                // this column.
                GetValueString(iRow, PartsEditorDefine.ColmunNumberName, ref sz);
                if (EntityAccessor.IsSafetyProgramMode(sz, false))
                {
                    return true;
                }
                return false;
            }
            else if (PartsEditorDefine.ColmunNumberBothExec == iCol && this.CanBothExec)
            {
                // デフォルト値時は表示できない
                return !this.IsDefaultValue(iRow, PartsEditorDefine.ColmunNumberName);
            }

            return PartsEditorDefine.ColmunNumberPriority == iCol && CanDisplayPriority(iRow);
        }

        private bool CanDisplayPriority(int iRow)
        {
            // Priority shows only when the item supports it, the row is valid, and the row is
            // fixed cycle or an event triggered by interrupt or network sync.
            if (!CanPriority) return false;

            int iIndex = 0;
            if (!ConvRowToIndex(iRow, out iIndex)) return false;

            if (m_szEditValueList[iIndex].wExecType == (ushort)ProgramExecType.FixedCycle)
            {
                return true;
            }
            else if (m_szEditValueList[iIndex].wExecType == (ushort)ProgramExecType.Event)
            {
                var eventSetting = m_szEditValueList[iIndex].stEventData;
                if (eventSetting.wCondExec == (ushort)ProgramTrigger.Interrupt)
                {
                    return true;
                }
                else if (eventSetting.wCondExec == (ushort)ProgramTrigger.NetComCycleSync)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ポインタ番号がI0-I1023でI16-I49以外であるか。
        /// </summary>
        /// <param name="deviceNo"></param>
        /// <returns></returns>
        private bool IsInterruptPointerFromUnit(uint deviceNo)
        {
            // True for 0–15 and 50–1023. Examples: 15 true, 16 false, 49 false, 50 true, 1024
            // false.
            return !((1023 < deviceNo)
                 || ((16 <= deviceNo) && (deviceNo <= 49)));
        }

        private void GetEditingInterruptPriorityData()
        {
            // Cleared before the read and again on failure, so a failed read leaves no partial
            // data behind.
            m_stParamInterruptPriorityList.Clear();

            uint error = m_EntityAccessor_IntrruptPriority.GetEditingValue_InterruptPriority(NID.PCSys_PInterruptPriority_Setting,
                                                                                                    ref m_stParamInterruptPriorityList);
            if (error != GlobalDefine.ERROR_CODE_OK)
            {
                m_stParamInterruptPriorityList.Clear();
            }
        }

        /// <summary>
        /// プライオリティを文字列で取得
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        string GetPriorityValueString(int iRow)
        {
            // Fixed-cycle rows show their stored priority, or empty when it is 0. Event rows with
            // network sync show the stored value even when it is 0. Other types show empty.
            string sz = string.Empty;
            int iIndex = 0;
            if (!ConvRowToIndex(iRow, out iIndex))
            {
                return string.Empty;
            }

            ushort execType = m_szEditValueList[iIndex].wExecType;
            if (execType == (ushort)ProgramExecType.FixedCycle)
            {
                if (m_szEditValueList[iIndex].dwPriority != 0)
                {
                    sz = m_szEditValueList[iIndex].dwPriority.ToString();
                }
            }
            else if (execType == (ushort)ProgramExecType.Event)
            {
                ushort execCond = m_szEditValueList[iIndex].stEventData.wCondExec;
                if (execCond == (ushort)ProgramTrigger.NetComCycleSync)
                {
                    sz = m_szEditValueList[iIndex].dwPriority.ToString();
                }
                else
                {
                    string label = m_szEditValueList[iIndex].stEventData.szLabelDevice;
                    uint deviceNo;
                    // Every other event trigger parses the label after its first character.
                    // Example: "I12" gives 12. An empty label throws ArgumentOutOfRangeException
                    // from Substring.
                    if (!uint.TryParse(label.Substring(1, label.Length - 1), out deviceNo))
                    {
                        // ポインタ番号が得られないなら参照しない
                        // I0-1023,I16-49以外はプライオリティが適用できないので参照しない
                        return string.Empty;
                    }
                    if (IsInterruptPointerFromUnit(deviceNo))
                    {
                        // For unit pointers the priority shown comes from the interrupt list, not
                        // from the row's own priority field.
                        int index = m_stParamInterruptPriorityList.FindIndex(x => x.dwPointerNo == deviceNo);
                        if (0 <= index)// プライオリティを編集しているポインタ番号に対するものだったとき
                        {
                            sz = m_stParamInterruptPriorityList[index].dwPriority.ToString();
                        }
                        else// 編集していなかったときプログラム中のポインタの値から得られるデフォルト値
                        {
                            // deviceNo passed the unit check, so SetDefaultPriority returns 32
                            // here.
                            sz = SetDefaultPriority(deviceNo).ToString();
                        }
                    }
                    else
                    {
                        // Pointers outside the unit range, such as I44, show no priority even
                        // though SetmEditEventTypePriority gives them one.
                        sz = string.Empty;
                    }
               }
                
                
            }
            return sz;
        }

        /// <summary>
        /// 表示対象のプログラムであるかを実行型とポインタ番号から判定
        /// </summary>
        /// <param name="programSetting"></param>
        /// <returns></returns>
        bool IsDispPriorityProgram(ST_PARAM_PROGRAMSETTING programSetting)
        {
            // Sort helper for SortByExecutionCore. Fixed cycle and network sync count as shown.
            // Interrupt counts only for a parsable unit pointer. Everything else does not. Unlike
            // CanDisplayPriority, an interrupt such as I44 counts as not shown.
            ushort execType  = programSetting.wExecType;
            switch (execType)
            {
                case (ushort)ProgramExecType.FixedCycle:
                    return true;

                case (ushort)ProgramExecType.Event:
                    switch (programSetting.stEventData.wCondExec)
                    {
                        case (ushort)ProgramTrigger.Interrupt:
                        {
                            uint deviceNo;
                            // An empty label throws ArgumentOutOfRangeException here, as in
                            // GetPriorityValueString.
                            if (uint.TryParse(programSetting.stEventData.szLabelDevice.Substring(1, programSetting.stEventData.szLabelDevice.Length - 1),
                                out deviceNo) && IsInterruptPointerFromUnit(deviceNo))
                            {
                                return true;
                            }
                            return false;
                        }

                        case (ushort)ProgramTrigger.NetComCycleSync:
                            return true;
                    }
                // Event rows with any other trigger fall out of the inner switch and return false.
                break;
            }
            return false;
        }

      /// <summary>
      /// プログラム設定のイベントタイプによって、プログラムのプライオリティを初期化
      /// </summary>
        public void SetmEditEventTypePriority(int index, string szLabelDevice)
        {
            // index is a list index, not a grid row. Nothing changes when the item does not
            // support priorities.
            if (!CanPriority) return;

            uint deviceNo;
            // The label minus its first character must parse as a number. Otherwise the priority
            // becomes 0. An empty label throws ArgumentOutOfRangeException instead.
            if (!uint.TryParse(szLabelDevice.Substring(1, szLabelDevice.Length - 1), out deviceNo))
            {
                m_szEditValueList[index].dwPriority = 0;
                return;
            }

            // An edited interrupt-list entry wins. Example: "I12" with list priority 7 gives 7.
            int find = m_stParamInterruptPriorityList.FindIndex(x => x.dwPointerNo == deviceNo);
            if (0 <= find)
            {
                m_szEditValueList[index].dwPriority = m_stParamInterruptPriorityList[find].dwPriority;
                return;
            }
            // With no list entry the default applies. Examples: "I100" gives 32, "I44" gives 10,
            // "I20" gives 0.
            m_szEditValueList[index].dwPriority = SetDefaultPriority(deviceNo);

        }

    }
}
