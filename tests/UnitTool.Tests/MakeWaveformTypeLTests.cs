/*
 * Writes small CSV files in the layout the waveform importer reads and imports them for a
 * one-channel unit. The result is exported and that export imported again, and the samples of the
 * two imports must match. A second test shows an out-of-range sample failing the whole import with
 * no channel or pattern added. Temporary files are removed in finally blocks, so a failing assert
 * doesn't leave them behind.
 */
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeL;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The waveform maker's CSV file (part 092): one channel of an L60DA4.</summary>
    public class MakeWaveformTypeLTests
    {
        private static MakeWaveformCommon.ProfileUnitInfo L60DA4OneChannel()
        {
            // The unit is given by its unit code as text and a channel count of 1; the range check
            // on sample values depends on this unit.
            MakeWaveformCommon.ProfileUnitInfo unit = new MakeWaveformCommon.ProfileUnitInfo();
            unit.unitInfo.szUnitCode = MakeWaveformCommon.WF_UNITCODE_L60DA4.ToString();
            unit.chNum = 1;
            return unit;
        }

        private static string WriteCsv(params string[] samples)
        {
            string path = Path.GetTempFileName();
            // mode, setting, start address, point count, output count, cycle constant, one skipped line, samples
            File.WriteAllText(path, "0\r\n0\r\n5000\r\n" + samples.Length + "\r\n1\r\n1\r\nDATA\r\n" + string.Join("\r\n", samples) + "\r\n");
            return path;
        }

        private static List<int> Samples(MakeWaveformCommon.WaveInfEx pattern)
        {
            List<int> ys = new List<int>();
            // Only the y values are collected for comparison; the points' x positions are not
            // checked.
            foreach (MakeWaveformCommon.WavePoint point in pattern.graphPoint.wavePointAry) { ys.Add(point.yPos); }
            return ys;
        }

        [Fact]
        public void Csv_ImportsThePatternAndExportReadsBackTheSame()
        {
            List<MakeWaveformCommon.WfChSetting> channels = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> patterns = new List<MakeWaveformCommon.WaveInfEx>();
            string path = WriteCsv("100", "-200", "20000");
            // GetTempFileName creates the file, so it is deleted straight away and the export
            // starts with no file at that path.
            string copy = Path.GetTempFileName();
            File.Delete(copy);
            try
            {
                Assert.Equal(MakeWaveformCommon.SUCCESS, new MakeWaveformCsvData().ImportFileToCSVData(path, ref channels, ref patterns, L60DA4OneChannel()));
                Assert.Single(channels);
                Assert.Equal(5000, channels[0].wfPtStartAddress);
                // The pattern has one point more than the file's three samples, since a leading 0
                // comes before 100, -200 and 20000.
                Assert.Equal(new List<int> { 0, 100, -200, 20000 }, Samples(patterns[0]));

                Assert.Equal(MakeWaveformCommon.SUCCESS, new MakeWaveformCsvData().ExportFileToCSVData(copy, false, channels, patterns));
                List<MakeWaveformCommon.WfChSetting> channels2 = new List<MakeWaveformCommon.WfChSetting>();
                List<MakeWaveformCommon.WaveInfEx> patterns2 = new List<MakeWaveformCommon.WaveInfEx>();
                Assert.Equal(MakeWaveformCommon.SUCCESS, new MakeWaveformCsvData().ImportFileToCSVData(copy, ref channels2, ref patterns2, L60DA4OneChannel()));
                // After the second import only the samples are compared; the round trip's channel
                // list is not checked.
                Assert.Equal(Samples(patterns[0]), Samples(patterns2[0]));
            }
            finally
            {
                File.Delete(path);
                File.Delete(copy);
            }
        }

        [Fact]
        public void Csv_SampleOutsideTheUnitsRangeIsRejectedAndListsStay()
        {
            List<MakeWaveformCommon.WfChSetting> channels = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> patterns = new List<MakeWaveformCommon.WaveInfEx>();
            // 20000 was accepted above, so 20001 is one past the limit for this unit.
            string path = WriteCsv("100", "20001");
            try
            {
                Assert.Equal(MakeWaveformCommon.WF_DATA_ERROR_DATA_CSV, new MakeWaveformCsvData().ImportFileToCSVData(path, ref channels, ref patterns, L60DA4OneChannel()));
                // Both lists stay empty, so a failed import adds nothing, not even the 100 read
                // before the bad sample.
                Assert.Empty(channels);
                Assert.Empty(patterns);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
