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
        public const uint ErrNotAuthenticated = 0x0004;
        private const string SafetyModeKey = "SafetyMode";
        private const int SafetyMode = 0, TestMode = 1;
        private IntPtr m_hWnd;

        public SafetyModeChangeControllerProxy()
        {
            m_lpcNative = new NativeSafetyModeChgService();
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

        /// <summary>The logon dialog is the engine's and is not in the build: no user logs on here, so a
        /// CPU that requires user authentication ("UserAuthentication" 1, "UserLoggedOn" 0) stays refused.</summary>
        public virtual uint ShowUserAuthLogonDlgToPLC(bool bSafety)
        {
            return Run(s => s.GetMode("UserAuthentication") != 0 && s.GetMode("UserLoggedOn") == 0 ? ErrNotAuthenticated : 0);
        }
    }
}

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
    // The safety data check's calls: the CPU's safety file records and histories are the session's
    // records "SafetyMainData", "SafetyDetailHistory" and "SafetyModeHistory" (empty lists when
    // none are kept), the connection route its record "ConnectType".
    public partial class SafetyModeChangeControllerProxy
    {
        private const int GetTypeTargetFile = 1;

        private static System.Collections.Generic.List<T> Records<T>(OnlineSession s, string name)
        {
            object kept;
            return s.Records.TryGetValue(name, out kept) && kept is System.Collections.Generic.List<T> list
                ? new System.Collections.Generic.List<T>(list) : new System.Collections.Generic.List<T>();
        }

        public virtual bool GetConnectType(ref string szConType)
        {
            OnlineSession s = m_lpcNative.Session;
            object route;
            if (s == null || !s.Records.TryGetValue("ConnectType", out route))
            {
                return false;
            }
            szConType = (string)route;
            return true;
        }

        public virtual bool GetSystemDate(ref string szDateTime)
        {
            szDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }

        public virtual uint GetMainDataInfo(ref System.Collections.Generic.List<ST_SAFETYCHK_MAINDATA_INFO> mainDataList)
        {
            var list = mainDataList;
            uint rc = Run(s => { list.AddRange(Records<ST_SAFETYCHK_MAINDATA_INFO>(s, "SafetyMainData")); return 0; });
            return rc;
        }

        public virtual uint GetDetailHistoryInfo(int getType, string szItem, int iMaxNum, ref System.Collections.Generic.List<ST_DETAILHISTORY_INFO> historyList)
        {
            var list = historyList;
            return Run(s =>
            {
                list.AddRange(Records<ST_DETAILHISTORY_INFO>(s, "SafetyDetailHistory").FindAll(h => getType != GetTypeTargetFile || h.szItemName == szItem)
                    .ConvertAll(h => new ST_DETAILHISTORY_INFO { szItemName = h.szItemName, stCPUHistoryList = Latest(h.stCPUHistoryList, iMaxNum), stPRJHistoryList = Latest(h.stPRJHistoryList, iMaxNum) }));
                return 0;
            });
        }

        public virtual uint GetSafetyModeHistoryInfo(int getType, string szItem, int iMaxNum, ref System.Collections.Generic.List<ST_SAFETYMODEHISTORY_INFO> historyList)
        {
            var list = historyList;
            return Run(s =>
            {
                list.AddRange(Records<ST_SAFETYMODEHISTORY_INFO>(s, "SafetyModeHistory").FindAll(h => getType != GetTypeTargetFile || h.szItemName == szItem)
                    .ConvertAll(h => new ST_SAFETYMODEHISTORY_INFO { szItemName = h.szItemName, stCPUHistoryList = Latest(h.stCPUHistoryList, iMaxNum), stPRJHistoryList = Latest(h.stPRJHistoryList, iMaxNum) }));
                return 0;
            });
        }

        /// <summary>The first iMaxNum entries (the latest first, as kept).</summary>
        private static System.Collections.Generic.List<T> Latest<T>(System.Collections.Generic.List<T> entries, int iMaxNum)
        {
            var all = entries ?? new System.Collections.Generic.List<T>();
            return all.GetRange(0, Math.Min(Math.Max(iMaxNum, 0), all.Count));
        }

        /// <summary>True unless the CPU's user authentication refuses the logged-on user.</summary>
        public virtual bool IsUserAuthority()
        {
            OnlineSession s = m_lpcNative.Session;
            return s != null && s.GetMode("UserAuthorityDenied") == 0;
        }
    }
}
