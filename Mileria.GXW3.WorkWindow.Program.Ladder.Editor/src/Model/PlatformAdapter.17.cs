/*
 * Part of PlatformAdapter that runs monitoring for the ladder editor. It decides which devices to
 * poll, grouped into bit, word, double-word and quad-word lists. It hands the values read back to
 * MonitorValue entries, keyed by device name or taken in sequence. It also fills
 * STDYNAMIC_LABEL_INFOEX records for label-based monitor registration before passing them to
 * m_monitorController.ModifyValueEX. The registration paths share m_elementID, m_monitoringBodyId
 * and m_monitoringInstanceName to pick the body ID and any instance prefix.
 * SelectMonitorTargetDevice also resets and sets the m_bExistString field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.HardwareInfo.Managed;
using Ladder = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// Select monitor target devices
        /// </summary>
        private void SelectMonitorTargetDevice(List<MonitorValue> list,
                out List<string> bitDeviceList, out List<string> wordDeviceList,
                out List<string> dwordDeviceList, out List<string> qwordDeviceList)
        {
            // Keeps only entries that can be read from a real device: not constants, with a
            // non-empty AssignedDevice, and either monitorable as a register or auto-assigned
            // (name containing AutoAssingedChar), and passing TimerCounterSC. Each survivor is
            // reduced to its name, data type and length.
            var mergesource = from md in list
                              where md.IsConstDevice == false
                              && md.IsConstLabel == false
                              && md.AssignedDevice != string.Empty
                              && (this.IsMonitorableVariable(md.Variable, md.AssignedDevice, MonitorableFlag.Register)
                                || md.AssignedDevice.Contains(this.AutoAssingedChar))
                              && this.TimerCounterSC(md)
                              select new { Device = md.AssignedDevice, DeviceType = md.DeviceDataType, DeviceLength = md.AddressLength };
            // register only once for each device. 
            var distinctData = from m in mergesource select new { Device = m.Device, DeviceType = m.DeviceType, DeviceLength = m.DeviceLength };
            // Distinct on anonymous objects compares all three members. The same device with two
            // different lengths or types stays twice, and a device seen as both BIT and WORD lands
            // in both lists. The query is deferred, so each Where below runs the filter again.
            var mergeFirst2 = distinctData.Distinct();
            // Entries whose type is not BIT, WORD, DWORD or QWORD fall into none of the four
            // lists.
            bitDeviceList = mergeFirst2.Where(e => e.DeviceType == DeviceDataType.BIT).Select(e => e.Device).ToList();
            // Reset on every call, so the flag only says whether this call expanded a multi-word
            // entry.
            m_bExistString = false;
            wordDeviceList = new List<string>();
            foreach (var word in mergeFirst2.Where(e => e.DeviceType == DeviceDataType.WORD))
            {
                // A length above 1 means the value spans several consecutive words, so each word
                // device is polled on its own. For example, a length of 3 adds the three names
                // GetIncrementedDeviceNames returns for it.
                if (1 < word.DeviceLength)
                {
                    wordDeviceList.AddRange(GetIncrementedDeviceNames(word.DeviceLength, word.Device));
                    m_bExistString = true;
                }
                else
                {
                    wordDeviceList.Add(word.Device);
                }
            }
            // 文字列の導通確認エラー対策。
            if (m_bExistString)
            {
                // Expanded ranges can overlap each other or a single-word entry, so duplicates are
                // removed. This only happens when an expansion took place, since single entries
                // are already distinct.
                wordDeviceList = wordDeviceList.Distinct().ToList();
            }
            // Double-word and quad-word devices are never expanded, whatever their length.
            dwordDeviceList = mergeFirst2.Where(e => e.DeviceType == DeviceDataType.DWORD).Select(e => e.Device).ToList();
            qwordDeviceList = mergeFirst2.Where(e => e.DeviceType == DeviceDataType.QWORD).Select(e => e.Device).ToList();
        }

        /// <summary>
        /// Convenience overload for callers that only need device name lists. The four label lists
        /// are created empty and dropped on return, so any labels the full overload adds to them
        /// are lost.
        /// </summary>
        internal void UpdateMonitoringDevice(List<MonitorValue> list, out List<string> bitDeviceList, out List<string> wordDeviceList,
                                             out List<string> dwordDeviceList, out List<string> qwordDeviceList)
        {
            // モニタリングデバイスリストを作成
            List<STDYNAMIC_LABEL_INFOEX> bitLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> wordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> dwordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();
            List<STDYNAMIC_LABEL_INFOEX> qwordLabelList = new List<STDYNAMIC_LABEL_INFOEX>();

            // Delegates to the overload that also takes label lists by ref.
            this.UpdateMonitoringDevice(list, out bitDeviceList, out wordDeviceList, out dwordDeviceList, out qwordDeviceList,
                                   ref bitLabelList, ref wordLabelList, ref dwordLabelList, ref qwordLabelList);
        }

        /// <summary>
        /// モニタ値設定(ラベル使用)
        /// </summary>
        /// <param name="list"></param>
        /// <param name="bitValues"></param>
        /// <param name="wordValues"></param>
        /// <param name="dwordValues"></param>
        /// <param name="qwordValues"></param>
        private void SetMonitorValueforDynamicLabel(List<MonitorValue> list,
                                                    List<STDYNAMIC_LABEL_INFOEX> bitLabelList, List<STDYNAMIC_LABEL_INFOEX> wordLabelList,
                                                    List<STDYNAMIC_LABEL_INFOEX> dwordLabelList, List<STDYNAMIC_LABEL_INFOEX> qwordLabelList,
                                                    ushort[] bitValues, ushort[] wordValues, uint[] dwordValues, ulong[] qwordValues)
        {
            // Spreads raw monitor results onto MonitorValue entries. Each values array is indexed
            // in parallel with its label list, so bitValues[i] belongs to bitLabelList[i], and
            // each array must be at least as long as its list. Plain labels go into a dictionary
            // keyed by name. Array or nested labels instead form an ordered queue that is handed
            // out to dynamic entries in list order.
            System.Collections.Generic.Dictionary<string, ushort> bitDeviceValues = null;
            System.Collections.Generic.Dictionary<string, ushort> wordDeviceValues = null;
            System.Collections.Generic.Dictionary<string, uint> dwordDeviceValues = null;
            System.Collections.Generic.Dictionary<string, ulong> qwordDeviceValues = null;

            // Read positions into the ordered queues. They only move forward as dynamic entries of
            // each type consume values.
            int bitIndex = 0;
            int wordIndex = 0;
            int dwordIndex = 0;
            int qwordIndex = 0;

            // bitDeviceValue
            var bits = new List<ushort>();
            // wordDeviceValue
            var words = new List<ushort>();
            // dwordDeviceValue
            var dwords = new List<uint>();
            // qwordDeviceValue
            var qwords = new List<ulong>();
            // WORDデバイス文字列処理
            var wordLabels = new List<string>();

            #region モニタリングデバイス

            bitDeviceValues = new Dictionary<string, ushort>();

            // Pairs each label with its position so the matching element of bitValues can be read.
            foreach (var bit in bitLabelList.Select((data, idx) => new { szName = data.szName, idx = idx }))
            {
                // A label without a first array dimension and without nest elements is a plain
                // device, so it is looked up by name. Dictionary.Add throws if two such labels
                // share a szName.
                if (bitLabelList[bit.idx].ulArrayCount1 == 0 && bitLabelList[bit.idx].stNestElement.Count == 0)
                {
                    bitDeviceValues.Add(bit.szName, bitValues[bit.idx]);
                }
                // 配列変数もしくは入れ子を含むFBは、AssignedDeviceで管理しない。

                else
                {
                    // Array or nested labels are queued by position only, as their names cannot be
                    // matched to an AssignedDevice.
                    bits.Add(bitValues[bit.idx]);
                }
            }

            // WORDモニタリングデバイス
            wordDeviceValues = new Dictionary<string, ushort>();
            // Same split as for bits. For queued words the label name is also kept in wordLabels,
            // at the same index as its value.
            foreach (var word in wordLabelList.Select((data, idx) => new { szName = data.szName, idx = idx }))
            {
                if (wordLabelList[word.idx].ulArrayCount1 == 0 && wordLabelList[word.idx].stNestElement.Count == 0)
                {
                    wordDeviceValues.Add(word.szName, wordValues[word.idx]);
                }
                // 配列変数もしくは入れ子を含むFBは、AssignedDeviceで管理しない。
                else
                {
                    words.Add(wordValues[word.idx]);
                    wordLabels.Add(wordLabelList[word.idx].szName);
                }
            }

            // DWORDモニタリングデバイス
            dwordDeviceValues = new Dictionary<string, uint>();
            // Double words follow the same plain-versus-queued split, with no name list.
            foreach (var word in dwordLabelList.Select((data, idx) => new { szName = data.szName, idx = idx }))
            {
                if (dwordLabelList[word.idx].ulArrayCount1 == 0 && dwordLabelList[word.idx].stNestElement.Count == 0)
                {
                    dwordDeviceValues.Add(word.szName, dwordValues[word.idx]);
                }
                else
                {
                    dwords.Add(dwordValues[word.idx]);
                }
            }

            qwordDeviceValues = new Dictionary<string, ulong>();
            // Quad words follow the same split.
            foreach (var qword in qwordLabelList.Select((data, idx) => new { szName = data.szName, idx = idx }))
            {
                if (qwordLabelList[qword.idx].ulArrayCount1 == 0 && qwordLabelList[qword.idx].stNestElement.Count == 0)
                {
                    qwordDeviceValues.Add(qword.szName, qwordValues[qword.idx]);
                }
                else
                {
                    qwords.Add(qwordValues[qword.idx]);
                }
            }

            #endregion

            // Entries are handled in list order. Dynamic entries must come in the same order as
            // the queued labels, because they are matched by position, not name. An entry that
            // finds neither a queued value nor a dictionary key keeps its previous DeviceData.
            foreach (MonitorValue md in list)
            {
                if (DeviceDataType.BIT == md.DeviceDataType)
                {
                    // When the queue for this type is used up, a dynamic entry falls through to
                    // the name lookup.
                    if (md.IsDynamicMonitor && bitIndex < bits.Count)
                    {
                        md.DeviceData = new BitDeviceValue(bits[bitIndex]);
                        bitIndex++;
                    }
                    else if (bitDeviceValues.ContainsKey(md.AssignedDevice))
                    {
                        md.DeviceData = new BitDeviceValue(bitDeviceValues[md.AssignedDevice]);
                    }
                }
                else if (DeviceDataType.WORD == md.DeviceDataType)
                {
                    // Only the first queued word is bound-checked here. A string entry then reads
                    // AddressLength consecutive values, so the queue must hold that many from
                    // wordIndex onward.
                    if (md.IsDynamicMonitor && wordIndex < words.Count)
                    {
                        if (MonitorValueUtility.IsStringType(md.VisualVariableType))
                        {
                            //文字変数の場合
                            ushort[] newMonitorDeviceValues = new ushort[md.AddressLength];
                            //文字列を構成しているデバイス名リストを作成
                            List<string> devices = GetIncrementedDeviceNames(md.AddressLength, wordLabels[wordIndex]);
                            // Each character word takes the next queued value. With AddressLength
                            // 4 and wordIndex 2, values 2 to 5 are used and wordIndex ends at 6.
                            for (int letter = 0; letter < md.AddressLength; letter++)
                            {
                                newMonitorDeviceValues[letter] = words[wordIndex];
                                wordIndex++;
                            }
                            md.DeviceData = new WordDeviceValue(newMonitorDeviceValues);
                        }
                        else
                        {
                            //文字変数以外
                            md.DeviceData = new WordDeviceValue(words[wordIndex]);
                            wordIndex++;
                        }
                    }
                    else if (MonitorValueUtility.IsStringType(md.VisualVariableType))
                    {
                        //文字変数の場合
                        ushort[] newMonitorDeviceValues = new ushort[md.AddressLength];
                        // A static string is only set when its first device was polled. The other
                        // words are looked up under the consecutive device names.
                        if (wordDeviceValues.ContainsKey(md.AssignedDevice))
                        {
                            List<string> devices = GetIncrementedDeviceNames(md.AddressLength, md.AssignedDevice);
                            for (int letter = 0; letter < md.AddressLength; letter++)
                            {
                                // Stops at the first word that was not polled. With AddressLength
                                // 4 and only the first two names present, slots 2 and 3 stay 0.
                                if (!wordDeviceValues.ContainsKey(devices[letter]))
                                {
                                    break;
                                }
                                newMonitorDeviceValues[letter] = wordDeviceValues[devices[letter]];
                            }
                            md.DeviceData = new WordDeviceValue(newMonitorDeviceValues);
                        }
                    }
                    else if (wordDeviceValues.ContainsKey(md.AssignedDevice))
                    {
                        // A single word value is looked up by the entry's assigned device name.
                        md.DeviceData = new WordDeviceValue(wordDeviceValues[md.AssignedDevice]);
                    }
                }
                else if (DeviceDataType.DWORD == md.DeviceDataType)
                {
                    // Double words use the queue first, then the name lookup.
                    if (md.IsDynamicMonitor && dwordIndex < dwords.Count)
                    {
                        md.DeviceData = new DWordDeviceValue(dwords[dwordIndex]);
                        dwordIndex++;
                    }
                    else if (dwordDeviceValues.ContainsKey(md.AssignedDevice))
                    {
                        md.DeviceData = new DWordDeviceValue(dwordDeviceValues[md.AssignedDevice]);
                    }
                }
                else if (DeviceDataType.QWORD == md.DeviceDataType)
                {
                    // Quad words use the queue first, then the name lookup.
                    if (md.IsDynamicMonitor && qwordIndex < qwords.Count)
                    {
                        md.DeviceData = new QWordDeviceValue(qwords[qwordIndex]);
                        qwordIndex++;
                    }
                    else if (qwordDeviceValues.ContainsKey(md.AssignedDevice))
                    {
                        md.DeviceData = new QWordDeviceValue(qwordDeviceValues[md.AssignedDevice]);
                    }
                }
            }

        }


        /// <summary>
        /// Fills a dynamic label record and registers it. It resolves timer-style temporary labels
        /// to a device, prepends FB nest entries and a nest-path prefix when a macro instance is
        /// monitored, and scales per-nest data offsets. Then it calls ModifyValueEX without a
        /// device type.
        /// </summary>
        internal void WriteMonitorValueEXForDynamicLabel(ST_AUTO_REGIST_INFO info, ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo,
                        CircuitElement viewCellElement, Variable labelVariable, List<STDEVICESTRUCTURE_INFO> dynamicFBInfoList)
        {
            // The label is turned into its form at the top indices of the array, so the offset
            // lookup below uses the first element's path.
            var TopIndicesArray = GetTopIndicesOfArray(labelVariable, dynamicLabelInfo);

            string varUserStr = VariableToUserString(TopIndicesArray, false);
            // System  labelType convert
            var varType = GetVariableTypeWithSystemStruct(labelVariable);
            // Temp/Timer/FB convert
            bool bInstance = false;

            // Timer conversion only applies when a circuit element is given and the label has one
            // of the six temporary types.
            if (viewCellElement != null)
            {
                if ((VariableType.BitTempVariable == varType)
                     || (VariableType.ByteTempVariable == varType)
                     || (VariableType.WordTempVariable == varType)
                     || (VariableType.DoubleWordTempVariable == varType)
                     || (VariableType.QWordTempVariable == varType)
                     || (VariableType.FloatTempVariable == varType))
                {
                    // Marks that offsets from GetInstanceDataOffset must be scaled further down.
                    bInstance = true;
                    GetShiftedStDynamicLabelInfoEX(ref dynamicLabelInfo);

                    CircuitElement ce = viewCellElement;
                    int argIndex = 0;
                    // Finds which argument of the element holds this label. If none matches,
                    // argument 0 is used.
                    for (int i = 0; i < ce.Args.Count; i++)
                    {
                        var v = ce.Args[i] as CircuitElementVariableArg;
                        if (v != null && v.Variable.Equals(labelVariable))
                        {
                            argIndex = i;
                            break;
                        }
                    }
                    bool bUseAutoAssignedDevice = false;
                    VariableType autoAssignedDeviceType = VariableType.Unknown;
                    string targetDeviceName = ConvertTimerDevice(viewCellElement, labelVariable, dynamicLabelInfo.szName, argIndex, out bUseAutoAssignedDevice, out autoAssignedDeviceType);
                    // An unchanged name that is not auto-assigned goes through
                    // ConvertTimerDeviceSub with the C timer type.
                    if (dynamicLabelInfo.szName == targetDeviceName && false == bUseAutoAssignedDevice) // 内蔵
                    {
                        targetDeviceName = ConvertTimerDeviceSub(targetDeviceName, m_TimerType.C, varType);
                    }
                    dynamicLabelInfo.szName = targetDeviceName;
                    // Only a non-auto-assigned target is re-typed as a bit label. An auto-assigned
                    // one keeps its data type.
                    if (false == bUseAutoAssignedDevice)
                    {
                        dynamicLabelInfo.ulDataType = (uint)VariableTypeToEasysocketDefLabelType(VariableType.BitVariable);
                    }
                }
            }

            List<uint> dataOffsets = new List<uint>(1);

            // The body ID comes from the edited element's header, or from m_monitoringBodyId when
            // a macro instance name is set.
            ulong body = ((GetHeaderId(m_elementID) as PouId).ElementId);	// headerと同じ
            if (!String.IsNullOrEmpty(m_monitoringInstanceName))
            {
                // Macroの場合はファームウェアを対象にFB親Nest情報を取得
                body = ((GetHeaderId(m_monitoringBodyId) as PouId).ElementId);
            }
            // モニタリング対象を特定する為の子Nest情報にモニタリング対象が指定したFB情報を加える
            if (0 < dynamicFBInfoList.Count && true == IsFBPouLocalLabel(labelVariable) && !String.IsNullOrEmpty(m_monitoringInstanceName))
            {
                // Puts the FB nest entries ahead of the label's own, and raises lNest by the same
                // count so the two stay consistent.
                dynamicLabelInfo.stNestElement.InsertRange(0, dynamicFBInfoList);
                dynamicLabelInfo.lNest += dynamicFBInfoList.Count;
            }

            // マクロ展開のの場合はマクロ側のFBインスタンス名を加える
            if ((true == IsFBPouLocalLabel(labelVariable)) && !String.IsNullOrEmpty(m_monitoringInstanceName))
            {
                // Builds one prefix segment per instance-name part, each ending in '.'. If the
                // part count differs from the FB info count, the prefix stays empty and varUserStr
                // is unchanged.
                string[] Instance = m_monitoringInstanceName.Split('.');
                string TextString = "";
                if (Instance.Length == dynamicFBInfoList.Count)
                {
                    for (int i = 0; i < Instance.Length; i++)
                    {
                        string Text = "";
                        Variable var = UserStringToVariable(Instance[i], 0);
                        GetNestStringFromVariable(var, ref Text);
                        // Array indices are appended only for dimensions whose count is non-zero,
                        // and a later dimension only if the earlier ones are present. A part with
                        // lArrayTop1 2 and no second dimension gets "[2]" added.
                        if (0 != dynamicFBInfoList[i].ulArrayCount1)
                        {
                            Text += "[" + dynamicFBInfoList[i].lArrayTop1.ToString() + "]"; // 配列
                            if (0 != dynamicFBInfoList[i].ulArrayCount2)
                            {
                                Text += "[" + dynamicFBInfoList[i].lArrayTop2.ToString() + "]";
                                if (0 != dynamicFBInfoList[i].ulArrayCount3)
                                {
                                    Text += "[" + dynamicFBInfoList[i].lArrayTop3.ToString() + "]";
                                }
                            }
                        }
                        TextString += Text + ".";
                    }
                }
                varUserStr = TextString + varUserStr;
            }

            // When the lookup fails, the nest offsets are left as they were. On success, only the
            // first min(offsets, nest entries) entries are updated.
            if (m_labelReferenceDataCtrl.GetInstanceDataOffset(body, varUserStr, out dataOffsets))
            {
                List<STDEVICESTRUCTURE_INFO> Nest = dynamicLabelInfo.stNestElement;
                for (int i = 0; i < dataOffsets.Count && i < Nest.Count; i++)
                {
                    uint data_offset = dataOffsets[i];
                    // Scaling depends on the temporary type. The auto-assigned name check comes
                    // first, so an auto-assigned device is multiplied by 16 regardless of type.
                    // Otherwise byte and float temporaries use 64 and bit, word, dword and qword
                    // temporaries use 2. An offset of 5 becomes 80, 320 or 10.
                    if (bInstance)
                    {
                        if (-1 != dynamicLabelInfo.szName.IndexOf(AutoAssingedChar)) // AssignedDeviceの場合
                        {
                            data_offset *= 16;
                        }
                        else if ((VariableType.ByteTempVariable == varType)
                                || (VariableType.FloatTempVariable == varType))
                        {
                            data_offset *= 64;
                        }
                        else if ((VariableType.BitTempVariable == varType)
                                 || (VariableType.WordTempVariable == varType)
                                 || (VariableType.DoubleWordTempVariable == varType)
                                 || (VariableType.QWordTempVariable == varType))
                        {
                            data_offset *= 2;
                        }
                    }
                    // The element is read, changed and stored back so the new offset reaches the
                    // list even when the element is a value type.
                    STDEVICESTRUCTURE_INFO value = Nest[i];
                    value.ulDataOffset = data_offset;
                    Nest[i] = value;
                }
            }
            // Registers the finished record, including name, data type and nest offsets.
            m_monitorController.ModifyValueEX(info, ref dynamicLabelInfo);
        }

        /// <summary>
        /// Registration path for static labels. The device name comes from the label reference
        /// data, not from the caller's record, and is then handed to WriteMonitorValueEX.
        /// </summary>
        internal void WriteMonitorValueEXForStaticLabel(ST_AUTO_REGIST_INFO info, int deviceType, ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo,
                                         CircuitElement viewCellElement, Variable labelVariable)
        {
            string varUserStr = VariableToUserString(labelVariable, false);

            ulong body = ((GetHeaderId(m_elementID) as PouId).ElementId);	// headerと同じ
            if (!String.IsNullOrEmpty(m_monitoringInstanceName))
            {
                // Macroの場合はファームウェアを対象にFB親Nest情報を取得
                body = ((GetHeaderId(m_monitoringBodyId) as PouId).ElementId);
            }
            // In a macro instance, FB-local labels are looked up under the plain instance name
            // joined by '.'. Unlike the dynamic path, no array indices are added.
            if ((true == IsFBPouLocalLabel(labelVariable)) && !String.IsNullOrEmpty(m_monitoringInstanceName))
            {
                // マクロ展開のの場合はマクロ側のFBインスタンス名を加える
                varUserStr = m_monitoringInstanceName + "." + varUserStr;
            }

            // Overwrites any name already in the record with the assigned device found for this
            // label in the chosen body.
            dynamicLabelInfo.szName = m_labelReferenceDataCtrl.SeeAssignedDevice(varUserStr, body);

            // Local auto-assigned names get the program's parameter number and m_localProgramtab
            // in front. A number of 0 leaves the name as it is. With number 3 the name becomes "3"
            // followed by m_localProgramtab and the old name.
            if (dynamicLabelInfo.szName.Contains(AutoAssingedLocalPrefix))
            {
                uint pcParameterNo = GetPcParameterNo(body);
                if (pcParameterNo != 0)
                {
                    dynamicLabelInfo.szName = pcParameterNo.ToString() + this.m_localProgramtab + dynamicLabelInfo.szName;
                }
            }

            WriteMonitorValueEX(info, deviceType, ref dynamicLabelInfo, viewCellElement, labelVariable);
        }

        /// <summary>
        /// ADVANCED_MONITOR_INFO 登録 ロジック
        /// </summary>
        /// <param name="info"></param>
        /// <param name="deviceType"></param>
        /// <param name="dynamicLabelInfo"></param>
        internal void WriteMonitorValueEX(ST_AUTO_REGIST_INFO info, int deviceType, ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo,
                                           CircuitElement viewCellElement, Variable labelVariable)
        {
            // System  labelType convert
            var varType = GetVariableTypeWithSystemStruct(labelVariable);

            // Same timer conversion as in the dynamic path, but the record is not shifted and no
            // offsets are scaled. The record's name must already be set, since ConvertTimerDevice
            // receives it.
            if (viewCellElement != null)
            {
                if ((VariableType.BitTempVariable == varType)
                     || (VariableType.ByteTempVariable == varType)
                     || (VariableType.WordTempVariable == varType)
                     || (VariableType.DoubleWordTempVariable == varType)
                     || (VariableType.QWordTempVariable == varType)
                     || (VariableType.FloatTempVariable == varType))
                {
                    CircuitElement ce = viewCellElement;
                    int argIndex = 0;
                    // Finds the argument index of the label in the element, with 0 as the default
                    // when none matches.
                    for (int i = 0; i < ce.Args.Count; i++)
                    {
                        var v = ce.Args[i] as CircuitElementVariableArg;
                        if (v != null && v.Variable.Equals(labelVariable))
                        {
                            argIndex = i;
                            break;
                        }
                    }
                    bool bUseAutoAssignedDevice = false;
                    VariableType autoAssignedDeviceType = VariableType.Unknown;
                    string targetDeviceName = ConvertTimerDevice(viewCellElement, labelVariable, dynamicLabelInfo.szName, argIndex, out bUseAutoAssignedDevice, out autoAssignedDeviceType);
                    // An unchanged name that is not auto-assigned is converted with the C timer
                    // type.
                    if (dynamicLabelInfo.szName == targetDeviceName && false == bUseAutoAssignedDevice) // 内蔵
                    {
                        targetDeviceName = ConvertTimerDeviceSub(targetDeviceName, m_TimerType.C, varType);
                    }
                    dynamicLabelInfo.szName = targetDeviceName;
                    // Only a non-auto-assigned target is re-typed as a bit label.
                    if (false == bUseAutoAssignedDevice)
                    {
                        dynamicLabelInfo.ulDataType = (uint)VariableTypeToEasysocketDefLabelType(VariableType.BitVariable);
                    }
                }
            }

            // Registers the record with the caller's device type, using the ModifyValueEX overload
            // that takes it.
            m_monitorController.ModifyValueEX(info, deviceType, ref dynamicLabelInfo);
        }
    }
}
