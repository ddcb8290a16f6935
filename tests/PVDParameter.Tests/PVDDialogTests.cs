/*
 * Tests how PVD cell dialogs are opened. The dialog provider resolves the network address dialog
 * for PVD by plug-in and interface name and returns its proxy. That proxy receives the cell values
 * through SetDialogInfo and hands them back through GetDialogInfo. PVDDialogController.ShowDialog
 * is also called with a key that lacks the third part and must open nothing.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.PVD;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Xunit;

namespace PVDParameter.Tests
{
    // 286's PVDDialogController opens a cell's dialog from its key "plug-in_string ID_dialog":
    // the network address dialog (195) comes from its plug-in (276's proxy) and carries the
    // cell's address in and out.
    public class PVDDialogTests
    {
        [Fact]
        public void CellDialogKeyFindsTheNetAddressPlugin()
        {
            // The key packs 5 into the low 32 bits and 2 into the high 32 bits, giving 5 + 2 ×
            // 2^32 = 8589934597. These are the same 5 and 2 passed as the first two arguments of
            // SetDialogInfo.
            long key = 5L | (2L << 32);
            var bridge = new ParameterDialogBridge();
            using (var provider = new DialogProvider())
            using (IParameterDlgBase dlg = provider.ProvideDialogForPVD<IParameterDlgBase>("NetAddressDialog", "INetAddressDialog", "1"))
            {
                Assert.IsType<NetAddressDialogProxy>(dlg);
                // The address under the packed key is expected back unchanged; the entry under key
                // 1 comes along with it.
                Assert.True(dlg.SetDialogInfo(5, 2, new Dictionary<long, string> { { key, "192.168.3.1#2" }, { 1L, "1" } }, 1UL, ref bridge));
                var result = new Dictionary<long, string>();
                Assert.True(dlg.GetDialogInfo(ref result));
                Assert.Equal("192.168.3.1#2", result[key]);
            }
        }

        [Fact]
        public void KeyWithoutThreePartsOpensNothing()
        {
            var values = new Dictionary<long, string>();
            // "NetAddressDialog_INetAddressDialog" splits into only two parts on '_', so no dialog
            // is looked up and InternalError comes back.
            Assert.Equal(ReturnCode.InternalError, new PVDDialogController().ShowDialog(5, 2, "", "NetAddressDialog_INetAddressDialog", values, 1UL));
        }
    }
}
