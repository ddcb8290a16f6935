using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    /// <summary>Hardware catalogue document the event history support items are read from.</summary>
    public enum HardwareInfoDocID : ulong
    {
        UNIT_HISTORY = 1,
    }

    /// <summary>
    /// Support items of the unit history document (27800 and 27801 are the numbers the dialog
    /// reads directly; 27621 the duplex check).
    /// </summary>
    public enum DUNIT_HISTORY_FUNCTION_ID : ulong
    {
        ERRORHISJUMP = 27802,
        EVENTPRFDISP = 27803,
        EVEN2PRFDISP = 27804,
    }

    public partial class EventHistoryModel
    {
        /// <summary>Kinds of diagnostic monitor window; the number is the stored info kind.</summary>
        internal enum Diag_Mon_Info_Kind
        {
            SELF_DIAG_MON = 0,
            SELF_DIAG_UNIT_MON_MENU = 1,
            SELF_DIAG_UNIT_MON_SYSTEM = 2,
        }

        /// <summary>The suite's install folder (the folder of the running program), ending in a separator.</summary>
        private string GetInstallPath()
        {
            return Application.StartupPath.TrimEnd('\\', '/') + "\\";
        }

        /// <summary>The profile file suffix of the current display language: "_" code page and extension.</summary>
        private bool GetCodePageString(ref string szCodePageStr)
        {
            int codePage = CultureInfo.CurrentUICulture.TextInfo.ANSICodePage;
            szCodePageStr = "_" + codePage.ToString(CultureInfo.InvariantCulture) + m_szKakutyousi;
            return true;
        }

        /// <summary>Jump string to the step of the program file the event names; empty when there is none.</summary>
        private string MakeJumpInfoForProg(stProfileJumpInfo stJumpInfo, UInt16 usEventStatus)
        {
            string szJump = "";
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot project = entityProvider.FindRoot("Project");
                if (null == project) return szJump;
                IElement[] programs = project.FindDescendants(ProjectTypes.ProgramFile);
                IElement program = (null == programs) ? null : programs.FirstOrDefault(p => string.Equals(p.Name, stJumpInfo.szFileName, StringComparison.OrdinalIgnoreCase));
                if (null == program) return szJump;
                string szErrType = "";
                GetJumpInfoErrorType(usEventStatus, ref szErrType);
                szJump = "ID=" + program.ElemId + "\tPI=Step=" + stJumpInfo.iStepNo + szErrType;
            }
            return szJump;
        }

        /// <summary>The diagnostic monitor states kept in the User root's system monitor element.</summary>
        private void GetDiagnosticMonitorInformation(ref DiagnosticMonitorInfoList stMonitorInfoList)
        {
            IOnlineOperationSystemMonitor monitor = FindSystemMonitorElement();
            if (null == monitor) return;
            DiagnosticMonitorInfoList stored;
            monitor.GetDiagnosticMonitorInformation(out stored);
            if (null != stored)
            {
                stMonitorInfoList = stored;
            }
        }

        private void SetDiagnosticMonitorInformation(ref DiagnosticMonitorInfoList stMonitorInfoList)
        {
            IOnlineOperationSystemMonitor monitor = FindSystemMonitorElement();
            if (null != monitor)
            {
                monitor.SetDiagnosticMonitorInformation(stMonitorInfoList);
            }
        }

        private static IOnlineOperationSystemMonitor FindSystemMonitorElement()
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot user = entityProvider.FindRoot("User");
                IElement[] found = (null == user) ? null : user.FindDescendants(Types.OnlineOperationSystemMonitor);
                return (null == found || 0 == found.Length) ? null : found[0] as IOnlineOperationSystemMonitor;
            }
        }
    }
}
