// The parts of this mixed assembly the decompiler left out: RealTimeMonitor's two Execute
// overloads and its message box (native code in the shipped assembly), and the Module1 members
// its managed half calls. Execute turns the editors' watch entries into the real-time monitor's
// entries (a local label is named after its program or FB instance), writes them with the
// connection destination into the setting file (179's writer) and starts the real-time monitor
// tool on it through the native engine (stubs/Mileria.GXW3.Controller.RealTimeMonitor.Native).
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info;
using Mileria.GXW3.Controller.RealTimeMonitor.Native;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using GLA = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

internal static partial class Module1
{
    /// <summary>The element type the project's elements are searched under.</summary>
    internal static uint ProjectDocumentName
    {
        get { return GLA.Project; }
    }

    /// <summary>A wide string of the 32-bit runtime: inline below capacity 8, else at its pointer.</summary>
    internal static unsafe string ToManagedString(std.NativeString* str)
    {
        char* data = (8 > str->_Myres) ? (char*)str : (char*)(uint)(*(int*)str);
        return new string(data, 0, str->_Mysize);
    }
}

namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed
{
    public partial class RealTimeMonitor
    {
        /// <summary>The version of the setting file this controller writes.</summary>
        private const long SettingFileVersion = 1;

        /// <summary>
        /// Hands the editors' entries to the real-time monitor: devices under their name, labels
        /// under their name prefixed with the program or FB instance of a local label.
        /// </summary>
        public virtual void Execute(List<ST_AUTO_REGIST_INFO> listAutoRegist)
        {
            var listRealInfo = new List<ST_REALTIMEMONITOR_INFO>();
            foreach (ST_AUTO_REGIST_INFO entry in listAutoRegist)
            {
                ST_AUTO_REGIST_INFO registInfo = entry;
                var realInfo = new ST_REALTIMEMONITOR_INFO();
                realInfo.Clear();
                realInfo.DataType = _toDeviceType((WatchDataType)registInfo.iDispDataType);
                realInfo.DataName = registInfo.DataName;
                if (WatchDataKind.DEVICE == registInfo.DataKind)
                {
                    realInfo.DataKind = DataKind.Device;
                }
                else
                {
                    realInfo.DataKind = DataKind.Label;
                    string pouName = null;
                    if (!_getPouNameFromLocalLableID(ref registInfo, ref pouName))
                    {
                        pouName = null;
                        _getPouNameFromLvLID(registInfo.ElementID, ref pouName);
                    }
                    if (!string.IsNullOrEmpty(pouName))
                    {
                        realInfo.DataName = pouName + "." + registInfo.DataName;
                    }
                }
                listRealInfo.Add(realInfo);
            }
            Execute(listRealInfo);
        }

        /// <summary>
        /// Writes the entries and the connection destination into the setting file and starts the
        /// real-time monitor on it; shows the failure message when either fails.
        /// </summary>
        public virtual void Execute(List<ST_REALTIMEMONITOR_INFO> listRealInfo)
        {
            var connectInfo = new ST_RMT_CONNECT_INFO();
            connectInfo.Clear();
            connectInfo.ConnectInfo = RealTimeMonitorEngine.ConnectInfo;
            connectInfo.RetryCount = RealTimeMonitorEngine.RetryCount;
            connectInfo.MultiCpuInfo = RealTimeMonitorEngine.MultiCpuInfo;
            var project = new Entity.Managed.EntityProvider().FindFirstElement(global::Module1.ProjectDocumentName, "Project") as IProject;
            if (null != project)
            {
                connectInfo.GXW3ProjectPath = project.FilePathName;
            }

            string settingFile = RealTimeMonitorEngine.GetSettingFilePath();
            var result = new RealTimeMonitorSettingWriter().WriteSettingFile(listRealInfo, connectInfo, settingFile, SettingFileVersion);
            if (RealTimeMonitorSettingWriter.WriteResult.No_Error != result || !RealTimeMonitorEngine.Start(settingFile))
            {
                ShowFailMessage();
            }
        }

        private static DeviceType _toDeviceType(WatchDataType type)
        {
            switch (type)
            {
                case WatchDataType.VarType_Bool: return DeviceType.BoolType;
                case WatchDataType.VarType_Word: return DeviceType.WordType;
                case WatchDataType.VarType_Dword: return DeviceType.DWordType;
                case WatchDataType.VarType_Int: return DeviceType.IntType;
                case WatchDataType.VarType_Dint: return DeviceType.DIntType;
                case WatchDataType.VarType_Real: return DeviceType.FloatType;
                case WatchDataType.VarType_Lreal: return DeviceType.DoubleType;
                case WatchDataType.VarType_String: return DeviceType.StringType;
                case WatchDataType.VarType_WString: return DeviceType.WStringType;
                case WatchDataType.VarType_Time: return DeviceType.TimeType;
                default: return DeviceType.Empty;
            }
        }

        /// <summary>Shows a string table message with the suite's name; style is the MessageBox icon.</summary>
        private void ShowErrorMessage(int stringId, int style)
        {
            StringTable table = StringTable.CreateStringTable(this);
            MessageBox.Show(table.GetString((GXW3StringID)stringId),
                            table.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK, (MessageBoxIcon)style);
        }
    }
}
