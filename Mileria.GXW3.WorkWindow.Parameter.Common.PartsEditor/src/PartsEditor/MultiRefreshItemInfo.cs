/*
 * Holds and edits a grid of multi-CPU refresh settings. For each of CpuCount CPUs it keeps
 * RecordCount records of word count, top device, last device and memory offsets, stored flat in
 * EditValueListEx at index param + cpu × RecordCount. Records are read per CPU from an
 * EntityAccessor node (NodeID + cpu) and edited cell by cell through SetValueString and its input
 * helpers, which parse device strings with CDeviceAnalyzerProxy and keep word count, point count
 * and device range consistent. The records are then written back per node. Grid rows map to list
 * indexes through RowItemList and ConvIndexToRow, RegistIndex ties checker results back to
 * records, and error flags live in each record's bErrorList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// Multi--com reflesh checker
	/// </summary>
	public partial class MultiRefreshItemInfo
	{
        /// <summary>
        /// One record per CPU and setting, laid out CPU by CPU: with RecordCount 32, CPU 2's record
        /// 5 sits at index 5 + 2 × 32 = 69. Row lookups, error flags and write-back all index into
        /// this list, so it must hold at least CpuCount × RecordCount records.
        /// </summary>
        public List<ST_PARAM_MULTICPU_REFLESH_EX> EditValueListEx { get; set; }
        /// <summary>
        /// One value per CPU, zeroed on initialize and grown by AddDataRecord. GetValueString shows
        /// entry n in column 2 for a row whose RowItemList value is 500 + n.
        /// </summary>
        public List<UInt64> EditValueListTotal { get; set; }
        /// <summary>
        /// Maps each grid row to a list index, or to another value for rows that are not records.
        /// This class only copies it and never fills it, so callers must set it before
        /// ConvRowToIndex and the row-based methods can find any record.
        /// </summary>
        public List<int> RowItemList { get; set; }
        /// <summary>
        /// Four sizes that this class only copies between instances.
        /// </summary>
        public UInt32 [] m_dwComAreaSize = new UInt32 [4];

        /// <summary>
        /// Reads and writes the editing values of one node per CPU. It must be connected through
        /// InitializeEntityAccessor before InitializeItem or either RegistEditValue overload.
        /// </summary>
        protected Common.EntityAccessor m_EntityAccessor;
        private bool m_bCpuPeriodicComUseValidity;
        /// <summary>
        /// Layout and text set by SetWndStructInfo: record count, node IDs, allowed device list,
        /// descriptions and header width. Most properties read from it, so it must be set before
        /// InitializeItem.
        /// </summary>
        public ST_PARAM_WNDINFO_MULTIREFRESH_ITEM m_stWndStructInfo;
        /// <summary>
        /// Parses, normalizes, steps and classifies the device strings used by every input path.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy m_deviceAnalyzer;
        /// <summary>
        /// Allowed device types, split from szUseDeviceString. It stays null until InitializeItem
        /// or the copy constructor fills it, so device checks need one of those to have run first.
        /// </summary>
        private List<string> UseDeviceList;
        private Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider m_hwInfoIF;
        /// <summary>
        /// Device records keyed by szName; when names repeat, the first record is kept. Its
        /// lBitWidth drives the conversion between words and points, and a device type missing from
        /// it is classed as Disabled.
        /// </summary>
        private Dictionary<string, Mileria.GXW3.HardwareInfo.Managed.DeviceRecord> DeviceRecordDictionary;
        /// <summary>
        /// Per-CPU order of the records last loaded, checked or registered. It maps a checker's
        /// parameter position back to a list index.
        /// </summary>
        private ParamToEditValeIndex RegistIndex;
        /// <summary>
        /// Word counts must be a multiple of this value; InputDevLabelWord rounds any other count
        /// up.
        /// </summary>
        public readonly UInt32 DeviceWordBoundary = 2;

        /// <summary>
		/// Constructor
		/// </summary>
        public MultiRefreshItemInfo()
        {
            // Starts empty, with CpuCount 0 and no records, so AddDataRecord or InitializeItem
            // must size the lists before any row access. CategoryID defaults to End, which selects
            // the _END node ID, label and offset.
            m_EntityAccessor = new Common.EntityAccessor();
            CpuCount = 0;
            this.EditValueListEx = new List<ST_PARAM_MULTICPU_REFLESH_EX>();
            this.EditValueListTotal = new List<ulong>();
            this.RowItemList = new List<int>();
            this.CategoryID = Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.CategoryID.End;
            RegistIndex = new ParamToEditValeIndex();

            m_deviceAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy();
            // Gets the hardware info provider from the service provider and copies its device
            // records into the lookup dictionary, once per instance.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out m_hwInfoIF);
            List<Mileria.GXW3.HardwareInfo.Managed.DeviceRecord> deviceRecordList = m_hwInfoIF.GetDeviceRecord();
            this.DeviceRecordDictionary = new Dictionary<string, Mileria.GXW3.HardwareInfo.Managed.DeviceRecord>();
            foreach (Mileria.GXW3.HardwareInfo.Managed.DeviceRecord deviceRecord in deviceRecordList)
            {
                // Names that repeat are skipped, so Dictionary.Add never sees a duplicate key and
                // the first record wins.
                if (!DeviceRecordDictionary.ContainsKey(deviceRecord.szName))
                {
                    DeviceRecordDictionary.Add(deviceRecord.szName, deviceRecord);
                }
            }
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="src"></param>
        public MultiRefreshItemInfo(MultiRefreshItemInfo src)
        {
            // Builds a separate editor: the lists and records are rebuilt as new instances and the
            // struct info is copied. The copy gets its own new EntityAccessor and device analyzer
            // instead of src's. Modified and ItemValid are not copied and start false.
            m_EntityAccessor = new Common.EntityAccessor();
            CpuCount = src.CpuCount;

            this.EditValueListEx = new List<ST_PARAM_MULTICPU_REFLESH_EX>();
            foreach (ST_PARAM_MULTICPU_REFLESH_EX valueEx in src.EditValueListEx)
            {
                ST_PARAM_MULTICPU_REFLESH_EX newValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                this.EditValueListEx.Add(newValueEx);
            }

            this.EditValueListTotal = new List<ulong>();
            foreach (ulong listValue in src.EditValueListTotal)
            {
                this.EditValueListTotal.Add(listValue);
            }

            this.RowItemList = new List<int>();
            foreach (int rowItem in src.RowItemList)
            {
                this.RowItemList.Add(rowItem);
            }
            this.CategoryID = src.CategoryID;

            m_deviceAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy();
            // Built from src's index, so positions registered on src still resolve on the copy.
            this.RegistIndex = new ParamToEditValeIndex(src.RegistIndex);

            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out m_hwInfoIF);
            this.DeviceRecordDictionary = src.DeviceRecordDictionary;

            m_stWndStructInfo = new ST_PARAM_WNDINFO_MULTIREFRESH_ITEM(src.m_stWndStructInfo);
            // Must follow the struct copy above, because the allowed device list is split from
            // m_stWndStructInfo.
            InitializeUseDeviceList();

            m_bCpuPeriodicComUseValidity = src.m_bCpuPeriodicComUseValidity;
            for (int i = 0; i < src.m_dwComAreaSize.Length; i++)
            {
                m_dwComAreaSize[i] = src.m_dwComAreaSize[i];
            }

            // The copy ends with its own Dictionary built from src's, so adding a key to one does
            // not change the other.
            this.DeviceRecordDictionary = new Dictionary<string, Mileria.GXW3.HardwareInfo.Managed.DeviceRecord>(src.DeviceRecordDictionary);
        }

        /// <summary>
        /// CPUカウントが追加された場合にレコード数を引き上げ
        /// </summary>
        /// <param name="cpuCount">CPUカウント</param>
        public void AddDataRecord(uint cpuCount)
        {
            // Grows only. When cpuCount exceeds the current count, default records are appended up
            // to RecordCount × cpuCount and totals up to cpuCount; with RecordCount 32, going from
            // 2 to 3 CPUs takes the record list from 64 to 96. A smaller cpuCount keeps the longer
            // lists but still lowers CpuCount, so loops bounded by CpuCount ignore the tail.
            if (cpuCount > this.CpuCount)
            {
                uint dataCount = this.m_stWndStructInfo.dwRecordCount;
                dataCount *= cpuCount;

                for (int i = this.EditValueListEx.Count; i < dataCount; ++i)
                {
                    ST_PARAM_MULTICPU_REFLESH_EX listValue = new ST_PARAM_MULTICPU_REFLESH_EX();
                    this.EditValueListEx.Add(listValue);
                }

                for (int i = this.EditValueListTotal.Count; i < cpuCount; ++i)
                {
                    this.EditValueListTotal.Add(0);
                }
            }

            this.CpuCount = cpuCount;
        }
        /// <summary>
        /// Information of editing value clone.
        /// </summary>
        public void CopyEditData(MultiRefreshItemInfo src)
        {
            // Replaces only the record, total and row lists with copies of src's. Struct info, CPU
            // count, category and RegistIndex stay as they are, so src should have the same layout
            // for row lookups to line up.
            this.EditValueListEx = new List<ST_PARAM_MULTICPU_REFLESH_EX>();
            foreach (ST_PARAM_MULTICPU_REFLESH_EX valueEx in src.EditValueListEx)
            {
                ST_PARAM_MULTICPU_REFLESH_EX newValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                this.EditValueListEx.Add(newValueEx);
            }

            this.EditValueListTotal = new List<ulong>();
            foreach (ulong listValue in src.EditValueListTotal)
            {
                this.EditValueListTotal.Add(listValue);
            }

            this.RowItemList = new List<int>();
            foreach (int rowItem in src.RowItemList)
            {
                this.RowItemList.Add(rowItem);
            }
        }
        
        /// <summary>
        /// Initialize EntityAccessor.
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">Child element name</param>
        /// <returns>true:Success  false:Failure</returns>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Returns ConnectEntity's result unchanged; InitializeItemInfo stops when it is false.
            return m_EntityAccessor.ConnectEntity(llElementID, szChildElementName);
        }
        

        /// <summary>
        /// Set structure info.
        /// </summary>
        /// <param name="stWndInfo">Structure ingormation.</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stWndInfo)
        {
            // Stores a new struct built from stWndInfo instead of keeping the caller's instance.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_MULTIREFRESH_ITEM(stWndInfo);
        }
        /// <summary>
        /// Fixed at true, so every check on it takes the point-and-top behaviour: the user enters a
        /// word count and a top device, and the last device is derived from them. The TopLast
        /// helpers and the top/last checks in CheckInputNone run only when this is false.
        /// </summary>
        public bool DevInputType { get {return true;} }
        public UInt32 CpuCount { get; private set; }
        /// <summary>
        /// Base node of CPU 0; CPU n reads and writes node NodeID + n. The End category uses
        /// dwNodeID_END and any other category uses dwNodeID_I45.
        /// </summary>
        public UInt32 NodeID
        {
            get
            {
                if (CategoryID.End == this.CategoryID)
                    return m_stWndStructInfo.dwNodeID_END;

                return m_stWndStructInfo.dwNodeID_I45;
            }
        }
        public bool CpuPeriodicComUseValidity
        {
            get { return m_bCpuPeriodicComUseValidity; }
        }
        public UInt32 RecordCount
        {
            get { return m_stWndStructInfo.dwRecordCount; }
        }
        /// <summary>
        /// Read from dwSerialNoMax.
        /// </summary>
        public UInt32 MaxCpuCount
        {
            get { return m_stWndStructInfo.dwSerialNoMax; }
        }
        public bool Modified { get; set; }
        public bool ItemValid { get; set; }
        public CategoryID CategoryID { get; set; }

        /// <summary>
        /// 分類名を取得する
        /// </summary>
        public string CategoryLabel
        {
            get
            {
                if (CategoryID.End == this.CategoryID)
                    return StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SCDFC_BOARD);

                return StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SCDFC_BASE);
            }
        }

        public string TopStringMemoryOffset
        {
            get 
            {
                // The test is inverted compared with NodeID, but the mapping is the same: End gets
                // the _END offset and every other category gets _I45.
                if (CategoryID.End != this.CategoryID)
                    return m_stWndStructInfo.szTopStringMemoryOffset_I45;

                return m_stWndStructInfo.szTopStringMemoryOffset_END;
            }
        }

        public int HeaderColWidth
        {
            get
            {
                return (int)m_stWndStructInfo.dwHeaderColWidth;
            }
        }

        /// <summary>
        /// Initialize item info.
        /// </summary>
        /// <returns>True:Success False:Failure</returns>
        public virtual bool InitializeItem()
        {
            // The order matters: the allowed device list is built first, RegistIndex is sized for
            // CpuCount, and then the records are rebuilt and read from the entity, which also
            // fills RegistIndex. CpuCount and m_stWndStructInfo must already be set.
            this.InitializeUseDeviceList();
            this.RegistIndex.Initialize(this.CpuCount);
            return InitializeEditValueList();
        }

        /// <summary>
        /// Initialize item info list.
        /// </summary>
        /// <returns>True:Success False:Failure</returns>
        private bool InitializeEditValueList()
        {
            // Discards all edits and rebuilds CpuCount zero totals and CpuCount × RecordCount
            // default records before reading. If a CPU's read fails, that CPU and every later one
            // keep their defaults.
            EditValueListTotal.Clear();
            EditValueListEx.Clear();

            for (int i = 0; i < this.CpuCount; ++i)
            {
                EditValueListTotal.Add(0);
            }

            for (int i = 0; i < this.CpuCount * this.RecordCount; ++i)
            {
                ST_PARAM_MULTICPU_REFLESH_EX valueEx = new ST_PARAM_MULTICPU_REFLESH_EX();
                EditValueListEx.Add(valueEx);
            }

            for (int cpuIndex = 0; cpuIndex < this.CpuCount; ++cpuIndex)
            {
                List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH> params_value = new List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH>();
                // Each CPU has its own node, NodeID + cpuIndex. Any non-zero error code stops the
                // whole load with false.
                UInt32 errCode = m_EntityAccessor.GetEditingValue_MultiRefresh(this.NodeID + (UInt32)cpuIndex, ref params_value);
                if (errCode != 0)
                {
                    return false;
                }

                for (int paramIndex = 0; paramIndex < params_value.Count; ++paramIndex)
                {
                    // Read records fill the CPU's block in order: record k of CPU c lands at k + c
                    // × RecordCount. That index is registered for CPU c so that checker positions
                    // map back to it.
                    ST_PARAM_MULTICPU_REFLESH_EX valueEx = EditValueListEx[paramIndex + cpuIndex * (int)this.RecordCount];
                    this.InitializeEditValueEx(params_value[paramIndex], ref valueEx);

                    this.RegistIndex.Add(cpuIndex, paramIndex + cpuIndex * ((int)this.RecordCount));
                }
            }

            return true;
        }

        private void InitializeUseDeviceList()
        {
            // Split on commas without trimming, so each entry must equal the device type string
            // exactly: "A, B" yields " B", which the type "B" does not match.
            string[] deviceList = m_stWndStructInfo.szUseDeviceString.Split(new char[] { ',' });
            this.UseDeviceList = new List<string>(deviceList);
        }

        private void InitializeEditValueEx(Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH param, ref ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // Turns a record read from the entity into an editing record, deriving type, numbers,
            // word count and last device from szTopDevice and dwDevicePoint. Problems are not
            // returned; they are marked in bErrorList.
            InputErrCode errCode = InputErrCode.NoError;
            string szNormalizedString = string.Empty;
            UInt64 devNo = 0;
            string szDeviceType = string.Empty;
            InputReturnCode checkResult = GetDevLabelInfo(param.szTopDevice, out devNo, out szDeviceType, out szNormalizedString);
            // A wrong bit unit is loaded as a plain bit device.
            if (InputReturnCode.WrongBitDeviceUnit == checkResult)
            {
                checkResult = InputReturnCode.Bit;
            }

            switch (checkResult)
            {
            case InputReturnCode.Disabled:
                valueEx.bErrorList[(int)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev] = true;
                break;

            case InputReturnCode.NoAction:
                // With no top device, the stored point count becomes both word and point count,
                // the same pairing InputDevLabelWordForPointTop makes. Zero points with no device
                // sets the SendDev flag.
                if (param.dwDevicePoint != 0)
                {
                    valueEx.dwDeviceWord = param.dwDevicePoint;
                    valueEx.dwDevicePoint = param.dwDevicePoint;
                }
                else
                {
                    valueEx.bErrorList[(int)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev] = true;
                }
                break;

            case InputReturnCode.Bit:
            case InputReturnCode.Word:
                // Numbers above UInt32.MaxValue leave the record at its defaults, because
                // dwDeviceTopNo is 32-bit.
                if (UInt32.MaxValue < devNo)
                {
                    errCode = InputErrCode.DeviceNoError;
                }
                else
                {
                    valueEx.dwDevicePoint = param.dwDevicePoint;
                    // The word count is derived from the points through the type's lBitWidth; for
                    // example, 32 points at width 1 give 2 words.
                    valueEx.dwDeviceWord = this.ConvertDevPointToWord(szDeviceType, param.dwDevicePoint);
                    valueEx.szTopDevice = param.szTopDevice;
                    valueEx.szTopDeviceType = szDeviceType;
                    valueEx.dwDeviceTopNo = (UInt32)devNo;

                    // Zero points cannot give a last device, so the SendLastDev flag is set. A
                    // last device that CreateLastDevice rejects sets the same flag.
                    if (0 < param.dwDevicePoint)
                    {
                        string szLastDevice = string.Empty;
                        UInt32 dwDeviceLastNo = 0;

                        errCode = this.CreateLastDevice(param.szTopDevice, param.dwDevicePoint, out szLastDevice, out dwDeviceLastNo);
                        if (errCode == InputErrCode.NoError)
                        {
                            valueEx.szLastDeviceType = szDeviceType;
                            valueEx.szLastDevice = szLastDevice;
                            valueEx.dwDeviceLastNo = dwDeviceLastNo;
                        }
                        else
                        {
                            valueEx.bErrorList[(int)ErrPos_MultiCpuRefDevEx.SendLastDev] = true;
                        }
                    }
                    else
                    {
                        valueEx.bErrorList[(int)ErrPos_MultiCpuRefDevEx.SendLastDev] = true;
                    }

                    // Offsets are cleared on load; SetMemoryOffset fills them in later.
                    valueEx.szMemoryOffSetTop = string.Empty;
                    valueEx.szMemoryOffSetLast = string.Empty;
                }
                break;
            }
        }

        /// <summary>
        /// MemoryOffset Set.
        /// </summary>
        /// <param name="szTop">Top MemoryOffset</param>  
        /// <param name="szLast">Last MemoryOffset</param>  
        public void SetMemoryOffset(int index, string szTop, string szLast)
        {
            // index is a list index, not a grid row.
            EditValueListEx[index].szMemoryOffSetTop = szTop;
            EditValueListEx[index].szMemoryOffSetLast = szLast;
        }

        /// <summary>
        /// Get value string.
        /// </summary>
        /// <param name="iRow">Current row</param>
        /// <param name="iCol">Current column</param>
        /// <param name="szString">Edit value string</param>
        public virtual void GetValueString(int iRow, int iCol, ref string szString)
        {
            // Rows that map to no record show text only in column 2, and only when their
            // RowItemList value is 500 or more: the value 501 shows EditValueListTotal[1]. A word
            // count of 0 is shown as empty, which matches the empty default.
            int iIndex = 0;
            UInt32 dwDevWord = 0;
            if (!ConvRowToIndex(iRow, out iIndex))
            {
                if (this.RowItemList[iRow] >= 500 && iCol == 2)
                {
                    int click = this.RowItemList[iRow] - 500;
                    ulong clickValue = this.EditValueListTotal[click];
                    szString = clickValue.ToString();
                }
                else
                {
                    szString = string.Empty;
                }

                return;
            }
            switch (iCol)
            {
            case (int)MultiRefresh_DevColType.DevWord:
                dwDevWord = this.EditValueListEx[iIndex].dwDeviceWord;
                szString = (dwDevWord > 0) ? dwDevWord.ToString() : string.Empty;
                break;
            case (int)MultiRefresh_DevColType.DevTop:
                szString = this.EditValueListEx[iIndex].szTopDevice;
                break;
            case (int)MultiRefresh_DevColType.DevLast:
                szString = this.EditValueListEx[iIndex].szLastDevice;
                break;
            case (int)MultiRefresh_DevColType.MemOffsetBegin:
                szString = this.EditValueListEx[iIndex].szMemoryOffSetTop;
                break;
            case (int)MultiRefresh_DevColType.MemOffsetLast:
                szString = this.EditValueListEx[iIndex].szMemoryOffSetLast;
                break;
            default:
                szString = "";
                break;
            }
        }

        public EdittingData RestoreEdittingData(int iRow, int iCol, List<object> objectList)
        {
            // objectList is expected in the form RegistObjectList builds, with the saved record as
            // its first element. A null list, an empty list or a wrongly typed first element
            // returns null and changes nothing.
            if (objectList == null || objectList.Count == 0)
            {
                return null;
            }

            ST_PARAM_MULTICPU_REFLESH_EX valueEx = objectList[0] as ST_PARAM_MULTICPU_REFLESH_EX;
            if (valueEx == null)
            {
                return null;
            }

            return SetValue(iRow, iCol, valueEx);
        }

        /// <summary>
        /// Set the value that the user input.
        /// </summary>
        /// <param name="iRow">Current row</param>
        /// <param name="iCol">Current column</param>
        /// <param name="valueEx">Edit value</param>
        /// <returns></returns>
        public EdittingData SetValue(int iRow, int iCol, ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // For a row without a record, this returns an EdittingData with no row, column or
            // strings set and leaves the list untouched.
            EdittingData edit = new EdittingData();
            int iIndex = 0;
            if (ConvRowToIndex(iRow, out iIndex))
            {
                edit.Col = iCol;
                edit.Row = iRow;

                // Before and after strings are recorded only for the three device columns and All.
                // Other columns record empty strings, but the whole record is still replaced.
                switch ((MultiRefresh_DevColType)iCol)
                {
                case MultiRefresh_DevColType.DevWord:
                    edit.BeforeString = this.EditValueListEx[iIndex].szDeviceWord;
                    edit.AfterString = valueEx.szDeviceWord;
                    break;
                case MultiRefresh_DevColType.DevTop:
                    edit.BeforeString = this.EditValueListEx[iIndex].szTopDevice;
                    edit.AfterString = valueEx.szTopDevice;
                    break;
                case MultiRefresh_DevColType.DevLast:
                    edit.BeforeString = this.EditValueListEx[iIndex].szLastDevice;
                    edit.AfterString = valueEx.szLastDevice;
                    break;
                case MultiRefresh_DevColType.All:
                    edit.BeforeString = this.EditValueListEx[iIndex].ToString();
                    edit.AfterString = valueEx.ToString();
                    break;
                default:
                    edit.BeforeString = string.Empty;
                    edit.AfterString = string.Empty;
                    break;
                }

                // Both snapshots are new instances built from the records, taken before the stored
                // record is replaced.
                List<object> beforeList = null;
                this.RegistObjectList(out beforeList, this.EditValueListEx[iIndex]);
                List<object> afterList = null;
                this.RegistObjectList(out afterList, valueEx);
                edit.BeforeListData = beforeList;
                edit.AfterListData = afterList;

                // The caller's object itself is stored, not a copy of it.
                this.EditValueListEx[iIndex] = valueEx;
                this.Modified = true;
            }

            return edit;
        }

        private InputErrCode UpdateDevicePoint(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            InputErrCode errCode = InputErrCode.NoError;

            // Recomputes point and word counts from the top and last devices. An empty top or last
            // gives NoChange; differing type strings or device kinds give TopLastDeviceTypeError;
            // a last number below the top gives TopLastPointRevError. Otherwise points are last −
            // top + 1: top 100 and last 131 give 32. The 64-bit sum catches last UInt32.MaxValue
            // with top 0, whose 4294967296 points exceed the 32-bit field.
            if (string.IsNullOrEmpty(valueEx.szTopDevice) || string.IsNullOrEmpty(valueEx.szLastDevice))
            {
                errCode = InputErrCode.NoChange;
            }
            else if ((valueEx.szTopDeviceType != valueEx.szLastDeviceType) ||
                     (this.m_deviceAnalyzer.GetDeviceKind(valueEx.szLastDevice) != this.m_deviceAnalyzer.GetDeviceKind(valueEx.szTopDevice)))
            {
                errCode = InputErrCode.TopLastDeviceTypeError;
            }
            else if (valueEx.dwDeviceLastNo < valueEx.dwDeviceTopNo)
            {
                errCode = InputErrCode.TopLastPointRevError;
            }
            else
            {
                UInt64 devirpt = (UInt64)valueEx.dwDeviceLastNo - (UInt64)valueEx.dwDeviceTopNo + 1U;
                if (UInt32.MaxValue < devirpt)
                {
                    errCode = InputErrCode.DeviceNoError;
                }
                else
                {
                    valueEx.dwDevicePoint = (UInt32)devirpt;
                    valueEx.dwDeviceWord = this.ConvertDevPointToWord(valueEx.szTopDeviceType, valueEx.dwDevicePoint);
                }
            }

            return errCode;
        }

        public InputErrCode CheckPasteStringBeforeChecker(PasteRowData pasteRowData)
        {
            InputErrCode errCode = InputErrCode.NoError;

            int iIndex = 0;
            // Tries a pasted row on a copy of the stored record, so the list does not change; this
            // only marks which columns may be pasted. An error that is neither NoChange nor a
            // warning blocks its column.
            if (!ConvRowToIndex(pasteRowData.Row, out iIndex))
            {
                return InputErrCode.IndexRangeError;
            }

            ST_PARAM_MULTICPU_REFLESH_EX copyValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(this.EditValueListEx[iIndex]);

            PasteColData beforeEdit = null;
            foreach (PasteColData colData in pasteRowData.ColDataList)
            {
                if (colData.AllowPaste )
                {
                    string szBeforeString = string.Empty;
                    errCode = this.SetValueString(ref copyValueEx, (MultiRefresh_DevColType)colData.Col, colData.PasteString, out szBeforeString);
                    if (errCode != InputErrCode.NoError && errCode != InputErrCode.NoChange && !IsWarning(errCode))
                    {
                        // First failure: block this column and remember it.
                        if (beforeEdit == null)
                        {
                            colData.AllowPaste = false;
                            colData.ErrInput = errCode;
                            beforeEdit = colData;
                        }
                        else
                        {
                            // Second failure in a row: the copy is rebuilt from the stored record,
                            // which drops changes made by earlier columns, and this column is
                            // tried alone. If it now passes, the remembered column is forgotten
                            // but stays blocked.
                            copyValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(this.EditValueListEx[iIndex]);
                            errCode = this.SetValueString(ref copyValueEx, (MultiRefresh_DevColType)colData.Col, colData.PasteString, out szBeforeString);
                            if (errCode != InputErrCode.NoError && errCode != InputErrCode.NoChange && !IsWarning(errCode))
                            {
                                colData.AllowPaste = false;
                                colData.ErrInput = errCode;
                                beforeEdit = colData;
                            }
                            else
                            {
                                beforeEdit = null;
                            }
                        }
                    }
                    else
                    {
                        // A column that passes without a warning after a failed one re-enables the
                        // remembered column and clears its error. A warning result leaves the
                        // remembered column blocked.
                        if ((beforeEdit != null) && beforeEdit.ErrInput != InputErrCode.NoError && !IsWarning(errCode))
                        {
                            beforeEdit.AllowPaste = true;
                            beforeEdit.ErrInput = InputErrCode.NoError;
                            beforeEdit = null;
                        }
                    }
                }
            }

            // Returns the result of the last allowed column, not a summary of all columns.
            return errCode;
        }

        private InputErrCode SetValueString(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, MultiRefresh_DevColType iCol, string szInputString, out string szBeforeString)
        {
            // Sends an input string to the handler for its column. Columns other than DevWord,
            // DevTop and DevLast return IndexRangeError and leave valueEx unchanged.
            InputErrCode errCode = InputErrCode.IndexRangeError;
            szBeforeString = string.Empty;

            switch (iCol)
            {
            case MultiRefresh_DevColType.DevWord:
                errCode = this.InputDevLabelWord(ref valueEx, szInputString, out szBeforeString);
                break;
            case MultiRefresh_DevColType.DevTop:
                errCode = this.InputTopDevLabel(ref valueEx, szInputString, out szBeforeString);
                break;
            case MultiRefresh_DevColType.DevLast:
                errCode = this.InputLastDevLabel(ref valueEx, szInputString, out szBeforeString);
                break;
            }

            return errCode;
        }

        private void RegistObjectList(out List<object> objectList, ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // Wraps a new record built from valueEx in a one-element list, the shape that
            // RestoreEdittingData reads back.
            objectList = new List<object>();
            objectList.Add(new ST_PARAM_MULTICPU_REFLESH_EX(valueEx));
        }

        private InputErrCode InputDevLabelWord(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, string szInputString, out string szBeforeString)
        {
            InputErrCode errCode = InputErrCode.IndexRangeError;
            InputErrCode wordWarning = InputErrCode.NoError;
            szBeforeString = valueEx.szDeviceWord;
            UInt32 dwDevWord = 0;

            // Empty input clears the word count and returns NoChange; non-numeric input is
            // MustBeDevWord. A count that is not a multiple of DeviceWordBoundary is rounded up
            // with a WrongUnit warning: 5 becomes (5 / 2 + 1) × 2 = 6.
            if (string.IsNullOrEmpty(szInputString))
            {
                return this.ResetValue(ref valueEx, MultiRefresh_DevColType.DevWord, szInputString);
            }
            else if (!UInt32.TryParse(szInputString, out dwDevWord))
            {
                return InputErrCode.MustBeDevWord;
            }
            else if ((dwDevWord % this.DeviceWordBoundary) != 0)
            {
                wordWarning = InputErrCode.WrongUnit;
                dwDevWord = (dwDevWord / this.DeviceWordBoundary + 1) * this.DeviceWordBoundary;
            }

            UInt64 devNo = 0;
            string szDeviceType = string.Empty;
            string szDevice = string.Empty;
            // The current top device decides how the count is applied. With no top device
            // (NoAction) the count is stored directly, a bit or word device recomputes the last
            // device, and a disallowed device gives DeviceLabelError.
            InputReturnCode checkResult = GetDevLabelInfo(valueEx.szTopDevice, out devNo, out szDeviceType, out szDevice);

            if (InputReturnCode.WrongBitDeviceUnit == checkResult)
            {
                if (wordWarning == InputErrCode.NoError)
                {
                    wordWarning = InputErrCode.WrongBitDeviceUnit;
                }
                checkResult = InputReturnCode.Bit;
            }

            switch (checkResult)
            {
            case InputReturnCode.NoAction:
                {
                    if (this.DevInputType) 
                    {
                        errCode = this.InputDevLabelWordForPointTop(ref valueEx, dwDevWord);
                    }
                    else
                    {
                        errCode = this.InputDevLabelWordForTopLast(ref valueEx, dwDevWord);
                    }
                }
                break;
            case InputReturnCode.Bit:
            case InputReturnCode.Word:
                {
                    errCode = this.InputDeviceWord(ref valueEx, szDevice, szDeviceType, dwDevWord);
                }
                break;
            case InputReturnCode.Disabled:
                {
                    errCode = InputErrCode.DeviceLabelError;
                }
                break;
            }

            // A warning is returned only when the step itself succeeded; a real error takes
            // precedence over it.
            return (errCode == InputErrCode.NoError) ? wordWarning : errCode;
        }

        private InputErrCode InputDevLabelWordForPointTop(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, UInt32 devWord)
        {
            InputErrCode errCode = InputErrCode.NoError;

            // Without a top device there is no type to convert by, so points equal words and any
            // last device is cleared. A count of 0 is rejected.
            if (devWord == 0)
            {
                errCode = InputErrCode.MustBeDevWord;
            }
            else
            {
                valueEx.dwDeviceWord = devWord;
                valueEx.dwDevicePoint = devWord;
                valueEx.szLastDevice = string.Empty;
                valueEx.szLastDeviceType = string.Empty;
                valueEx.dwDeviceLastNo = 0;
            }

            return errCode;
        }

        private InputErrCode InputDevLabelWordForTopLast(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, UInt32 devWord)
        {
            InputErrCode errCode = InputErrCode.NoError;

            UInt32 devirpt = 0;
            // Works backward from the last device: the words are converted to points by its type,
            // the top device that many points before it is built, and that top is applied through
            // InputTopDevLabel as if it had been typed.
            errCode = ConvertWordToDevPoint(valueEx.szLastDeviceType, devWord, out devirpt);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            string szTopDevice = string.Empty;
            UInt32 dwTopDeviceNo = 0;
            errCode = this.CreateTopDevice(valueEx.szLastDevice, devirpt, out szTopDevice, out dwTopDeviceNo);
            if (errCode == InputErrCode.NoError)
            {
                string beforeString = string.Empty;
                errCode = this.InputTopDevLabel(ref valueEx, szTopDevice, out beforeString);
            }

            return errCode;
        }

        private InputErrCode InputDeviceWord(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, string szTopDevice, string szDeviceType, UInt32 devWord)
        {
            InputErrCode errCode = InputErrCode.NoError;

            // The word count is stored before any check, so the working copy keeps it even when a
            // later step fails.
            valueEx.dwDeviceWord = devWord;

            UInt32 devirpt = 0;
            // Example at lBitWidth 1: 2 words give 2 × 16 / 1 = 32 points, so CreateLastDevice is
            // asked for 32 points (offset 31). The result is range-checked and written through
            // InputLastDevLabel, which recomputes the points from top and last.
            errCode = ConvertWordToDevPoint(szDeviceType, devWord, out devirpt);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            string szLastDevice = string.Empty;
            UInt32 dwLastDeviceNo = 0;
            errCode = this.CreateLastDevice(szTopDevice, devirpt, out szLastDevice, out dwLastDeviceNo);
            if (errCode == InputErrCode.NoError)
            {
                errCode = this.CheckDeviceNoRange(szDeviceType, dwLastDeviceNo);
                if (errCode == InputErrCode.NoError)
                {
                    string beforeString = string.Empty;
                    errCode = this.InputLastDevLabel(ref valueEx, szLastDevice, out beforeString);
                }
            }

            return errCode;
        }

        private InputErrCode CreateTopDevice(string szLastDevice, UInt32 devPoint, out string szTopDevice, out UInt32 dwTopDeviceNo)
        {
            InputErrCode errCode = InputErrCode.NoError;

            szTopDevice = string.Empty;
            dwTopDeviceNo = 0;
            // An empty last device gives NoChange, and zero points give MustBeDevWord. An analyzer
            // exception gives MustBeDevWord with empty outputs. The offset is devPoint − 1 because
            // the top and last devices both count.
            if (string.IsNullOrEmpty(szLastDevice))
            {
                errCode = InputErrCode.NoChange;
            }
            else if (devPoint == 0)
            {
                errCode = InputErrCode.MustBeDevWord;
            }
            else
            {
                try
                {
                    szTopDevice = this.m_deviceAnalyzer.DecreaseDeviceNo(szLastDevice, devPoint - 1);
                    dwTopDeviceNo = (UInt32)this.m_deviceAnalyzer.GetDeviceNo(szTopDevice);
                }
                catch (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceAnalyzerApplicationException)
                {
                    errCode = InputErrCode.MustBeDevWord;
                }
            }

            return errCode;
        }

        private InputErrCode CreateLastDevice(string szTopDevice, UInt32 devPoint, out string szLastDevice, out UInt32 dwLastDeviceNo)
        {
            InputErrCode errCode = InputErrCode.NoError;

            szLastDevice = string.Empty;
            dwLastDeviceNo = 0;
            // The offset devPoint − 1 keeps the range inclusive, matching UpdateDevicePoint's last
            // − top + 1. If the analyzer advances by the offset, 32 points from top 100 give 131,
            // which counts back as 131 − 100 + 1 = 32. Only DeviceAnalyzerApplicationException is
            // turned into MustBeDevWord; other exceptions propagate.
            if (string.IsNullOrEmpty(szTopDevice))
            {
                errCode = InputErrCode.NoChange;
            }
            else if (devPoint == 0)
            {
                errCode = InputErrCode.MustBeDevWord;
            }
            else
            {
                try
                {
                    szLastDevice = this.m_deviceAnalyzer.IncreaseDeviceNo(szTopDevice, devPoint - 1);
                    dwLastDeviceNo = (UInt32)this.m_deviceAnalyzer.GetDeviceNo(szLastDevice);
                }
                catch (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceAnalyzerApplicationException)
                {
                    errCode = InputErrCode.MustBeDevWord;
                }
            }

            return errCode;
        }

        private InputErrCode InputTopDevLabel(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, string szInputString, out string szBeforeString)
        {
            InputErrCode errCode = InputErrCode.IndexRangeError;
            InputErrCode bitWarning = InputErrCode.NoError;
            szBeforeString = valueEx.szTopDevice;
            UInt64 devNo = 0;
            string szDeviceType = string.Empty;
            string szDevice = string.Empty;
            // Parses the typed top device and classifies it against the allowed list and the
            // device records.
            InputReturnCode checkResult = this.GetDevLabelInfo(szInputString, out devNo, out szDeviceType, out szDevice);

            // A bit device whose number is not a multiple of 16 is moved up with a
            // WrongBitDeviceUnit warning. devNo 20 gives an increment of (20 / 16 + 1) × 16 − 20 =
            // 12, toward 32, and devNo is then read again from the moved device.
            if (InputReturnCode.Bit == checkResult && devNo % 16 != 0)
            {
                UInt32 increament = (UInt32)((((UInt64)(devNo / 16) + 1) * 16) - devNo);
                szDevice = this.m_deviceAnalyzer.IncreaseDeviceNo(szDevice, increament);
                devNo = this.m_deviceAnalyzer.GetDeviceNo(szDevice);
                bitWarning = InputErrCode.WrongBitDeviceUnit;
            }

            switch (checkResult)
            {
            // No device (empty input, or no type found) clears the top device and returns
            // NoChange.
            case InputReturnCode.NoAction:
                {
                    errCode = this.ResetValue(ref valueEx, MultiRefresh_DevColType.DevTop, szDevice);
                }
                break;
            case InputReturnCode.Bit:
            case InputReturnCode.Word:
                {
                    if (this.DevInputType)
                    {
                        errCode = this.InputTopDeviceForPointTop(ref valueEx, devNo, szDeviceType, szDevice);
                    }
                    else
                    {
                        errCode = this.InputTopDeviceForTopLast(ref valueEx, devNo, szDeviceType, szDevice);
                    }
                }
                break;
            case InputReturnCode.Disabled:
                {
                    errCode = InputErrCode.DeviceLabelError;
                }
                break;
            }

            return (errCode == InputErrCode.NoError) ? bitWarning : errCode;
        }

        private InputErrCode InputTopDeviceForPointTop(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, UInt64 devNo, string szDeviceType, string szNormalizedDevice)
        {
            InputErrCode errCode = InputErrCode.NoError;
            
            // Keeps the entered word count and derives everything else from the new top: points by
            // the new type's lBitWidth, then the last device. Range and conversion errors return
            // before any field changes.
            errCode = this.CheckDeviceNoRange(szDeviceType, devNo);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            UInt32 devirpt = 0;
            errCode = ConvertWordToDevPoint(szDeviceType, valueEx.dwDeviceWord, out devirpt);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            valueEx.dwDevicePoint = devirpt;
            valueEx.szTopDevice = szNormalizedDevice;
            valueEx.szTopDeviceType = szDeviceType;
            valueEx.dwDeviceTopNo = (UInt32)devNo;

            string szLastDevice = string.Empty;
            UInt32 dwLastDeviceNo = 0;
            // With zero points, or when the last device cannot be built, the last fields are
            // cleared. The new top is still stored, and CreateLastDevice's error is returned.
            if (0 < valueEx.dwDevicePoint)
            {
                errCode = CreateLastDevice(szNormalizedDevice, valueEx.dwDevicePoint, out szLastDevice, out dwLastDeviceNo);
                if (errCode == InputErrCode.NoError)
                {
                    valueEx.szLastDevice = szLastDevice;
                    valueEx.szLastDeviceType = szDeviceType;
                    valueEx.dwDeviceLastNo = dwLastDeviceNo;
                }
                else
                {
                    valueEx.szLastDevice = string.Empty;
                    valueEx.szLastDeviceType = string.Empty;
                    valueEx.dwDeviceLastNo = 0;
                }
            }
            else
            {
                valueEx.szLastDevice = string.Empty;
                valueEx.szLastDeviceType = string.Empty;
                valueEx.dwDeviceLastNo = 0;
            }

            valueEx.szMemoryOffSetTop = string.Empty;
            valueEx.szMemoryOffSetLast = string.Empty;

            return errCode;
        }

        private InputErrCode InputTopDeviceForTopLast(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, UInt64 devNo, string szDeviceType, string szNormalizedDevice)
        {
            InputErrCode errCode = InputErrCode.NoError;

            // Stores the new top, then recomputes the points from top and last. A missing last
            // device is not an error here: points and words drop to 0 and NoError is returned.
            errCode = this.CheckDeviceNoRange(szDeviceType, devNo);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            valueEx.szTopDevice = szNormalizedDevice;
            valueEx.szTopDeviceType = szDeviceType;
            valueEx.dwDeviceTopNo = (UInt32)devNo;
            valueEx.szMemoryOffSetTop = string.Empty;
            valueEx.szMemoryOffSetLast = string.Empty;

            errCode = this.UpdateDevicePoint(ref valueEx);
            if (InputErrCode.NoChange == errCode)
            {
                valueEx.dwDevicePoint = 0;
                valueEx.dwDeviceWord = 0;
                errCode = InputErrCode.NoError;
            }

            return errCode;
        }

        private InputErrCode ResetValue(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, MultiRefresh_DevColType iCol, string szNormalizedString)
        {
            // Clears the column through ResetEditValue and always reports NoChange.
            this.ResetEditValue(ref valueEx, iCol);
            return InputErrCode.NoChange;
        }

        private InputErrCode InputLastDevLabel(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, string szInputString, out string szBeforeString)
        {
            InputErrCode errCode = InputErrCode.IndexRangeError;
            InputErrCode bitWarning = InputErrCode.NoError;
            szBeforeString = valueEx.szLastDevice;
            UInt64 devNo = 0;
            string szDeviceType = string.Empty;
            string szDevice = string.Empty;
            // Parses the typed last device; a WrongBitDeviceUnit result is handled as a bit
            // device, with that code kept as a warning.
            InputReturnCode checkResult = this.GetDevLabelInfo(szInputString, out devNo, out szDeviceType, out szDevice);

            if (InputReturnCode.WrongBitDeviceUnit == checkResult)
            {
                if (bitWarning == InputErrCode.NoError)
                {
                    bitWarning = InputErrCode.WrongBitDeviceUnit;
                }
                checkResult = InputReturnCode.Bit;
            }

            switch (checkResult)
            {
            case InputReturnCode.NoAction:
                {
                    errCode = this.ResetValue(ref valueEx, MultiRefresh_DevColType.DevLast, szDevice);
                }
                break;
            case InputReturnCode.Bit:
            case InputReturnCode.Word:
                {
                    errCode = this.InputLastDevice(ref valueEx, devNo, szDeviceType, szDevice);
                }
                break;
            case InputReturnCode.Disabled:
                {
                    errCode = InputErrCode.DeviceLabelError;
                }
                break;
            }

            return (errCode == InputErrCode.NoError) ? bitWarning : errCode;
        }

        private InputErrCode InputLastDevice(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, UInt64 devNo, string szDeviceType, string szNormalizedDevice)
        {
            InputErrCode errCode = InputErrCode.NoError;
            // Unlike InputTopDeviceForTopLast, a NoChange from UpdateDevicePoint (top still empty)
            // is returned as it is, after points and words are set to 0.
            errCode = this.CheckDeviceNoRange(szDeviceType, devNo);
            if (errCode != InputErrCode.NoError)
            {
                return errCode;
            }

            valueEx.szLastDevice = szNormalizedDevice;
            valueEx.szLastDeviceType = szDeviceType;
            valueEx.dwDeviceLastNo = (UInt32)devNo;
            valueEx.szMemoryOffSetTop = string.Empty;
            valueEx.szMemoryOffSetLast = string.Empty;

            errCode = this.UpdateDevicePoint(ref valueEx);
            if (InputErrCode.NoChange == errCode)
            {
                valueEx.dwDevicePoint = 0;
                valueEx.dwDeviceWord = 0;
            }

            return errCode;
        }

        private InputReturnCode GetDevLabelInfo(string szDevice, out UInt64 devNo, out string szDeviceType, out string szNormalizedString)
        {
            devNo = 0;
            szDeviceType = string.Empty;
            szNormalizedString = string.Empty;

            // Classifies a device string. Empty input is NoAction; input of only colons, a
            // non-device string or one that fails to normalize is Disabled. Otherwise the
            // normalized form, its number and a type (comment text followed by symbol) are
            // returned, and IsAllowDeviceUse picks Bit, Word, NoAction or Disabled.
            if (string.IsNullOrEmpty(szDevice))
            {
                return InputReturnCode.NoAction;
            }

            if (string.IsNullOrEmpty(szDevice.Replace(":", "")))
            {
                return InputReturnCode.Disabled;
            }

            if (!this.m_deviceAnalyzer.IsDeviceString(szDevice))
            {
                szNormalizedString = szDevice;
                return InputReturnCode.Disabled;
            }

            try
            {
                szNormalizedString = this.m_deviceAnalyzer.Normalize(szDevice);
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3Exception)
            {
                return InputReturnCode.Disabled;
            }

            devNo = this.m_deviceAnalyzer.GetDeviceNo(szNormalizedString);

            string szSymbol = string.Empty;
            string szComment = string.Empty;
            this.m_deviceAnalyzer.GetDeviceSymbolString(szNormalizedString, out szSymbol, out szComment);
            // This type string is the key for UseDeviceList, DeviceRecordDictionary and the
            // top/last type comparison, so its form must match the szUseDeviceString entries and
            // the record names.
            szDeviceType = szComment + szSymbol;

            return this.IsAllowDeviceUse(szDeviceType, szNormalizedString);
        }

        private InputReturnCode IsAllowDeviceUse(string szDeviceType, string szNormalizedDevice)
        {
            // An empty type gives NoAction, the same as empty input. Otherwise the type must be in
            // UseDeviceList and in DeviceRecordDictionary; then GetDeviceKind 1 gives Bit, 2 gives
            // Word, and anything else Disabled.
            InputReturnCode checkResult = InputReturnCode.NoAction;
            if (string.IsNullOrEmpty(szDeviceType))
            {
                return checkResult;
            }

            checkResult = InputReturnCode.Disabled;
            foreach (string useDevice in this.UseDeviceList)
            {
                if (useDevice == szDeviceType)
                {
                    checkResult = InputReturnCode.NoAction;
                    break;
                }
            }

            if (checkResult == InputReturnCode.Disabled)
            {
                return checkResult;
            }

            if (DeviceRecordDictionary.ContainsKey(szDeviceType))
            {
                short type = this.m_deviceAnalyzer.GetDeviceKind(szNormalizedDevice);
                if (1 == type)
                {
                    return InputReturnCode.Bit;
                }
                else if (2 == type)
                {
                    return InputReturnCode.Word;
                }

                return InputReturnCode.Disabled;
            }

            return InputReturnCode.Disabled;
        }

        /// <summary>
        /// 入力未チェックにかかるCheckerを実行する
        /// </summary>
        /// <param name="checker">Checkerアクセス用クラス</param>
        /// <returns>True:エラー無し False:エラーあり</returns>
        public bool CheckInputNone(ref CheckerAccessor checker)
        {
            // Clears all error flags and rebuilds RegistIndex from the records checked here, so
            // the paramIndex sent with each error is the record's per-CPU position in this pass. A
            // record is checked when any of word, top or last is non-empty. With DevInputType
            // true, only a zero word count is reported, as EmptyDeviceError at node NodeID + cpu.
            this.SetError(false);
            this.RegistIndex.Clear();

            bool result = true;
            for (int cpu = 0; cpu < this.CpuCount; ++cpu)
            {
                for (int param = 0; param < this.RecordCount; ++param)
                {
                    int iIndex = param + cpu * (int)this.RecordCount;
                    ST_PARAM_MULTICPU_REFLESH_EX valueEx = this.EditValueListEx[iIndex];
                    if (!this.IsDefaultValue(valueEx, true))
                    {
                        // The position returned by Add is the paramIndex carried by each error for
                        // this record.
                        int paramIndex = this.RegistIndex.Add(cpu, iIndex);
                        List<uint> subInfo = new List<uint>();
                        
                        if (!this.DevInputType && string.IsNullOrEmpty(valueEx.szTopDevice))
                        {
                            subInfo.Add((uint)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev);
                        }

                        if (valueEx.dwDeviceWord == 0)
                        {
                            subInfo.Add((uint)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendPoint);
                        }

                        if (!this.DevInputType && string.IsNullOrEmpty(valueEx.szLastDevice))
                        {
                            subInfo.Add((uint)ErrPos_MultiCpuRefDevEx.SendLastDev);
                        }

                        // Every missing field of a record is reported as its own error, and the
                        // overall result becomes false.
                        if (subInfo.Count != 0)
                        {
                            result = false;
                            foreach (uint errpos in subInfo)
                            {
                                checker.MakeUIError((uint)Mileria.GXW3.Utility.Managed.Parameter.ErrorType_MultiCpuRefresh.EmptyDeviceError, this.NodeID + (uint)(cpu), (uint)paramIndex, errpos);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 編集値を登録する
        /// </summary>
        /// <returns>True:登録成功 False:登録失敗</returns>
        public bool RegistEditValue()
        {
            // Writes the whole grid. For each CPU, the non-default records (checkAll false, so
            // word and top decide under DevInputType) are packed in order into one list and sent
            // to that CPU's node, and RegistIndex records where each one came from. A write error
            // returns false at once; CPUs already sent are not rolled back here.
            this.RegistIndex.Clear();
            for (int cpu = 0; cpu < this.CpuCount; ++cpu)
            {
                List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH> setValues = new List <Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH>();
                for (int param = 0; param < this.RecordCount; ++param)
                {
                    ST_PARAM_MULTICPU_REFLESH_EX valueEx = this.EditValueListEx[param + cpu * (int)this.RecordCount];
                    if (!this.IsDefaultValue(valueEx, false))
                    {
                        // Cast to the base record type that the entity accepts. Empty records are
                        // left out, so the written list can be shorter than RecordCount.
                        setValues.Add((Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH)valueEx);
                        this.RegistIndex.Add(cpu, param + cpu * (int)this.RecordCount);
                    }
                }


                UInt32 errCode = m_EntityAccessor.SetEditingValue_MultiRefresh(this.NodeID + (UInt32)cpu, ref setValues);
                if (errCode != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 指定列指定行の編集値を登録する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="szEditValue">編集値</param>
        /// <returns>InputErrCode.処理失敗(IndexRangeError) InputErrCode.NoError:登録成功</returns>
        public InputErrCode RegistEditValue(int iRow, int iCol, string szEditValue, ref ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // Applies one cell's text to valueEx, which is replaced by a copy of the stored record
            // when null, and writes the result. EditValueListEx itself is not updated here.
            // Warnings count as success and are returned; other errors return before anything is
            // written.
            InputErrCode errCode = InputErrCode.NoError;
            int listIndex = 0;

            if (!ConvRowToIndex(iRow, out listIndex))
            {
                return InputErrCode.IndexRangeError;
            }

            List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH> setValues = new List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH>();
            setValues.Clear();
            this.RegistIndex.Clear();

            if (valueEx == null)
            {
                valueEx = new ST_PARAM_MULTICPU_REFLESH_EX(this.EditValueListEx[listIndex]);
            }

            string szBeforeString = string.Empty;
            errCode = this.SetValueString(ref valueEx, (MultiRefresh_DevColType)iCol, szEditValue, out szBeforeString);
            if (errCode != InputErrCode.NoError && !IsWarning(errCode))
            {
                return errCode;
            }

            // 初期値以外の場合登録
            for (int cpu = 0; cpu < this.CpuCount; ++cpu)
            {
                // RegistIndex is rebuilt over all records using the edited row's new value, but
                // setValues receives only the edited record, and only when it is non-default.
                for (int param = 0; param < this.RecordCount; ++param)
                {
                    int index = param + cpu * (int)this.RecordCount;
                    ST_PARAM_MULTICPU_REFLESH_EX rowValue = (index == listIndex) ? valueEx : this.EditValueListEx[index];
                    if (!this.IsDefaultValue(rowValue, false))
                    {
                        if (index == listIndex)
                        {
                            setValues.Add((Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_MULTICPU_REFLESH)rowValue);
                        }
                        this.RegistIndex.Add(cpu, index);
                    }
                }
            }

            // Sent to the node of the edited record's CPU: list index 69 with RecordCount 32 goes
            // to NodeID + 2. Any non-zero entity result is reported as IndexRangeError.
            UInt32 entityResult = m_EntityAccessor.SetEditingValue_MultiRefresh(this.NodeID + GetCpuIndex(listIndex), ref setValues);

            if (entityResult != 0)
            {
                errCode = InputErrCode.IndexRangeError;
            }

            return errCode;
        }

        public UInt32 GetNodeID(int iRow)
        {
            int iIndex = 0;
            // Rows without a record give 0; other rows give the node of the row's CPU.
            if (!ConvRowToIndex(iRow, out iIndex))
            {
                return 0;
            }

            return this.NodeID + GetCpuIndex(iIndex);
        }

        private UInt32 GetCpuIndex(int iListIndex)
        {
            // Integer division picks the CPU block: 69 / 32 = 2.
            return (UInt32)(iListIndex / this.RecordCount);
        }

        public OperationData RestoreDefaultValue(int iRow1, int iRow2, int iCol1, int iCol2)
        {
            // Clears a block of cells and returns one EdittingData per cleared column. iRow1 −1
            // means every row from 0 to the last record's row, and iCol1 −1 means every column.
            // Rows without a record are skipped.
            OperationData operation = new OperationData();

            bool IsRestoreDevWord =  true;
            bool IsRestoreDevTop = true;
            bool IsRestoreDevLast = true;
            int beginRow = 0;
            // With RecordCount 32 and CpuCount 2, the last index 63 is CPU 1's record 31, so
            // endRow is 38 + 31 = 69.
            int endRow = this.ConvIndexToRow((int)this.RecordCount * (int)this.CpuCount - 1);

            if (-1 != iRow1)
            {
                beginRow = iRow1;
                endRow = iRow2;
            }

            if (-1 != iCol1)
            {
                // A column is restored when the range iCol1..iCol2 covers it; DevWord only when
                // DevInputType is true, and DevLast only when it is false.
                IsRestoreDevWord = this.DevInputType && iCol1 <= (int)MultiRefresh_DevColType.DevWord &&
                                   !(iCol2 < (int)MultiRefresh_DevColType.DevWord);

                IsRestoreDevTop = (iCol1 <= (int)MultiRefresh_DevColType.DevTop &&
                                   !(iCol2 < (int)MultiRefresh_DevColType.DevTop));

                IsRestoreDevLast = (!this.DevInputType && iCol1 <= (int)MultiRefresh_DevColType.DevLast &&
                                   !(iCol2 < (int)MultiRefresh_DevColType.DevLast));
            }
            string szBeforeString = string.Empty;
            string szAfterString = string.Empty;
            int iCol = 0;
            List<object> beforeList = null;
            List<object> afterList = null;
            for (int row = beginRow; row <= endRow; row++)
            {
                int listIndex = 0;
                if (this.ConvRowToIndex(row, out listIndex))
                {
                    // valueEx is the stored record itself, so each reset changes the list in
                    // place. A later column's before snapshot therefore already shows the earlier
                    // column's reset.
                    ST_PARAM_MULTICPU_REFLESH_EX valueEx = this.EditValueListEx[listIndex];
                    if (IsRestoreDevWord && !this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevWord))
                    {
                        this.Modified = true;
                        this.RegistObjectList(out beforeList, valueEx);
                        iCol = (int)MultiRefresh_DevColType.DevWord;
                        szBeforeString = valueEx.szDeviceWord;
                        this.ResetEditValue(ref valueEx, MultiRefresh_DevColType.DevWord);
                        szAfterString = valueEx.szDeviceWord;
                        this.RegistObjectList(out afterList, valueEx);
                        RegistOperationData(ref operation, row, iCol, szBeforeString, szAfterString, beforeList, afterList);
                    }
                    if (IsRestoreDevTop && !this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevTop))
                    {
                        this.Modified = true;
                        this.RegistObjectList(out beforeList, valueEx);
                        iCol = (int)MultiRefresh_DevColType.DevTop;
                        szBeforeString = valueEx.szTopDevice;
                        this.ResetEditValue(ref valueEx, MultiRefresh_DevColType.DevTop);
                        szAfterString = valueEx.szTopDevice;
                        this.RegistObjectList(out afterList, valueEx);
                        RegistOperationData(ref operation, row, iCol, szBeforeString, szAfterString, beforeList, afterList);
                    }
                    if (IsRestoreDevLast && !this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevLast))
                    {
                        this.Modified = true;
                        this.RegistObjectList(out beforeList, valueEx);
                        iCol = (int)MultiRefresh_DevColType.DevLast;
                        szBeforeString = valueEx.szLastDevice;
                        this.ResetEditValue(ref valueEx, MultiRefresh_DevColType.DevLast);
                        szAfterString = valueEx.szLastDevice;
                        this.RegistObjectList(out afterList, valueEx);
                        RegistOperationData(ref operation, row, iCol, szBeforeString, szAfterString, beforeList, afterList);
                    }
                }
            }

            return operation;
        }

        public void RegistOperationData(ref OperationData operation, int row, int col, string szBeforeString, string szAfterString, List<object> beforeList, List<object> afterList)
        {
            // Packs one column's change into an EdittingData and appends it to operation.
            EdittingData editting = new EdittingData();
            editting.Col = col;
            editting.Row = row;
            editting.BeforeString = szBeforeString;
            editting.AfterString = szAfterString;
            editting.BeforeListData = beforeList;
            editting.AfterListData = afterList;
            operation.AddData(editting);
        }

        /// <summary>
        /// 指定した値を初期化する
        /// </summary>
        /// <param name="valueEx">初期化する値</param>
        /// <param name="Col">列番号</param>
        protected void ResetEditValue(ref ST_PARAM_MULTICPU_REFLESH_EX valueEx, MultiRefresh_DevColType Col)
        {
            // Clearing one column also clears what depends on it. Under DevInputType, DevWord
            // drops points, words and the last device, while DevTop drops top and last but sets
            // points equal to the kept word count. DevLast zeroes the counts only when
            // DevInputType is false. Offsets are cleared for every column except Title and
            // SettingNo.
            switch (Col)
            {
            case MultiRefresh_DevColType.DevWord:
                valueEx.dwDevicePoint = 0;
                valueEx.dwDeviceWord = 0;
                if (this.DevInputType)
                {
                    valueEx.szLastDevice = string.Empty;
                    valueEx.szLastDeviceType = string.Empty;
                    valueEx.dwDeviceLastNo = 0;
                }
                valueEx.szMemoryOffSetTop = string.Empty;
                valueEx.szMemoryOffSetLast = string.Empty;
                break;
            case MultiRefresh_DevColType.DevTop:
                if (!this.DevInputType)
                {
                    valueEx.dwDevicePoint = 0;
                    valueEx.dwDeviceWord = 0;
                }
                else
                {
                    valueEx.dwDevicePoint = valueEx.dwDeviceWord;
                }
                valueEx.szTopDevice = string.Empty;
                valueEx.szTopDeviceType = string.Empty;
                valueEx.dwDeviceTopNo = 0;
                if (this.DevInputType)
                {
                    valueEx.szLastDevice = string.Empty;
                    valueEx.szLastDeviceType = string.Empty;
                    valueEx.dwDeviceLastNo = 0;
                }
                valueEx.szMemoryOffSetTop = string.Empty;
                valueEx.szMemoryOffSetLast = string.Empty;
                break;
            case MultiRefresh_DevColType.DevLast:
                if (!this.DevInputType)
                {
                    valueEx.dwDevicePoint = 0;
                    valueEx.dwDeviceWord = 0;
                }
                valueEx.szLastDevice = string.Empty;
                valueEx.szLastDeviceType = string.Empty;
                valueEx.dwDeviceLastNo = 0;
                valueEx.szMemoryOffSetTop = string.Empty;
                valueEx.szMemoryOffSetLast = string.Empty;
                break;
            case MultiRefresh_DevColType.All:
                valueEx.dwDevicePoint = 0;
                valueEx.dwDeviceWord = 0;
                valueEx.szTopDevice = string.Empty;
                valueEx.szTopDeviceType = string.Empty;
                valueEx.dwDeviceTopNo = 0;
                valueEx.szLastDevice = string.Empty;
                valueEx.szLastDeviceType = string.Empty;
                valueEx.dwDeviceLastNo = 0;
                valueEx.szMemoryOffSetTop = string.Empty;
                valueEx.szMemoryOffSetLast = string.Empty;
                break;
            case MultiRefresh_DevColType.Title:
            case MultiRefresh_DevColType.SettingNo:
                //処理なし
                break;
            }
        }

        public virtual bool IsDefaultValue(ST_PARAM_MULTICPU_REFLESH_EX valueEx, bool checkAll = false)
        {
            // A record is default when its deciding columns are empty: word and top under
            // DevInputType, top and last otherwise; checkAll requires all three to be empty. A
            // record with only a last device is therefore default for registration but not for
            // CheckInputNone.
            if (!checkAll)
            {
                if (this.DevInputType)
                {
                    return this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevWord) &&
                        this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevTop);
                }

                return this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevTop) &&
                    this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevLast);
            }

            return this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevWord) &&
                this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevTop) &&
                this.IsDefaultValue(valueEx, MultiRefresh_DevColType.DevLast);
        }

        public bool IsDefaultValue(ST_PARAM_MULTICPU_REFLESH_EX valueEx, MultiRefresh_DevColType iCol)
        {
            // Tests the display strings; any column other than the three device columns gives
            // false here.
            bool result = false;

            switch (iCol)
            {
            case MultiRefresh_DevColType.DevWord:
                result = string.IsNullOrEmpty(valueEx.szDeviceWord);
                break;
            case MultiRefresh_DevColType.DevTop:
                result = string.IsNullOrEmpty(valueEx.szTopDevice);
                break;
            case MultiRefresh_DevColType.DevLast:
                result = string.IsNullOrEmpty(valueEx.szLastDevice);
                break;
            }

            return result;
        }

        public virtual bool IsDefaultValue(int iRow = -1)
        {
            // −1 checks every record; a row with no record counts as not default.
            bool result = true;

            if (-1 == iRow)
            {
                foreach (var valueEx in this.EditValueListEx)
                {
                    if (!this.IsDefaultValue(valueEx, false))
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                int index = 0;
                if (this.ConvRowToIndex(iRow, out index))
                {
                    if (!this.IsDefaultValue(this.EditValueListEx[index], false))
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        public bool IsDefaultValueCpuUnit(UInt32 nodeID)
        {
            bool result = true;

            // Turns the node into a CPU offset (node NodeID + 2 is CPU 2) and scans only that
            // block, so nodeID must be one of this item's nodes.
            int index = (int)(nodeID - this.NodeID);
            for (int i = 0; i < this.RecordCount; ++i)
            {
                if (!this.IsDefaultValue(this.EditValueListEx[i + index * (int)this.RecordCount], false))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        private InputErrCode CheckDeviceNoRange(string szDeviceType, UInt64 devNo)
        {
            // An empty type gives NoChange, which callers treat as a failure and return early.
            // Numbers over UInt32.MaxValue give DeviceNoError because they are stored in 32-bit
            // fields.
            if (string.IsNullOrEmpty(szDeviceType))
            {
                return InputErrCode.NoChange;
            }

            if (UInt32.MaxValue < devNo)
            {
                return InputErrCode.DeviceNoError;
            }

            return InputErrCode.NoError;
        }

        /// <summary>
        /// 編集値を反映する
        /// </summary>
        /// <returns></returns>
        public virtual bool ApplyEditValue()
        {
            // Marks the item as unmodified and clears every error flag; no values are written
            // here.
            this.Modified = false;
            this.SetError(false);
            return true;
        }

        /// <summary>
        /// 変更箇所があるかどうか
        /// </summary>
        /// <returns></returns>
        public virtual bool IsModified()
        {
            return this.Modified;
        }

        /// <summary>
        /// 説明文を取得する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <returns>説明文</returns>
        public virtual string GetDescription(int iRow, int iCol)
        {
            // Rows 2, 36, 70 and 104 use szDescriptionSerialNo, and rows 3, 37, 71 and 105 use
            // szDescriptionSerialTotalPoint, each formatted with a number from 1 to 4. Other rows
            // use the per-column text.
            int multiNo = 0;
            
            if (this.CheckMultiLines(iRow, out multiNo))
            {
                return string.Format(this.m_stWndStructInfo.szDescriptionSerialNo, multiNo);
            }
            else if (this.CheckTotalLines(iRow, out multiNo))
            {
                return string.Format(this.m_stWndStructInfo.szDescriptionSerialTotalPoint, multiNo);
            }
            else
            {
                return GetColDescription(iRow, iCol);
            }
        }

        private bool CheckMultiLines(int iRow, out int MultiNo)
        {
            bool result = true;
            int multiNo = 0;

            // The rows are 34 apart, the same spacing as ConvIndexToRow's first rows 4, 38, 72 and
            // 106.
            switch (iRow)
            {
                case 2:
                    multiNo = 1;
                    break;
                case 36:
                    multiNo = 2;
                    break;
                case 70:
                    multiNo = 3;
                    break;
                case 104:
                    multiNo = 4;
                    break;
                default:
                    result = false;
                    break;
            }

            MultiNo = multiNo;
            return result;
        }

        private bool CheckTotalLines(int iRow, out int MultiNo)
        {
            bool result = true;
            int multiNo = 0;
            switch (iRow)
            {
            case 3:
                multiNo = 1;
                break;
            case 37:
                multiNo = 2;
                break;
            case 71:
                multiNo = 3;
                break;
            case 105:
                multiNo = 4;
                break;
            default:
                result = false;
                break;
            }

            MultiNo = multiNo;
            return result;
        }

        private string GetColDescription(int iRow, int iCol)
        {
            string result = string.Empty;
            int multiNo = 0;

            // The number comes from the row (row 40 gives 2). Columns 2 to 6 share the category's
            // device label text, column 0 shows the display setting text, and other columns are
            // empty.
            this.CnvRowNoToMultiCpuNo(iRow, out multiNo);

            switch (iCol)
            {
                case 0:
                    result = m_stWndStructInfo.szDescriptionDisplaySetting;
                    break;
                case 2:
                    result = (CategoryID.End == this.CategoryID ) ? 
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_END, multiNo) : 
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_I45, multiNo);
                    break;
                case 3:
                    result = (CategoryID.End == this.CategoryID) ?
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_END, multiNo) :
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_I45, multiNo);
                    break;
                case 4:
                    result = (CategoryID.End == this.CategoryID) ?
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_END, multiNo) :
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_I45, multiNo);
                    break;
                case 5:
                    result = (CategoryID.End == this.CategoryID) ?
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_END, multiNo) :
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_I45, multiNo);
                    break;
                case 6:
                    result = (CategoryID.End == this.CategoryID) ?
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_END, multiNo) :
                            string.Format(m_stWndStructInfo.szDescriptionDeviceLabel_I45, multiNo);
                    break;
            }

            return result;
        }

        private void CnvRowNoToMultiCpuNo(int iRow, out int iMultiCpuNo)
        {
            // Rows below 36 give 1, and any row from 104 up gives 4, including rows past the last
            // block.
            if (iRow < 36)
            {
                iMultiCpuNo = 1;
            }
            else if (iRow < 70)
            {
                iMultiCpuNo = 2;
            }
            else if (iRow < 104)
            {
                iMultiCpuNo = 3;
            }
            else
            {
                iMultiCpuNo = 4;
            }
        }

        /// <summary>
        /// データの状態を取得する
        /// </summary>
        /// <returns></returns>
        public virtual ushort CheckDataStatus()
        {
            // Errors outrank edits: any error flag gives ERROR, otherwise any non-default record
            // gives WARNING, otherwise NORMAL.
            if (this.IsError(-1))
            {
                return (ushort)EnErrStatus.ERROR;
            }
            else if (!this.IsDefaultValue(-1))
            {
                return (ushort)EnErrStatus.WARNING;
            }
            else
            {
                return (ushort)EnErrStatus.NORMAL;
            }
        }

        /// <summary>
        /// Get clip string.
        /// </summary>
        /// <param name="iRow">Current row</param>
        /// <param name="iCol">Current column</param>
        /// <returns>Clip string</returns>
        public virtual string GetClipString(int iRow, int iCol)
        {
            // Copies the displayed text, so a zero word count is copied as empty.
            string szCellValue = string.Empty;
            GetValueString(iRow, iCol, ref szCellValue);
            return szCellValue;
        }

        /// <summary>
        /// 指定列が編集不可かを判定する
        /// </summary>
        /// <param name="iCol">-1：任意の列、1以上：編集不可項目の列番号</param>
        /// <returns></returns>
        public virtual bool IsReadOnlyCol(int iCol = -1)
        {
            //分類列はすべて編集不可
            if (iCol == (int)MultiRefresh_DevColType.SettingNo)
            {
                // Only the SettingNo column is read-only.
                return true;
            }
            return false;
        }

        #region information from SYS

        /// <summary>
        /// Initialize item data
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <returns></returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // Connect to Entry
            if (!this.InitializeEntityAccessor(llElementID, szChildElementName))
            {
                // The order is connect, then GetSystemParameters, then InitializeItem; a failed
                // connection stops before anything is read.
                return false;
            }

            // Get SYS Parameters
            if (!this.GetSystemParameters(llElementID))
            {
                return false;
            }

            // Uniteratable Item Initialize Items
            return this.InitializeItem();
        }

        #endregion

        /// <summary>
        /// 行番号をリスト上の位置に変換する
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iListIndex"></param>
        /// <returns></returns>
        public bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // The row is valid only when it exists in RowItemList and its value lies in 0 to
            // CpuCount × RecordCount − 1. On failure iListIndex is 0, so callers must check the
            // result before using it.
            bool bResult = false;
            int iIndex = 0;
            int maxCpuCount = (int)(this.CpuCount * m_stWndStructInfo.dwRecordCount);
            if (this.RowItemList.Count > iRow && this.RowItemList[iRow] >= 0 && maxCpuCount > this.RowItemList[iRow])
            {
                iIndex = this.RowItemList[iRow];
                bResult = true;
            }

            iListIndex = iIndex;
            return bResult;
        }

        public int ConvParamIndexToRow(int cpuIndex, int paramIndex)
        {
            // Maps a checker's per-CPU parameter position to a grid row through RegistIndex. It is
            // valid only for the order from the last load, CheckInputNone or RegistEditValue.
            return this.ConvIndexToRow(this.RegistIndex.Get(cpuIndex, paramIndex));
        }

        /// <summary>
        /// リスト上の位置を行番号に変換する
        /// </summary>
        /// <param name="iListIndex"></param>
        /// <returns></returns>
        public int ConvIndexToRow(int iListIndex)
        {
            int iResult = -1;
            int iCpuIndex = -1;
            int iParamIndex = 0;
            // Finds the CPU block and the offset within it, then adds the block's first row: 4,
            // 38, 72 or 106. Index 35 with RecordCount 32 is CPU 1, offset 3, row 41. An index at
            // or beyond CpuCount × RecordCount, or in a fifth block, gives −1.
            for (int i = 0; i < this.CpuCount; ++i)
            {
                if (iListIndex < this.RecordCount * (i + 1))
                {
                    iCpuIndex = i;
                    iParamIndex = iListIndex - ((int)this.RecordCount * i);
                    break;
                }
            }

            switch (iCpuIndex)
            {
                case 0:
                    iResult = 4 + iParamIndex;
                    break;
                case 1:
                    iResult = 38 + iParamIndex;
                    break;
                case 2:
                    iResult = 72 + iParamIndex;
                    break;
                case 3:
                    iResult = 106 + iParamIndex;
                    break;
            }

            return iResult;
        }

        /// <summary>
        /// 全行、または1行のエラー状態をクリアする
        /// </summary>
        /// <param name="iRow">行番号(-1指定:全行)</param>
        /// <param name="value">エラー状態</param>
        /// <param name="iCount">1行指定時の件数</param>
        public void SetError(bool value, int iRow = -1, int iCol = -1, int iCount = 1)
        {
            // Sets flags over a range: iRow −1 covers every record, otherwise iCount records
            // starting at the row's index. iCol −1 covers columns 0 up to All − 1, otherwise
            // iCount columns starting at iCol. The column value indexes bErrorList directly.
            int firstIndex = 0;
            if (iRow != -1)
            {
                ConvRowToIndex(iRow, out firstIndex);
            }

            int firstCol = (iCol == -1) ? 0 : iCol;
            int countCol = (iCol == -1) ? (int)MultiRefresh_DevColType.All : iCount;
            int listCount = (iRow == -1) ? (int)(this.RecordCount * this.CpuCount) : iCount;
            for (int i = firstIndex; i < firstIndex + listCount; ++i)
            {
                for (int j = firstCol; j < firstCol + countCol; ++j)
                {
                    this.EditValueListEx[i].bErrorList[j] = value;
                }
            }
        }

        public bool FindFirstErrorCell(out int iRow, out MultiRefresh_DevColType colType)
        {
            bool result = false;

            iRow = -1;
            colType = MultiRefresh_DevColType.All;

            int iIndex = 0;
            // Scans the records in list order and stops at the first flagged one. Within a record,
            // the SendPoint flag comes before SendDev, and SendDev before SendLastDev. With
            // nothing flagged, iRow stays −1 and colType stays All.
            for (iIndex = 0; iIndex < this.RecordCount * this.CpuCount; ++iIndex)
            {
                if (this.EditValueListEx[iIndex].bErrorList[(int)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendPoint])
                {
                    colType = MultiRefresh_DevColType.DevWord;
                    break;
                }
                else if (this.EditValueListEx[iIndex].bErrorList[(int)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev])
                {
                    colType = MultiRefresh_DevColType.DevTop;
                    break;
                }
                else if (this.EditValueListEx[iIndex].bErrorList[(int)ErrPos_MultiCpuRefDevEx.SendLastDev])
                {
                    colType = MultiRefresh_DevColType.DevLast;
                    break;
                }
            }

            if (iIndex < this.RecordCount * this.CpuCount)
            {
                iRow = this.ConvIndexToRow(iIndex);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// エラー状態を返却する
        /// </summary>
        /// <param name="iRow">行番号(-1指定時：全行)</param>
        /// <param name="iCount">行カウント</param>
        /// <returns>True：エラー有　False:エラー無し</returns>
        public bool IsError(int iRow = -1, int iCol = -1, int iCount = 1)
        {
            // Uses the same range rules as SetError and returns true at the first set flag.
            int firstIndex = 0;
            if (iRow != -1)
            {
                ConvRowToIndex(iRow, out firstIndex);
            }

            int firstCol = (iCol == -1) ? 0 : iCol;
            int countCol = (iCol == -1) ? (int)MultiRefresh_DevColType.All : iCount;
            int listCount = (iRow == -1) ? (int)(this.RecordCount * this.CpuCount) : iCount;
            for (int i = firstIndex; i < firstIndex + listCount; ++i)
            {
                for (int j = firstCol; j < firstCol + countCol; ++j)
                {
                    if (this.EditValueListEx[i].bErrorList[j])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 指定列指定行のセル編集が可能かどうか判定する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <returns>True:編集可能 False:編集不可</returns>
        public bool IsInputValid(int iRow, int iCol)
        {
            // Every cell is reported as editable; IsReadOnlyCol handles the SettingNo column.
            return true;
        }

        private InputErrCode ConvertWordToDevPoint(string szDeviceType, UInt32 dwDevWord, out UInt32 dwDevPoint)
        {
            // Points = words × 16 / lBitWidth from the type's record: 2 words give 32 points at
            // lBitWidth 1 and 2 points at lBitWidth 16. A null or unknown type gives 0 points with
            // NoError, and a result above UInt32.MaxValue gives DeviceNoError.
            UInt64 dev_point = 0;

            if (szDeviceType != null)
            {
                if (DeviceRecordDictionary.ContainsKey(szDeviceType))
                {
                    dev_point = dwDevWord * 16UL / DeviceRecordDictionary[szDeviceType].lBitWidth;
                }
            }

            dwDevPoint = (UInt32)dev_point;
            return (dev_point <= UInt32.MaxValue) ? InputErrCode.NoError : InputErrCode.DeviceNoError;
        }

        private UInt32 ConvertDevPointToWord(string szDeviceType, UInt32 dwBeforePoint)
        {
            // The inverse conversion: words = points × lBitWidth / 16, so 32 points at width 1
            // give 2 words. Integer division drops remainders (20 points at width 1 give 1 word).
            // A null type returns the points unchanged, an unknown type gives 0, and the result is
            // cut to 32 bits.
            UInt64 dwWord = 0;

            if (szDeviceType != null)
            {
                if (DeviceRecordDictionary.ContainsKey(szDeviceType))
                {
                    dwWord = (UInt64)dwBeforePoint * (UInt64)DeviceRecordDictionary[szDeviceType].lBitWidth / 16;
                }
            }
            else
            {
                dwWord = dwBeforePoint;
            }

            return (UInt32)dwWord;
        }

        public void ChangeErrorStatus(List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> checkResultList)
        {
            // Replaces all error flags with the checker's results for this item's nodes, NodeID up
            // to NodeID + CpuCount − 1.
            this.SetError(false);
            List<UInt32> CpuCountList = new List<UInt32>();
            foreach (Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT reasult in checkResultList)
            {
                if ((this.NodeID <= reasult.dwChkNodeID) && (reasult.dwChkNodeID < (this.NodeID + this.CpuCount)))
                {
                    MultiRefresh_DevColType devCol = MultiRefresh_DevColType.All;

                    // dwSubInfo2 names the field; a result that names none of the three fields
                    // counts as All.
                    if (reasult.dwSubInfo2 == (uint)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendPoint)
                    {
                        devCol = MultiRefresh_DevColType.DevWord;
                    }
                    else if (reasult.dwSubInfo2 == (uint)Mileria.GXW3.Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev)
                    {
                        devCol = MultiRefresh_DevColType.DevTop;
                    }
                    else if (reasult.dwSubInfo2 == (uint)ErrPos_MultiCpuRefDevEx.SendLastDev)
                    {
                        devCol = MultiRefresh_DevColType.DevLast;
                    }

                    int cpuIndex = (int)(reasult.dwChkNodeID - this.NodeID);
                    // A field result flags one cell, found through RegistIndex from the per-CPU
                    // position dwSubInfo; positions beyond what RegistIndex holds for that CPU are
                    // ignored. A result for a whole CPU flags the DevWord cell of every record
                    // with a word count, once per node.
                    if ((MultiRefresh_DevColType.All != devCol) && ((this.RegistIndex.Count(cpuIndex)) > reasult.dwSubInfo))
                    {
                        this.SetError(true, ConvIndexToRow(this.RegistIndex.Get(cpuIndex, (int)reasult.dwSubInfo)), (int)devCol, 1);
                    }
                    else if ((MultiRefresh_DevColType.All == devCol) && (CpuCountList.IndexOf(reasult.dwChkNodeID) < 0))
                    {
                        CpuCountList.Add(reasult.dwChkNodeID);
                        for (int i = 0; i < this.RecordCount; ++i)
                        {
                            if (!this.IsDefaultValue(this.EditValueListEx[i + cpuIndex * (int)this.RecordCount], MultiRefresh_DevColType.DevWord))
                            {
                                this.SetError(true, ConvIndexToRow(i + cpuIndex * (int)this.RecordCount), (int)MultiRefresh_DevColType.DevWord, 1);
                            }
                        }
                    }
                }
            }
        }

        private bool IsWarning(InputErrCode errCode)
        {
            // These two codes mean the input was adjusted and accepted. Callers treat them as
            // success but still pass them on.
            return (errCode == InputErrCode.WrongBitDeviceUnit || errCode == InputErrCode.WrongUnit);
        }
    }

}
