/*
 * Sends an arrange parameter's node ids into a native intermediate parameter and back into a new
 * managed one. The first argument of Transfer_IntermediateParam chooses the direction: false
 * copies managed to native, and true copies native to managed. Also checks that an unknown kind
 * creates nothing and that reading past the end of the node list fails.
 */
using Mileria.GXW3.Utility.Constant;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;
using NativeParam = Mileria.GXW3.Utility.Native.Parameter;

namespace Utility.Tests
{
    public class ParameterMarshallerTests
    {
        [Fact]
        public unsafe void ParameterTravelsToNativeAndBack()
        {
            var marshaller = new ParameterMarshaller();
            var arrange = (IGCParam_IntermediateParam_Arrange)marshaller.CreateIntermediateParam(enumIntermediateParamType.eIntermediateParamType_ArrangeStaInfo);
            arrange.AddNodeID(5);
            arrange.AddNodeID(8);

            // The native object is made for the same type as the managed one, and the finally
            // block destroys it even when an assertion fails.
            NativeParam.IGCParam_IntermediateParam* native = NativeParam.IntermediateParamNative.Create(arrange.GetIntermediateType(), null);
            try
            {
                Assert.True(marshaller.Transfer_IntermediateParam(false, native, arrange));
                // Node 9 is added only after the transfer, so the copy read back still has two
                // nodes, 5 and 8, and index 1 gives 8.
                arrange.AddNodeID(9);

                var back = (IGCParam_IntermediateParam_Arrange)marshaller.CreateIntermediateParam(arrange.GetIntermediateType());
                Assert.True(marshaller.Transfer_IntermediateParam(true, native, back));
                uint size = 0, node = 0;
                back.GetNodeIDListSize(ref size);
                Assert.Equal(2u, size);
                back.GetNodeIDAt(ref node, 1);
                Assert.Equal(8u, node);

                // Another kind of parameter is refused.
                Assert.False(marshaller.Transfer_IntermediateParam(true, native, new CGCParam_IntermediateParam_Bool()));
            }
            finally
            {
                NativeParam.IntermediateParamNative.Destroy(native);
            }
        }

        [Fact]
        public void UnknownKindCreatesNothing()
        {
            Assert.Null(new ParameterMarshaller().CreateIntermediateParam(9999));
        }

        [Fact]
        public void NodeIndexPastTheEndIsRefused()
        {
            var arrange = new CGCParam_IntermediateParam_Arrange();
            arrange.AddNodeID(3);
            uint node = 42;
            // With one node, index 1 is past the end, so the call returns 7 and resets the out
            // value from 42 to 0.
            Assert.Equal(7u, arrange.GetNodeIDAt(ref node, 1));
            Assert.Equal(0u, node);
        }
    }
}
