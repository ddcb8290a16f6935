using System;
using System.IO;
using System.Linq;
using Mileria.Taldero;
using Mileria.Taldero.Utility;
using Mileria.Taldero.VerifyData;
using Mileria.Taldero.VerifyData.Label;
using Xunit;

namespace Taldero.Tests
{
    public class LabelDiffTests
    {
        [Fact]
        public void GlobalLabelDiffReportsChangedAssignmentAndAddedLabel()
        {
            string src = Path.Combine(AppContext.BaseDirectory, "examples", "label_src.xml");
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = src,
                DstFilePath = Path.Combine(AppContext.BaseDirectory, "examples", "label_dst.xml"),
                DataType = VerifyImageViewForm.DetectDataType(src),
            };
            Assert.Equal(DataType.LabelGlobal, info.DataType);

            var manager = (LabelDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            var results = manager.DiffResultList
                .Select(r => r.ItemName + "|" + r.DiffSub + "|" + r.SrcValue + "|" + r.DstValue + "|" + r.ResultType)
                .ToList();
            Assert.Contains(results, r => r.StartsWith("StartButton|ASSIGN|X0|X10|"));
            Assert.Contains(results, r => r.StartsWith("AlarmLamp|") && r.EndsWith("|DestinationOnly"));
            Assert.DoesNotContain(results, r => r.StartsWith("MotorSpeed|") || r.StartsWith("Counter|"));
        }
    }
}
