using System.Linq;
using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;
using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml;
using Xunit;

namespace IlConverter.Tests
{
    public class XmlBlockTests
    {
        // A library block (224) as the M-Lib reader indexes it: its body names the MIL instruction
        // and the operand order, and FinalizeBlock puts that into the block's addData.
        [Fact]
        public void BlockBodyGivesMilNameAndOperandOrderInItsAddData()
        {
            var block = new XmlBlock { TypeName = "MOV_E" };
            Assert.True(block.AddVariable("s", VariableClass.VarInput, false));
            Assert.True(block.AddVariable("d", VariableClass.VarOutput, false));
            block.AddBody("MOVx#s2#d1");
            block.FinalizeBlock();

            var info = block.AddData.Data.SelectMany(d => d.DataBlock).OfType<XmlBodyInformation>().Single();
            Assert.Equal("MOV", info.MilName);
            Assert.Equal(new[] { 2, 1 }, info.OperandAssignmentList);
            Assert.False(block.IsExtensible);
            Assert.Equal(new[] { "s" }, block.InputVariables.Select(v => v.FormalParameter));
        }
    }
}
