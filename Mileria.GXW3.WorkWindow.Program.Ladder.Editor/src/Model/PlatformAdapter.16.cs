/*
 * Keeps the controller's monitored set of devices, or of dynamic labels when IsM2GCPU is set, in
 * step with what the editor's monitor values need, and reads their current values back.
 * ReadDeviceValue drives each cycle. It calls UpdateMonitoringDevice, which compares what the
 * entries need now with the set kept in m_MonitorDynamicDeviceList or m_monitaringDeviceList and
 * restarts random monitoring through m_monitorController only when that set changed. It then polls
 * for values, retrying while the controller reports no current value yet, and passes arrays whose
 * positions follow the order of the kept lists to the SetMonitorValue methods. A failed start or
 * read clears a kept dictionary, so the next call rebuilds it and starts monitoring again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// UpdateMonitoringDevice
        /// </summary>
        /// <param name="list">MonitorValues</param>
        /// <param name="bitDeviceList">BitDeviceList</param>
        /// <param name="wordDeviceList">WordDeviceList</param>
        /// <param name="dwordDeviceList">DwordDeviceList</param>
        /// <param name="qwordDeviceList">QwordDeviceList</param>
        [SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity")]
        internal void UpdateMonitoringDevice(List<MonitorValue> list, out List<String> bitDeviceList, out List<String> wordDeviceList, out List<String> dwordDeviceList, out List<String> qwordDeviceList, ref List<STDYNAMIC_LABEL_INFOEX> bitLabelList, ref List<STDYNAMIC_LABEL_INFOEX> wordLabelList, ref List<STDYNAMIC_LABEL_INFOEX> dwordLabelList, ref List<STDYNAMIC_LABEL_INFOEX> qwordLabelList)
        {
            // A null list is rejected with the OUT_OF_MEMORY_ERROR system code before any entry or
            // kept state is touched.
            if (list == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            // Entries that are constants themselves get their display value computed straight from
            // their own variable, so they take no part in controller monitoring.
            foreach (MonitorValue e in list.Where(e => e.IsConstDevice || e.IsConstLabel))
            {
                // 端子に接続する定数の場合はそのままの値で
                e.DeviceData = GetConstValues(e.Variable, e.ArgumentVariableType);
            }
            // Entries whose assigned device text does not contain AutoAssingedChar and is a
            // constant get a value parsed from that text with the entry's argument type.
            foreach (MonitorValue e in list.Where(e => !e.AssignedDevice.Contains(AutoAssingedChar) && IsConstDevice(e.AssignedDevice)))
            {
                // 端子に接続する定数の場合はそのままの値で計算
                e.DeviceData = GetConstValues(UserStringToVariable(e.AssignedDevice, e.ArgumentVariableType), e.ArgumentVariableType);
            }

            // Out parameters must be assigned on every path. On the label path these lists stay
            // empty, and on the device path SelectMonitorTargetDevice replaces them.
            bitDeviceList = new List<String>();
            wordDeviceList = new List<String>();
            dwordDeviceList = new List<String>();
            qwordDeviceList = new List<String>();

            if (IsM2GCPU)
            {
                // ラベル収集
                SelectMonitorDynamicLabelDevice(list, ref bitLabelList, ref wordLabelList, ref dwordLabelList, ref qwordLabelList);

                // ラベル収集対象ビット・ワードデバイスが無ければ監視情報解除を確認
                Dictionary<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>> deleteMonitorList = new Dictionary<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>>();
                // Both difference dictionaries stay empty while nothing is kept yet; in that case
                // only the Count <= 0 test below can trigger a rebuild.
                Dictionary<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>> appendMonitorList = new Dictionary<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>>();
                // すでに監視を行っているラベルとの差分を算出
                if (this.m_MonitorDynamicDeviceList.Count > 0)
                {
                    foreach (KeyValuePair<DeviceDataType, List<STDYNAMIC_LABEL_INFOEX>> monitorList in m_MonitorDynamicDeviceList)
                    {
                        List<STDYNAMIC_LABEL_INFOEX> nowLabelList = null;
                        List<STDYNAMIC_LABEL_INFOEX> deleteLableInfoList = new List<STDYNAMIC_LABEL_INFOEX>();
                        List<STDYNAMIC_LABEL_INFOEX> appendLableInfoList = new List<STDYNAMIC_LABEL_INFOEX>();

                        // Each kept key picks the current list of the same width. Any other key
                        // throws, so the kept dictionary may hold only the four types added below.
                        switch (monitorList.Key)
                        {
                            case DeviceDataType.BIT:
                                nowLabelList = bitLabelList;
                                break;
                            case DeviceDataType.WORD:
                                nowLabelList = wordLabelList;
                                break;
                            case DeviceDataType.DWORD:
                                nowLabelList = dwordLabelList;
                                break;
                            case DeviceDataType.QWORD:
                                nowLabelList = qwordLabelList;
                                break;
                            default:
                                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
                        }

                        // Labels needed now but not kept go into deleteLableInfoList and are also
                        // appended to the kept list, so the kept list grows without reordering.
                        // Example: kept [A, B] and now [A, B, C] give deleteLableInfoList [C] and
                        // kept [A, B, C]. Membership is tested with IsContainsDynamicLabelInfoEx.
                        foreach (STDYNAMIC_LABEL_INFOEX ItemLabel in nowLabelList)
                        {
                            List<STDYNAMIC_LABEL_INFOEX> debuggerLabelList = monitorList.Value;
                            if (!IsContainsDynamicLabelInfoEx(debuggerLabelList, ItemLabel))
                            {
                                deleteLableInfoList.Add(ItemLabel);
                                this.m_MonitorDynamicDeviceList[monitorList.Key].Add(ItemLabel);
                            }
                        }

                        deleteMonitorList.Add(monitorList.Key, deleteLableInfoList);

                        // Kept labels that are no longer needed go into appendLableInfoList. They
                        // are not removed here, because any of them forces the full rebuild below.
                        // Example: kept [A, B, C] and now [A, C] give [B].
                        foreach (STDYNAMIC_LABEL_INFOEX debuggerLabel in monitorList.Value)
                        {
                            if (!IsContainsDynamicLabelInfoEx(nowLabelList, debuggerLabel))
                            {
                                appendLableInfoList.Add(debuggerLabel);
                            }
                        }

                        appendMonitorList.Add(monitorList.Key, appendLableInfoList);
                    }
                }
                // 監視リストの生成
                if (appendMonitorList.Count > 0 && (appendMonitorList[DeviceDataType.BIT].Count + appendMonitorList[DeviceDataType.WORD].Count + appendMonitorList[DeviceDataType.DWORD].Count + appendMonitorList[DeviceDataType.QWORD].Count > 0) || this.m_MonitorDynamicDeviceList.Count <= 0)
                {
                    // Reached when some kept label is no longer needed, or when nothing is kept at
                    // all (&& binds tighter than ||). The kept dictionary then holds the caller's
                    // current list objects themselves, and m_MonitorDynamicFBVarible is emptied
                    // along with it.
                    this.m_MonitorDynamicDeviceList.Clear();
                    this.m_MonitorDynamicFBVarible.Clear();
                    this.m_MonitorDynamicDeviceList.Add(DeviceDataType.BIT, bitLabelList);
                    this.m_MonitorDynamicDeviceList.Add(DeviceDataType.WORD, wordLabelList);
                    this.m_MonitorDynamicDeviceList.Add(DeviceDataType.DWORD, dwordLabelList);
                    this.m_MonitorDynamicDeviceList.Add(DeviceDataType.QWORD, qwordLabelList);

                    // Pointing every deleteMonitorList entry at the rebuilt lists makes the start
                    // step below run whenever the rebuilt set is not empty.
                    deleteMonitorList[DeviceDataType.BIT] = m_MonitorDynamicDeviceList[DeviceDataType.BIT];
                    deleteMonitorList[DeviceDataType.WORD] = m_MonitorDynamicDeviceList[DeviceDataType.WORD];
                    deleteMonitorList[DeviceDataType.DWORD] = m_MonitorDynamicDeviceList[DeviceDataType.DWORD];
                    deleteMonitorList[DeviceDataType.QWORD] = m_MonitorDynamicDeviceList[DeviceDataType.QWORD];
                }

                // Monitoring restarts only when labels were added or the set was rebuilt
                // non-empty. Example: kept [A, B] and now [A, B] leave every difference list
                // empty, so no call is made and the running monitor stays as it is.
                if (deleteMonitorList.Count > 0 && (deleteMonitorList[DeviceDataType.BIT].Count + deleteMonitorList[DeviceDataType.WORD].Count + deleteMonitorList[DeviceDataType.DWORD].Count + deleteMonitorList[DeviceDataType.QWORD].Count > 0))
                {
                    // Locals are used because a dictionary indexer cannot be passed by ref.
                    List<STDYNAMIC_LABEL_INFOEX> bitMonitorList = m_MonitorDynamicDeviceList[DeviceDataType.BIT];
                    List<STDYNAMIC_LABEL_INFOEX> wordMonitorList = m_MonitorDynamicDeviceList[DeviceDataType.WORD];
                    List<STDYNAMIC_LABEL_INFOEX> dwordMonitorList = m_MonitorDynamicDeviceList[DeviceDataType.DWORD];
                    List<STDYNAMIC_LABEL_INFOEX> qwordMonitorList = m_MonitorDynamicDeviceList[DeviceDataType.QWORD];

                    // A failed start empties the kept dictionary, so the next call takes the
                    // rebuild branch, and then raises CANT_MONITOR_VALUE.
                    if (!m_monitorController.MMRandomDeviceStartEX(this.m_dnaviFunctionId.Item1, this.m_dnaviFunctionId.Item2, ref bitMonitorList, ref wordMonitorList, ref dwordMonitorList, ref qwordMonitorList))
                    {
                        m_MonitorDynamicDeviceList.Clear();
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                    }
                }

            }
            else
            {
                // ターゲットとなるビット・ワードデバイス収集
                SelectMonitorTargetDevice(list, out bitDeviceList, out wordDeviceList, out dwordDeviceList, out qwordDeviceList);

                // Same difference scheme as the label path, applied to device strings and matched
                // with List.Contains.
                Dictionary<DeviceDataType, List<String>> deleteMonitorList = new Dictionary<DeviceDataType, List<String>>();
                Dictionary<DeviceDataType, List<String>> appendMonitorList = new Dictionary<DeviceDataType, List<String>>();
                if (this.m_monitaringDeviceList.Count > 0)
                {
                    // すでに監視を行っているデバイスとの差分を算出

                    foreach (KeyValuePair<DeviceDataType, List<String>> monitorList in this.m_monitaringDeviceList)
                    {
                        List<String> nowDeviceList = null;
                        List<String> deleteAssignedDeviceList = new List<String>();
                        List<String> appendAssignedDeviceList = new List<String>();

                        switch (monitorList.Key)
                        {
                            case DeviceDataType.BIT:
                                nowDeviceList = bitDeviceList;
                                break;
                            case DeviceDataType.WORD:
                                nowDeviceList = wordDeviceList;
                                break;
                            case DeviceDataType.DWORD:
                                nowDeviceList = dwordDeviceList;
                                break;
                            case DeviceDataType.QWORD:
                                nowDeviceList = qwordDeviceList;
                                break;
                            default:
                                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
                        }

                        // Devices needed now but not kept are collected here and appended to the
                        // kept list in the next loop, before the kept list is scanned for stale
                        // entries.
                        foreach (String device in nowDeviceList)
                        {
                            if (!monitorList.Value.Contains(device))
                            {
                                deleteAssignedDeviceList.Add(device);
                            }
                        }

                        foreach (String device in deleteAssignedDeviceList)
                        {
                            this.m_monitaringDeviceList[monitorList.Key].Add(device);
                        }

                        deleteMonitorList.Add(monitorList.Key, deleteAssignedDeviceList);

                        // Kept devices no longer needed are collected and then removed from the
                        // kept list, so the kept list already matches the current set. Example:
                        // kept [A, B] and now [B, C] give [C] added, [A] removed, and kept [B, C].
                        foreach (String device in monitorList.Value)
                        {
                            if (!nowDeviceList.Contains(device))
                            {
                                appendAssignedDeviceList.Add(device);
                            }
                        }

                        // Removal happens in a separate loop because removing from
                        // monitorList.Value while enumerating it would throw
                        // InvalidOperationException.
                        foreach (String device in appendAssignedDeviceList)
                        {
                            this.m_monitaringDeviceList[monitorList.Key].Remove(device);
                        }

                        appendMonitorList.Add(monitorList.Key, appendAssignedDeviceList);
                    }
                }

                // 監視リストの生成
                if (appendMonitorList.Count > 0 && (appendMonitorList[DeviceDataType.BIT].Count + appendMonitorList[DeviceDataType.WORD].Count + appendMonitorList[DeviceDataType.DWORD].Count + appendMonitorList[DeviceDataType.QWORD].Count > 0) || this.m_monitaringDeviceList.Count <= 0)
                {
                    // Same rebuild as on the label path. The kept dictionary takes the out lists
                    // themselves, so the caller's lists and the kept ones are the same objects.
                    this.m_monitaringDeviceList.Clear();
                    this.m_monitaringDeviceList.Add(DeviceDataType.BIT, bitDeviceList);
                    this.m_monitaringDeviceList.Add(DeviceDataType.WORD, wordDeviceList);
                    this.m_monitaringDeviceList.Add(DeviceDataType.DWORD, dwordDeviceList);
                    this.m_monitaringDeviceList.Add(DeviceDataType.QWORD, qwordDeviceList);

                    deleteMonitorList[DeviceDataType.BIT] = m_monitaringDeviceList[DeviceDataType.BIT];
                    deleteMonitorList[DeviceDataType.WORD] = m_monitaringDeviceList[DeviceDataType.WORD];
                    deleteMonitorList[DeviceDataType.DWORD] = m_monitaringDeviceList[DeviceDataType.DWORD];
                    deleteMonitorList[DeviceDataType.QWORD] = m_monitaringDeviceList[DeviceDataType.QWORD];
                }

                if (deleteMonitorList.Count > 0 && (deleteMonitorList[DeviceDataType.BIT].Count + deleteMonitorList[DeviceDataType.WORD].Count + deleteMonitorList[DeviceDataType.DWORD].Count + deleteMonitorList[DeviceDataType.QWORD].Count > 0))
                {
                    // Counts and device strings are both taken from the kept dictionary, so each
                    // count matches the number of NUL-separated names sent for that width.
                    if (!m_monitorController.MMRandomDeviceStart(
                        this.m_dnaviFunctionId.Item1,
                        this.m_dnaviFunctionId.Item2,
                        (UInt32)m_monitaringDeviceList[DeviceDataType.BIT].Count,
                        (UInt32)m_monitaringDeviceList[DeviceDataType.WORD].Count,
                        (UInt32)m_monitaringDeviceList[DeviceDataType.DWORD].Count,
                        (UInt32)m_monitaringDeviceList[DeviceDataType.QWORD].Count,
                        BuildDeviceString(m_monitaringDeviceList[DeviceDataType.BIT]),
                        BuildDeviceString(m_monitaringDeviceList[DeviceDataType.WORD]),
                        BuildDeviceString(m_monitaringDeviceList[DeviceDataType.DWORD]),
                        BuildDeviceString(m_monitaringDeviceList[DeviceDataType.QWORD])
                        ))
                    {
                        // A failed start clears the kept dictionary, so the next call rebuilds and
                        // restarts, and then raises CANT_MONITOR_VALUE.
                        m_monitaringDeviceList.Clear();
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                    }
                }
            }
        }

        /// <summary>
        /// BuildDeviceString
        /// </summary>
        /// <param name="device">List</param>
        /// <returns>String</returns>
        internal String BuildDeviceString(List<String> device)
        {
            // Puts a NUL character between names and none after the last. Example: ["A", "B"]
            // becomes "A\0B", three characters.
            return String.Join("\0", device);
        }

        /// <summary>
        /// ReadDeviceValue
        /// </summary>
        /// <param name="list">list</param>
        [SuppressMessage("Microsoft.Design", "CA1502:AvoidExcessiveComplexity")]
        internal void ReadDeviceValue(List<MonitorValue> list)
        {
            if (list == null)
            {
                // A null list is rejected before any monitoring state is updated.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

            List<String> bitDeviceList;
            List<String> wordDeviceList;
            List<String> dwordDeviceList;
            List<String> qwordDeviceList;

            // Polling waits 100 ms between tries. The last try throws instead of sleeping, so the
            // wait is at most 17999 × 100 ms, about 30 minutes.
            UInt32 maxRetry = 18000;    // 最大リトライ回数
            Int32 waitTime = 100;   // 100ms 待ち

            if (IsM2GCPU)
            {
                // The read buffers stay null until the label set is known to be non-empty.
                UInt16[] bitMonitorData = null;
                UInt16[] wordMonitorData = null;
                UInt32[] dwordMonitorData = null;
                UInt64[] qwordMonitorData = null;
                UInt32 bitSize = 0;
                UInt32 wordSize = 0;
                UInt32 dwordSize = 0;
                UInt32 qwordSize = 0;

                List<STDYNAMIC_LABEL_INFOEX> bitLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
                List<STDYNAMIC_LABEL_INFOEX> wordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
                List<STDYNAMIC_LABEL_INFOEX> dwordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
                List<STDYNAMIC_LABEL_INFOEX> qwordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();


                // Refreshes constants and the monitored label set. The four device out lists are
                // not used on this path.
                UpdateMonitoringDevice(list, out bitDeviceList, out wordDeviceList, out dwordDeviceList, out qwordDeviceList, ref bitLabelList, ref wordLabelList, ref dwordLabelList, ref qwordLabelList);

                Int32 deviceListCount = 0;
                deviceListCount = bitLabelList.Count + wordLabelList.Count + dwordLabelList.Count + qwordLabelList.Count;
                // With no labels needed, the method returns before sizing buffers or reading
                // anything.
                if (deviceListCount == 0)
                {
                    return; // 監視対象がひとつもない
                }

                // 格納用の配列を作る
                if (deviceListCount > 0)
                {
                    // Buffer sizes come from the kept lists, because values come back in kept
                    // order. After the update the kept lists hold the same labels as the current
                    // ones, possibly with newly added labels at the end.
                    bitSize = (UInt32)m_MonitorDynamicDeviceList[DeviceDataType.BIT].Count;
                    wordSize = (UInt32)m_MonitorDynamicDeviceList[DeviceDataType.WORD].Count;
                    dwordSize = (UInt32)m_MonitorDynamicDeviceList[DeviceDataType.DWORD].Count;
                    qwordSize = (UInt32)m_MonitorDynamicDeviceList[DeviceDataType.QWORD].Count;


                    bitMonitorData = new UInt16[bitSize];
                    wordMonitorData = new UInt16[wordSize];
                    dwordMonitorData = new UInt32[dwordSize];
                    qwordMonitorData = new UInt64[qwordSize];
                }

                // A successful read ends the loop. Every failure either retries or throws, so
                // after the loop the buffers hold data read for the kept lists in their order.
                for (Int32 i = 0; i < maxRetry; ++i)
                {            // 監視値のリクエスト
                    if (m_monitorController.MMRandomDeviceGetValueEX(this.m_dnaviFunctionId.Item1, this.m_dnaviFunctionId.Item2, ref bitSize, ref wordSize, ref dwordSize, ref qwordSize, ref bitMonitorData, ref wordMonitorData, ref dwordMonitorData, ref qwordMonitorData))
                    {
                        break;
                    }

                    UInt32 errorCode = 0;
                    m_monitorController.MMRandomDeviceGetErrorCode(this.m_dnaviFunctionId.Item1, this.m_dnaviFunctionId.Item2, ref errorCode);
                    // The controller has no current value yet, so wait and try again. On the final
                    // try the kept labels are cleared and CANT_MONITOR_VALUE is raised.
                    if (CommunicationErrorDef.lESMon_No_Get_Curvalue == errorCode)
                    {
                        if (i >= (maxRetry - 1))
                        {
                            m_MonitorDynamicDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                        }

                        System.Threading.Thread.Sleep(waitTime);
                    }
                    else
                    {
                        // Error code 0x010A405F raises the distinct
                        // CANT_MONITOR_VALUE_SPECIFIED_PROGRAMMONITOR_SAFETY exception. Every
                        // other code clears the kept labels and fails at once, without retrying.
                        if (0x010A405F == errorCode)
                        {
                            m_monitaringDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE_SPECIFIED_PROGRAMMONITOR_SAFETY);
                        }
                        else
                        {
                            m_MonitorDynamicDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                        }
                    }
                }

                // 読み込んだ監視値をUI上にセットする
                SetMonitorValueforDynamicLabel(list, m_MonitorDynamicDeviceList[DeviceDataType.BIT], m_MonitorDynamicDeviceList[DeviceDataType.WORD], m_MonitorDynamicDeviceList[DeviceDataType.DWORD], m_MonitorDynamicDeviceList[DeviceDataType.QWORD], bitMonitorData, wordMonitorData, dwordMonitorData, qwordMonitorData);
            }
            else
            {
                // Device path: this overload fills the four device lists that decide below whether
                // there is anything to read.
                UpdateMonitoringDevice(list, out bitDeviceList, out wordDeviceList, out dwordDeviceList, out qwordDeviceList);

                // With no devices needed, the method returns before sizing buffers or reading
                // anything.
                if (bitDeviceList.Count + wordDeviceList.Count + dwordDeviceList.Count + qwordDeviceList.Count == 0)
                {
                    return; // 監視対象がひとつもない
                }

                // Sizes and buffers follow the kept lists, whose order is the order the controller
                // returns values in.
                UInt32 bitSize = (UInt32)m_monitaringDeviceList[DeviceDataType.BIT].Count;
                UInt32 wordSize = (UInt32)m_monitaringDeviceList[DeviceDataType.WORD].Count;
                UInt32 dwordSize = (UInt32)m_monitaringDeviceList[DeviceDataType.DWORD].Count;
                UInt32 qwordSize = (UInt32)m_monitaringDeviceList[DeviceDataType.QWORD].Count;
                UInt16[] bitMonitorData = new UInt16[bitSize];
                UInt16[] wordMonitorData = new UInt16[wordSize];
                UInt32[] dwordMonitorData = new UInt32[dwordSize];
                UInt64[] qwordMonitorData = new UInt64[qwordSize];

                // Same retry rule as the label path: only the no-current-value code is retried,
                // every 100 ms, up to 18000 tries.
                for (Int32 i = 0; i < maxRetry; ++i)
                {            // 監視値のリクエスト
                    if (m_monitorController.MMRandomDeviceGetValue(this.m_dnaviFunctionId.Item1, this.m_dnaviFunctionId.Item2, ref bitSize, ref wordSize, ref dwordSize, ref qwordSize, ref bitMonitorData, ref wordMonitorData, ref dwordMonitorData, ref qwordMonitorData))
                    {
                        break;
                    }

                    UInt32 errorCode = 0;
                    m_monitorController.MMRandomDeviceGetErrorCode(this.m_dnaviFunctionId.Item1, this.m_dnaviFunctionId.Item2, ref errorCode);
                    // On the final no-value try the kept devices are cleared, so the next call
                    // restarts monitoring, and then the read fails.
                    if (CommunicationErrorDef.lESMon_No_Get_Curvalue == errorCode)
                    {
                        if (i >= (maxRetry - 1))
                        {
                            m_monitaringDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                        }

                        System.Threading.Thread.Sleep(waitTime);
                    }
                    else
                    {
                        // Error code 0x010A405F raises the safety-specific exception. Any other
                        // code clears the kept devices and raises CANT_MONITOR_VALUE.
                        if (0x010A405F == errorCode)
                        {
                            m_monitaringDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE_SPECIFIED_PROGRAMMONITOR_SAFETY);
                        }
                        else
                        {
                            m_monitaringDeviceList.Clear();
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_MONITOR_VALUE);
                        }
                    }
                }

                // 読み込んだ監視値をUI上にセットする
                SetMonitorValueForBit(list, m_monitaringDeviceList[DeviceDataType.BIT], bitMonitorData);    // ビット型
                // Each buffer is paired with the kept list of the same width, so element i is the
                // value of the i-th kept device of that width.
                SetMonitorValueForWord(list, m_monitaringDeviceList[DeviceDataType.WORD], wordMonitorData); // ワード型
                SetMonitorValueForDWord(list, m_monitaringDeviceList[DeviceDataType.DWORD], dwordMonitorData);   // ダブルワード型
                SetMonitorValueForQWord(list, m_monitaringDeviceList[DeviceDataType.QWORD], qwordMonitorData);   // クォドワード型
            }
        }
    }
}
