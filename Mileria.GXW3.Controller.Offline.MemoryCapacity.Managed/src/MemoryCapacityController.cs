// The memory capacity calculation service (IMemoryCapacityController), which no part holds: the
// capacities of the open project's device settings and file register setting, read from its
// parameter elements as the memory capacity dialog (243) reads them. Sizes: a device range takes
// one word a point, a bit device (the device analyzer's codes below D's 0x20) one word per 16
// points; device and file register capacities in the parameters are in K words (1024 words).
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed
{
    public class MemoryCapacityController : IMemoryCapacityController
    {
        /// <summary>The parameter element of the device settings (as the dialog finds it).</summary>
        private const string DeviceSettingsName = "DeviceSettings";

        /// <summary>Device codes below this one (D) are bit devices.</summary>
        private const uint FirstWordDeviceCode = 0x20;

        private const int KWord = 1024;

        /// <summary>The bytes the devices of the range list take (the request mode names the list's
        /// standard or safety kind, which the list's node ID already tells).</summary>
        public void CalcDevDotAll(uint rangeListNid, uint reqMode, out int devDotSize)
        {
            devDotSize = RangeListWords(DeviceSettings(), rangeListNid) * 2;
        }

        /// <summary>Pattern 1 when the project mounts units (the device data file then holds a part
        /// per unit), with the count of mounted units; 0 and 0 otherwise.</summary>
        public void GetDeviceDataFileSize(out int pattern, out int reqUnitCount)
        {
            reqUnitCount = 0;
            foreach (IParameterInfo info in ParameterElements())
            {
                if (info.GetSystemMounting())
                {
                    reqUnitCount++;
                }
            }
            pattern = reqUnitCount > 0 ? 1 : 0;
        }

        /// <summary>The file register setting of the CPU parameter: its drive, whether a file
        /// register file is used, its size in words and its file name.</summary>
        public void GetFileRegisterSize(out int driveNo, out bool exist, out int size, out string name)
        {
            driveNo = 0;
            exist = false;
            size = 0;
            name = string.Empty;
            foreach (IParameterInfo info in ParameterElements())
            {
                uint uiSwitch;
                if (!ReadUInteger(info, NID.PCF_FregFile_Switch, out uiSwitch))
                {
                    continue;
                }
                exist = uiSwitch != FileRegisterSettingType.NotUse;
                uint value;
                if (ReadUInteger(info, NID.PCF_Freg, out value))
                {
                    driveNo = (int)value;
                }
                if (ReadUInteger(info, NID.PCF_FregFile_Capa, out value))
                {
                    size = (int)value * KWord;
                }
                CGCParam_IntermediateParam_Text text = new CGCParam_IntermediateParam_Text();
                string szName = string.Empty;
                if (ParamErr.Success == info.GetParameterData(NID.PCF_FregFile_Fname, text) && ParamErr.Success == text.GetText(ref szName))
                {
                    name = szName ?? string.Empty;
                }
                return;
            }
        }

        /// <summary>The words of the device area left for local devices: the device capacity less
        /// the words of the global device ranges (a safety project's safety devices have their own
        /// area, see CalcSafetyLocalDevCapacity).</summary>
        public void CalcLocalDevCapacity(out int capacity, bool safety)
        {
            capacity = AreaLeft(NID.PCDev_Device_Capa, NID.DevRangeList);
        }

        /// <summary>The words of the safety device area left for safety local devices: the safety
        /// device capacity less the words of the safety X and Y ranges.</summary>
        public void CalcSafetyLocalDevCapacity(out int capacity)
        {
            IParameterInfo settings = DeviceSettings();
            uint uiCapa;
            if (settings == null || !ReadUInteger(settings, NID.PCDev_SafetyDevice_Capa, out uiCapa))
            {
                capacity = 0;
                return;
            }
            int used = RangeWords(settings, NID.DevRangeSafetyX) + RangeWords(settings, NID.DevRangeSafetyY);
            capacity = System.Math.Max(0, (int)uiCapa * KWord - used);
        }

        private static int AreaLeft(uint capaNid, uint rangeListNid)
        {
            IParameterInfo settings = DeviceSettings();
            uint uiCapa;
            if (settings == null || !ReadUInteger(settings, capaNid, out uiCapa))
            {
                return 0;
            }
            return System.Math.Max(0, (int)uiCapa * KWord - RangeListWords(settings, rangeListNid));
        }

        private static int RangeListWords(IParameterInfo settings, uint rangeListNid)
        {
            CGCParam_IntermediateParam_DevRangeList list = new CGCParam_IntermediateParam_DevRangeList();
            if (settings == null || ParamErr.Success != settings.GetParameterData(rangeListNid, list))
            {
                return 0;
            }
            uint count = 0;
            list.GetDevRangeListSize(ref count);
            int words = 0;
            for (uint i = 0; i < count; i++)
            {
                ST_PARAM_DEVRANGE range = new ST_PARAM_DEVRANGE();
                list.GetDevRangeAt(ref range, i);
                words += Words(range);
            }
            return words;
        }

        private static int RangeWords(IParameterInfo settings, uint rangeNid)
        {
            CGCParam_IntermediateParam_DevRange data = new CGCParam_IntermediateParam_DevRange();
            ST_PARAM_DEVRANGE range = new ST_PARAM_DEVRANGE();
            if (ParamErr.Success != settings.GetParameterData(rangeNid, data) || ParamErr.Success != data.GetDevRange(ref range))
            {
                return 0;
            }
            return Words(range);
        }

        private static int Words(ST_PARAM_DEVRANGE range)
        {
            long points = (long)range.dwDevRangePoint * System.Math.Max(1u, range.dwDevRangePointUnit);
            return (int)(range.dwDevCode < FirstWordDeviceCode ? (points + 15) / 16 : points);
        }

        private static bool ReadUInteger(IParameterInfo info, uint nid, out uint value)
        {
            value = 0;
            CGCParam_IntermediateParam_UInteger number = new CGCParam_IntermediateParam_UInteger();
            return ParamErr.Success == info.GetParameterData(nid, number) && ParamErr.Success == number.GetUInteger(ref value);
        }

        private static IParameterInfo DeviceSettings()
        {
            foreach (IParameterInfo info in ParameterElements())
            {
                if (((IElement)info).Name == DeviceSettingsName)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>The open project's parameter elements (none with no project open).</summary>
        private static IEnumerable<IParameterInfo> ParameterElements()
        {
            IElement project;
            using (EntityProvider provider = new EntityProvider())
            {
                project = provider.FindRoot("Project");
            }
            IElement[] elements = project == null ? null : project.FindDescendants(Types.ParameterInfo, true);
            if (elements == null)
            {
                yield break;
            }
            foreach (IElement element in elements)
            {
                IParameterInfo info = element as IParameterInfo;
                if (info != null)
                {
                    yield return info;
                }
            }
        }
    }
}
