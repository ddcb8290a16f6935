// The members of DevBuffMonitor (the device/buffer memory monitor window's pass) whose bodies were
// native code and that its window (031) calls: the pane settings are kept on the element under the
// name their Get/Set pair shares; the values last read from the controller stay in the pass.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    partial class DevBuffMonitor
    {
        private DeviceSet m_topDevice;
        private List<uint>[] m_values = new List<uint>[3];
        private Dictionary<DeviceSet, DeviceSet> m_tcSetting = new Dictionary<DeviceSet, DeviceSet>();
        private Dictionary<DeviceSet, uint> m_deviceValueMap = new Dictionary<DeviceSet, uint>();

        /// <summary>The window number the monitor controller keys this window's monitor by: the pass's element id.</summary>
        public virtual int GetWinNo()
        {
            return (int)Id;
        }

        /// <summary>The device the first pane shows first: the last one entered there, else none.</summary>
        public virtual string GetIntialDispDeviceName()
        {
            List<string> history = GetDeviceNameHistory(0);
            return history.Count > 0 ? history[0] : string.Empty;
        }

        public virtual void SetDeviceNameHistory(int paneNo, List<string> deviceNameHistory)
        {
            SetValue("DeviceNameHistory|" + paneNo, deviceNameHistory == null ? null : new List<string>(deviceNameHistory));
        }

        public virtual List<string> GetDeviceNameHistory(int paneNo)
        {
            return new List<string>(GetValue("DeviceNameHistory|" + paneNo, new List<string>()));
        }

        public virtual void SetUnitIOHistory(int paneNo, List<string> unitIOHistory)
        {
            SetValue("UnitIOHistory|" + paneNo, unitIOHistory == null ? null : new List<string>(unitIOHistory));
        }

        public virtual List<string> GetUnitIOHistory(int paneNo)
        {
            return new List<string>(GetValue("UnitIOHistory|" + paneNo, new List<string>()));
        }

        public virtual void SetAddressHistory(int paneNo, List<string> addressHistory)
        {
            SetValue("AddressHistory|" + paneNo, addressHistory == null ? null : new List<string>(addressHistory));
        }

        public virtual List<string> GetAddressHistory(int paneNo)
        {
            return new List<string>(GetValue("AddressHistory|" + paneNo, new List<string>()));
        }

        public virtual void SetDeviceCommentName(int paneNo, string deviceCommentName)
        {
            SetValue("DeviceCommentName|" + paneNo, deviceCommentName);
        }

        public virtual string GetDeviceCommentName(int paneNo)
        {
            return GetValue("DeviceCommentName|" + paneNo, "");
        }

        public virtual void SetDisplayType(int paneNo, DisplayTypeData displayType)
        {
            SetValue("DisplayType|" + paneNo, displayType);
        }

        public virtual DisplayTypeData GetDisplayType(int paneNo)
        {
            return GetValue("DisplayType|" + paneNo, default(DisplayTypeData));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetZoomScale(ushort usZoomScale)
        {
            return SetValue("ZoomScale", usZoomScale);
        }

        public virtual ushort GetZoomScale()
        {
            return GetValue("ZoomScale", default(ushort));
        }

        /// <summary>
        /// Keeps the values last read from the controller, one word a device from the top device on
        /// (for a timer/counter: its contact, coil and current value lists).
        /// </summary>
        public virtual void RegistrationValue(DeviceSet topDevice, [MarshalAs(UnmanagedType.U1)] bool isTCDevice, List<uint> values, List<uint> valuesTCC, List<uint> valuesTCN)
        {
            m_topDevice = topDevice;
            m_values[0] = values == null ? null : new List<uint>(values);
            m_values[1] = isTCDevice && valuesTCC != null ? new List<uint>(valuesTCC) : null;
            m_values[2] = isTCDevice && valuesTCN != null ? new List<uint>(valuesTCN) : null;
        }

        /// <summary>The device's words from the values last registered; none when it lies outside them.</summary>
        public virtual void GetValue(DeviceMemoryData memoryData)
        {
            FillWords(memoryData, m_values[0]);
        }

        /// <summary>A timer/counter's contact (0), coil (1) or current value (2) from the values last registered.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetValue_TCDevice(DeviceMemoryData memoryData, int iTCDeviceKind)
        {
            if (iTCDeviceKind < 0 || iTCDeviceKind >= m_values.Length)
            {
                return false;
            }
            return FillWords(memoryData, m_values[iTCDeviceKind]);
        }

        /// <summary>The set value (a constant or the device holding it) registered for the timer/counter.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetValue_TCSetting(DeviceMemoryData memoryData, ref DeviceSet settingDevice)
        {
            DeviceSet setting;
            if (memoryData == null || memoryData.Device == null || !m_tcSetting.TryGetValue(memoryData.Device, out setting) || setting == null)
            {
                return false;
            }
            settingDevice = setting;
            return true;
        }

        /// <summary>A set value with no device code is a constant; any other names the device that holds it.</summary>
        public virtual int GetTCSettingDevKind(byte devCode)
        {
            return devCode == 0 ? TCSettingKind.Const : TCSettingKind.Variable;
        }

        public virtual void RegistrationTVSetting(Dictionary<DeviceSet, DeviceSet> setting)
        {
            m_tcSetting = new Dictionary<DeviceSet, DeviceSet>(setting);
        }

        public virtual void SetDeviceValueMap(Dictionary<DeviceSet, uint> deviceValueMap)
        {
            m_deviceValueMap = new Dictionary<DeviceSet, uint>(deviceValueMap);
        }

        public virtual void GetDeviceValueMap(Dictionary<DeviceSet, uint> deviceValueMap)
        {
            foreach (KeyValuePair<DeviceSet, uint> pair in m_deviceValueMap)
            {
                deviceValueMap[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Copies MemSize words (one when it is 0) from the list, starting at the device's offset from
        /// the registered top device (a bit device's number counts bits: sixteen a word).
        /// </summary>
        private bool FillWords(DeviceMemoryData memoryData, List<uint> values)
        {
            if (values == null || m_topDevice == null || memoryData == null || memoryData.Device == null
                || !memoryData.Device.CodeSet.Equals(m_topDevice.CodeSet)
                || memoryData.Device.NoSet.DevNo < m_topDevice.NoSet.DevNo)
            {
                return false;
            }
            ulong offset = memoryData.Device.NoSet.DevNo - m_topDevice.NoSet.DevNo;
            if (m_topDevice.BitWidth == 1)
            {
                offset /= 16;
            }
            int count = (int)System.Math.Max(1u, memoryData.MemSize);
            if (offset + (ulong)count > (ulong)values.Count)
            {
                return false;
            }
            List<ushort> words = new List<ushort>(count);
            for (int i = 0; i < count; i++)
            {
                words.Add((ushort)values[(int)offset + i]);
            }
            memoryData.MemData = words;
            return true;
        }
    }
}
