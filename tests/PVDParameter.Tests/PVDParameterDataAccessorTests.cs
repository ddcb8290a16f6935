/*
 * Tests PVDParameterDataAccessor over a real PVD framework created through a test subclass. An
 * edited value must come back as exactly one cell from a range read, and undoing it must leave the
 * range empty. The private mapping from grid-data results to ReturnCode is checked by reflection.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Xunit;

namespace PVDParameter.Tests
{
    // 286: the PVD work windows edit cells and read them back through PVDParameterDataAccessor,
    // which drives the PVD grid-data framework.
    public class PVDParameterDataAccessorTests
    {
        /// <summary>
        /// The subclass exists only to reach the protected CreatePVDFramework; no cell can be
        /// edited or read until it has succeeded.
        /// </summary>
        private class Accessor : PVDParameterDataAccessor
        {
            public ReturnCode Create() { return CreatePVDFramework(1, 0); }
        }

        /// <summary>
        /// Reads cells for the arguments 0, 0, 10, 3, a range that includes row 4, column 2; only
        /// cells holding values are returned, so an untouched range gives an empty list.
        /// </summary>
        private static List<ST_CELL_VALUE> Cells(PVDParameterDataAccessor accessor)
        {
            var cells = new List<ST_CELL_VALUE>();
            Assert.Equal(ReturnCode.Succeed, accessor.GetCellValueList(0, 0, 10, 3, cells));
            return cells;
        }

        [Fact]
        public void EditedValueReadsBackAndUndoTakesItBack()
        {
            using (var accessor = new Accessor())
            {
                Assert.Equal(ReturnCode.Succeed, accessor.Create());
                Assert.Equal(ReturnCode.Succeed, accessor.SetEditValue(4, 2, "150"));
                var cells = Cells(accessor);
                Assert.Single(cells);
                Assert.Equal(4, cells[0].iRowNo);
                Assert.Equal(2, cells[0].iColNo);
                Assert.Equal("150", cells[0].szValue);

                // The true argument selects undo; the same flag is passed to both the query and
                // the restore.
                Assert.True(accessor.CanRestoreEditOperation(true));
                Assert.Equal(ReturnCode.Succeed, accessor.RestoreEditOperation(true));
                Assert.Empty(Cells(accessor));
            }
        }

        [Fact]
        public void DataTypeErrorsAreVersionErrorsAndWarningsSucceed()
        {
            using (var accessor = new Accessor())
            {
                // A private instance method, so it is invoked on the accessor. The four asserts
                // pin the mapping: a data-type mismatch becomes VersionError, a no-data warning
                // counts as Succeed, an invalid length becomes InputCharLengthError, and missing
                // data becomes Fail.
                var convert = typeof(PVDParameterDataAccessor).GetMethod("_convertReturnCode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                System.Func<Mileria.GXW3.Controller.GridData.Managed.PVD.Result, ReturnCode> c = r => (ReturnCode)convert.Invoke(accessor, new object[] { r });
                Assert.Equal(ReturnCode.VersionError, c(Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataTypeIsDifferet));
                Assert.Equal(ReturnCode.Succeed, c(Mileria.GXW3.Controller.GridData.Managed.PVD.Result.Warning_DataIsNone));
                Assert.Equal(ReturnCode.InputCharLengthError, c(Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsInvalidLength));
                Assert.Equal(ReturnCode.Fail, c(Mileria.GXW3.Controller.GridData.Managed.PVD.Result.InputErrorDataIsNone));
            }
        }
    }
}
