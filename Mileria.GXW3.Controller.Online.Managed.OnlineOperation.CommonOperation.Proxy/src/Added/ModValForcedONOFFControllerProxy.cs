using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

// The forced ON/OFF controller the forced ON/OFF dialog (251) asks the service bus for: no class of
// the first commit implements IModValForcedONOFFController. Like the other proxies of this assembly
// it keeps its state in the native session (the simulated controller): the X/Y devices forced ON
// or OFF, at most 32, read back as the controller's registration list.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public class ModValForcedONOFFControllerProxy : IModValForcedONOFFController, IServiceProxy, IDisposable
    {
        /// <summary>Error: no native session, the device name is no X/Y device, the list is full, or the device is not registered.</summary>
        public const uint ErrSystem = 0xFFFFFFFF;
        public const uint ErrDeviceName = 0x0001;
        public const uint ErrListFull = 0x0002;
        public const uint ErrNotRegistered = 0x0003;
        /// <summary>The registrations the controller holds.</summary>
        public const int MaxRegistrations = 32;
        /// <summary>Status word of the registration list: 0 none registered, 1 some.</summary>
        const ushort StatusNone = 0, StatusRegistered = 1;
        static readonly Regex DeviceName = new Regex("^([XY])([0-9A-F]{1,4})$", RegexOptions.IgnoreCase);

        private readonly OperationInfoHolder m_lpcNative = new OperationInfoHolder();
        private string m_duplexTitle = string.Empty;

        public virtual void SetNativeService(IntPtr impl) { m_lpcNative.Assign(impl); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty() { return m_lpcNative.IsEmpty(); }
        public virtual Version InstanceVersion { get { return m_lpcNative.InstanceVersion; } }
        public virtual Version MinAppVersion { get { return m_lpcNative.MinAppVersion; } }
        public virtual Version MaxAppVersion { get { return m_lpcNative.MaxAppVersion; } }

        /// <summary>Runs call on the session; false with ErrSystem when none is attached.</summary>
        private bool Run(ref uint dwErrCode, Func<OnlineSession, uint> call)
        {
            OnlineSession s = m_lpcNative.Session;
            dwErrCode = s == null ? ErrSystem : call(s);
            return dwErrCode == 0;
        }

        /// <summary>The device name in upper case with its number as the controller counts it; null if it is no X/Y device.</summary>
        private static string Normalize(string name, out ushort number)
        {
            Match m = DeviceName.Match((name ?? string.Empty).Trim());
            number = m.Success ? Convert.ToUInt16(m.Groups[2].Value, 16) : (ushort)0;
            return m.Success && number <= 0x7FFF ? m.Groups[1].Value.ToUpperInvariant() + m.Groups[2].Value.ToUpperInvariant().TrimStart('0').PadLeft(1, '0') : null;
        }

        public virtual uint ShowErrorMessage(uint dwErrCode)
        {
            // The engine shows its message; the stand-in keeps the last code on the session.
            OnlineSession s = m_lpcNative.Session;
            if (s != null) s.SetMode("ForcedOnOffLastError", (int)dwErrCode);
            return dwErrCode;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DispWariningMsgExcuteForcedONOFF() { return !IsEmpty(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DispWariningMsgExcuteForcedONOFFForModifyValue() { return !IsEmpty(); }

        public virtual uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode)
        {
            OnlineSession s = m_lpcNative.Session;
            if (s == null) return ErrSystem;
            szCpuStr = s.CpuName;
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckCPUVersion(out bool bSupport, ref uint dwErrCode)
        {
            bSupport = Run(ref dwErrCode, s => 0);
            return bSupport;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckDeviceString(ref string szDeviceName, ref uint dwErrCode)
        {
            ushort number;
            string name = Normalize(szDeviceName, out number);
            if (!Run(ref dwErrCode, s => name == null ? ErrDeviceName : 0)) return false;
            szDeviceName = name;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckCanReleaseDevice(string szDeviceName, ref uint dwErrCode)
        {
            ushort number;
            string name = Normalize(szDeviceName, out number);
            return Run(ref dwErrCode, s => name == null ? ErrDeviceName : s.ForcedDevices.Exists(d => d.Key == name) ? 0 : ErrNotRegistered);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool RegistDevice(string szDeviceName, [MarshalAs(UnmanagedType.U1)] bool bRegistMode, ref uint dwErrCode)
        {
            ushort number;
            string name = Normalize(szDeviceName, out number);
            return Run(ref dwErrCode, s =>
            {
                if (name == null) return ErrDeviceName;
                int at = s.ForcedDevices.FindIndex(d => d.Key == name);
                if (at >= 0)
                {
                    s.ForcedDevices[at] = new System.Collections.Generic.KeyValuePair<string, bool>(name, bRegistMode);
                    return 0;
                }
                if (s.ForcedDevices.Count >= MaxRegistrations) return ErrListFull;
                s.ForcedDevices.Add(new System.Collections.Generic.KeyValuePair<string, bool>(name, bRegistMode));
                return 0;
            });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReleaseDevice(string szDeviceName, ref uint dwErrCode)
        {
            ushort number;
            string name = Normalize(szDeviceName, out number);
            return Run(ref dwErrCode, s => name == null ? ErrDeviceName : s.ForcedDevices.RemoveAll(d => d.Key == name) > 0 ? 0 : ErrNotRegistered);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReleaseAllDevice(ref uint dwErrCode)
        {
            return Run(ref dwErrCode, s => { s.ForcedDevices.Clear(); return 0; });
        }

        /// <summary>The registrations as the controller reports them: the X devices, then the Y devices, bit 15 set for ON.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ReadOutRegStatusList(out ushort usStatus, out ushort usDeviceXSize, out ushort usDeviceYSize, out ushort[] usaryDeviceNo, ref uint dwErrCode)
        {
            ushort status = StatusNone, x = 0, y = 0;
            ushort[] numbers = new ushort[MaxRegistrations];
            bool ok = Run(ref dwErrCode, s =>
            {
                int i = 0;
                foreach (string kind in new[] { "X", "Y" })
                {
                    foreach (var d in s.ForcedDevices.FindAll(f => f.Key.StartsWith(kind)))
                    {
                        numbers[i++] = (ushort)(Convert.ToUInt16(d.Key.Substring(1), 16) | (d.Value ? 0x8000 : 0));
                        if (kind == "X") x++; else y++;
                    }
                }
                status = i == 0 ? StatusNone : StatusRegistered;
                return 0;
            });
            usStatus = status;
            usDeviceXSize = x;
            usDeviceYSize = y;
            usaryDeviceNo = numbers;
            return ok;
        }

        public virtual IntPtr GetWindowHandle() { return IntPtr.Zero; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsForcedOnOffEnabledProject() { return !IsEmpty(); }

        public virtual void CloseModaless()
        {
            OnlineSession s = m_lpcNative.Session;
            if (s != null) s.OpenDialogs.Remove("ModValForcedONOFF");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckExecMode(ref uint dwErrCode) { return Run(ref dwErrCode, s => 0); }

        public virtual void ClearDuplexCpuTitel() { m_duplexTitle = string.Empty; }

        /// <summary>The title suffix naming the connected CPU of a redundant pair; a single CPU has none.</summary>
        public virtual void GetDuplexCpuTitel([MarshalAs(UnmanagedType.U1)] bool bCpuStatus, ref string szDialogTitle)
        {
            szDialogTitle = m_duplexTitle;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) m_lpcNative.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
