/*
 * Answers hardware questions about CPU models, devices, units, series, instructions and data types
 * by looking them up in HWInfoCatalogue through the handle of one ServiceInstance, which
 * SetNativeService assigns and Dispose releases. Most device and instruction queries first fetch
 * the project's model through ProjectCpu, which throws on any nonzero result. Lookups by id, name
 * or PC type instead pass their code through CheckConnected, which throws only for system codes
 * and hands every other code back to the caller. A missing model, unit or device usually yields a
 * default such as 0, false, an empty list or an empty string, except where a method throws or
 * returns NotFound. TransferException turns result codes into system or application exceptions,
 * and LocalIsSystemError must agree with its system list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    using Mileria.GXW3.Standard;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.HardwareInfo.Native;

    /// <summary>
    /// Proxy for the hardware information service
    /// </summary>
    public class HWInfoProviderProxy : IHWInfoProvider, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Created with the proxy and readonly, so every member forwards to the same
        /// ServiceInstance for the proxy's whole life.
        /// </summary>
        private readonly ServiceInstance _native = new ServiceInstance();

        #region IServiceProxy members
        /// <summary>
        /// Instance version
        /// </summary>
        public virtual Version InstanceVersion
        {
            get { return _native.InstanceVersion; }
        }

        /// <summary>
        /// Application version lower bound
        /// </summary>
        public virtual Version MinAppVersion
        {
            get { return _native.MinAppVersion; }
        }

        /// <summary>
        /// Application version upper bound
        /// </summary>
        public virtual Version MaxAppVersion
        {
            get { return _native.MaxAppVersion; }
        }

    /// <summary>
    /// Adds an service to this proxy class
    /// </summary>
    /// <param name="impl">The native implementation</param>
    public virtual void SetNativeService(IntPtr impl)
    {
            // Every catalogue call in this class passes _native.Handle, so the service assigned
            // here is the one that all the lookups below reach.
            _native.Assign(impl);
        }

        /// <summary>
        /// Checkes if an service has been assigned to this instance
        /// </summary>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsEmpty()
    {
            return _native.IsEmpty();
        }

        #endregion

        #region IHWInfoProvider members

        public virtual int GetSupportInfo(ulong docId, ulong funcId)
        {
            // The answer comes from the project's model, so if the catalogue cannot give that
            // model, ProjectCpu throws before the question is asked.
            return ProjectCpu().GetSupportInfo(docId, funcId);
        }

        public virtual int GetCpuID(out List<DbIdTable> table)
        {
            CpuModel cpu;
            // This goes through CheckConnected rather than ProjectCpu, so an application code is
            // returned to the caller instead of thrown, and the table is built from whatever model
            // the lookup left, which is empty when there is none.
            int result = HWInfoCatalogue.GetProjectCpu(_native.Handle, out cpu);
            table = IdTable(cpu);
            return CheckConnected(result);
        }

        public virtual int GetCpuID(string cpuType, int seriesId, int typeId, string cultureName, out List<DbIdTable> table)
        {
            CpuModel cpu;
            // The model is looked up by cpuType, and the table gets one entry, the model's id and
            // name, when a model is found and no entries otherwise.
            int result = HWInfoCatalogue.FindCpu(_native.Handle, cpuType, out cpu);
            table = IdTable(cpu);
            return CheckConnected(result);
        }

        public virtual int GetCpuRecord(int cpuId, out List<DbCpuRecord> records)
        {
            CpuModel cpu;
            int result = HWInfoCatalogue.GetCpu(_native.Handle, cpuId, out cpu);
            records = new List<DbCpuRecord>();
            // A missing model gives an empty list rather than an error, and the returned code
            // still tells the caller why.
            if (cpu != null)
            {
                DbCpuRecord record;
                record.lProgramCapacity = cpu.ProgramCapacity;
                records.Add(record);
            }
            return CheckConnected(result);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetPcClass(int cpuId, string cultureName, ref PcClass pcClass)
        {
            CpuModel cpu;
            // Any nonzero code that is not a system code makes the method return false. No field
            // of pcClass is written before this check, so it is left exactly as the caller passed
            // it.
            if (CheckConnected(HWInfoCatalogue.GetCpu(_native.Handle, cpuId, out cpu)) != 0)
            {
                return false;
            }
            pcClass.ucPcSeries = cpu.PcSeries;
            // Each class flag is a membership test on the model's class names. For example, a
            // model listing "FX" and "Safe" sets FX and Safe to true and R, LH, MX and Process to
            // false.
            pcClass.R = cpu.PcClasses.Contains("R");
            pcClass.FX = cpu.PcClasses.Contains("FX");
            pcClass.LH = cpu.PcClasses.Contains("LH");
            pcClass.MX = cpu.PcClasses.Contains("MX");
            pcClass.Process = cpu.PcClasses.Contains("Process");
            pcClass.Safe = cpu.PcClasses.Contains("Safe");
            return true;
        }

        /// <summary>
        /// The device is named by its letters; the number after them is not looked at.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetInteilliDeviceCode(string labelName, string device, out byte devCode, out byte extCode)
        {
            devCode = 0;
            extCode = 0;
            // Only trailing decimal digits are stripped, so "D100" becomes "D", while "SW1F" stays
            // "SW1F" because F is not a digit. A null device becomes the empty name.
            string name = (device ?? string.Empty).TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
            // The name is matched in any case against the project's devices and the first match
            // wins. When nothing matches, devCode and extCode stay at the 0 they were set to
            // above.
            DeviceModel model = ProjectCpu().Devices.Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            if (model == null)
            {
                return false;
            }
            devCode = model.Code;
            extCode = model.ExtCode;
            return true;
        }

        public virtual List<DeviceRecord> GetDeviceRecord()
        {
            // Throws through ProjectCpu when the project's model cannot be read.
            return DeviceRecords(ProjectCpu());
        }

        public virtual List<DeviceRecord> GetDeviceRecord(int cpuId)
        {
            CpuModel cpu;
            int result = HWInfoCatalogue.GetCpu(_native.Handle, cpuId, out cpu);
            if (result != 0)
            {
                // Unlike the id lookups that return codes, any nonzero result here is thrown,
                // application codes included.
                throw TransferException(result);
            }
            return DeviceRecords(cpu);
        }

        public virtual byte GetBitCount(byte devCode, byte extCode, uint extNo)
        {
            // A code pair the project's model does not have gives a bit count of 0.
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            return device == null ? (byte)0 : (byte)device.BitWidth;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBitMode(byte devCode, byte extCode)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            // Only a device exactly one bit wide counts as bit mode, and a missing device never
            // does.
            return device != null && device.BitWidth == 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CanSetDeviceComment(byte devCode, byte extCode, uint extNo)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            // The answer is the device's Comment flag, and a missing device cannot take comments.
            return device != null && device.Comment;
        }

        public virtual uint GetFirstDeviceNo(byte devCode, byte extCode)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            // 0 is returned both for a missing device and for a device whose numbers start at 0,
            // so this value alone cannot tell them apart.
            return device == null ? 0u : device.FirstNo;
        }

        public virtual int GetLabelMaxLength(out uint length)
        {
            // The return is 0 whenever the method returns at all, because a failure to read the
            // project's model is thrown by ProjectCpu instead.
            length = ProjectCpu().LabelMaxLength;
            return 0;
        }

        public virtual int GetCommentMaxLength(out uint length)
        {
            // As with the label length, failures surface as exceptions and never as the return
            // code.
            length = ProjectCpu().CommentMaxLength;
            return 0;
        }

        /// <summary>
        /// A device the project's model lacks is an error.
        /// </summary>
        public virtual int GetDeviceRange(byte devCode, byte extCode, out ulong startNo, out ulong count)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            if (device == null)
            {
                // The throw ends the method before startNo and count are set, which C# allows for
                // out parameters on a throwing path.
                throw TransferException(HWInfoCatalogue.NotFound);
            }
            startNo = device.FirstNo;
            count = device.MaxPoints;
            return 0;
        }

        /// <summary>
        /// The range in the model of the id given. A model or device the catalogue lacks gives its
        /// error code (the callers go on without a range), not an exception.
        /// </summary>
        public virtual int GetDeviceRange(int cpuId, byte devCode, byte extCode, out ulong startNo, out ulong count)
        {
            // Both outputs are zeroed first, so each early return below leaves them at 0.
            startNo = 0;
            count = 0;
            CpuModel cpu;
            int result = HWInfoCatalogue.GetCpu(_native.Handle, cpuId, out cpu);
            if (result != 0)
            {
                // Here every nonzero code is returned rather than thrown, system codes included,
                // because CheckConnected is not called.
                return result;
            }
            DeviceModel device = cpu.FindDevice(devCode, extCode);
            if (device == null)
            {
                return HWInfoCatalogue.NotFound;
            }
            startNo = device.FirstNo;
            count = device.MaxPoints;
            return 0;
        }

        public virtual int CanSetDeviceMemory(byte devCode, byte extCode, uint extNo)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            // A missing device gives DeviceEditableFlag.Unavailable; otherwise the model's own
            // Editable value is returned unchanged.
            return device == null ? DeviceEditableFlag.Unavailable : device.Editable;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsMonitorableDevice(byte devCode, byte extCode, MonitorableFlag flags)
        {
            DeviceModel device = ProjectCpu().FindDevice(devCode, extCode);
            // The flags are tested with a bitwise AND, so one shared bit is enough. For example,
            // flags 0b0110 against Monitorable 0b0010 gives true, and against 0b1000 gives false.
            return device != null && (device.Monitorable & (uint)flags) != 0;
        }

        public virtual uint GetFileRegisterDefaultSize()
        {
            return ProjectCpu().FileRegisterDefaultSize;
        }

        /// <summary>
        /// Each CPU question below is a named entry in the Flags of the model for that PC type,
        /// checked through CpuFlag. The string must match the catalogue's entry as Contains
        /// compares it.
        /// </summary>
        public virtual bool IsStepVisible(int pcType) { return CpuFlag(pcType, "IsStepVisible"); }

        public virtual bool CanOpenDetailedListVerification(int pcType) { return CpuFlag(pcType, "CanOpenDetailedListVerification"); }

        public virtual bool IsSupportPlusCommandCPU(int pcType) { return CpuFlag(pcType, "IsSupportPlusCommandCPU"); }

        public virtual bool IsDynamicArrayMonitoringSupported(int pcType) { return CpuFlag(pcType, "IsDynamicArrayMonitoringSupported"); }

        public virtual bool IsFbArrayAllowed(int pcType) { return CpuFlag(pcType, "IsFbArrayAllowed"); }

        public virtual bool CanSetParamMultiCpuSettings(int pcType) { return CpuFlag(pcType, "CanSetParamMultiCpuSettings"); }

        /// <summary>
        /// Each unit question below checks a named entry in the unit's Flags through UnitFlag, with
        /// the unit found by name, so an unknown name answers false.
        /// </summary>
        public virtual bool CanSetParamIORedundantGroupSetting(string unitName) { return UnitFlag(FindUnit(unitName), "CanSetParamIORedundantGroupSetting"); }

        public virtual bool IsExtUnitOfMultiSlotCpu(string unitName) { return UnitFlag(FindUnit(unitName), "IsExtUnitOfMultiSlotCpu"); }

        public virtual bool IsChildMustMountNextToParentUnit_Parent(string unitName) { return UnitFlag(FindUnit(unitName), "IsChildMustMountNextToParentUnit_Parent"); }

        public virtual bool IsChildMustMountNextToParentUnit_Child(string unitName) { return UnitFlag(FindUnit(unitName), "IsChildMustMountNextToParentUnit_Child"); }

        public virtual bool IsOnlySingleCpuSystem(string unitName) { return UnitFlag(FindUnit(unitName), "IsOnlySingleCpuSystem"); }

        public virtual bool IsOnlySingleCpuSystemCPU(string unitName) { return UnitFlag(FindUnit(unitName), "IsOnlySingleCpuSystemCPU"); }

        public virtual bool IsHideOtherTypeRow(string unitName) { return UnitFlag(FindUnit(unitName), "IsHideOtherTypeRow"); }

        public virtual bool IsCCLinkIEControl(string unitName) { return UnitFlag(FindUnit(unitName), "IsCCLinkIEControl"); }

        public virtual bool RealizeLPosiUnit(string unitName, out ushort unitCode)
        {
            UnitModel unit = FindUnit(unitName);
            // unitCode is 0 when no unit of that name exists, and in that case the method also
            // returns false.
            unitCode = unit == null ? (ushort)0 : unit.Code;
            return UnitFlag(unit, "RealizeLPosiUnit");
        }

        public virtual bool IsSIL2UnitImportTargetCPU(string cpuUnitName, string unitName)
        {
            UnitModel unit = FindUnit(unitName);
            // The result is true only when the CPU unit's name appears among the unit's
            // ImportTargets; a null CPU name or an unknown unit gives false.
            return unit != null && cpuUnitName != null && unit.ImportTargets.Contains(cpuUnitName);
        }

        public virtual ushort GetVendorCode(ushort unitCode)
        {
            // An unknown code gives 0, which is also the answer for a unit whose vendor code
            // really is 0.
            UnitModel unit = GetUnit(unitCode);
            return unit == null ? (ushort)0 : unit.VendorCode;
        }

        public virtual uint GetVendorUnitNameCode(ushort unitCode)
        {
            UnitModel unit = GetUnit(unitCode);
            return unit == null ? 0u : unit.VendorUnitNameCode;
        }

        public virtual ushort GetUnitTechnicalVersion(ushort unitCode)
        {
            UnitModel unit = GetUnit(unitCode);
            return unit == null ? (ushort)0 : unit.TechnicalVersion;
        }

        /// <summary>
        /// These questions use the same pattern, looked up by code; ushort codes widen to the uint
        /// that GetUnit takes.
        /// </summary>
        public virtual bool IsDiagnosticFunctionsInputUnit(ushort unitCode) { return UnitFlag(GetUnit(unitCode), "IsDiagnosticFunctionsInputUnit"); }

        public virtual bool IsDiagnosticFunctionsOutputUnit(ushort unitCode) { return UnitFlag(GetUnit(unitCode), "IsDiagnosticFunctionsOutputUnit"); }

        public virtual bool IsNotSynchroOnlyMasterCpu(uint unitCode) { return UnitFlag(GetUnit(unitCode), "IsNotSynchroOnlyMasterCpu"); }

        public virtual bool IsChangeUnitReadMountingSystem(uint unitCode) { return UnitFlag(GetUnit(unitCode), "IsChangeUnitReadMountingSystem"); }

        public virtual uint GetBuiltInFunctionPosition(uint unitCode)
        {
            UnitModel unit = GetUnit(unitCode);
            return unit == null ? 0u : unit.BuiltInFunctionPosition;
        }

        public virtual bool IsEnableUnitLabel(string unitName) { return UnitFlag(FindUnit(unitName), "IsEnableUnitLabel"); }

        /// <summary>
        /// The answer comes from the unit named unitName alone.
        /// </summary>
        public virtual bool IsNoRedundantSetting(ushort cpuType, string unitName, string unitKind) { return UnitFlag(FindUnit(unitName), "IsNoRedundantSetting"); }

        /// <summary>
        /// Units without a mounting limit are left out.
        /// </summary>
        public virtual Dictionary<string, int> GetListOfMountableCpuCount()
        {
            List<UnitModel> units;
            // All units are read at once, and any nonzero code is thrown.
            int result = HWInfoCatalogue.GetUnits(_native.Handle, out units);
            if (result != 0)
            {
                throw TransferException(result);
            }
            var counts = new Dictionary<string, int>();
            foreach (UnitModel unit in units)
            {
                // A count of zero or less is treated as no limit. If two units share a name, the
                // later unit's count overwrites the earlier one.
                if (unit.MaxMountCount > 0)
                {
                    counts[unit.Name] = unit.MaxMountCount;
                }
            }
            return counts;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDriveCapacity(int pcType, int driveNo, out ulong capacity)
        {
            CpuModel cpu;
            // capacity must be set before the && expression, because a failed lookup
            // short-circuits past TryGetValue. A missing drive number leaves capacity at 0,
            // TryGetValue's default, and returns false.
            capacity = 0;
            return CheckConnected(HWInfoCatalogue.GetCpuByPcType(_native.Handle, pcType, out cpu)) == 0
                && cpu.Drives.TryGetValue(driveNo, out capacity);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetSDCardCapacity(int cardType, out ulong capacity)
        {
            // Returns true only for code 0, and capacity is whatever the catalogue call wrote.
            return CheckConnected(HWInfoCatalogue.GetSDCardCapacity(_native.Handle, cardType, out capacity)) == 0;
        }

        public virtual ulong ConvertIONumForDisp(ulong ioCode)
        {
            ulong points;
            // The lookup's code is checked only for system codes, so after any other failure the
            // result is whatever GetIOPoints wrote to points.
            CheckConnected(HWInfoCatalogue.GetIOPoints(_native.Handle, ioCode, out points));
            return points;
        }

        /// <summary>
        /// The number is the text's leading digits; a text without one, or a number with no code,
        /// gives 0.
        /// </summary>
        public virtual ulong ConvertIONumForSetting(string ioPoint)
        {
            int digits = 0;
            // Counts the leading digits: "32Points" gives 2, "X12" gives 0, and null gives 0
            // because the loop condition tests for null first.
            while (ioPoint != null && digits < ioPoint.Length && char.IsDigit(ioPoint[digits]))
            {
                digits++;
            }
            ulong points, code;
            // Substring is reached only when digits is above 0, so ioPoint is not null there.
            // TryParse also rejects a digit run too large for ulong, such as twenty-one nines,
            // which then gives 0.
            if (digits == 0 || !ulong.TryParse(ioPoint.Substring(0, digits), out points))
            {
                return 0;
            }
            // code is whatever the lookup wrote, and only system codes throw.
            CheckConnected(HWInfoCatalogue.GetIOPointsCode(_native.Handle, points, out code));
            return code;
        }

        public virtual string ConverterSeriesIdToProfileSeriesNameForIntelliUnit(int seriesId)
        {
            SeriesModel series;
            CheckConnected(HWInfoCatalogue.GetSeries(_native.Handle, seriesId, out series));
            // An unknown series gives the empty string rather than null.
            return series == null ? string.Empty : series.ProfileName;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsMustInterruptSetting(string profileSeries, ushort deviceCategory)
        {
            SeriesModel series;
            CheckConnected(HWInfoCatalogue.FindSeries(_native.Handle, profileSeries, out series));
            // The category is compared in its decimal text form, so category 12 matches the entry
            // "12"; an unknown series answers false.
            return series != null && series.MustInterrupt.Contains(deviceCategory.ToString());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSequentialInterruptSetting(string profileSeries, ushort deviceCategory)
        {
            SeriesModel series;
            CheckConnected(HWInfoCatalogue.FindSeries(_native.Handle, profileSeries, out series));
            // The same rule applies to sequential interrupts.
            return series != null && series.SequentialInterrupt.Contains(deviceCategory.ToString());
        }

        public virtual uint GetPCFlag(string cpuType, string cultureName)
        {
            CpuModel cpu;
            // cpu is read only when the lookup returned 0; otherwise the flag is 0.
            return CheckConnected(HWInfoCatalogue.FindCpu(_native.Handle, cpuType, out cpu)) == 0 ? cpu.PCFlag : 0u;
        }

        /// <summary>
        /// A data type the model gives no range is an error.
        /// </summary>
        public virtual int GetArrayRange(int dataType, out ulong size)
        {
            // TryGetValue writes size even on a miss, but the throw means callers see size only on
            // success.
            if (!ProjectCpu().ArrayRanges.TryGetValue(dataType, out size))
            {
                throw TransferException(HWInfoCatalogue.NotFound);
            }
            return 0;
        }

        /// <summary>The pulse-executed form of an instruction is its name with "P" appended (MOV, MOVP).</summary>
        public virtual int CreateInstructionNameWithPulse(ref string name)
        {
            // A null name becomes "P", because string concatenation treats null as empty.
            name = name + "P";
            return 0;
        }

        public virtual int GetBuildinInstructionData(out List<stBuildinInstructionData> list)
        {
            list = new List<stBuildinInstructionData>();
            // Adds one entry per instruction of the project's model, in the catalogue's order.
            // Lookup failures are thrown, so the method returns only 0.
            foreach (InstructionModel inst in Instructions(ProjectCpu().Id))
            {
                list.Add(new stBuildinInstructionData
                {
                    iInstructionID = inst.Id,
                    szInstructionName = inst.Name,
                    szTitle = inst.Title,
                    iInstructionType = inst.Type,
                    iPouKind = inst.PouKind,
                    iInstructionClass = inst.ClassId,
                    iReturnValueTypeId = inst.ReturnType,
                    iProgramEnableFlg = inst.ProgramEnable,
                    bPulse = inst.Pulse,
                });
            }
            return 0;
        }

        /// <summary>
        /// Names are matched in any case, among the project model's instructions.
        /// </summary>
        public virtual int CheckBuildinInstructionName(int instructionKind, int languageType, string name)
        {
            // The first match wins. InstructionKind.NoType accepts any kind, and an instruction
            // that lists no languages accepts any language.
            InstructionModel inst = Instructions(ProjectCpu().Id).Find(i =>
                string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)
                && (instructionKind == InstructionKind.NoType || i.Kind == instructionKind)
                && (i.Languages.Count == 0 || i.Languages.Contains(languageType)));
            // -1 means no match, so callers must test for it rather than for 0.
            return inst == null ? -1 : inst.Id;
        }

        public virtual int GetInstructionInformation(long cpuId, long instructionId, out stInstructionInfo info)
        {
            // info is reset first, so a NotFound return leaves it at default values.
            info = new stInstructionInfo();
            // The long cpuId is narrowed to int for the catalogue, while the instruction id is
            // compared as a long. Instructions throws when the list cannot be read, so NotFound
            // below means only that the id is absent.
            InstructionModel inst = Instructions((int)cpuId).Find(i => i.Id == instructionId);
            if (inst == null)
            {
                return HWInfoCatalogue.NotFound;
            }
            info.szInstructionName = inst.Name;
            info.szTitle = inst.Title;
            info.iPouKind = inst.PouKind;
            info.iReturnValueTypeId = inst.ReturnType;
            // lIsENENO carries the boolean as 1 or 0.
            info.lIsENENO = inst.ENENO ? 1 : 0;
            info.iCircuitSign = inst.CircuitSign;
            return 0;
        }

        public virtual int GetInstructionArgList(long cpuId, long instructionId, bool withENENO, out List<DbInstructionArgList> list)
        {
            list = new List<DbInstructionArgList>();
            InstructionModel inst = Instructions((int)cpuId).Find(i => i.Id == instructionId);
            if (inst == null)
            {
                return HWInfoCatalogue.NotFound;
            }
            foreach (ArgumentModel arg in inst.Args)
            {
                // EN/ENO arguments are dropped only when withENENO is false; otherwise the list
                // follows the order of inst.Args.
                if (arg.ENENO && !withENENO)
                {
                    continue;
                }
                list.Add(new DbInstructionArgList
                {
                    iArgNumber = arg.Number,
                    iClassID = arg.ClassId,
                    szClassName = arg.ClassName,
                    iDataKindID = arg.DataKindId,
                    szDataKind = arg.DataKind,
                    iDataTypeID = arg.DataTypeId,
                    szDataType = arg.DataType,
                    szComment = arg.Comment,
                });
            }
            return 0;
        }

        public virtual int GetInstructionListWithCircuit(long cpuId, long mode, out List<DbInstructionListWithCircuit> list)
        {
            list = new List<DbInstructionListWithCircuit>();
            foreach (InstructionModel inst in Instructions((int)cpuId))
            {
                // An instruction with no Modes is listed in every mode; otherwise the requested
                // mode must be among them.
                if (inst.Modes.Count != 0 && !inst.Modes.Contains((int)mode))
                {
                    continue;
                }
                // iOperandCount leaves out EN/ENO arguments, which is the same count that
                // FindOperator compares with argLength.
                list.Add(new DbInstructionListWithCircuit
                {
                    iInstructionID = inst.Id,
                    szInstructionName = inst.Name,
                    szInstructionTitle = inst.Title,
                    iOperandCount = inst.Args.FindAll(a => !a.ENENO).Count,
                    bPulse = inst.Pulse,
                    iInstructionClassID = inst.ClassId,
                    iDetailClassID = inst.DetailClassId,
                    szComment = inst.Comment,
                });
            }
            return 0;
        }

        public virtual int GetDetailClassName(long cpuId, int detailClass, out string name)
        {
            // name is whatever the lookup wrote, and its code is returned unless it is a system
            // code.
            return CheckConnected(HWInfoCatalogue.GetDetailClassName(_native.Handle, detailClass, out name));
        }

        public virtual int GetBuildinFbArgList(out List<stBuildinFbArgData> list)
        {
            list = new List<stBuildinFbArgData>();
            int cpuId = ProjectCpu().Id;
            // Only function blocks (type 1) are listed, and each gets all its arguments, EN/ENO
            // included.
            foreach (InstructionModel inst in Instructions(cpuId).FindAll(i => i.Type == PouTypeFb))
            {
                List<DbInstructionArgList> args;
                // GetInstructionArgList fetches the instruction list again for each block, so this
                // makes one catalogue call per block on top of the first.
                GetInstructionArgList(cpuId, inst.Id, true, out args);
                list.Add(new stBuildinFbArgData { iInstructionId = inst.Id, szName = inst.Name, stInstructionArgList = args });
            }
            return 0;
        }

        public virtual int GetBuildinFunArgList(out List<stBuildinFunArgData> list)
        {
            list = new List<stBuildinFunArgData>();
            int cpuId = ProjectCpu().Id;
            // The same as above, but for functions (type 2).
            foreach (InstructionModel inst in Instructions(cpuId).FindAll(i => i.Type == PouTypeFun))
            {
                List<DbInstructionArgList> args;
                GetInstructionArgList(cpuId, inst.Id, true, out args);
                list.Add(new stBuildinFunArgData { iInstructionId = inst.Id, szName = inst.Name, stInstructionArgList = args });
            }
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSequenceOperator(string op, int argLength)
        {
            // Only instructions of type 0 count as sequence operators, while IsExecutableOperator
            // accepts an instruction of any type.
            return FindOperator(op, argLength, i => i.Type == PouTypeInstruction);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsExecutableOperator(string op, int argLength)
        {
            return FindOperator(op, argLength, i => true);
        }

        /// <summary>
        /// The POU types of the catalogue's instructions.
        /// </summary>
        private const int PouTypeInstruction = 0;
        private const int PouTypeFb = 1;
        private const int PouTypeFun = 2;

        /// <summary>
        /// An instruction of that name (in any case) whose arguments other than EN/ENO number argLength.
        /// </summary>
        private bool FindOperator(string op, int argLength, Predicate<InstructionModel> match)
        {
            // For example, an instruction named MOV with arguments EN, ENO, s and d matches op
            // "mov" with argLength 2, because EN and ENO are not counted.
            return Instructions(ProjectCpu().Id).Exists(i =>
                string.Equals(i.Name, op, StringComparison.OrdinalIgnoreCase) && match(i)
                && i.Args.FindAll(a => !a.ENENO).Count == argLength);
        }

        public virtual int GetClassTypeList(Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE labelType, out Dictionary<int, string> classTypes)
        {
            // The label type is passed to the catalogue as its uint value.
            return CheckConnected(HWInfoCatalogue.GetClassTypes(_native.Handle, (uint)labelType, out classTypes));
        }

        public virtual int GetSimpleDataTypeList(out Dictionary<ulong, string> dataTypes, out Dictionary<ulong, bool> isUser)
        {
            List<KeyValuePair<ulong, string>> listed;
            HashSet<ulong> userTypes;
            // If a key repeats in listed, the last name is kept. Each key's isUser entry is true
            // only when that key is in userTypes.
            int result = CheckConnected(HWInfoCatalogue.GetDataTypes(_native.Handle, out listed, out userTypes));
            dataTypes = new Dictionary<ulong, string>();
            isUser = new Dictionary<ulong, bool>();
            foreach (KeyValuePair<ulong, string> type in listed)
            {
                dataTypes[type.Key] = type.Value;
                isUser[type.Key] = userTypes.Contains(type.Key);
            }
            return result;
        }

        private List<InstructionModel> Instructions(int cpuId)
        {
            List<InstructionModel> instructions;
            // Any nonzero code is thrown, so callers never see a failure code from this lookup.
            int result = HWInfoCatalogue.GetInstructions(_native.Handle, cpuId, out instructions);
            if (result != 0)
            {
                throw TransferException(result);
            }
            return instructions;
        }

        /// <summary>
        /// A function of the model of the PC type; a PC type the catalogue lacks has none.
        /// </summary>
        private bool CpuFlag(int pcType, string function)
        {
            CpuModel cpu;
            int result = CheckConnected(HWInfoCatalogue.GetCpuByPcType(_native.Handle, pcType, out cpu));
            // cpu is read only after a zero result, and an application code answers false.
            return result == 0 && cpu.Flags.Contains(function);
        }

        /// <summary>
        /// A unit model the catalogue lacks (null) has no properties.
        /// </summary>
        private static bool UnitFlag(UnitModel unit, string property)
        {
            // The property name is checked against the unit's Flags as Contains compares them.
            return unit != null && unit.Flags.Contains(property);
        }

        private UnitModel FindUnit(string unitName)
        {
            UnitModel unit;
            // Only system codes throw. For any other code, the returned unit is whatever FindUnit
            // wrote, and callers treat null as an unknown unit.
            CheckConnected(HWInfoCatalogue.FindUnit(_native.Handle, unitName, out unit));
            return unit;
        }

        private UnitModel GetUnit(uint unitCode)
        {
            UnitModel unit;
            // The same handling applies to lookups by unit code.
            CheckConnected(HWInfoCatalogue.GetUnit(_native.Handle, unitCode, out unit));
            return unit;
        }

        /// <summary>
        /// The project's model; a catalogue that cannot be reached or lists no model is an error.
        /// </summary>
        private CpuModel ProjectCpu()
        {
            CpuModel cpu;
            // Each call performs a fresh lookup and nothing is cached, so a method that calls this
            // more than once queries the catalogue each time.
            int result = HWInfoCatalogue.GetProjectCpu(_native.Handle, out cpu);
            if (result != 0)
            {
                throw TransferException(result);
            }
            return cpu;
        }

        /// <summary>
        /// A lookup's result code is returned as is, except that of an unreachable catalogue.
        /// </summary>
        private int CheckConnected(int result)
        {
            // Application codes and codes in neither list are returned, so callers must test the
            // result themselves.
            if (LocalIsSystemError(result))
            {
                throw TransferException(result);
            }
            return result;
        }

        private static List<DbIdTable> IdTable(CpuModel cpu)
        {
            var table = new List<DbIdTable>();
            if (cpu != null)
            {
                DbIdTable id;
                // The table holds at most one row, the model's id and name.
                id.iID = cpu.Id;
                id.szName = cpu.Name;
                table.Add(id);
            }
            return table;
        }

        /// <summary>The devices whose numbers are hexadecimal.</summary>
        private static readonly HashSet<string> s_HexNumberedDevices = new HashSet<string> { "X", "Y", "B", "W", "SB", "SW", "DX", "DY" };

        private static List<DeviceRecord> DeviceRecords(CpuModel cpu)
        {
            var records = new List<DeviceRecord>();
            foreach (DeviceModel device in cpu.Devices)
            {
                // lNumericalScale is 16 for names in s_HexNumberedDevices and 10 otherwise. The
                // set compares names exactly, so a lowercase "x" would get 10.
                records.Add(new DeviceRecord
                {
                    szName = device.Name,
                    ucCode = device.Code,
                    ucExtCode = device.ExtCode,
                    lBitWidth = device.BitWidth,
                    ulMaxPoints = device.MaxPoints,
                    bCommentAddition = device.Comment,
                    lNumericalScale = s_HexNumberedDevices.Contains(device.Name) ? 16u : 10u,
                });
            }
            return records;
        }

        #endregion

        /// <summary>
        /// Transfers a native exception to a .NET managed exception
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
        private Mileria.GXW3.Exception.Managed.Gxw3Exception TransferException(int iResultCode)
        {
            // System codes are 2, 4 and the 0x0304xxxx codes ending in 1, 2, 3, 5, 6 and 8; this
            // list must match LocalIsSystemError.
            if (iResultCode == 2 ||
                iResultCode == 4 ||
                iResultCode == 0x03040001 ||
                iResultCode == 0x03040002 ||
                iResultCode == 0x03040003 ||
                iResultCode == 0x03040005 ||
                iResultCode == 0x03040006 ||
                iResultCode == 0x03040008)
            {
                return new HWInfoProviderSystemException(iResultCode);
            }

            // Application codes are 3, 5 and the 0x0304xxxx codes ending in 4, 7, 9, A, B, C and
            // D; this list must match LocalIsApplicationError.
            if (iResultCode == 3 ||
                iResultCode == 5 ||
                iResultCode == 0x03040004 ||
                iResultCode == 0x03040007 ||
                iResultCode == 0x03040009 ||
                iResultCode == 0x0304000A ||
                iResultCode == 0x0304000B ||
                iResultCode == 0x0304000C ||
                iResultCode == 0x0304000D)
            {
                return new HWInfoProviderApplicationException(iResultCode);
            }

            // A code in neither list, including 0, still becomes an application exception, so this
            // method never returns null.
            return new HWInfoProviderApplicationException(iResultCode);
        }

        /// <summary>
        /// Checks if a result is a system error
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool LocalIsSystemError(int iResultCode)
        {
            // Must stay identical to the system list in TransferException so the check agrees with
            // the thrown type.
            if (iResultCode == 2 ||
                iResultCode == 4 ||
                iResultCode == 0x03040001 ||
                iResultCode == 0x03040002 ||
                iResultCode == 0x03040003 ||
                iResultCode == 0x03040005 ||
                iResultCode == 0x03040006 ||
                iResultCode == 0x03040008)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if a result is an application error
        /// </summary>
        /// <param name="iResultCode"></param>
        /// <returns></returns>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool LocalIsApplicationError(int iResultCode)
        {
            // Must stay identical to the application list in TransferException so the check agrees
            // with the thrown type.
            if (iResultCode == 3 ||
                iResultCode == 5 ||
                iResultCode == 0x03040004 ||
                iResultCode == 0x03040007 ||
                iResultCode == 0x03040009 ||
                iResultCode == 0x0304000A ||
                iResultCode == 0x0304000B ||
                iResultCode == 0x0304000C ||
                iResultCode == 0x0304000D)
            {
                return true;
            }
            return false;
        }

        #region IDisposable Members

    /// <summary>
    /// The virtual Dispose method to detect redundant calls from .NET garbage collector.
    /// </summary>
    /// <param name="disposing"></param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the service instance; with disposing false it is
            // left alone because it may already have been finalized.
            if (disposing)
            {
                // Dispose the managed objects
                _native.Dispose();
                return;
            }
        }

    /// <summary>
    /// IDisposable Implementation
    /// </summary>
    public void Dispose()
        {
            // Suppressing finalization after a full dispose keeps the native part from being
            // handled a second time.
            Dispose(true);
            // Remove this instance from the finalization queue.
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
