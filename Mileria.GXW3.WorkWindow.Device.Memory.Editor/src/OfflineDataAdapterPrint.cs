/*
 * Supplies device ranges and values for printing device memory, drawing on one of two sources: the
 * base's device-memory interface when it is set, and otherwise the element looked up by id as an
 * IDeviceInitialValue. GetDeviceRanges chooses the source and then either takes all of its ranges
 * or limits them to the ranges in the print options. Device-memory ranges are converted to 16-bit
 * word units and optionally split into chunks or lines, keeping only those with a nonzero value.
 * Device-initial-value ranges are intersected with the option ranges per device code, widened by
 * AdjustRangeList, and then optionally filtered the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public partial class OfflineDataAdapterPrint : OfflineDataAdapter
    {
        /// <summary>
        /// Null when the element is not a device initial value, in which case the device-memory
        /// paths are used.
        /// </summary>
        protected IDeviceInitialValue m_deviceInitialIF = null;

        public OfflineDataAdapterPrint(ulong id)
            : base(id)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(id);
                // The as cast yields null rather than throwing when the element has another type.
                m_deviceInitialIF = element as IDeviceInitialValue;
            }
        }

        /// <summary>
        /// Turns a range start held in 16-bit word units back into the device's own numbering
        /// before formatting it.
        /// </summary>
        public override string GetDeviceString(DeviceSet device)
        {
            ulong devNo = device.NoSet.DevNo;
            byte bitCount = m_hwInfoIF.GetBitCount(device.CodeSet.DevCode, device.CodeSet.ExtCode, device.CodeSet.ExtNo);

            switch (bitCount)
            {
                case 1:
                    // For bit devices, a word number becomes the first bit number, e.g. word 3
                    // becomes bit 48.
                    devNo *= 16;
                    break;
                case (byte)32:
                    // For 32-bit devices, two words make one device, e.g. word 10 becomes device
                    // 5.
                    devNo /= 2;
                    break;
            }

            string devStr = string.Empty;
            // BitNo is treated as 1-based, and zero means no bit suffix.
            if (0 < device.NoSet.BitNo)
            {
                GetDeviceString(
                    device.CodeSet.DevCode,
                    device.CodeSet.ExtCode,
                    device.CodeSet.ExtNo,
                    device.CodeSet.IsLocal,
                    devNo,
                    (byte)(device.NoSet.BitNo - 1),
                    out devStr);
            }
            else
            {
                GetDeviceString(
                    device.CodeSet.DevCode,
                    device.CodeSet.ExtCode,
                    device.CodeSet.ExtNo,
                    device.CodeSet.IsLocal,
                    devNo,
                    out devStr);
            }

            return devStr;
        }

        public override bool GetValue(DeviceMemoryData memoryData)
        {
            // Device memory, when present, is read by the base; only the device-initial-value
            // source is read here.
            if (m_deviceMemoryIF != null)
            {
                return base.GetValue(memoryData);
            }
            try
            {
                m_deviceInitialIF.GetDeviceInitializeData(memoryData);
                // A short read counts as failure, and so does a Gxw3Exception.
                if (memoryData.MemSize != (ulong)memoryData.MemData.Count)
                {
                    return false;
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }

        public override void LoadZoomScale()
        {
            // 印刷の場合は何もしない
        }

        /// <summary>
        /// Returns the print ranges. With lOptionRangeSelect 0, the source's own ranges are used;
        /// any other value restricts them to stOptionRangeSetting.stDevRangeAry. bOptionCondEmpty
        /// true keeps ranges whose values are all zero, and false drops them line by line using
        /// iLineWords words per line.
        /// </summary>
        public List<DeviceInitRange> GetDeviceRanges(int iLineWords)
        {
            List<DeviceInitRange> ranges = null;
            var options = PrintOptions;
            if (m_deviceMemoryIF != null)
            {
                if (0 == options.lOptionRangeSelect)
                {
                    ranges = GetDeviceMemoryRangesWithinDb(iLineWords);
                }
                else
                {
                    ranges = GetDeviceMemoryRanges(options.stOptionRangeSetting.stDevRangeAry, options.bOptionCondEmpty, iLineWords);
                }
            }
            else
            {
                if (0 == options.lOptionRangeSelect)
                {
                    ranges = m_deviceInitialIF.DevInitRangeList;
                }
                else
                {
                    ranges = DevInitIntersectRanges(ConvertRanges(m_deviceInitialIF.DevInitRangeList), ConvertRanges(options.stOptionRangeSetting.stDevRangeAry));
                }

                // Must run before the empty-line filter, because it converts 32-bit devices into
                // the word units that the filter reads.
                AdjustRangeList(ranges);

                if (!options.bOptionCondEmpty)
                {
                    ranges = DevInitDeleteEmptyLines(ranges, iLineWords);
                }
            }
            return ranges;
        }

        private List<DeviceInitRange> GetDeviceMemoryRangesWithinDb(int iLineWords)
        {
            List<DeviceInitRange> ranges = new List<DeviceInitRange>();
            // The interface fills the list; the bit width is then added because formatting and
            // conversion depend on it.
            m_deviceMemoryIF.GetDeviceRangesWithinDb(ranges, iLineWords);

            // ビット数を追加
            foreach (DeviceInitRange range in ranges)
            {
                range.Device.BitWidth = (int)m_hwInfoIF.GetBitCount(range.Device.CodeSet.DevCode,
                                                                    range.Device.CodeSet.ExtCode,
                                                                    range.Device.CodeSet.ExtNo);
            }
            return ranges;
        }

        /// <summary>
        /// Parses each option range's top device and point count, silently skipping entries that
        /// fail, and converts them into 16-bit word units.
        /// </summary>
        private List<DeviceInitRange> GetDeviceMemoryRanges(List<STPRINTDEVRANGE> ranges, bool bPrintEmpty, int iLineWords)
        {
            List<DeviceInitRange> retRanges = new List<DeviceInitRange>();
            foreach (STPRINTDEVRANGE range in ranges)
            {
                DeviceInfo info;
                uint uiPoint;
                if (GetDeviceInfo(range.szTopDevName, out info) && UInt32.TryParse(range.szPoint, out uiPoint))
                {
                    switch (info.Device.BitWidth)
                    {
                        case 1:
                            // For bit devices, the covered words are (startBit % 16 + points + 15)
                            // / 16, e.g. start bit 20 with 40 points gives (4 + 40 + 15) / 16 = 3
                            // words from word 1.
                            uiPoint = 0 < uiPoint ? (uint)((info.Device.NoSet.DevNo % 16 + uiPoint + 15) / 16) : 0;
                            info.Device.NoSet = new DeviceNoSet(info.Device.NoSet.DevNo / 16, 0);
                            break;
                        case 32:
                            // A 32-bit device takes two words, so both the start and the count
                            // double.
                            info.Device.NoSet = new DeviceNoSet(info.Device.NoSet.DevNo * 2, 0);
                            uiPoint *= 2;
                            break;
                    }
                    if (bPrintEmpty)
                    {
                        AddAllDeviceMemoryRanges(info.Device, uiPoint, retRanges);
                    }
                    else
                    {
                        AddDeviceMemoryRanges(info.Device, uiPoint, iLineWords, retRanges);
                    }
                }
            }
            return retRanges;
        }

        /// <summary>
        /// Splits a span into consecutive ranges of at most 32752 words so that each size fits the
        /// short DeviceSize, e.g. 70000 words become 32752, 32752 and 4496.
        /// </summary>
        private void AddAllDeviceMemoryRanges(DeviceSet device, uint uiPoint, List<DeviceInitRange> ranges)
        {
            const short DevInitRangeLimit = 32752;
            while (0 < uiPoint)
            {
                uint min = Math.Min((uint)DevInitRangeLimit, uiPoint);
                DeviceInitRange range = new DeviceInitRange();
                range.Device = new DeviceSet(device.CodeSet, device.NoSet);
                range.DeviceSize = (short)min;
                ranges.Add(range);
                device.NoSet = new DeviceNoSet(device.NoSet.DevNo + min, 0);
                uiPoint -= min;
            }
        }

        /// <summary>
        /// Walks a span one line of iLineWords words at a time and adds a range only for lines with
        /// a nonzero word, e.g. 40 words with 16-word lines are checked as 16, 16 and 8.
        /// </summary>
        private void AddDeviceMemoryRanges(DeviceSet device, uint uiPoint, int iLineWords, List<DeviceInitRange> ranges)
        {
            while (0 < uiPoint)
            {
                uint min = Math.Min(uiPoint, (uint)iLineWords);
                DeviceMemoryData memoryData = new DeviceMemoryData();
                memoryData.Device = device;
                memoryData.MemSize = Math.Min(uiPoint, min);
                memoryData.BitSize = 0;
                memoryData.MemData = new List<ushort>((int)memoryData.MemSize);
                // Reads from whichever source this adapter uses, matching GetValue.
                if (m_deviceMemoryIF != null)
                {
                    m_deviceMemoryIF.GetValue(memoryData);
                }
                else
                {
                    m_deviceInitialIF.GetDeviceInitializeData(memoryData);
                }

                if (!IsEmptyMemoryData(memoryData.MemData))
                {
                    DeviceInitRange range = new DeviceInitRange();
                    range.Device = new DeviceSet(device.CodeSet, device.NoSet);
                    range.DeviceSize = (short)memoryData.MemSize;
                    ranges.Add(range);

                }

                // Advances by the full line length whether or not the line was kept.
                device.NoSet = new DeviceNoSet(device.NoSet.DevNo + min, 0);
                uiPoint -= min;
            }
        }

        /// <summary>
        /// An empty list counts as empty.
        /// </summary>
        private bool IsEmptyMemoryData(List<ushort> memData)
        {
            foreach (ushort data in memData)
            {
                if (0 != data)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Intersects two range sets per distinct device code. Every start of one set that falls
        /// inside the other set, and every end likewise, is collected without duplicates and
        /// sorted; the i-th start is then paired with the i-th end. Example: init 100..199 and
        /// option 150..249 give start 150 and end 199, so the result has size 50. Codes without
        /// option ranges produce nothing.
        /// </summary>
        private List<DeviceInitRange> DevInitIntersectRanges(IEnumerable<DeviceRange> initRanges, IEnumerable<DeviceRange> optRanges)
        {
            List<DeviceInitRange> ranges = new List<DeviceInitRange>();
            foreach (DeviceCodeSet codeSet in initRanges.Select(x => x.Device.CodeSet).Distinct())
            {
                var initRanges1 = from x in initRanges
                                  where x.Device.CodeSet.Equals(codeSet)
                                  orderby x.Device.NoSet.DevNo
                                  select x;

                var optRanges1 = from x in optRanges
                                 where x.Device.CodeSet.Equals(codeSet)
                                 orderby x.Device.NoSet.DevNo
                                 select x;

                if (0 < optRanges1.Count())
                {
                    List<ulong> StartNoList = new List<ulong>();
                    List<ulong> EndNoList = new List<ulong>();
                    // Running the check in both directions catches starts and ends from either
                    // set.
                    IntersectRange(initRanges1, optRanges1, StartNoList, EndNoList);
                    IntersectRange(optRanges1, initRanges1, StartNoList, EndNoList);
                    StartNoList.Sort();
                    EndNoList.Sort();

                    for (int i = 0; i < StartNoList.Count; i++)
                    {
                        DeviceInitRange range = new DeviceInitRange();
                        range.Device = new DeviceSet(new DeviceCodeSet(codeSet.DevCode, codeSet.ExtCode, codeSet.ExtNo, codeSet.IsLocal), new DeviceNoSet(StartNoList[i], 0), (int)m_hwInfoIF.GetBitCount(codeSet.DevCode, codeSet.ExtCode, codeSet.ExtNo));
                        // End and start are inclusive, hence the +1.
                        range.DeviceSize = (short)(EndNoList[i] - StartNoList[i] + 1);
                        ranges.Add(range);
                    }
                }
            }
            return ranges;
        }

        private void IntersectRange(IEnumerable<DeviceRange> range1, IEnumerable<DeviceRange> range2, List<ulong> StartNoList, List<ulong> EndNoList)
        {
            foreach (DeviceRange range in range1)
            {
                ulong ulDevNo = range.Device.NoSet.DevNo;
                if (IsDevNoInsersectsRange(ulDevNo, range2) && !StartNoList.Exists(x => x == ulDevNo))
                {
                    StartNoList.Add(ulDevNo);
                }

                // The last device of the range, e.g. start 100 with size 100 gives 199.
                ulDevNo = range.Device.NoSet.DevNo + range.Size - 1;
                if (IsDevNoInsersectsRange(ulDevNo, range2) && !EndNoList.Exists(x => x == ulDevNo))
                {
                    EndNoList.Add(ulDevNo);
                }

            }
        }

        private bool IsDevNoInsersectsRange(ulong devNo, IEnumerable<DeviceRange> ranges)
        {
            foreach (DeviceRange range in ranges)
            {
                // Both bounds are inclusive.
                if (range.Device.NoSet.DevNo <= devNo && devNo <= (range.Device.NoSet.DevNo + range.Size - 1))
                {
                    return true;
                }
            }
            return false;
        }

        private List<DeviceInitRange> DevInitDeleteEmptyLines(List<DeviceInitRange> initRanges, int iLineWords)
        {
            List<DeviceInitRange> ranges = new List<DeviceInitRange>();
            foreach (DeviceInitRange range in initRanges)
            {
                // Re-splits each range into lines, keeping only lines with a nonzero value.
                AddDeviceMemoryRanges(range.Device, (uint)range.DeviceSize, iLineWords, ranges);
            }
            return ranges;
        }

        /// <summary>
        /// Entries whose device name or point count does not parse are skipped, and the bit width
        /// is left as 0.
        /// </summary>
        private List<DeviceRange> ConvertRanges(List<STPRINTDEVRANGE> optRanges)
        {
            List<DeviceRange> ranges = new List<DeviceRange>();
            foreach (STPRINTDEVRANGE range in optRanges)
            {
                DeviceInfo info;
                uint uiPoint;
                if (GetDeviceInfo(range.szTopDevName, out info) && UInt32.TryParse(range.szPoint, out uiPoint))
                {
                    DeviceRange tmp = new DeviceRange();
                    tmp.Device = new DeviceSet(info.Device.CodeSet, info.Device.NoSet, 0);
                    tmp.Size = uiPoint;
                    ranges.Add(tmp);
                }
            }
            return ranges;
        }

        private List<DeviceRange> ConvertRanges(List<DeviceInitRange> initRanges)
        {
            List<DeviceRange> ranges = new List<DeviceRange>();
            foreach (DeviceInitRange range in initRanges)
            {
                DeviceRange tmp = new DeviceRange();
                tmp.Device = new DeviceSet(range.Device.CodeSet, range.Device.NoSet, 0);
                tmp.Size = (ulong)range.DeviceSize;
                ranges.Add(tmp);
            }
            return ranges;
        }

        /// <summary>
        /// Sets each range's bit width from the hardware info and, for 32-bit devices, doubles the
        /// start and size into word units in place, e.g. start 10 with size 4 becomes start 20 with
        /// size 8.
        /// </summary>
        public void AdjustRangeList(List<DeviceInitRange> initRanges)
        {
            foreach (DeviceInitRange range in initRanges)
            {
                range.Device.BitWidth = (int)m_hwInfoIF.GetBitCount(range.Device.CodeSet.DevCode,
                                                                    range.Device.CodeSet.ExtCode,
                                                                    range.Device.CodeSet.ExtNo);
                if (32 == range.Device.BitWidth)
                {
                    range.Device.NoSet = new DeviceNoSet(range.Device.NoSet.DevNo * 2, range.Device.NoSet.BitNo);
                    range.DeviceSize *= 2;
                }
            }
        }
    }
}
