/*
 * Runs the device comment comparison end to end. The data type is either detected from the file or
 * set directly, CreateDiffManager builds the matching manager, and DoDiff fills DiffResultList
 * with one entry per reported device. The second test writes its own small input files to show how
 * a device with no comment is handled.
 */
using System;
using System.IO;
using System.Linq;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.DevCmnt;
using Xunit;

namespace Taldero.Tests
{
    public class DevCmntDiffTests
    {
        private static string Example(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "examples", name);
        }

        [Fact]
        public void DeviceCommentDiffReportsChangedAddedAndRemovedDevices()
        {
            // DetectDataType reads the source file itself, so this also checks that the device
            // comment format is detected.
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = Example("devcmnt_src.xml"),
                DstFilePath = Example("devcmnt_dst.xml"),
                DataType = VerifyImageViewForm.DetectDataType(Example("devcmnt_src.xml")),
            };
            Assert.Equal(DataType.DevComment, info.DataType);

            var manager = (DevCmntDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            var results = manager.DiffResultList
                .Select(r => r.ItemName + "|" + r.SrcValue + "|" + r.DstValue + "|" + r.ResultType)
                .ToList();
            // Each result is flattened to name|source|destination|kind; a side with no comment
            // shows as an empty field, as for D100 and Y20.
            Assert.Contains("X1|Stop button|Emergency stop|UnMatch", results);
            Assert.Contains("D100|Speed setting||SourceOnly", results);
            Assert.Contains("Y20||Lamp|DestinationOnly", results);
            Assert.DoesNotContain(results, r => r.StartsWith("X0|") || r.StartsWith("M10|"));
            // DoSimpleDiff gives false for this manager even though DoDiff found differences.
            Assert.False(manager.DoSimpleDiff(info));
        }

        private static string WriteDevCmnt(string devices)
        {
            // Each call gets a new folder of its own, so the source and destination can share a
            // file name.
            string path = LadderDiffTests.TempPath("devcmnt.xml");
            // The text is written as UTF-16 (Encoding.Unicode) to match the encoding its XML
            // declaration names.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-16\"?>"
                + "<project xmlns=\"http://www.plcopen.org/xml/tc6_0201\"><addData>"
                + "<data name=\"http://www.gallerex.com/xml/projectDeviceCommentLists\" handleUnknown=\"discard\">"
                + "<deviceCommentLists><deviceCommentList name=\"COMMENT\">" + devices
                + "</deviceCommentList></deviceCommentLists></data></addData></project>", System.Text.Encoding.Unicode);
            return path;
        }

        private static string Device(string name, string comment)
        {
            // Builds one device with a single comment, number 1, whose text sits inside an XHTML
            // element.
            return "<device name=\"" + name + "\"><comment number=\"1\"><xhtml xmlns=\"http://www.w3.org/1999/xhtml\">"
                + comment + "</xhtml></comment></device>";
        }

        [Fact]
        public void DeviceWithoutCommentsInDestinationLeavesEqualDevicesUnreported()
        {
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = WriteDevCmnt(Device("X1", "Stop button") + Device("Y20", "Lamp")),
                DstFilePath = WriteDevCmnt("<device name=\"X0\"/>" + Device("X1", "Stop button") + Device("Y20", "Lamp")),
                DataType = DataType.DevComment,
            };

            var manager = (DevCmntDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            // X0 without comments is not reported as destination only, and the equal devices give
            // nothing, so the list is empty.
            Assert.Empty(manager.DiffResultList.Select(r => r.ItemName + "|" + r.ResultType));
        }
    }
}
