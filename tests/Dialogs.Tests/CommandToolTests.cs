using System.Reflection;
using Mileria.GXW3.Dialog.Settings.CommandTool.CommandDlg.Managed;
using Xunit;

namespace Dialogs.Tests
{
    // 020: a buffer row edited in the CIP safety dialog reaches the unit controller as one item
    // kind: buffer kind in bits 0-3, port in bits 4-5, input/output in bits 6-7; a row name that
    // is no class 1 buffer reaches it not at all.
    public class CommandToolTests
    {
        private static bool ItemKind(string bufferName, uint inOut, out uint kind)
        {
            object[] args = { bufferName, inOut, 0u };
            bool found = (bool)typeof(CommandToolDlgControl)
                .GetMethod("GetAutoRefreshBufferItemKind", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new CommandToolDlgControl(), args);
            kind = (uint)args[2];
            return found;
        }

        [Fact]
        public void BufferRowIsCodedAsKindPortAndDirection()
        {
            uint kind;
            Assert.True(ItemKind("Class1 Input(P2)", 1, out kind));
            Assert.Equal(0x51u, kind);
            Assert.True(ItemKind("Class1 Output(P1)", 0, out kind));
            Assert.Equal(0x02u, kind);
            Assert.True(ItemKind("Class1 Status(P2)", 3, out kind));
            Assert.Equal(0xD0u, kind);

            Assert.False(ItemKind("Class2 Input(P1)", 1, out kind));
            Assert.Equal(0u, kind);
        }
    }
}
