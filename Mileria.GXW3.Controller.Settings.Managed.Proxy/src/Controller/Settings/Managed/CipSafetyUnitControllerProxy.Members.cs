// Stand-in for the CIP safety unit controller's native side (the command tool dialog's calls): it
// keeps each unit's auto-refresh setting in memory; it lays no buffers out, so no range runs over.
namespace Mileria.GXW3.Controller.Settings.Managed
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool;

    public partial class CipSafetyUnitControllerProxy
    {
        private sealed class UnitSetting
        {
            internal string UserDevice = string.Empty;
            internal bool PerBuffer;
            internal readonly Dictionary<uint, string> BufferDevices = new Dictionary<uint, string>();
        }

        private readonly Dictionary<ulong, UnitSetting> m_units = new Dictionary<ulong, UnitSetting>();
        private ulong m_unitId;

        private UnitSetting Unit
        {
            get
            {
                UnitSetting unit;
                if (!m_units.TryGetValue(m_unitId, out unit))
                {
                    m_units[m_unitId] = unit = new UnitSetting();
                }
                return unit;
            }
        }

        public virtual void SetUnitId(ulong unitId)
        {
            m_unitId = unitId;
        }

        public virtual IntPtr GetWindowHandle()
        {
            return IntPtr.Zero;
        }

        public virtual bool UpdateAutoRefreshBuffers(string userDevice)
        {
            Unit.UserDevice = userDevice ?? string.Empty;
            return true;
        }

        public virtual void OnBufferDeviceChanged(uint bufferItemKind, ref string userDevice)
        {
            Unit.BufferDevices[bufferItemKind] = userDevice;
        }

        public virtual void EnblBuffPerDevCheckedChanged(bool perBuffer)
        {
            Unit.PerBuffer = perBuffer;
        }

        public virtual bool HasRangeErrors()
        {
            return true;
        }

        /// <summary>NO_DEVICE while the unit has neither a user device nor a device per buffer.</summary>
        public virtual void OnValidateAutoRefr(ref AUTO_REFRESH_CHECK_RESULT result, ref string deviceName)
        {
            UnitSetting unit = Unit;
            bool hasDevice = unit.PerBuffer ? unit.BufferDevices.Count > 0 : unit.UserDevice.Length > 0;
            result = hasDevice ? AUTO_REFRESH_CHECK_RESULT.VALIDATE_OK : AUTO_REFRESH_CHECK_RESULT.NO_DEVICE;
            deviceName = hasDevice ? string.Empty : unit.UserDevice;
        }

        /// <summary>True once a unit has been set up through this controller (its setting is held).</summary>
        public virtual bool IsCipSafetyUnitInProject()
        {
            return m_units.Count > 0;
        }

        public virtual bool CheckAutoRefConfigurableDev(string userDevice)
        {
            return !string.IsNullOrEmpty(userDevice);
        }
    }
}
