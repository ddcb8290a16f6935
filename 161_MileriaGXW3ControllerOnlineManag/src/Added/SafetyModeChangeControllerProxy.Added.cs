using System;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;

// The controller members of the proxy, which the decompiler left out: each works on the attached
// session (the simulated safety CPU). Its mode is kept under "SafetyMode": 0 safety (a CPU's
// state at power-on), 1 test. A proxy with no session answers with ErrSystem.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
    public partial class SafetyModeChangeControllerProxy
    {
        public const uint ErrSystem = 0xFFFFFFFF;
        private const string SafetyModeKey = "SafetyMode";
        private const int SafetyMode = 0, TestMode = 1;
        private IntPtr m_hWnd;

        public SafetyModeChangeControllerProxy()
        {
            m_lpcNative = new ad();
        }

        private uint Run(Func<OnlineSession, uint> call)
        {
            OnlineSession s = m_lpcNative.Session;
            return s == null ? ErrSystem : call(s);
        }

        public virtual uint NeoWhoAreYou(ref string szName, int lMode, ref uint uiResult)
        {
            string name = szName;
            uint rc = Run(s => { name = s.CpuName; return 0; });
            szName = name;
            return rc;
        }

        public virtual bool GetErrorMessage(uint uiErrorCode, out string strErrorMessage)
        {
            strErrorMessage = uiErrorCode == 0 ? null : string.Format("0x{0:X8}", uiErrorCode);
            return strErrorMessage != null;
        }

        public virtual void SetHWND(IntPtr hWnd)
        {
            m_hWnd = hWnd;
        }

        public virtual uint GetSafetyMode(out int iMode)
        {
            int mode = SafetyMode;
            uint rc = Run(s => { mode = s.GetMode(SafetyModeKey); return 0; });
            iMode = mode;
            return rc;
        }

        private uint Change(int mode, out bool bRet)
        {
            bool changed = false;
            uint rc = Run(s => { changed = s.GetMode(SafetyModeKey) != mode; s.SetMode(SafetyModeKey, mode); return 0; });
            bRet = changed;
            return rc;
        }

        public virtual uint TryToSafetyMode(uint uiUserAuthenticated, out bool bRet, int lTarget)
        {
            return Change(SafetyMode, out bRet);
        }

        public virtual uint TryToTestMode(uint uiUserAuthenticated, out bool bRet)
        {
            return Change(TestMode, out bRet);
        }

        /// <summary>The simulated CPU is a single one: never the redundant pair's way.</summary>
        public virtual uint TryToTestModeDuplexEither(uint uiUserAuthenticated, out bool bDuplex, out bool bRet, out bool bJumpToBr)
        {
            bDuplex = false;
            bJumpToBr = false;
            return TryToTestMode(uiUserAuthenticated, out bRet);
        }

        public virtual uint ShowUserAuthLogonDlgToPLC(bool bSafety)
        {
            return Run(s => 0);
        }
    }
}
