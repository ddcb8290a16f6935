using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 246 over its memory operation controller: the dialog reads each memory's capacity from the
    // controller's drive for that memory, and a title change writes the SD card's title it then
    // shows; an operation the controller was not initialized for fails.
    public class MemoryOperationTests
    {
        [Fact]
        public void DialogShowsEachMemorysDriveAndTheChangedSdCardTitle()
        {
            SuiteRegistry.Ensure();
            IMemoryOperationController service;
            Assert.True(new ServiceProvider().ProvideService(out service));
            var controller = (MemoryOperationControllerProxy)service;
            controller.GetDrive(4).Capacity = 1000;          // data memory
            controller.GetDrive(4).Files["MAIN.PRG"] = 250;
            controller.GetDrive(2).Capacity = 4000;          // SD card

            var control = new MemoryOperationControl();
            Assert.True(control.SDMemoryTitleChange("LINE-A", System.IntPtr.Zero));
            Assert.True(control.GetNewStatus());

            StMemoryCapacity data = control.GetLocalMemoryData((int)MemoryOperationDlg.MemoryIndex.DataMemory);
            Assert.Equal(1000UL, data.MaxCapacity);
            Assert.Equal(250UL, data.UsedCapacity);
            Assert.Equal(4000UL, control.GetLocalMemoryData((int)MemoryOperationDlg.MemoryIndex.RootDirectory).MaxCapacity);
            Assert.Equal("LINE-A", control.GetLocalSDCardTitle());

            // A title written without SetTitleInitialize for that drive is refused.
            controller.SetTitleCancel();
            Assert.NotEqual(0, controller.SetTitleExcute(2, "LINE-B"));
            Assert.Equal("LINE-A", control.GetSDCardTitle());
        }
    }
}
