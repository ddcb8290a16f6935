using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 292: the safety data check's tree puts a folder row before the first file of each group
    // (CPU part, project, FBs), names the CPU file for display and drops kinds it does not know.
    // The model reads through the safety mode change controller (161) and the PLC read controller
    // (the PLC data operation controllers' stand-in).
    public class SafetyDataCheckTests
    {
        [Fact]
        public void FilesAreGroupedUnderFolderRows()
        {
            SuiteRegistry.Ensure();
            ISafetyModeChangeController controller;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            var files = new List<ST_SAFETYCHK_MAINDATA_INFO>
            {
                new ST_SAFETYCHK_MAINDATA_INFO { szItemName = "CPU.SPR", iFileType = (int)SAVE_PROGRAM.SAVE_PROGRAM_CPU },
                new ST_SAFETYCHK_MAINDATA_INFO { szItemName = "MAIN", iFileType = (int)SAVE_PROGRAM.SAVE_PROGRAM_PROJECT },
                new ST_SAFETYCHK_MAINDATA_INFO { szItemName = "X", iFileType = 99 },
                new ST_SAFETYCHK_MAINDATA_INFO { szItemName = "SUB", iFileType = (int)SAVE_PROGRAM.SAVE_PROGRAM_PROJECT },
            };
            for (uint handle = 1; handle < 64; handle++)
            {
                OnlineSession session = OnlineOperationEngine.Get(handle);
                if (session != null) session.Records["SafetyMainData"] = files;
            }

            var model = new SafetyDataChkModel();
            Assert.Equal(ReturnType.Success, model.Initialize(new SafetyDataChkCtrl()));
            var rows = new List<ST_SAFETYCHK_MAINDATA_INFO>();
            uint error = 0;
            Assert.Equal(ReturnType.Success, model.GetMainDataInfo(ref rows, ref error));

            Assert.Equal(new[] { "STR_SAFETYDATACHK_0007", "STR_SAFETYDATACHK_0004", "STR_SAFETYDATACHK_0008", "MAIN", "SUB" },
                rows.ConvertAll(r => r.szItemName).ToArray());
            Assert.Equal(new[] { 0, 0, 1, 1, 1 }, rows.ConvertAll(r => r.iFolderType).ToArray());
        }
    }
}
