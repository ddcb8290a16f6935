using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;
using Mileria.GXW3.WorkWindow.Program.ST.Plugin;
using Xunit;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;

namespace STEditor.Tests
{
    public class STEditorTests
    {
        // The Window menu's ST window opens empty when no project with an ST body is open.
        [Fact]
        public void WindowStaysEmptyWithNoProjectOpen()
        {
            using (var window = new STEditorProxy())
            {
                Assert.False(window.Initialized);
                Assert.Empty(window.Controls);
                Assert.Null(window.Editor);
            }
        }

        // A generic argument type is monitored as the primitive type it is read as; a type that is
        // no generic one stays as it is.
        [Fact]
        public void GenericArgumentTypesAreMonitoredAsTheirPrimitive()
        {
            Assert.Equal(DataType.VarType_Bool, IntellisenseAnalyzer.ConvertDataTypeAnyToPrimitive(DataType.VarType_Any_Bool));
            Assert.Equal(DataType.VarType_Lreal, IntellisenseAnalyzer.ConvertDataTypeAnyToPrimitive(DataType.VarType_Anyreal_64));
            Assert.Equal(DataType.VarType_Time, IntellisenseAnalyzer.ConvertDataTypeAnyToPrimitive(DataType.VarType_Time));
        }

        // A BYTE variable's read (a word here) gives its value from the one byte it holds.
        [Fact]
        public void ByteVariableIsMonitoredFromItsOneByte()
        {
            var monitor = new VariableMonitor(null) { DataType = DataType.BYTE };
            monitor.SetValueBinary(new byte[] { 0x12, 0x34 });
            Assert.Equal((byte)0x12, monitor.Value);
        }
    }
}
