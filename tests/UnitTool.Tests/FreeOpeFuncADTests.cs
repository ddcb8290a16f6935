/*
 * Exercises the A/D free operation data manager in four ways: checking expressions and their error
 * codes, a round trip of an expression through the unit word image, rejecting expression files it
 * cannot read, and a device read through the configuration interface against the shared fake
 * controller. Data builds expression records whose inputs carry predictable values, so the packed
 * words can be found by value. The class joins the "UnitToolController" collection because the
 * tests set the static UnitToolController.Current, and xUnit does not run classes of one
 * collection in parallel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;
using Mng = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL.IntelliADFreeOpeFuncDataMng;

namespace UnitTool.Tests
{
    /// <summary>The A/D free operation function (074): its data manager checks an operation
    /// expression against the inputs set, and packs both expressions into the unit's word image
    /// that the device memory dialog writes and reads back.</summary>
    [Collection("UnitToolController")]
    public class FreeOpeFuncADTests
    {
        /// <summary>
        /// Input i gets the text value 10*(i+1) and decimal point i; for example, types (1, 2) give
        /// A = "10" with 0 decimals and B = "20" with 1 decimal.
        /// </summary>
        private static Mng.ST_FREE_OPE_TOTAL_DATA Data(string expression, params short[] inputTypes)
        {
            Mng.ST_FREE_OPE_TOTAL_DATA data = new Mng.ST_FREE_OPE_TOTAL_DATA { szExpression = expression };
            for (int i = 0; i < inputTypes.Length; i++)
            {
                data.aryOneValue[i] = new Mng.ST_FREE_OPE_ONE_VALUE { sInputType = inputTypes[i], szValue = (10 * (i + 1)).ToString(), sDecPoint = (short)i };
            }
            return data;
        }

        [Fact]
        public void ExpressionCheckAcceptsAWellFormedExpressionAndNamesEachFault()
        {
            using (Mng mng = new Mng())
            {
                // The check writes the normalised expression back through ref, with the spaces
                // trimmed and the letters in upper case; three input types cover A, B and C.
                Mng.ST_FREE_OPE_TOTAL_DATA data = Data(" (a+b)*c ", 1, 2, 1);
                Assert.Equal(Mng.SUCCESS, mng.ChackInputOpeExpression(ref data));
                Assert.Equal("(A+B)*C", data.szExpression);

                data = Data("(A+B", 1, 1);
                // An unmatched '(' is reported as the left/right mismatch.
                Assert.Equal(Mng.ADFOF_ERR_IE_DISCORD_LR, mng.ChackInputOpeExpression(ref data));
                data = Data("A+A", 1);
                // With only one input set, using A twice is the repeated-use fault.
                Assert.Equal(Mng.ADFOF_ERR_IE_REPEATED_USE, mng.ChackInputOpeExpression(ref data));
                data = Data("A+D", 1);                               // D has no input set
                Assert.Equal(Mng.ADFOF_ERR_IE_USE_VAL_DISCORD, mng.ChackInputOpeExpression(ref data));
                data = Data("A+X", 1);
                Assert.Equal(Mng.ADFOF_ERR_IE_ERR_CHARACTER, mng.ChackInputOpeExpression(ref data));
            }
        }

        [Fact]
        public void ExpressionsPackedIntoTheUnitImageReadBack()
        {
            List<ushort> words = new List<ushort>();
            using (Mng mng = new Mng())
            {
                Mng.ST_FREE_OPE_TOTAL_DATA data = Data("A+B", 1, 2);  // A a number, B an address
                data.sResDecPoint = 2;
                mng.SetExpressionData(1, data);
                Assert.Equal(Mng.SUCCESS, mng.ExportFreeOpeExpressionToDevMem(ref words));
            }
            Assert.Equal(Mng.ADFOF_RW_TOTAL_DATA_WORDSIZE, words.Count);
            Assert.Equal(10, words[10]);                                // A's constant
            Assert.Equal(20, words[2]);                                 // B's address

            // A fresh manager shows that the values read back come from the words and not from
            // state left by the export.
            using (Mng mng = new Mng())
            {
                Assert.Equal(Mng.SUCCESS, mng.ImportFreeOpeExpressionToDevMem(words));
                Mng.ST_FREE_OPE_TOTAL_DATA read = new Mng.ST_FREE_OPE_TOTAL_DATA();
                mng.GetExpressionData(1, ref read);
                Assert.Equal("A+B", read.szExpression);
                Assert.Equal(2, read.sResDecPoint);
                Assert.Equal(1, read.aryOneValue[0].sInputType);
                Assert.Equal("10", read.aryOneValue[0].szValue);
                Assert.Equal(2, read.aryOneValue[1].sInputType);
                Assert.Equal("20", read.aryOneValue[1].szValue);
                // B's decimal point of 1 is the one Data gave the second input.
                Assert.Equal(1, read.aryOneValue[1].sDecPoint);

                // The same list that has just imported cleanly now fails, so the import checks
                // this word's content.
                words[240] = 0xFFFF;                                    // input kinds no unit can hold
                Assert.Equal(Mng.ADFOF_ERR_OD_READ_ERR, mng.ImportFreeOpeExpressionToDevMem(words));
            }
        }

        [Fact]
        public void AnExpressionFileThatCannotBeReadFailsAndKeepsTheExpressions()
        {
            // A WinForms Timer ticks only while messages are pumped, and the modal box's own
            // message loop does that, so the box is closed from inside the blocked call.
            using (Mng mng = new Mng())
            using (Timer closer = new Timer { Interval = 100 })
            {
                // The reader's stack trace box is closed as it opens.
                closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close(); };
                closer.Start();
                // The expression is set before the failing imports so the final assertion can show
                // that they leave it unchanged.
                mng.SetExpressionData(1, Data("A+B", 1, 2));
                // The header line is followed by a non-numeric line here and by a numeric line
                // with nothing after it in the next call; both imports return false.
                Assert.False(mng.ImportFreeOpeExpressionToFile(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("FREE_OPERATION_DATA_FILE\nabc\n")))));
                Assert.False(mng.ImportFreeOpeExpressionToFile(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("FREE_OPERATION_DATA_FILE\n0001\n")))));
                Mng.ST_FREE_OPE_TOTAL_DATA read = new Mng.ST_FREE_OPE_TOTAL_DATA();
                mng.GetExpressionData(1, ref read);
                Assert.Equal("A+B", read.szExpression);
            }
        }

        [Fact]
        public void ADeviceReadFailsWhileTheClientCannotBeSetUpAndWorksOnceItCan()
        {
            UnitToolController controller = new UnitToolController { Connected = false };
            controller.Devices["D0"] = 7;
            UnitToolController.Current = controller;
            using (CGD2ConfigCabIf cab = new CGD2ConfigCabIf())
            {
                List<ushort> words = new List<ushort> { 0 };
                // A failed read returns a nonzero code and leaves the caller's word at 0 rather
                // than the device's 7.
                Assert.NotEqual(0u, cab.ReadPcOneDeviceData("D0", ref words));
                Assert.Equal(0, words[0]);

                controller.Connected = true;
                // The same interface object succeeds once the controller connects, without being
                // created again.
                Assert.Equal(0u, cab.ReadPcOneDeviceData("D0", ref words));
                Assert.Equal(7, words[0]);
            }
        }
    }
}
