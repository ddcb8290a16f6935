/*
 * Checks the whole path from an editor's watch entries to the started real-time monitor tool. The
 * monitor comes from the service bus and reads its folder and connection destination from static
 * RealTimeMonitorEngine settings. It writes the entries into a gzip-compressed UTF-16 XML setting
 * file, and RealTimeMonitorEngine.Started records the file the tool was started on. Label entries
 * are resolved through their ElementID in the project entity tree.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Native;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace ControllersB.Tests
{
    public class RealTimeMonitorTests
    {
        // 180: the ladder and ST editors ask the bus for the real-time monitor and hand it their
        // entries; it writes them (a program's local label under the program's name) with the
        // connection destination into the setting file and starts the tool on it.
        [Fact]
        public void EditorEntriesGoIntoTheSettingFileTheToolStartsOn()
        {
            // A private folder for the setting file; it is deleted with its contents in the
            // finally block.
            string folder = Path.Combine(Path.GetTempPath(), "rtm_" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (var provider = new EntityProvider())
            {
                try
                {
                    // Reuses a Project root that already exists in the provider, or creates one.
                    IElement project = (IElement)(provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project"));
                    // A program named MAIN with a local label element under it; the label entry
                    // below points at that element.
                    IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", project);
                    IElement local = provider.CreateElement(ProjectTypes.LocalLabel, "MAIN_LOCAL", pou);
                    // These are static engine settings, so they stay set after this test and must
                    // be set before Execute.
                    RealTimeMonitorEngine.SettingFolder = folder;
                    RealTimeMonitorEngine.ConnectInfo = "127.0.0.1";

                    IRealTimeMonitor monitor;
                    Assert.True(new ServiceProvider().ProvideService(out monitor));
                    monitor.Execute(new List<ST_AUTO_REGIST_INFO>
                    {
                        new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.DEVICE, DataName = "D100", iDispDataType = (int)WatchDataType.VarType_Word },
                        new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.LABEL, DataName = "LAMP", ElementID = local.Id, iDispDataType = (int)WatchDataType.VarType_Bool },
                    });

                    // Started holds every path the tool was started on; the last one must be the
                    // file just written.
                    string file = RealTimeMonitorEngine.GetSettingFilePath();
                    Assert.Equal(file, RealTimeMonitorEngine.Started.Last());
                    string xml;
                    using (var gz = new GZipStream(File.OpenRead(file), CompressionMode.Decompress))
                    using (var reader = new StreamReader(gz, Encoding.Unicode))
                    {
                        xml = reader.ReadToEnd();
                    }
                    Assert.Contains("DeviceName=\"D100\" DeviceType=\"WordType\"", xml);
                    Assert.Contains("LabelName=\"MAIN.LAMP\"", xml);
                    // WatchDataType.VarType_Bool is written as BoolType, and VarType_Word as
                    // WordType.
                    Assert.Contains("DeviceType=\"BoolType\"", xml);
                    Assert.Contains("<ConnectInfo>127.0.0.1</ConnectInfo>", xml);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
