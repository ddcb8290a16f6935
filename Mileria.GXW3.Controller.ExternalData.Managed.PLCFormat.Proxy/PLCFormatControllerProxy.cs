// The PLC format controller the device/buffer memory monitor (031), the PLC data read/write and
// memory capacity dialogs (274, 243) and 220's import ask the service bus for: no class of the
// first commit implements IPLCFormatController. This proxy makes the CPU parameter blocks of the
// device ranges in the PLC's format from the open project's device settings (the parameter element
// "DeviceSettings", as the memory capacity controller reads it). A block: bytes 0-3 its length,
// 4-5 its number, 6-7 zero, its data from byte 8; a list block holds its entry count at 8 and its
// entries from 12, as the callers parse them:
//   0x3401 / 0x5A01  global device points: 8 bytes an entry (device code, unit 0 = points or
//                    1 = K points, points) from DevRangeList / the safety X and Y ranges;
//   0x3402           index registers: Z, local Z, local Z head, LZ, local LZ, local LZ head (16-bit);
//   0x3403           read/write cache (RD) and label cache capacities in K words (32-bit);
//   0x3405 / 0x5A05  local device points: 12 bytes an entry (device code, unit, points, first
//                    device) from LocalDev_RangeList / SafetyLocalDev_RangeList.
// The CPU, safety CPU and system parameter files (ElementID 0: the open project's) hold these blocks
// after a header, as the memory operation dialog (246) takes them for the parameter CRCs of a label
// memory backup. Other blocks, and the program and memory dump conversions, are not made here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat
{
    public class PLCFormatControllerProxy : IPLCFormatController, IServiceProxy
    {
        /// <summary>The parameter element of the device settings.</summary>
        private const string DeviceSettingsName = "DeviceSettings";

        /// <summary>A device range counted in K points (the parameter's point unit).</summary>
        private const uint KPointUnit = 1024;

        private IntPtr m_native;

        #region IServiceProxy
        public virtual void SetNativeService(IntPtr impl) { m_native = impl; }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return IntPtr.Zero == m_native; }
        public virtual Version InstanceVersion { get { return new Version(); } }
        public virtual Version MinAppVersion { get { return new Version(); } }
        public virtual Version MaxAppVersion { get { return new Version(); } }
        #endregion

        #region CPU parameter blocks
        /// <summary>Appends the CPU parameter block <paramref name="wBlockNo"/> made from the open
        /// project's device settings; false (nothing appended) with no device settings or for a
        /// block not made here.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPLCData_CPU(ST_PARAM_CPU_INFO stCpuInfo, ushort wBlockNo, List<byte> ucBlockArray)
        {
            IParameterInfo settings = DeviceSettings();
            if (settings == null)
            {
                return false;
            }
            List<byte> data = new List<byte>();
            switch ((PLC_CPU_BLOCKNO)wBlockNo)
            {
                case PLC_CPU_BLOCKNO.PARAM_INTERNAL_COIL_RANGE:
                    AddPoints(data, RangeList(settings, NID.DevRangeList), false);
                    break;
                case PLC_CPU_BLOCKNO.PARAM_DATA_TABLE_SIZE:
                    foreach (uint nid in new uint[] { NID.DevIndexReg_Z_Range, NID.DevIndexReg_Z_LocalRange, NID.DevIndexReg_Z_LocalHeadNo,
                                                      NID.DevIndexReg_LZ_Range, NID.DevIndexReg_LZ_LocalRange, NID.DevIndexReg_LZ_LocalHeadNo })
                    {
                        data.AddRange(BitConverter.GetBytes((ushort)ReadUInteger(settings, nid)));
                    }
                    break;
                case PLC_CPU_BLOCKNO.PARAM_REAL_TABLE_SIZE:
                    data.AddRange(BitConverter.GetBytes(ReadUInteger(settings, NID.PCDev_RefMemInfo_RDCapa)));
                    data.AddRange(BitConverter.GetBytes(ReadUInteger(settings, NID.PCDev_RefMemInfo_LabelCapa)));
                    break;
                case PLC_CPU_BLOCKNO.PARAM_DEFINEDLOCAL_SIZE:
                    AddPoints(data, RangeList(settings, NID.LocalDev_RangeList), true);
                    break;
                default:
                    return false;
            }
            AddBlock(ucBlockArray, wBlockNo, data);
            return true;
        }

        /// <summary>Appends the safety CPU parameter block <paramref name="wBlockNo"/> made from the
        /// open project's safety device settings; false (nothing appended) as GetPLCData_CPU.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPLCData_SafetyCPU(ST_PARAM_CPU_INFO stCpuInfo, ushort wBlockNo, List<byte> ucBlockArray)
        {
            IParameterInfo settings = DeviceSettings();
            if (settings == null)
            {
                return false;
            }
            List<byte> data = new List<byte>();
            switch ((PLC_CPU_BLOCKNO)wBlockNo)
            {
                case PLC_CPU_BLOCKNO.PARAM_SM_INTERNAL_COIL_RANGE:
                    List<ST_PARAM_DEVRANGE> ranges = new List<ST_PARAM_DEVRANGE>();
                    foreach (uint nid in new uint[] { NID.DevRangeSafetyX, NID.DevRangeSafetyY })
                    {
                        CGCParam_IntermediateParam_DevRange range = new CGCParam_IntermediateParam_DevRange();
                        ST_PARAM_DEVRANGE value = new ST_PARAM_DEVRANGE();
                        if (ParamErr.Success == settings.GetParameterData(nid, range) && ParamErr.Success == range.GetDevRange(ref value))
                        {
                            ranges.Add(value);
                        }
                    }
                    AddPoints(data, ranges, false);
                    break;
                case PLC_CPU_BLOCKNO.PARAM_SM_DEFINEDLOCAL_SIZE:
                    AddPoints(data, RangeList(settings, NID.SafetyLocalDev_RangeList), true);
                    break;
                default:
                    return false;
            }
            AddBlock(ucBlockArray, wBlockNo, data);
            return true;
        }

        /// <summary>The open project's CPU parameter file: the header, then the CPU parameter blocks
        /// made here; false with no device settings.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPLCData_CPU(ulong ElementID, ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray)
        {
            return AddFile(ucBlockArray, stCpuInfo, GetPLCData_CPU, PLC_CPU_BLOCKNO.PARAM_INTERNAL_COIL_RANGE,
                           PLC_CPU_BLOCKNO.PARAM_DATA_TABLE_SIZE, PLC_CPU_BLOCKNO.PARAM_REAL_TABLE_SIZE, PLC_CPU_BLOCKNO.PARAM_DEFINEDLOCAL_SIZE);
        }

        /// <summary>The open project's safety CPU parameter file, as GetPLCData_CPU.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPLCData_SafetyCPU(ulong ElementID, ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray)
        {
            return AddFile(ucBlockArray, stCpuInfo, GetPLCData_SafetyCPU, PLC_CPU_BLOCKNO.PARAM_SM_INTERNAL_COIL_RANGE, PLC_CPU_BLOCKNO.PARAM_SM_DEFINEDLOCAL_SIZE);
        }

        /// <summary>The open project's system parameter file: the header alone (no system parameter
        /// block is made here); false with no project open.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPLCData_System(ulong ElementID, ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray)
        {
            return AddFile(ucBlockArray, stCpuInfo, null);
        }

        /// <summary>Strips a file's header: its length is at bytes 2-3 (little-endian).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TrimHeaderData(List<byte> lpbinaryList)
        {
            if (lpbinaryList.Count < 4 || lpbinaryList.Count < (lpbinaryList[2] | lpbinaryList[3] << 8))
            {
                return false;
            }
            lpbinaryList.RemoveRange(0, lpbinaryList[2] | lpbinaryList[3] << 8);
            return true;
        }

        /// <summary>Appends the CRC-32 (IEEE) of the data as its footer, little-endian; the CRC-64 and
        /// the mirrored form are not made here.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetProgramAttachInfoCrc(List<byte> ucBlockArray, bool isCRC32, bool bFileFooter, bool bMirror)
        {
            if (!isCRC32)
            {
                return false;
            }
            uint crc = 0xFFFFFFFF;
            foreach (byte b in ucBlockArray)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            ucBlockArray.AddRange(BitConverter.GetBytes(~crc));
            return true;
        }

        /// <summary>A file: its header (identification 0, length 8 at bytes 2-3, the end mark), then
        /// the blocks; false when no block is made, or for a block-less file with no project open.</summary>
        private static bool AddFile(List<byte> ucBlockArray, ST_PARAM_CPU_INFO stCpuInfo, Func<ST_PARAM_CPU_INFO, ushort, List<byte>, bool> getBlock, params PLC_CPU_BLOCKNO[] blocks)
        {
            List<byte> file = new List<byte> { 0, 0, 8, 0, 0xFF, 0xFF, 0xFF, 0xFF };
            bool made = getBlock == null && new EntityProvider().FindRoot("Project") != null;
            foreach (PLC_CPU_BLOCKNO block in blocks)
            {
                made |= getBlock(stCpuInfo, (ushort)block, file);
            }
            if (made)
            {
                ucBlockArray.AddRange(file);
            }
            return made;
        }

        /// <summary>The entry count (16-bit, then two reserved bytes) and an entry a range: device
        /// code and unit (16-bit each), points (32-bit) and, for local devices, the first device.</summary>
        private static void AddPoints(List<byte> data, List<ST_PARAM_DEVRANGE> ranges, bool withTop)
        {
            data.AddRange(BitConverter.GetBytes((ushort)ranges.Count));
            data.AddRange(new byte[2]);
            foreach (ST_PARAM_DEVRANGE range in ranges)
            {
                data.AddRange(BitConverter.GetBytes((ushort)range.dwDevCode));
                data.AddRange(BitConverter.GetBytes((ushort)(KPointUnit == range.dwDevRangePointUnit ? 1 : 0)));
                data.AddRange(BitConverter.GetBytes(range.dwDevRangePoint));
                if (withTop)
                {
                    data.AddRange(BitConverter.GetBytes(range.dwDevRangeTopDevNo));
                }
            }
        }

        private static void AddBlock(List<byte> ucBlockArray, ushort wBlockNo, List<byte> data)
        {
            ucBlockArray.AddRange(BitConverter.GetBytes((uint)(8 + data.Count)));
            ucBlockArray.AddRange(BitConverter.GetBytes(wBlockNo));
            ucBlockArray.AddRange(new byte[2]);
            ucBlockArray.AddRange(data);
        }

        private static List<ST_PARAM_DEVRANGE> RangeList(IParameterInfo settings, uint nid)
        {
            List<ST_PARAM_DEVRANGE> ranges = new List<ST_PARAM_DEVRANGE>();
            CGCParam_IntermediateParam_DevRangeList list = new CGCParam_IntermediateParam_DevRangeList();
            if (ParamErr.Success != settings.GetParameterData(nid, list))
            {
                return ranges;
            }
            uint count = 0;
            list.GetDevRangeListSize(ref count);
            for (uint i = 0; i < count; i++)
            {
                ST_PARAM_DEVRANGE range = new ST_PARAM_DEVRANGE();
                list.GetDevRangeAt(ref range, i);
                ranges.Add(range);
            }
            return ranges;
        }

        /// <summary>The parameter's value; 0 where it is not set.</summary>
        private static uint ReadUInteger(IParameterInfo settings, uint nid)
        {
            uint value = 0;
            CGCParam_IntermediateParam_UInteger number = new CGCParam_IntermediateParam_UInteger();
            if (ParamErr.Success != settings.GetParameterData(nid, number) || ParamErr.Success != number.GetUInteger(ref value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>The open project's device settings (null with no project open or none set).</summary>
        private static IParameterInfo DeviceSettings()
        {
            IElement project;
            using (EntityProvider provider = new EntityProvider())
            {
                project = provider.FindRoot("Project");
            }
            IElement[] elements = project == null ? null : project.FindDescendants(Types.ParameterInfo, true);
            if (elements == null)
            {
                return null;
            }
            foreach (IElement element in elements)
            {
                if (element is IParameterInfo && DeviceSettingsName == element.Name)
                {
                    return (IParameterInfo)element;
                }
            }
            return null;
        }
        #endregion

        #region not made here
        // The program and function block conversions, the safety unit's parameters, the header and
        // the memory dump settings: the PLC's file formats for them are not written.
        public bool GetBlockPasswordList(ulong ElementID, List<Tuple<string, List<byte>, byte>> vecPasswdInfo, string szRootName) { throw new NotSupportedException(); }
        public bool GetPLCData_Program(ulong ElementID, string FileName, List<byte> ucBinaryData, bool bMemCardFlg) { throw new NotSupportedException(); }
        public bool ConvertZoomStepToFileStep(ulong ullPouId, int iTargetSfcStepNo, int iActionObjectId, ref uint ulStartStep, ref uint ulEndStep) { throw new NotSupportedException(); }
        public bool GetMeasurementTargetStepNumber(ulong ullPouId, int iTargetSfcStepNo, ref uint ulStartStep, ref uint ulEndStep) { throw new NotSupportedException(); }
        public bool GetPLCData_FBFile(ulong ElementID, string FileName, List<byte> ucBinaryData, bool bMemCardFlg) { throw new NotSupportedException(); }
        public bool GetPLCData_SafetyUnit(ulong ElementID, ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray) { throw new NotSupportedException(); }
        public bool SetPLCData_MemoryDump(ulong ElementID, List<byte> ucBinaryData, List<string> programFileNames, List<string> fileRegisterNames) { throw new NotSupportedException(); }
        public bool SetPLCData_MemoryDump(ulong ElementID, List<byte> ucBinaryData) { throw new NotSupportedException(); }
        public bool SetPLCData_MemoryDumpForLocalDevice(ulong ElementID, string szProgramFileName, List<byte> ucBinaryData) { throw new NotSupportedException(); }
        public bool SetPLCData_MemoryDumpForFileRegister(ulong ElementID, string szFileRegisterName, List<byte> ucBinaryData) { throw new NotSupportedException(); }
        public bool GetHeaderData(List<byte> ucHeaderData, ulong elementID, ushort usFileIdentification) { throw new NotSupportedException(); }
        #endregion
    }
}
