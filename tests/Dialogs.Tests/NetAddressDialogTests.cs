using System.Collections.Generic;
using Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Utility.Managed.PVD;
using Xunit;

namespace Dialogs.Tests
{
    public class NetAddressDialogTests
    {
        // 195, as the parameter view drives it (IParameterDlgBase): the cell's address comes in
        // under the row/column key and goes back under the same key.
        [Fact]
        public void AddressGoesBackUnderTheCellKey()
        {
            long key = 5L | (2L << 32);
            var bridge = new ParameterDialogBridge();
            using (IParameterDlgBase dlg = new NetAddressDialog())
            {
                var info = new Dictionary<long, string> { { key, "192.168.3.1#2" }, { 1L, "1" } };
                Assert.True(dlg.SetDialogInfo(5, 2, info, 1UL, ref bridge));
                var result = new Dictionary<long, string> { { 7L, "old" } };
                Assert.True(dlg.GetDialogInfo(ref result));
                Assert.Equal(new Dictionary<long, string> { { key, "192.168.3.1#2" } }, result);
                Assert.False(dlg.DoModeless(System.IntPtr.Zero));
            }
        }
    }
}
