/*
 * Writes a small ASCII EDS file to a uniquely named temp file, runs EDSFileParser over it, and
 * checks the parse state and the typed values of the Device section. One case checks that a hex
 * vendor code lands in a ushort and that the text and byte fields come through. The other checks
 * that an out-of-range vendor code makes Parse report something other than Normal. Each test
 * deletes its file in finally, even when an assertion fails.
 */
using System;
using System.IO;
using System.Text;
using Mileria.SOLNORIA.Parser.CIP;
using Xunit;

namespace SOLNORIA.Tests
{
    public class CipParserTests
    {
        /// <summary>
        /// Only VendCode varies between tests; it is pasted in as raw text, so the caller picks its
        /// notation (hex or decimal) and whether it fits.
        /// </summary>
        private static string WriteEds(string vendCode)
        {
            string text =
                "$ test device\r\n" +
                "[File]\r\n" +
                "  DescText = \"Test device\";\r\n" +
                "  CreateDate = 01-01-2020;\r\n" +
                "  CreateTime = 10:00:00;\r\n" +
                "  Revision = 1.2;\r\n" +
                "[Device]\r\n" +
                "  VendCode = " + vendCode + ";\r\n" +
                "  VendName = \"Vendor\";\r\n" +
                "  ProdType = 12;\r\n" +
                "  ProdTypeStr = \"Adapter\";\r\n" +
                "  ProdCode = 7;\r\n" +
                "  MajRev = 3;\r\n" +
                "  MinRev = 4;\r\n" +
                "  ProdName = \"IO Unit\";\r\n" +
                "  Catalog = \"IO-1\";\r\n";
            // The "N" format gives 32 hex digits without hyphens, so repeated runs get separate
            // paths.
            string path = Path.Combine(Path.GetTempPath(), "solnoria_" + Guid.NewGuid().ToString("N") + ".eds");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(text));
            return path;
        }

        [Fact]
        public void ParsesDeviceEntriesIntoTypedFields()
        {
            string path = WriteEds("0x1A2B");
            try
            {
                using (EDSFileParser parser = new EDSFileParser(path))
                {
                    Assert.Equal(ParseState.Normal, parser.Parse());
                    Assert.Equal((ushort)0x1A2B, parser.DeviceSection.VendCode.Field.Value);
                    Assert.Equal((byte)3, parser.DeviceSection.MajRev.Field.Value);
                    Assert.Equal("IO Unit", parser.DeviceSection.ProdName.Field.Value);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RejectsAVendorCodeBeyondUint()
        {
            // 70000 is above 65535, the largest value of the ushort that VendCode holds (see the
            // cast in the test above).
            string path = WriteEds("70000");
            try
            {
                using (EDSFileParser parser = new EDSFileParser(path))
                {
                    Assert.NotEqual(ParseState.Normal, parser.Parse());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
