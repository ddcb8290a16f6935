/*
 * Tests the axis trace's file round trip, its refusal of bad files, the result grid's cell
 * styling, and opening a channel through TraceCabBase. WaveTrace builds a wave trace with a chosen
 * interval, a trigger stop condition, default revolution values on all four axes and a few samples
 * on axis 1. FileIO subclasses TraceFileIO to reach its save and load methods. Each file is saved
 * from one TraceData and loaded into a freshly initialized one, so any value read back came
 * through the file.
 */
using System.IO;
using System.Linq;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The axis trace (315) saves a waveform trace to a file and loads it back; a file of
    /// another size or with settings out of range is refused and leaves the trace as it was.</summary>
    [Collection("UnitToolController")]
    public class TraceAxisTypeLTests
    {
        /// <summary>
        /// Exposes SaveAxisFile and LoadAxisFile to the tests; as the assertions show, each returns
        /// 0 on success.
        /// </summary>
        private sealed class FileIO : TraceFileIO
        {
            public FileIO(TraceData data) : base(data) { }
            public uint Save(string path) => SaveAxisFile(path);
            public uint Load(string path) => LoadAxisFile(path);
        }

        private static TraceData WaveTrace(ushort interval)
        {
            TraceData data = new TraceData();
            Assert.Equal(0u, data.Initialize(TraceData.TRACEDATA_TYPE_WAVE));
            TraceStr.ST_INTELLITRACE_AXIS_HEADDATA head = data.GetAxisHeadData();
            head.stAxisHeader.wInterval = interval;
            head.stAxisHeader.wStopCond = TraceStr.ST_TRACESTOPCOND._ST_CLR.ST_TS_TRIGGER;
            // All four axes get the same default revolution values, so the interval is the only
            // setting that differs between the valid trace and the refused one.
            for (int i = 0; i < 4; i++)
            {
                head.stAxisData[i].wRevPls = TraceData.DEFAULT_REVPLS;
                head.stAxisData[i].wRevMove = TraceData.DEFAULT_REVMOVE;
            }
            head.stAxisData[1].wAxis = 2;
            head.stAxisData[1].dwEndPoint = 3;
            // Samples 1 and 2 stay 0 and sample 3 needs more than 32 bits, so the round trip
            // checks both the order of the samples and that all 64 bits are kept.
            head.stAxisData[1].n64TraceData[0] = -5;
            head.stAxisData[1].n64TraceData[3] = 1234567890123;
            data.SetAxisHeadData(head);
            return data;
        }

        [Fact]
        public void AWaveTraceSavedToAFileLoadsBackWithItsSamples()
        {
            string path = Path.GetTempFileName();
            try
            {
                TraceData saved = WaveTrace(10);
                // Validates the trace before saving, so a later load failure could only come from
                // the file.
                Assert.Equal(0u, saved.ValidAxisHeadData(saved.GetAxisHeadData()));
                Assert.Equal(0u, new FileIO(saved).Save(path));

                TraceData loaded = new TraceData();
                loaded.Initialize(TraceData.TRACEDATA_TYPE_WAVE);
                Assert.Equal(0u, new FileIO(loaded).Load(path));
                TraceStr.ST_INTELLITRACE_AXISDATA axis = loaded.GetAxisHeadData().stAxisData[1];
                Assert.Equal(2, axis.wAxis);
                Assert.Equal(new long[] { -5, 0, 0, 1234567890123 }, axis.n64TraceData.Take(4));
                Assert.Equal(10, loaded.GetAxisHeadData().stAxisHeader.wInterval);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFileOfAnotherSizeOrWithAnIntervalOutOfRangeIsRefused()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Saving accepts the interval 257, so the file is written and the refusal happens
                // on load.
                Assert.Equal(0u, new FileIO(WaveTrace(257)).Save(path));   // 1 to 256 only
                TraceData loaded = new TraceData();
                loaded.Initialize(TraceData.TRACEDATA_TYPE_WAVE);
                Assert.Equal(0x1000u, new FileIO(loaded).Load(path));
                // wAxis is still 0, which shows the refused load changed nothing; a successful
                // load would have set it to 2.
                Assert.Equal(0, loaded.GetAxisHeadData().stAxisData[1].wAxis);

                using (FileStream file = new FileStream(path, FileMode.Open))
                {
                    // Cut by one byte, the file now has another size, and the load into a valid
                    // trace must still return the refusal code.
                    file.SetLength(file.Length - 1);
                }
                Assert.Equal(0x1000u, new FileIO(WaveTrace(10)).Load(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        // The result grid colours and bolds cells that have no style of their own.
        [Fact]
        public void CellsWithoutAStyleOfTheirOwnTakeAForeColourAndBold()
        {
            // The cells of a new 2-by-2 grid start without a style of their own, which is the case
            // under test.
            TraceBaseGridn grid = new TraceBaseGridn();
            grid.Rows.Count = 2;
            grid.Cols.Count = 2;
            grid.SetCellsForeColor(1, 0, 1, 1, System.Drawing.Color.Red);
            grid.SetCellsFontBold(1, 0, 1, 1, true);
            Assert.Equal(System.Drawing.Color.Red, grid.GetCellRange(1, 1).Style.ForeColor);
            Assert.True(grid.GetCellRange(1, 1).Style.Font.Bold);
        }

        [Fact]
        public void AChannelOpenFailsWhileTheClientCannotBeSetUpAndWorksOnceItCan()
        {
            UnitToolController controller = new UnitToolController { Connected = false };
            UnitToolController.Current = controller;
            TraceCabBase cab = new TraceCabBase();
            // Initialize is given null for all four arguments; only the connection state changes
            // between the two Open calls, so that state alone decides their results.
            cab.Initialize(null, null, null, null);
            Assert.NotEqual(0u, cab.Open(0, 1, "TRACE.BIN", 0, "", 1, 0, -1, 0, 0, new byte[1], 0, 0));

            controller.Connected = true;
            Assert.Equal(0u, cab.Open(0, 1, "TRACE.BIN", 0, "", 1, 0, -1, 0, 0, new byte[1], 0, 0));
            // Ends the channel opened by the successful Open.
            cab.Terminate();
        }
    }
}
