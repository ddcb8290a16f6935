using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// The hardware catalogue service: the controller models, their devices and limits, and the
    /// functions each supports. The models are those of the project's controller unless a method
    /// takes a model ID; the int results are 0 on success.
    /// </summary>
    public partial interface IHWInfoProvider : IService
    {
        /// <summary>The support value of a function (docId/funcId) for the project's model; 0 when not supported.</summary>
        int GetSupportInfo(ulong docId, ulong funcId);

        /// <summary>The ID of the project's model.</summary>
        int GetCpuID(out List<DbIdTable> table);

        /// <summary>The ID of the model named cpuType.</summary>
        int GetCpuID(string cpuType, int seriesId, int typeId, string cultureName, out List<DbIdTable> table);

        /// <summary>The record (capacities) of the model with the given ID.</summary>
        int GetCpuRecord(int cpuId, out List<DbCpuRecord> records);

        /// <summary>The classes of the model with the given ID; false for an unknown one.</summary>
        bool GetPcClass(int cpuId, string cultureName, ref PcClass pcClass);

        /// <summary>The device code of a device (such as "D100") that an intelligent unit parameter names; false when the project's model has no such device.</summary>
        bool GetInteilliDeviceCode(string labelName, string device, out byte devCode, out byte extCode);

        /// <summary>The devices of the project's model.</summary>
        List<DeviceRecord> GetDeviceRecord();

        /// <summary>The devices of the model with the given ID.</summary>
        List<DeviceRecord> GetDeviceRecord(int cpuId);

        /// <summary>The bit width of a device; 0 when the model has no such device.</summary>
        byte GetBitCount(byte devCode, byte extCode, uint extNo);

        bool IsBitMode(byte devCode, byte extCode);

        bool CanSetDeviceComment(byte devCode, byte extCode, uint extNo);

        uint GetFirstDeviceNo(byte devCode, byte extCode);

        int GetLabelMaxLength(out uint length);

        int GetCommentMaxLength(out uint length);

        /// <summary>The device's first number and number of points.</summary>
        int GetDeviceRange(byte devCode, byte extCode, out ulong startNo, out ulong count);

        /// <summary>The device's first number and number of points in the given model (the ladder editor, 089, names it by id).</summary>
        int GetDeviceRange(int cpuId, byte devCode, byte extCode, out ulong startNo, out ulong count);

        /// <summary>One of the DeviceEditableFlag values.</summary>
        int CanSetDeviceMemory(byte devCode, byte extCode, uint extNo);

        /// <summary>True when the device is monitorable in any of the given ways.</summary>
        bool IsMonitorableDevice(byte devCode, byte extCode, MonitorableFlag flags);

        /// <summary>The file register size (points) a project gets when it sets none.</summary>
        uint GetFileRegisterDefaultSize();

        // Functions of a model, by the project's PC type.
        bool IsStepVisible(int pcType);

        bool CanOpenDetailedListVerification(int pcType);

        bool IsSupportPlusCommandCPU(int pcType);

        bool IsDynamicArrayMonitoringSupported(int pcType);

        bool IsFbArrayAllowed(int pcType);

        bool CanSetParamMultiCpuSettings(int pcType);

        // Properties of a unit model, by its name.
        bool CanSetParamIORedundantGroupSetting(string unitName);

        bool IsExtUnitOfMultiSlotCpu(string unitName);

        bool IsChildMustMountNextToParentUnit_Parent(string unitName);

        bool IsChildMustMountNextToParentUnit_Child(string unitName);

        bool IsOnlySingleCpuSystem(string unitName);

        bool IsOnlySingleCpuSystemCPU(string unitName);

        bool IsHideOtherTypeRow(string unitName);

        bool IsCCLinkIEControl(string unitName);

        /// <summary>True when the unit is an L series positioning unit; its unit code in unitCode.</summary>
        bool RealizeLPosiUnit(string unitName, out ushort unitCode);

        /// <summary>True when the unit may be imported into a project of the CPU unit.</summary>
        bool IsSIL2UnitImportTargetCPU(string cpuUnitName, string unitName);

        // Properties of a unit model, by its code.
        ushort GetVendorCode(ushort unitCode);

        uint GetVendorUnitNameCode(ushort unitCode);

        ushort GetUnitTechnicalVersion(ushort unitCode);

        bool IsDiagnosticFunctionsInputUnit(ushort unitCode);

        bool IsDiagnosticFunctionsOutputUnit(ushort unitCode);

        bool IsNotSynchroOnlyMasterCpu(uint unitCode);

        bool IsChangeUnitReadMountingSystem(uint unitCode);

        /// <summary>The position of the unit's built-in function; 0 when it has none.</summary>
        uint GetBuiltInFunctionPosition(uint unitCode);

        bool IsEnableUnitLabel(string unitName);

        bool IsNoRedundantSetting(ushort cpuType, string unitName, string unitKind);

        /// <summary>The most units of each name one system may mount.</summary>
        Dictionary<string, int> GetListOfMountableCpuCount();

        /// <summary>The capacity (bytes) of a drive of the model of the PC type; false when it has no such drive.</summary>
        bool GetDriveCapacity(int pcType, int driveNo, out ulong capacity);

        /// <summary>The capacity (bytes) of an SD card type; false for an unknown type.</summary>
        bool GetSDCardCapacity(int cardType, out ulong capacity);

        /// <summary>The number of I/O points an I/O points code stands for.</summary>
        ulong ConvertIONumForDisp(ulong ioCode);

        /// <summary>The I/O points code of a number of points as the screens show it ("16" or "16 points").</summary>
        ulong ConvertIONumForSetting(string ioPoint);

        /// <summary>The profile series name of an intelligent unit series ID; empty for an unknown one.</summary>
        string ConverterSeriesIdToProfileSeriesNameForIntelliUnit(int seriesId);

        bool IsMustInterruptSetting(string profileSeries, ushort deviceCategory);

        bool IsSequentialInterruptSetting(string profileSeries, ushort deviceCategory);

        /// <summary>The PC flag of the model named cpuType; 0 for an unknown one.</summary>
        uint GetPCFlag(string cpuType, string cultureName);

        /// <summary>The built-in instructions of the project's model.</summary>
        int GetBuildinInstructionData(out List<stBuildinInstructionData> list);

        /// <summary>Turns an instruction name into its pulse-executed form (the auto-complete list's pulse row).</summary>
        int CreateInstructionNameWithPulse(ref string name);

        /// <summary>
        /// The ID of the built-in instruction of that name, kind (InstructionKind, NoType for any)
        /// and language (ProgramLanguageType); -1 when there is none.
        /// </summary>
        int CheckBuildinInstructionName(int instructionKind, int languageType, string name);

        int GetInstructionInformation(long cpuId, long instructionId, out stInstructionInfo info);

        /// <summary>The arguments of an instruction, with its EN/ENO arguments when withENENO is true.</summary>
        int GetInstructionArgList(long cpuId, long instructionId, bool withENENO, out List<DbInstructionArgList> list);

        /// <summary>The instructions of a model that a circuit of the mode (1 normal, 3 SFC action, 4 SFC transition, 6 safety) may use.</summary>
        int GetInstructionListWithCircuit(long cpuId, long mode, out List<DbInstructionListWithCircuit> list);

        /// <summary>The name of an instruction detail class.</summary>
        int GetDetailClassName(long cpuId, int detailClass, out string name);

        /// <summary>The arguments (with EN/ENO) of each built-in function block of the project's model.</summary>
        int GetBuildinFbArgList(out List<stBuildinFbArgData> list);

        /// <summary>The arguments (with EN/ENO) of each built-in function of the project's model.</summary>
        int GetBuildinFunArgList(out List<stBuildinFunArgData> list);

        /// <summary>True when op is a sequence instruction of the project's model taking argLength arguments.</summary>
        bool IsSequenceOperator(string op, int argLength);

        /// <summary>True when op is a built-in instruction of the project's model taking argLength arguments.</summary>
        bool IsExecutableOperator(string op, int argLength);

        /// <summary>The classes (VAR_INPUT, ...) a label of the label type may have, by class ID.</summary>
        int GetClassTypeList(Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE labelType, out Dictionary<int, string> classTypes);

        /// <summary>The simple data types by ID, and by ID whether each is one a user may choose.</summary>
        int GetSimpleDataTypeList(out Dictionary<ulong, string> dataTypes, out Dictionary<ulong, bool> isUser);

        /// <summary>The largest array size of a data type on the project's model.</summary>
        int GetArrayRange(int dataType, out ulong size);
    }
}
