/*
 * Turns monitored entries and connection values into a RealTimeMonitorSettingInfo, serializes it
 * to UTF-16 XML in memory, and writes that XML gzip-compressed to the target file. Control runs
 * from the list-based WriteSettingFile to the object-based overload, which calls
 * WriteSettingToBuffers and then CompressZip. Failures are returned as WriteResult codes rather
 * than thrown, except for a null entry list passed to the first overload. WriteSettingToBuffers is
 * also public on its own and returns the uncompressed XML bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Serialization;

using Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info;

namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed
{
    public class RealTimeMonitorSettingWriter
    {
        /// <summary>
        /// No_Error is 0 and every failure code is non-zero, so callers can compare the result
        /// against No_Error.
        /// </summary>
        public enum WriteResult
        {
            // Success
            No_Error = 0,
            // Failed
            Unknown_Error = 1,
            DiskFull_Error = 2,
            ToLongPath_Error = 3,
            ContainsReservedName_Error = 4,
        }

        /// <summary>
        /// Create and Write Setting File
        /// </summary>
        public WriteResult WriteSettingFile(List<ST_REALTIMEMONITOR_INFO> listRealInfo, ST_RMT_CONNECT_INFO connectInfo, string szRealTimeMonitorFile, long lFileVersion)
        {
            RealTimeMonitorSettingInfo realTimeMonitorSettingInfo = new RealTimeMonitorSettingInfo();
            // listRealInfo must not be null, because this loop sits outside any try block. An
            // empty list produces a file with no Device elements.
            foreach (ST_REALTIMEMONITOR_INFO realInfo in listRealInfo)
            {
                Device device = new Device();
                // Only DataKind.Device sets DeviceName. Label and any other value, including the 0
                // left by ST_REALTIMEMONITOR_INFO.Clear, set LabelName, and the other name stays
                // empty.
                if (DataKind.Device == realInfo.DataKind)
                {
                    device.DeviceName = realInfo.DataName;
                }
                else
                {
                    device.LabelName = realInfo.DataName;
                }
                device.DeviceType = realInfo.DataType;

                realTimeMonitorSettingInfo.DeviceSetting.Devices.Add(device);
            }
            // Values are copied unchanged; a null string from an uncleared ST_RMT_CONNECT_INFO
            // makes XmlSerializer leave that element out.
            realTimeMonitorSettingInfo.ConnectSettingInfo.ConnectInfo = connectInfo.ConnectInfo;
            realTimeMonitorSettingInfo.ConnectSettingInfo.RetryCount = connectInfo.RetryCount;
            realTimeMonitorSettingInfo.ConnectSettingInfo.MultiCpuInfo = connectInfo.MultiCpuInfo;
            realTimeMonitorSettingInfo.ConnectSettingInfo.GXW3ProjectPath = connectInfo.GXW3ProjectPath;
            realTimeMonitorSettingInfo.FileVersion = lFileVersion;

            return WriteSettingFile(szRealTimeMonitorFile, realTimeMonitorSettingInfo);
        }

        /// <summary>
        /// Write Setting File
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <param name="realTimeMonitorSettingInfo">Real Time Monitor Setting Info</param>
        public WriteResult WriteSettingFile(string filePath, RealTimeMonitorSettingInfo realTimeMonitorSettingInfo)
        {
            // A null settings object returns Unknown_Error before any file is opened.
            if (realTimeMonitorSettingInfo == null)
            {
                return WriteResult.Unknown_Error;
            }
            try
            {
                byte[] buffers = null;
                WriteResult result = WriteSettingToBuffers(realTimeMonitorSettingInfo, out buffers);

                if (result == WriteResult.No_Error)
                {
                    // Copies the XML bytes into a fresh stream rewound to position 0, because
                    // CompressZip reads them through GetBuffer and Length.
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        memStream.Write(buffers, 0, buffers.Length);
                        memStream.Position = 0;

                        result = CompressZip(filePath, memStream);
                    }
                }
                return result;
            }
            catch (PathTooLongException)
            {
                return WriteResult.ToLongPath_Error;
            }
            catch (System.Exception)
            {
                return WriteResult.Unknown_Error;
            }
        }

        public WriteResult WriteSettingToBuffers(RealTimeMonitorSettingInfo realTimeMonitorSettingInfo, out byte[] buffers)
        {
            buffers = null;
            if (realTimeMonitorSettingInfo == null)
            {
                return WriteResult.Unknown_Error;
            }
            try
            {
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // xsi and xsd declarations to the root element.
                XmlSerializerNamespaces namepaces = new XmlSerializerNamespaces();
                XmlSerializer serializer = new XmlSerializer(typeof(RealTimeMonitorSettingInfo), new XmlRootAttribute("RealTimeMonitorSetting"));
                // The writer's encoding is resolved from Encoding.Unicode's code page, so the XML
                // is written as UTF-16.
                int psCodePage = Encoding.Unicode.CodePage;

                using (MemoryStream memStream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(memStream, Encoding.GetEncoding(psCodePage)))
                    {
                        namepaces.Add("", "");
                        serializer.Serialize(writer, realTimeMonitorSettingInfo, namepaces);

                        // GetBuffer returns the whole internal array, so Capacity is first cut to
                        // the stream length to leave an array that holds exactly the serialized
                        // bytes.
                        memStream.Capacity = (int)writer.BaseStream.Length;
                        buffers = memStream.GetBuffer();

                        // Returning inside the using blocks disposes the streams, but the array
                        // obtained from GetBuffer remains valid for the caller.
                        return WriteResult.No_Error;
                    }
                }
            }
            catch (System.Exception)
            {
                return WriteResult.Unknown_Error;
            }
        }

        private WriteResult CompressZip(string filePath, MemoryStream memStream)
        {
            try
            {
                // The internal array can be longer than the data, so only memStream.Length bytes
                // are passed to the compressor.
                byte[] byteArray = memStream.GetBuffer();

                // FileMode.Create replaces any existing file. The gzip stream is disposed before
                // the file stream, so its trailer is written before the file closes.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    using (GZipStream compressorStream = new GZipStream(fs, CompressionMode.Compress))
                    {
                        compressorStream.Write(byteArray, 0, (int)memStream.Length);
                    }
                }
            }
            catch (IOException)
            {
                // Any IOException from opening or writing the file maps to DiskFull_Error; other
                // exceptions map to Unknown_Error.
                return WriteResult.DiskFull_Error;
            }
            catch (System.Exception)
            {
                return WriteResult.Unknown_Error;
            }
            return WriteResult.No_Error;
        }

    }
}
