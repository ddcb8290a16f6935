/*
 * Tests a CSV round trip of a translation table and the import's refusal codes. Table builds its
 * input from words: an input/output kind, a 4-20 mA range, zero padding up to the header size, and
 * then 12001 points. MakeWFPtDataForCSV turns these words into the table structure. The table is
 * exported, imported back and checked by point count and sample values. A missing file gives
 * FAILED_IMPORT_FILE. A readable file that names no known table gives INVALID_IMPORT_FILE and
 * leaves the point array null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The translation table (317) exports a table to CSV and imports it back; a file
    /// that cannot be read, or that names no known table, is refused with its own code.</summary>
    public class TranslationTableTypeLTests
    {
        /// <summary>Input table 0, range 4-20 mA: digital 0 to 12000, each point's value y = 12000 - x.</summary>
        private static TranslationTableCommon.TranslationTableInfEx Table()
        {
            List<short> words = new List<short> { TranslationTableCommon.TRANSLATION_TABLE_INOUT_IN, TranslationTableCommon.TRANSLATION_TABLE_INOUT_4_20 };
            // Zeros fill the header after its first two words, so the point values start exactly
            // at TRANSLATION_TABLE_HEADER_SIZE.
            words.AddRange(Enumerable.Repeat((short)0, TranslationTableCommon.TRANSLATION_TABLE_HEADER_SIZE - 2));
            // Range(0, 12001) gives x from 0 to 12000, and point x holds 12000 - x. Point 0 is
            // 12000 and point 5000 is 7000.
            words.AddRange(Enumerable.Range(0, 12001).Select(x => (short)(12000 - x)));
            TranslationTableCommon.TranslationTableInfEx table = new TranslationTableCommon.TranslationTableInfEx();
            Assert.Equal(TranslationTableCommon.SUCCESS, TranslationTableCommon.MakeWFPtDataForCSV(ref words, ref table));
            return table;
        }

        [Fact]
        public void ATableExportedToCsvImportsBackWithItsPoints()
        {
            // A random file name in the temp folder keeps parallel or repeated runs apart, and the
            // .csv extension is added explicitly.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            try
            {
                TranslationTableCsvData csv = new TranslationTableCsvData();
                Assert.Equal(TranslationTableCommon.SUCCESS, csv.ExportFileToCSVData(path, false, new List<TranslationTableCommon.TranslationTableInfEx> { Table() }, 1));

                TranslationTableCommon.TranslationTableInfEx read = new TranslationTableCommon.TranslationTableInfEx();
                Assert.Equal(TranslationTableCommon.SUCCESS, csv.ImportFileToCSVData(path, ref read));
                Assert.Equal(12001, read.translationTableInfo.translationTableDataSize);
                Assert.Equal(12000, read.graphPoint.wavePointAry[0].yPos);
                Assert.Equal(7000, read.graphPoint.wavePointAry[5000].yPos);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AMissingFileOrAnUnknownTableIsRefused()
        {
            TranslationTableCsvData csv = new TranslationTableCsvData();
            TranslationTableCommon.TranslationTableInfEx read = new TranslationTableCommon.TranslationTableInfEx();
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // The file does not exist yet at this point, which gives the failure code rather than
            // the invalid-file code.
            Assert.Equal(TranslationTableCommon.FAILED_IMPORT_FILE, csv.ImportFileToCSVData(path, ref read));
            try
            {
                File.WriteAllLines(path, new[] { "7", "0" });   // no input/output table 7
                Assert.Equal(TranslationTableCommon.INVALID_IMPORT_FILE, csv.ImportFileToCSVData(path, ref read));
                // After the refusal the point array of the target is still null.
                Assert.Null(read.graphPoint.wavePointAry);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
