/*
 * Module1's helpers release native session handles and C++ heap blocks. NativeBlock keeps the
 * handle that MonitorEngine.Open returns in a small native header, and NativeServiceInfo turns
 * that handle into a MonitorSession by calling MonitorEngine.Get on every access. The two proxies
 * read that session on each call and keep all monitor state in it: running monitor types,
 * work-window element ids, FB instance bindings, the specified program, open SFC elements, step
 * values and random device monitors. Assign must run before anything else works, because every
 * member returns false or does nothing while no session resolves. Modify-value calls also need a
 * random monitor to be started first, since they write into that monitor's device memory.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Monitor.Native;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Platform.Native;

// The parts of this mixed assembly the decompiler left out: the native calls behind NativeBlock,
// NativeServiceInfo's Assign/IsEmpty, and the proxies' IMonitorController and IMonitorScheduler
// members, on the monitor engine stand-in (stubs/Mileria.GXW3.Controller.Monitor.Native). A proxy
// with no native service answers false; labels are not resolved (no label engine behind it).

internal static partial class Module1
{
    /// <summary>Releases a native monitor session handle.</summary>
    internal static void abe(uint handle)
    {
        MonitorEngine.Release(handle);
    }

    /// <summary>
    /// Frees a block from the C++ heap with the byte size it was allocated with, as in the 8-byte
    /// header that Reset allocates.
    /// </summary>
    internal static unsafe void delete(void* p, uint size)
    {
        CppRuntime.CppHeap.Delete(p, size);
    }
}

namespace Mileria.GXW3.Standard
{
    internal partial class NativeBlock
    {
        /// <summary>Opens a session on the native service at impl, releasing the one held before.</summary>
        public unsafe void Reset(IntPtr impl)
        {
            ReleasePointer();
            // The header's _count field holds the session handle returned by Open, not a count;
            // _ptr is replaced only after the new header carries its handle.
            var header = (Detail.NativeBlockHeader*)CppRuntime.CppHeap.New(8u);
            header->_count = MonitorEngine.Open(impl);
            _ptr = header;
        }

        public unsafe uint Handle
        {
            // A missing header gives handle 0.
            get { return _ptr == null ? 0u : _ptr->_count; }
        }
    }
}

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NativeServiceInfo
    {
        public void Assign(IntPtr impl)
        {
            m_native.Reset(impl);
        }

        public bool IsEmpty()
        {
            // True before Assign has run, or once the engine no longer resolves the handle to a
            // session.
            return Session == null;
        }

        /// <summary>The monitor engine's session behind this service, or null.</summary>
        public MonitorSession Session
        {
            // Looked up again on every read, never cached, so callers always see the engine's
            // current answer for the handle.
            get { return MonitorEngine.Get(m_native.Handle); }
        }
    }
}

namespace Mileria.GXW3.Controller.Monitor.Managed
{
    public partial class MonitorSchedulerProxy
    {
        /// <summary>
        /// A one-way flag: it is set to true here, and no shown code sets it back to false.
        /// </summary>
        private bool m_forcedOnOffChecked;

        /// <summary>Samples the values of every running random monitor; false when none runs.</summary>
        public virtual bool UpdateMonitorValue()
        {
            // Short-circuits, so UpdateAll is never called when there is no native service.
            return !IsEmpty() && MonitorEngine.UpdateAll();
        }

        public virtual void SetAlreadyForcedOnOffChecked()
        {
            m_forcedOnOffChecked = true;
        }
    }

    public partial class MonitorControllerProxy
    {
        /// <summary>
        /// Entry in RunningTypes that marks work-window monitoring; IsMonitor handles this type
        /// alone per element id.
        /// </summary>
        private const string WorkWindowType = "WorkWindow";
        /// <summary>
        /// Prefixes IsBit treats as bit devices; they include the contact and coil forms
        /// TargetDevice builds, e.g. T + S gives TS, while the current-value form TN is not listed
        /// and is written as words.
        /// </summary>
        private static readonly HashSet<string> BitDevices = new HashSet<string> { "X", "Y", "M", "L", "F", "V", "B", "S", "SB", "SM", "DX", "DY", "TS", "TC", "CS", "CC", "STS", "STC", "LTS", "LTC", "LCS", "LCC" };
        /// <summary>
        /// Prefixes TargetDevice rewrites with S, C or N according to the device type.
        /// </summary>
        private static readonly HashSet<string> TimerCounters = new HashSet<string> { "T", "ST", "C", "LT", "LST", "LC" };

        private MonitorSession Session
        {
            get { return m_native.Session; }
        }

        /// <summary>
        /// Ids already present are ignored by the set, and the work-window type is marked running
        /// even when the given set is empty.
        /// </summary>
        public virtual bool StartWorkWindow(HashSet<ulong> elementIdList)
        {
            MonitorSession s = Session;
            if (s == null || elementIdList == null) return false;
            s.WorkWindows.UnionWith(elementIdList);
            s.RunningTypes.Add(WorkWindowType);
            return true;
        }

        public virtual bool Start(string szMonitorType)
        {
            MonitorSession s = Session;
            if (s == null || string.IsNullOrEmpty(szMonitorType)) return false;
            s.RunningTypes.Add(szMonitorType);
            return true;
        }

        /// <summary>
        /// Starts work-window monitoring only; it adds no other monitor type.
        /// </summary>
        public virtual bool StartAll(HashSet<ulong> elementIdList)
        {
            return StartWorkWindow(elementIdList);
        }

        /// <summary>
        /// Ids not present are ignored. The work-window type stops only when no window is left:
        /// with windows {5,7}, stopping {5} keeps it running and then stopping {7} removes it.
        /// </summary>
        public virtual bool StopWorkWindow(HashSet<ulong> elementIdList)
        {
            MonitorSession s = Session;
            if (s == null || elementIdList == null) return false;
            s.WorkWindows.ExceptWith(elementIdList);
            if (s.WorkWindows.Count == 0) s.RunningTypes.Remove(WorkWindowType);
            return true;
        }

        /// <summary>
        /// Also false when the type was not running.
        /// </summary>
        public virtual bool Stop(string szMonitorType)
        {
            MonitorSession s = Session;
            return s != null && s.RunningTypes.Remove(szMonitorType);
        }

        /// <summary>
        /// Clears only the running types and windows; FB instances, the specified program and
        /// random monitors stay as they are.
        /// </summary>
        public virtual bool StopAll()
        {
            MonitorSession s = Session;
            if (s == null) return false;
            s.RunningTypes.Clear();
            s.WorkWindows.Clear();
            return true;
        }

        /// <summary>Whether the type's monitor runs; for an element id other than 0, on that window.</summary>
        public virtual bool IsMonitor(string szMonitorType, ulong elementId)
        {
            MonitorSession s = Session;
            if (s == null || szMonitorType == null || !s.RunningTypes.Contains(szMonitorType)) return false;
            // With the work-window type running on windows {5}, id 7 gives false and id 0 gives
            // true; any other running type gives true for every id.
            return elementId == 0 || szMonitorType != WorkWindowType || s.WorkWindows.Contains(elementId);
        }

        public virtual bool GetMonitorWindow(ref HashSet<ulong> elementIdList)
        {
            MonitorSession s = Session;
            if (s == null) return false;
            // Hands back a copy, so later starts and stops don't change the caller's set.
            elementIdList = new HashSet<ulong>(s.WorkWindows);
            return true;
        }

        public virtual bool SetFbInstance(ulong elementId, string szFbInstance, ulong fbElementId)
        {
            MonitorSession s = Session;
            if (s == null) return false;
            // Replaces any earlier binding for the same element; a null instance name is stored as
            // empty.
            s.FbInstances[elementId] = new KeyValuePair<string, ulong>(szFbInstance ?? string.Empty, fbElementId);
            return true;
        }

        public virtual bool GetFbInstance(ulong elementId, ref string szFbInstance, ref ulong fbElementId)
        {
            MonitorSession s = Session;
            KeyValuePair<string, ulong> fb;
            // On false the ref arguments keep their incoming values.
            if (s == null || !s.FbInstances.TryGetValue(elementId, out fb)) return false;
            szFbInstance = fb.Key;
            fbElementId = fb.Value;
            return true;
        }

        /// <summary>The instances set for the FB element that elementId's instance belongs to.</summary>
        public virtual bool GetFbInstanceList(ulong elementId, ref List<string> fbInstanceList, ref ulong fbElementId)
        {
            string name = null;
            ulong fb = 0;
            if (!GetFbInstance(elementId, ref name, ref fb)) return false;
            fbElementId = fb;
            fbInstanceList = new List<string>();
            // Session was resolved inside GetFbInstance and is read again here. With bindings
            // 1→(A,9), 2→(B,9), 3→(A,9) and 4→(C,8), element 1 gives fb 9 and A and B once each,
            // in dictionary order.
            foreach (KeyValuePair<string, ulong> i in Session.FbInstances.Values)
            {
                if (i.Value == fb && !fbInstanceList.Contains(i.Key)) fbInstanceList.Add(i.Key);
            }
            return true;
        }

        public virtual bool SetPrgFileForSpecifiedPrgMon(string szPrgFile)
        {
            MonitorSession s = Session;
            if (s == null || string.IsNullOrEmpty(szPrgFile)) return false;
            // The id changes only when the name changes, so setting the same file twice keeps it.
            // After SetProgramNotSpecified empties the name, setting the same file again counts as
            // a change and raises the id.
            if (s.SpecifiedProgram != szPrgFile) s.SpecifiedProgramId++;
            s.SpecifiedProgram = szPrgFile;
            return true;
        }

        public virtual bool GetPrgFileForSpecifiedPrgMon(ref string szPrgFile)
        {
            MonitorSession s = Session;
            // An empty name means that no program is specified.
            if (s == null || s.SpecifiedProgram.Length == 0) return false;
            szPrgFile = s.SpecifiedProgram;
            return true;
        }

        public virtual void SetShowSpecifiedPrgMontiorMsg(bool bShowSpecifiedPrgMontiorMsg)
        {
            MonitorSession s = Session;
            if (s != null) s.ShowSpecifiedProgramMessage = bShowSpecifiedPrgMontiorMsg;
        }

        /// <summary>The id of the specified program, or SpecifiedProgramMonitor.Unregistered.</summary>
        public virtual ushort GetProgramIdForPrgMonitor()
        {
            MonitorSession s = Session;
            // The stored id is returned without checking it against Unregistered.
            return s == null || s.SpecifiedProgram.Length == 0 ? (ushort)SpecifiedProgramMonitor.Unregistered : s.SpecifiedProgramId;
        }

        public virtual bool SetProgramNotSpecified()
        {
            MonitorSession s = Session;
            if (s == null) return false;
            s.SpecifiedProgram = string.Empty;
            return true;
        }

        /// <summary>The device a modify-value acts on: a timer/counter's contact, coil or current value.</summary>
        private static string TargetDevice(ST_AUTO_REGIST_INFO stInfo, int deviceType)
        {
            if (stInfo.DataKind != WatchDataKind.DEVICE || string.IsNullOrEmpty(stInfo.DataName)) return null;
            string name = stInfo.DataName.ToUpperInvariant();
            // digits ends as the index where the trailing run of decimal digits starts; a name
            // without trailing digits is rejected.
            int digits = name.Length;
            while (digits > 0 && char.IsDigit(name[digits - 1])) digits--;
            if (digits == name.Length) return null;
            string prefix = name.Substring(0, digits);
            // For an unknown device type the upper-cased name is used as is, e.g. x10 becomes X10.
            if (deviceType == ModifyValueDeviceType.DeviceTypeUnknown) return name;
            if (!TimerCounters.Contains(prefix)) return null;
            // T12 becomes TS12 for a contact, TC12 for a coil and TN12 for any other type; X10 is
            // rejected here because X is not a timer or counter.
            string kind = deviceType == ModifyValueDeviceType.DeviceTypeTimerCounterContact ? "S" : deviceType == ModifyValueDeviceType.DeviceTypeTimerCounterCoil ? "C" : "N";
            return prefix + kind + name.Substring(digits);
        }

        /// <summary>
        /// Strips the trailing digits and checks the prefix, e.g. TS12 gives TS (a bit) and D100
        /// gives D (not a bit).
        /// </summary>
        private static bool IsBit(string device)
        {
            int digits = device.Length;
            while (digits > 0 && char.IsDigit(device[digits - 1])) digits--;
            return BitDevices.Contains(device.Substring(0, digits));
        }

        /// <summary>
        /// The word count a value spans: 2 for double-word, double-int and real types, 4 for Lreal,
        /// 1 for all others.
        /// </summary>
        private static int Width(int dispType)
        {
            switch ((WatchDataType)dispType)
            {
                case WatchDataType.VarType_Dword:
                case WatchDataType.VarType_Dint:
                case WatchDataType.VarType_Real:
                    return 2;
                case WatchDataType.VarType_Lreal:
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>The controller memory of the random monitor started last, or null.</summary>
        private DeviceMemory Memory()
        {
            MonitorSession s = Session;
            // Stays null, and every ModifyValue returns false, until a random monitor has been
            // started.
            return s == null || s.Current == null ? null : s.Current.Navigator.Device;
        }

        /// <summary>Turns the bit device (or a timer/counter's contact or coil) over.</summary>
        public virtual bool ModifyValue(ST_AUTO_REGIST_INFO stInfo, int deviceType)
        {
            DeviceMemory memory = Memory();
            string device = TargetDevice(stInfo, deviceType);
            if (memory == null || device == null || !IsBit(device)) return false;
            // Toggles the bit: a read of 0 writes 1, and any other value writes 0.
            memory.WriteBit(device, (ushort)(memory.ReadBit(device) == 0 ? 1 : 0));
            return true;
        }

        public virtual bool ModifyValue(ST_AUTO_REGIST_INFO stInfo, int deviceType, uint uiValue)
        {
            DeviceMemory memory = Memory();
            string device = TargetDevice(stInfo, deviceType);
            if (memory == null || device == null) return false;
            // For a bit device any nonzero value writes 1; other devices receive the value across
            // the number of words their display type needs.
            if (IsBit(device)) memory.WriteBit(device, (ushort)(uiValue != 0 ? 1 : 0));
            else memory.WriteWords(device, Width(stInfo.iDispDataType), uiValue);
            return true;
        }

        public virtual bool ModifyValue(List<ST_AUTO_REGIST_INFO> stInfoList, int deviceType)
        {
            if (stInfoList == null) return false;
            bool ok = true;
            // The &= does not short-circuit, so every entry is tried even after a failure; an
            // empty list gives true.
            foreach (ST_AUTO_REGIST_INFO info in stInfoList) ok &= ModifyValue(info, deviceType);
            return ok;
        }

        public virtual bool MMRandomDeviceStart(int lFunctionId, int lSubFunctionId, uint ulBitLength, uint ulWordLength, uint ulDwordLength, uint ulQwordLength,
            string lpszBitDevice, string lpszWordDevice, string lpszDwordDevice, string lpszQwordDevice)
        {
            // The last argument of Expand is the word width of each device kind (1, 1, 2, 4); if
            // any kind fails to expand, nothing is started.
            List<string> b = DeviceMemory.Expand(lpszBitDevice, (int)ulBitLength, 1);
            List<string> w = DeviceMemory.Expand(lpszWordDevice, (int)ulWordLength, 1);
            List<string> d = DeviceMemory.Expand(lpszDwordDevice, (int)ulDwordLength, 2);
            List<string> q = DeviceMemory.Expand(lpszQwordDevice, (int)ulQwordLength, 4);
            if (b == null || w == null || d == null || q == null) return false;
            return MMRandomDeviceStart(lFunctionId, lSubFunctionId, b, w, d, q);
        }

        public virtual bool MMRandomDeviceStart(int lFunctionId, int lSubFunctionId, List<string> listBitDevice, List<string> listWordDevice, List<string> listDwordDevice, List<string> listQwordDevice)
        {
            MonitorSession s = Session;
            // The array order bit, word, dword, qword is the order GetValue reads back as
            // Devices[0] to Devices[3].
            return s != null && s.StartRandom(lFunctionId, lSubFunctionId, new IList<string>[] { listBitDevice, listWordDevice, listDwordDevice, listQwordDevice });
        }

        /// <summary>The values the monitor sampled last (at its start or the scheduler's last update).</summary>
        public virtual bool MMRandomDeviceGetValue(int lFunctionId, int lSubFunctionId, ref uint ulBitLength, ref uint ulWordLength, ref uint ulDwordLength, ref uint ulQwordLength,
            ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDwordValue, ref ulong[] ullQwordValue)
        {
            MonitorSession s = Session;
            RandomMonitor m = s == null ? null : s.FindRandom(lFunctionId, lSubFunctionId);
            // A monitor that holds an error code gives false and leaves all ref arguments
            // unchanged.
            if (m == null || m.ErrorCode != 0) return false;
            ulBitLength = (uint)m.Devices[0].Count;
            ulWordLength = (uint)m.Devices[1].Count;
            ulDwordLength = (uint)m.Devices[2].Count;
            ulQwordLength = (uint)m.Devices[3].Count;
            // Callers get clones, so the monitor's own sample arrays are never shared.
            usBitValue = (ushort[])m.Bits.Clone();
            usWordValue = (ushort[])m.Words.Clone();
            ulDwordValue = (uint[])m.Dwords.Clone();
            ullQwordValue = (ulong[])m.Qwords.Clone();
            return true;
        }

        public virtual bool MMRandomDeviceStop(int lFunctionId, int lSubFunctionId)
        {
            MonitorSession s = Session;
            return s != null && s.StopRandom(lFunctionId, lSubFunctionId);
        }

        public virtual bool MMRandomDeviceGetErrorCode(int lFunctionId, int lSubFunctionId, ref uint lpulErrorCode)
        {
            MonitorSession s = Session;
            RandomMonitor m = s == null ? null : s.FindRandom(lFunctionId, lSubFunctionId);
            // Only a missing monitor gives false; a nonzero code is still reported with true.
            if (m == null) return false;
            lpulErrorCode = m.ErrorCode;
            return true;
        }

        public virtual bool MMRandomDeviceGetNewFunctionId(ref int lFunctionId, ref int lSubFunctionId)
        {
            if (IsEmpty()) return false;
            lFunctionId = MonitorEngine.NewFunctionId();
            // The sub id is always 0 for a new function id.
            lSubFunctionId = 0;
            return true;
        }

        /// <summary>True when the monitor has an error to tell (its text from the communication service).</summary>
        public virtual bool MMRandomDeviceShowNaviErrorMessage(int lFunctionId, int lSubFunctionId)
        {
            uint code = 0;
            // False when no monitor is found; otherwise true only when the communication engine
            // has non-empty text for the code, which is true even for code 0 if it has text.
            return MMRandomDeviceGetErrorCode(lFunctionId, lSubFunctionId, ref code) && CommunicationEngine.Message(code).Length != 0;
        }

        public virtual void SetModifyValueLog(int lModifyValue)
        {
            MonitorSession s = Session;
            if (s != null) s.ModifyValueLog = lModifyValue;
        }

        /// <summary>The stand-in's controller runs no SFC program: no active block is reported.</summary>
        public virtual bool GetSfcActiveBlock(string szPrgName, ref List<ST_BLOCK_ACTIVE_INFO_MNG> lstBlockActInfo)
        {
            return false;
        }

        public virtual bool GetSfcActiveStep(string szPrgName, ushort usBlockNo, ref List<ST_STEP_ACTIVE_INFO_MNG> lstStepActInfo)
        {
            return false;
        }

        public virtual bool SetSFCOperationOpen(ulong elementId)
        {
            MonitorSession s = Session;
            // HashSet.Add gives false when the element is already open; Close likewise gives false
            // when it is not open.
            return s != null && s.SfcOpen.Add(elementId);
        }

        public virtual bool SetSFCOperationClose(ulong elementId)
        {
            MonitorSession s = Session;
            return s != null && s.SfcOpen.Remove(elementId);
        }

        public virtual bool ModifyStepActivity(List<ST_MODIFY_STEP_ACTIVITY_MNG> stInfoValueList)
        {
            MonitorSession s = Session;
            if (s == null || stInfoValueList == null) return false;
            foreach (ST_MODIFY_STEP_ACTIVITY_MNG step in stInfoValueList)
            {
                Dictionary<string, uint> steps;
                // Keeps one map per element, from data name to value; a later entry with the same
                // element and name overwrites the earlier one, and a null name becomes the empty
                // key.
                if (!s.StepActivity.TryGetValue(step.ElementID, out steps)) s.StepActivity[step.ElementID] = steps = new Dictionary<string, uint>();
                steps[step.DataName ?? string.Empty] = step.wValue;
            }
            return true;
        }

        public virtual bool IsAutoScroll(ulong elementId)
        {
            MonitorSession s = Session;
            // Needs auto scroll to be on and the element to be open for SFC operation.
            return s != null && s.AutoScroll && s.SfcOpen.Contains(elementId);
        }

        public virtual void SetAutoScroll(bool bAutoScroll)
        {
            MonitorSession s = Session;
            if (s != null) s.AutoScroll = bAutoScroll;
        }

        public virtual bool CheckAutoScrollStart()
        {
            MonitorSession s = Session;
            // True when auto scroll is on and at least one monitor type runs.
            return s != null && s.AutoScroll && s.RunningTypes.Count != 0;
        }

        /// <summary>Registered conditioned device tests live in the online engine; this one has none to read.</summary>
        public virtual bool GetConditionedDeviceTest2ForMonitor(ref uint lpdwCRC, out List<ST_CONDDEVICETEST_INFO_MNG> stInfo, out bool bNeedUpdate, out uint lpdwErrorCode)
        {
            // The out values are always set to empty or NotSupported, and lpdwCRC is left as it
            // came in.
            stInfo = new List<ST_CONDDEVICETEST_INFO_MNG>();
            bNeedUpdate = false;
            lpdwErrorCode = (uint)CommunicationEngine.NotSupported;
            return false;
        }

        public virtual bool GetActivatedStepForMonitor(out Dictionary<int, byte[]> stInfo, out uint dwProgramNo, out bool bSupport, out uint dwErrorCode)
        {
            stInfo = new Dictionary<int, byte[]>();
            dwProgramNo = 0;
            bSupport = false;
            dwErrorCode = (uint)CommunicationEngine.NotSupported;
            return false;
        }

        public virtual bool CanAutoScrollOpenBlock(ulong elementId)
        {
            return IsAutoScroll(elementId);
        }

        /// <summary>A label needs the label engine to resolve its device: not available here.</summary>
        public virtual bool ChangeBitLabelValue(ChangeBitLabelInfo stInfo, bool bValue)
        {
            return false;
        }

        public virtual bool IsStopMonitorAtRunWrite(ulong elementId)
        {
            MonitorSession s = Session;
            return s != null && s.StopMonitorAtRunWrite.Contains(elementId);
        }

        public virtual void EraseStopMonitorAtRunWrite(HashSet<ulong> elementIdList)
        {
            MonitorSession s = Session;
            // Ids not in the set are ignored.
            if (s != null && elementIdList != null) s.StopMonitorAtRunWrite.ExceptWith(elementIdList);
        }

        public virtual bool IsActivatedSteps()
        {
            MonitorSession s = Session;
            return s != null && s.ActivatedSteps;
        }

        public virtual void SetActivatedSteps(bool bValue)
        {
            MonitorSession s = Session;
            if (s != null) s.ActivatedSteps = bValue;
        }

        /// <summary>The simulated controller takes device names only.</summary>
        public virtual bool GetCpuSupportSetDeviceWithLabelName()
        {
            return false;
        }

        private static List<string> Names(List<STDYNAMIC_LABEL_INFOEX> labels)
        {
            var names = new List<string>();
            // Takes only each label's szName; a null list gives an empty list, so that device kind
            // starts with no devices.
            if (labels != null) foreach (STDYNAMIC_LABEL_INFOEX l in labels) names.Add(l.szName);
            return names;
        }

        public virtual bool MMRandomDeviceStartEX(int lFunctionId, int lSubFunctionId, ref List<STDYNAMIC_LABEL_INFOEX> listBitDeviceLabel, ref List<STDYNAMIC_LABEL_INFOEX> listWordDeviceLabel,
            ref List<STDYNAMIC_LABEL_INFOEX> listDWordDeviceLabel, ref List<STDYNAMIC_LABEL_INFOEX> listQWordDeviceLabel)
        {
            // The label names go to the random monitor as device names, and the ref lists are left
            // unchanged.
            return MMRandomDeviceStart(lFunctionId, lSubFunctionId, Names(listBitDeviceLabel), Names(listWordDeviceLabel), Names(listDWordDeviceLabel), Names(listQWordDeviceLabel));
        }

        public virtual bool MMRandomDeviceGetValueEX(int lFunctionId, int lSubFunctionId, ref uint ulBitLength, ref uint ulWordLength, ref uint ulDwordLength, ref uint ulQwordLength,
            ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] ulDwordValue, ref ulong[] ullQwordValue)
        {
            return MMRandomDeviceGetValue(lFunctionId, lSubFunctionId, ref ulBitLength, ref ulWordLength, ref ulDwordLength, ref ulQwordLength, ref usBitValue, ref usWordValue, ref ulDwordValue, ref ullQwordValue);
        }

        public virtual bool MMRandomDeviceStopEX(int lFunctionId, int lSubFunctionId)
        {
            return MMRandomDeviceStop(lFunctionId, lSubFunctionId);
        }

        /// <summary>
        /// Acts only on stInfo, exactly as ModifyValue does.
        /// </summary>
        public virtual bool ModifyValueEX(ST_AUTO_REGIST_INFO stInfo, int deviceType, ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel)
        {
            return ModifyValue(stInfo, deviceType);
        }

        public virtual bool ModifyValueEX(ST_AUTO_REGIST_INFO stInfo, int deviceType, uint uiValue, ref STDYNAMIC_LABEL_INFOEX stBitDeviceLabel)
        {
            return ModifyValue(stInfo, deviceType, uiValue);
        }

        public virtual bool ModifyValueEX(List<ST_AUTO_REGIST_INFO> stInfoList, int deviceType, ref List<STDYNAMIC_LABEL_INFOEX> listBitDeviceLabel)
        {
            return ModifyValue(stInfoList, deviceType);
        }
    }
}
