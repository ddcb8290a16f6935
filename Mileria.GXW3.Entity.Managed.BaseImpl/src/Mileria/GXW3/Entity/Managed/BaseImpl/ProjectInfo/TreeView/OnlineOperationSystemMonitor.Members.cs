// The members of OnlineOperationSystemMonitor whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationSystemMonitor
    {
        /// <summary>
        /// The three outputs come from three separate names: the shared "CpuNo" key plus "#0", "#1"
        /// and "#2", which SetCpuNo writes in the same order. The slot number is read as an int,
        /// with 0 as GetValue's second argument, and the two strings with "".
        /// </summary>
        public virtual void GetCpuNo(out int iSlotNo, out string szUnitname, out string szIONo)
        {
            string key = "CpuNo";
            iSlotNo = GetValue(key + "#0", default(int));
            szUnitname = GetValue(key + "#1", "");
            szIONo = GetValue(key + "#2", "");
        }

        /// <summary>
        /// The whole DiagnosticMonitorInfoList is one stored value under a single name, and the
        /// getter passes the default of the list type as GetValue's second argument.
        /// </summary>
        public virtual void GetDiagnosticMonitorInformation(out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DiagnosticMonitorInfoList DiagnosticMonitorInfo)
        {
            string key = "DiagnosticMonitorInformation";
            DiagnosticMonitorInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DiagnosticMonitorInfoList));
        }

        public virtual void GetErrCodeDispFormat(out int iCardinalNum)
        {
            string key = "ErrCodeDispFormat";
            iCardinalNum = GetValue(key, default(int));
        }

        public virtual void GetSysMonStatus(out bool bStatus)
        {
            string key = "SysMonStatus";
            bStatus = GetValue(key, default(bool));
        }

        /// <summary>
        /// Example: MakeSysMonStatus(true) stores false under "SysMonStatus", so GetSysMonStatus
        /// then reports false.
        /// </summary>
        public virtual void MakeSysMonStatus(bool IsWillStop)
        {
            // The system monitor runs until it is told it will stop.
            SetSysMonStatus(!IsWillStop);
        }

        /// <summary>
        /// The suffixes must stay matched with GetCpuNo's: "#0" holds the slot number, "#1" the
        /// unit name and "#2" the I/O number. The slot number arrives as a boxed System.ValueType,
        /// while GetCpuNo reads it back as an int.
        /// </summary>
        public virtual void SetCpuNo(global::System.ValueType iSlotNo, string szUnitname, string szIONo)
        {
            string key = "CpuNo";
            bool ok0 = SetValue(key + "#0", iSlotNo);
            bool ok1 = SetValue(key + "#1", szUnitname);
            bool ok2 = SetValue(key + "#2", szIONo);
        }

        public virtual void SetDiagnosticMonitorInformation(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.DiagnosticMonitorInfoList DiagnosticMonitorInfo)
        {
            string key = "DiagnosticMonitorInformation";
            SetValue(key, DiagnosticMonitorInfo);
        }

        public virtual void SetErrCodeDispFormat(global::System.ValueType iCardinalNum)
        {
            string key = "ErrCodeDispFormat";
            SetValue(key, iCardinalNum);
        }

        public virtual void SetSysMonStatus(bool bStatus)
        {
            string key = "SysMonStatus";
            SetValue(key, bStatus);
        }
    }
}
