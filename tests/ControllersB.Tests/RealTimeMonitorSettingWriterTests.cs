/*
 * Checks that RealTimeMonitorSettingWriter writes a gzip-compressed UTF-16 XML setting file from
 * monitor entries and connection data. It also checks that bad input comes back as result codes.
 * Device entries are written under DeviceName and label entries under LabelName, next to the file
 * version and the connection destination.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info;
using Xunit;

namespace ControllersB.Tests
{
    public class RealTimeMonitorSettingWriterTests
    {
        [Fact]
        public void SettingFileIsGzippedXmlWithDevicesAndLabelsApart()
        {
            // A random file name keeps runs apart; the finally block deletes the file.
            string path = Path.Combine(Path.GetTempPath(), "rtm_" + Path.GetRandomFileName());
            var list = new List<ST_REALTIMEMONITOR_INFO>
            {
                new ST_REALTIMEMONITOR_INFO { DataName = "D100", DataKind = DataKind.Device, DataType = DeviceType.WordType },
                new ST_REALTIMEMONITOR_INFO { DataName = "Speed", DataKind = DataKind.Label, DataType = DeviceType.FloatType },
            };
            var connect = new ST_RMT_CONNECT_INFO { ConnectInfo = "127.0.0.1", RetryCount = 3, GXW3ProjectPath = "p.gx3" };
            try
            {
                // The last argument, 7, should come back as the FileVersion element.
                Assert.Equal(RealTimeMonitorSettingWriter.WriteResult.No_Error,
                    new RealTimeMonitorSettingWriter().WriteSettingFile(list, connect, path, 7));

                string xml;
                // The file is read back as the writer stores it: gzip around Unicode (UTF-16)
                // text.
                using (var gz = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
                using (var reader = new StreamReader(gz, Encoding.Unicode))
                {
                    xml = reader.ReadToEnd();
                }
                Assert.StartsWith("<?xml", xml);
                Assert.Contains("<FileVersion>7</FileVersion>", xml);
                // DataKind decides the attribute: a Device entry gives DeviceName and a Label
                // entry gives LabelName.
                Assert.Contains("DeviceName=\"D100\"", xml);
                Assert.Contains("LabelName=\"Speed\"", xml);
                Assert.Contains("<ConnectInfo>127.0.0.1</ConnectInfo>", xml);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MissingModelAndUnwritableFolderAreReportedNotThrown()
        {
            var writer = new RealTimeMonitorSettingWriter();
            // With a null setting model the writer returns Unknown_Error instead of throwing.
            Assert.Equal(RealTimeMonitorSettingWriter.WriteResult.Unknown_Error, writer.WriteSettingFile("x", null));

            // The random parent folder does not exist, so the file cannot be created; this failure
            // is reported as DiskFull_Error.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "none", "rtm.dat");
            Assert.Equal(RealTimeMonitorSettingWriter.WriteResult.DiskFull_Error,
                writer.WriteSettingFile(path, new RealTimeMonitorSettingInfo()));
        }
    }
}
