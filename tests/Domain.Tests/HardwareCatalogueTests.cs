using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Domain.Tests
{
    public class HardwareCatalogueTests
    {
        [Fact]
        public void ControllerModelIsLookedUpWithItsLimitsThroughTheServiceBus()
        {
            // As the import converters do: the model's ID by its name, then its devices' limits.
            IHWInfoProvider hwInfo;
            Assert.True(new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfo));
            Assert.IsType<HWInfoProviderProxy>(hwInfo);

            List<DbIdTable> ids;
            Assert.Equal(0, hwInfo.GetCpuID("FX5S", 0, 0, "en-US", out ids));
            List<DeviceRecord> devices = hwInfo.GetDeviceRecord(ids[0].iID);
            DeviceRecord d = devices.Find(r => r.ucCode == 0x20 && r.ucExtCode == 0);
            Assert.Equal(8000u, d.ulMaxPoints);
            Assert.Equal(16u, d.lBitWidth);

            List<DbCpuRecord> cpu;
            Assert.Equal(0, hwInfo.GetCpuRecord(ids[0].iID, out cpu));
            Assert.Equal(32, cpu[0].lProgramCapacity);

            // The project's model (the catalogue's first) answers the device and support queries.
            Assert.Equal(0, hwInfo.GetCpuID(out ids));
            Assert.NotEqual(2, ids[0].iID);
            Assert.True(hwInfo.IsBitMode(0x10, 0));
            Assert.Equal(16, hwInfo.GetBitCount(0x20, 0, 0));
            Assert.Equal((int)HWINFO_RETURN.HW_RET_TRUE, hwInfo.GetSupportInfo(1, 23300));
            Assert.Equal(0, hwInfo.GetSupportInfo(1, 1));

            // A model the catalogue lacks is a failed lookup with no ID, not an exception.
            Assert.NotEqual(0, hwInfo.GetCpuID("NOSUCHCPU", 0, 0, "en-US", out ids));
            Assert.Empty(ids);
        }
    
        [Fact]
        public void UnitAndModelFunctionsAnswerFromTheCatalogue()
        {
            // As the system parameter screens ask: unit properties by name or code, model
            // functions by PC type; a unit or PC type the catalogue lacks has none.
            IHWInfoProvider hwInfo;
            Assert.True(new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfo));
            Assert.True(hwInfo.IsCCLinkIEControl("rj71gf11"));
            Assert.False(hwInfo.IsCCLinkIEControl("RJ71EN71"));
            Assert.False(hwInfo.IsCCLinkIEControl(null));
            Assert.True(hwInfo.IsDiagnosticFunctionsInputUnit(0x4890));
            Assert.False(hwInfo.IsDiagnosticFunctionsOutputUnit(0x4890));
            Assert.Equal(1u, hwInfo.GetBuiltInFunctionPosition(0x4870));
            Assert.True(hwInfo.IsSIL2UnitImportTargetCPU("R08SFCPU", "R6SFM"));
            Assert.False(hwInfo.IsSIL2UnitImportTargetCPU("FX5S", "R6SFM"));
            Assert.True(hwInfo.IsFbArrayAllowed(0x4A21));
            Assert.False(hwInfo.CanSetParamMultiCpuSettings(0x4A21));
            Assert.False(hwInfo.IsStepVisible(0x7FFF));

            Assert.Equal(DeviceEditableFlag.ReadOnly, hwInfo.CanSetDeviceMemory(0x60, 0, 0));
            Assert.Equal(DeviceEditableFlag.Unavailable, hwInfo.CanSetDeviceMemory(0x27, 0, 0));
            Assert.False(hwInfo.IsMonitorableDevice(0x60, 0, MonitorableFlag.Device));
            Assert.True(hwInfo.IsMonitorableDevice(0x60, 0, MonitorableFlag.DEVICE_MONITORABLE_PRG));

            // The I/O assignment shows a points code as points and reads points text back.
            Assert.Equal(32ul, hwInfo.ConvertIONumForDisp(2));
            Assert.Equal(2ul, hwInfo.ConvertIONumForSetting("32 points"));
            Assert.Equal(0ul, hwInfo.ConvertIONumForSetting("points"));
        }
    
        [Fact]
        public void BuiltInInstructionIsFoundByNameAndLanguageWithItsArguments()
        {
            // As the ST and FBD converters do: the name's ID, then its information and arguments.
            IHWInfoProvider hwInfo;
            Assert.True(new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfo));
            List<DbIdTable> ids;
            hwInfo.GetCpuID(out ids);
            int id = hwInfo.CheckBuildinInstructionName(InstructionKind.NoType, ProgramLanguageType.ST, "add");
            Assert.Equal(1001, id);
            Assert.Equal(-1, hwInfo.CheckBuildinInstructionName(InstructionKind.NoType, ProgramLanguageType.ST, "MOV"));
            Assert.Equal(1003, hwInfo.CheckBuildinInstructionName(InstructionKind.MLib, ProgramLanguageType.FBD, "MOV"));
            Assert.Equal(-1, hwInfo.CheckBuildinInstructionName(InstructionKind.SLib, ProgramLanguageType.FBD, "MOV"));

            stInstructionInfo info;
            Assert.Equal(0, hwInfo.GetInstructionInformation(ids[0].iID, id, out info));
            Assert.Equal(1, info.lIsENENO);
            List<DbInstructionArgList> args;
            Assert.Equal(0, hwInfo.GetInstructionArgList(ids[0].iID, id, true, out args));
            Assert.Equal(4, args.Count);
            Assert.Equal(0, hwInfo.GetInstructionArgList(ids[0].iID, id, false, out args));
            Assert.Equal(new[] { 1, 2 }, args.ConvertAll(a => a.iArgNumber));

            // Sequence instructions are told by name and operand count (EN/ENO not counted).
            Assert.True(hwInfo.IsSequenceOperator("mov", 2));
            Assert.False(hwInfo.IsSequenceOperator("MOV", 1));
            Assert.False(hwInfo.IsSequenceOperator("ADD", 2));
            Assert.True(hwInfo.IsExecutableOperator("ADD", 2));

            // An instruction of another model is not found on this one.
            Assert.NotEqual(0, hwInfo.GetInstructionInformation(2, 1004, out info));
        }
    }
}
