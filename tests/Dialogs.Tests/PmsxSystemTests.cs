/*
 * Checks the ranges the system settings options keep per address type and device. The view, the
 * controller and the stored defaults reach the same slots through different enum names. A value
 * written under one name is read back under its alias, and Clone gives an independent copy that is
 * compared by value.
 */
using Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg.Managed;
using Xunit;

namespace Dialogs.Tests
{
    public class PmsxSystemTests
    {
        // 277: the ranges the system settings dialog stores per address type and device; the view,
        // the controller and the stored defaults name the same ranges differently.
        [Fact]
        public void OptionsKeepTheRangesPerAddressAndDevice()
        {
            var options = new PmsxProjectOptions();
            options.InitializeToDefaults();
            Assert.Equal(EDTVDeviceType.EDTVDevice_D, options.GetCurrentDeviceType(EDTVAddressType.eDTV_NI));
            Assert.Equal(EDTVDeviceType.EDTVDevice_M, options.GetCurrentDeviceType(EDTVAddressType.EDTVAddressType_BO));

            // Written under eDTV_NO and edt_W, these values are read back below under
            // TargetAddress.
            options.SetCurrentDeviceType(EDTVAddressType.eDTV_NO, EDTVDeviceType.edt_W);
            options.SetLowerRange(EDTVAddressType.eDTV_NO, EDTVDeviceType.edt_W, 0x100);
            options.SetUpperRange(EDTVAddressType.eDTV_NO, EDTVDeviceType.edt_W, 0x1FF);
            Assert.True(options.IsHex(EDTVAddressType.TargetAddress, EDTVDeviceType.LinkRegisterW));
            Assert.False(options.IsHex(EDTVAddressType.TargetAddress, EDTVDeviceType.edt_R));

            // Clone copies the stored values, so Equals holds until one side changes.
            PmsxProjectOptions copy = options.Clone();
            Assert.True(copy.Equals(options));
            Assert.Equal(0x1FF, copy.GetUpperRange(EDTVAddressType.TargetAddress, EDTVDeviceType.edt_W));

            copy.SetCurrentDeviceType(EDTVAddressType.eDTV_BI, EDTVDeviceType.edt_U);
            // Changing only the copy makes the two unequal, so they hold separate state.
            Assert.False(copy.Equals(options));
            // eDTV_BI and WriteRequestAddress reach the same slot, where the edt_U set on the copy
            // reads as EDTVDevice_DBit.
            Assert.Equal(EDTVDeviceType.EDTVDevice_DBit, copy.GetCurrentDeviceType(EDTVAddressType.WriteRequestAddress));
        }
    }
}
