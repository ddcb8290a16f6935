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
            Assert.Contains("X1|Stop button|Emergency stop|UnMatch", results);
            Assert.Contains("D100|Speed setting||SourceOnly", results);
            Assert.Contains("Y20||Lamp|DestinationOnly", results);
            Assert.DoesNotContain(results, r => r.StartsWith("X0|") || r.StartsWith("M10|"));
            Assert.False(manager.DoSimpleDiff(info));
        }
    }
}
