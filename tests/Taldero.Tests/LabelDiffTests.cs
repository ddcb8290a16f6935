/*
 * Compares global label exports. The data type is detected from the source file, the label diff
 * manager is created for it, and DoDiff lists each changed label with the changed attribute
 * (DiffSub), both values and a result kind. The second test builds two small label files on the
 * fly to show that a label without line-number add-on data is still compared.
 */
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

            // The cast throws if the factory returns a different manager type, so a wrong
            // detection also fails here.
            var manager = (LabelDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            var results = manager.DiffResultList
                .Select(r => r.ItemName + "|" + r.DiffSub + "|" + r.SrcValue + "|" + r.DstValue + "|" + r.ResultType)
                .ToList();
            // StartButton's address changed from X0 to X10 and is reported under the ASSIGN
            // sub-item; the result kind after it is not checked.
            Assert.Contains(results, r => r.StartsWith("StartButton|ASSIGN|X0|X10|"));
            // AlarmLamp exists only in the destination; its middle fields are not checked.
            Assert.Contains(results, r => r.StartsWith("AlarmLamp|") && r.EndsWith("|DestinationOnly"));
            // MotorSpeed and Counter must produce no entry at all.
            Assert.DoesNotContain(results, r => r.StartsWith("MotorSpeed|") || r.StartsWith("Counter|"));
        }

        private static string WriteLabels(string variables)
        {
            // Uses a new folder per call, so both files can be named label.xml.
            string path = LadderDiffTests.TempPath("label.xml");
            // UTF-16 content matches the encoding the XML declaration states.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-16\"?>"
                + "<project xmlns=\"http://www.plcopen.org/xml/tc6_0201\"><instances><configurations>"
                + "<configuration name=\"Config\"><globalVars name=\"Global\">" + variables
                + "</globalVars></configuration></configurations></instances></project>", System.Text.Encoding.Unicode);
            return path;
        }

        [Fact]
        public void GlobalLabelWithoutLineNumberIsCompared()
        {
            // StartButton carries no line-number add-on data.
            string variables = "<variable name=\"StartButton\" address=\"X0\"><type><BOOL/></type></variable>"
                + "<variable name=\"Counter\"><type><DINT/></type><addData><data name=\"http://www.gallerex.com/xml/variableLineNumber\" handleUnknown=\"discard\">"
                + "<variableLineNumber number=\"1\"/></data></addData></variable>";
            var info = new VerifyImageViewForm.VerifyInfo
            {
                SrcFilePath = WriteLabels(variables),
                DstFilePath = WriteLabels(variables.Replace("X0", "X10")),
                DataType = DataType.LabelGlobal,
            };

            var manager = (LabelDiffManager)VerifyImageViewForm.CreateDiffManager(info.DataType);
            Assert.Equal(ReturnCodes.Success, manager.DoDiff(ref info));

            var results = manager.DiffResultList.Select(r => r.ItemName + "|" + r.DiffSub + "|" + r.SrcValue + "|" + r.DstValue).ToList();
            // There is exactly one result: the label without line-number data is compared, and the
            // identical Counter gives nothing.
            Assert.Equal(new[] { "StartButton|ASSIGN|X0|X10" }, results);
        }
    }
}
