/*
 * Defines the data contracts that describe a controller project for recording: its CPU model,
 * device and label areas, programs, installed units with recorder and camera settings, and the
 * files to collect. It also defines FileList, which gathers recording file descriptors. EntityData
 * is the root that holds ModelInfo, SupportDeviceInfoList, ProgramInfoList, LabelAreaInfoList and
 * UnitInfoList, and each of its unit queries passes ModelInfo.CpuNumber into UnitInfoList.
 * KnownType attributes let UnitInfo and RecorderUnitParam members carry their derived types
 * through DataContract serialization. A FileList is filled by calling InitalizeType2Files for the
 * fixed parameter files and the Add methods for each program, then read back by extension.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms.Design;
namespace Recording.InterfaceData
{
    /// <summary>
    /// Flags for which device and label kinds are collected. DeviceSymbols starts as an empty list
    /// only when built with new; DataContractSerializer does not run initializers, so after
    /// deserialization it is null if the data lacks it.
    /// </summary>
    [DataContract]
    public class CollectableDeviceKinds
    {
        [DataMember]
        public bool LocalIndexRegister { get; set; }

        [DataMember]
        public bool StandardLabel { get; set; }

        [DataMember]
        public bool SharedLabel { get; set; }

        [DataMember]
        public bool SafetyLabel { get; set; }

        [DataMember]
        public ushort SamplingUnit { get; set; }

        [DataMember]
        public List<Tuple<string, string>> DeviceSymbols { get; set; } = new List<Tuple<string, string>>();
    }
    /// <summary>
    /// Unlike CollectableDeviceKinds, none of the list or dictionary members here has an
    /// initializer, so each is null until a caller assigns it.
    /// </summary>
    [DataContract]
    public class DeviceLabelListDesignationSetting
    {
        [DataMember]
        public bool SampleGlobalLabel { get; set; }

        [DataMember]
        public bool SampleUnitLabel { get; set; }

        [DataMember]
        public List<ushort> LocalLabelSampledProgramNumbers { get; set; }

        [DataMember]
        public Dictionary<ushort, List<DeviceInfo>> DeviceInfosInProgram { get; set; }

        [DataMember]
        public Dictionary<ushort, List<DeviceInfo>> DeviceInfosInParameter { get; set; }

        [DataMember]
        public bool FindFromParameter { get; set; }

    }
    /// <summary>
    /// Describes one installed unit. When constructed, SlotNumber, IONumber, InherentCode and
    /// BaseNumber start at NoneSettingIONumber (0xFFFF), while ControlCpuNumber starts at 0, which
    /// IsControlledByHostStation treats as matching any host.
    /// </summary>
    [DataContract,
    KnownType(typeof(RecorderUnitInfo)),
    KnownType(typeof(CameraRecorderUnitInfo))]
    public class UnitInfo
    {
        public const ushort NoneSettingIONumber = 0xFFFF;

        /// <summary>
        /// These are the InherentCode values that IsRecorderUnit and IsCameraRecorderUnit test for.
        /// Each property checks equality with one code only, so a unit with 0x6481 is a camera
        /// recorder unit but not a recorder unit.
        /// </summary>
        public const ushort RecorderUnitInherentCode = 0x6480;
        public const ushort CameraRecorderUnitInherentCode = 0x6481;
        [DataMember]
        public ushort SlotNumber { get; set; } = NoneSettingIONumber;

        [DataMember]
        public ushort IONumber { get; set; } = NoneSettingIONumber;

        [DataMember]
        public ushort InherentCode { get; set; } = NoneSettingIONumber;

        [DataMember]
        public string UnitName { get; set; } = "";

        [DataMember]
        public ushort ControlCpuNumber { get; set; }

        [DataMember]
        public ushort BaseNumber { get; set; } = NoneSettingIONumber;

        [DataMember]
        public ModuleStatusSetting ModuleStatusSetting { get; set; } = ModuleStatusSetting.None;

        [DataMember]
        public bool IsCpuUnit { get; set; }

        /// <summary>
        /// Computed from InherentCode and carrying no DataMember, so it is never written by the
        /// serializer and simply follows InherentCode after a round trip.
        /// </summary>
        public bool IsRecorderUnit
        {
            get
            {
                return this.InherentCode == RecorderUnitInherentCode;
            }
        }

        [IgnoreDataMember]
        public bool IsCameraRecorderUnit
        {
            get
            {
                return this.InherentCode == CameraRecorderUnitInherentCode;
            }
        }

        [DataMember]
        public PCSeries PCSeries { get; set; } = PCSeries.UNKNOWN;

        public UnitInfo()
        {
        }

        /// <summary>
        /// Copies each of the nine data members of src one by one, and a null src leaves the
        /// initializer defaults. When src is a derived type, only these base members are copied, so
        /// recorder or camera parameters are not carried over.
        /// </summary>
        public UnitInfo(UnitInfo src)
        {
            if (src == null)
            {
                return;
            }
            this.SlotNumber = src.SlotNumber;
            this.IONumber = src.IONumber;
            this.InherentCode = src.InherentCode;
            this.UnitName = src.UnitName;
            this.ControlCpuNumber = src.ControlCpuNumber;
            this.BaseNumber = src.BaseNumber;
            this.ModuleStatusSetting = src.ModuleStatusSetting;
            this.IsCpuUnit = src.IsCpuUnit;
            this.PCSeries = src.PCSeries;
        }

        /// <summary>
        /// Returns true when no control CPU is set (0) or when it equals the given station. For
        /// example, ControlCpuNumber 0 gives true for any host, 2 with host 2 gives true, and 2
        /// with host 1 gives false.
        /// </summary>
        public bool IsControlledByHostStation(ushort hostStationNumber)
        {
            var ret = false;
            if (this.ControlCpuNumber == 0 || hostStationNumber == this.ControlCpuNumber)
            {
                ret = true;
            }
            return ret;
        }

    }

    /// <summary>
    /// Adds camera parameters to a unit; both parameter objects are null until assigned, since they
    /// have no initializers.
    /// </summary>
    [DataContract]
    public class CameraRecorderUnitInfo : UnitInfo
    {
        [DataMember]
        public CameraRecorderUnitParam UnitParam { get; set; }

        [DataMember]
        public CameraRecorderUnitParamEx UnitParamEx { get; set; }

        public CameraRecorderUnitInfo()
            : base()
        {
        }

        /// <summary>
        /// Copies the same nine base members as UnitInfo(UnitInfo), but through the parameterless
        /// base constructor, so a null argument leaves the defaults. UnitParam and UnitParamEx are
        /// not copied even when unitInfo is itself a CameraRecorderUnitInfo.
        /// </summary>
        public CameraRecorderUnitInfo(UnitInfo unitInfo)
        {
            if (unitInfo == null)
            {
                return;
            }
            this.SlotNumber = unitInfo.SlotNumber;
            this.IONumber = unitInfo.IONumber;
            this.InherentCode = unitInfo.InherentCode;
            this.UnitName = unitInfo.UnitName;
            this.ControlCpuNumber = unitInfo.ControlCpuNumber;
            this.BaseNumber = unitInfo.BaseNumber;
            this.ModuleStatusSetting = unitInfo.ModuleStatusSetting;
            this.IsCpuUnit = unitInfo.IsCpuUnit;
            this.PCSeries = unitInfo.PCSeries;
        }
    }

    [DataContract]
    public class CameraRecorderUnitParamEx
    {
        /// <summary>
        /// Cameras are keyed by an int; the dictionary is empty when built with new.
        /// </summary>
        [DataMember]
        public Dictionary<int, CameraInfo> CameraInfos { get; set; } = new Dictionary<int, CameraInfo>();
        [DataMember]
        public bool VersionWarning { get; set; }
    }

    [DataContract]
    public class CameraInfo
    {
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public string CameraIPAdress { get; set; }

        [DataMember]
        public string CameraComment { get; set; }

        [DataMember]
        public int Resolution { get; set; }

        [DataMember]
        public int FrameRate { get; set; }

        [DataMember]
        public int Codec { get; set; }

        [DataMember]
        public int Quality { get; set; }

        [DataMember]
        public int EventNotification { get; set; }

        [DataMember]
        public string EventComment { get; set; }

    }

    /// <summary>
    /// Derives from RecorderUnitParam, so it can be held where a RecorderUnitParam is declared,
    /// such as RecorderUnitInfo.UnitParam.
    /// </summary>
    [DataContract]
    public class CameraRecorderUnitParam : RecorderUnitParam
    {
        [DataMember]
        public MasterSlaveSetting MasterSlave { get; set; }

        [DataMember]
        public Dictionary<int, int> RecordingBufferForCamera { get; set; }
    }
    [DataContract]
    public class DeviceInfo
    {
        [DataMember]
        public string DeviceName { get; set; }
        [DataMember]
        public int Points { get; set; }
    }
    [DataContract]
    public class EntityDataForCamera
    {
        /// <summary>
        /// Caption and Culture have no public setter; callers set them through the constructor.
        /// </summary>
        [DataMember]
        public string Caption { get; private set; }

        /// <summary>
        /// DataContractSerializer sets DataMember properties whatever their setter access, so
        /// Caption and Culture are still restored on deserialization.
        /// </summary>
        [DataMember]
        public string Culture { get; private set; }

        [DataMember]
        public CameraRecorderUnitParam UnitParam { get; set; }

        public EntityDataForCamera(string caption, string culture, CameraRecorderUnitParam unitParam)
        {
            this.Caption = caption;
            this.Culture = culture;
            this.UnitParam = unitParam;
        }
    }


    [DataContract]
    public class LabelAreaInfo
    {
        [DataMember]
        public uint LabelAreaSize { get; set; }

        [DataMember]
        public uint LatchLabelAreaSize { get; set; }
    }

    [DataContract]
    public class LabelAreaInfoList
    {
        /// <summary>
        /// Label area sizes are keyed by a ushort. The safety and shared global label areas are
        /// held outside this dictionary and start as zero-sized LabelAreaInfo objects.
        /// </summary>
        [DataMember]
        public Dictionary<ushort, LabelAreaInfo> LabelContainerInfos { get; set; } = new Dictionary<ushort, LabelAreaInfo>();

        [DataMember]
        public LabelAreaInfo SafetyGlobalLabelInfo { get; set; } = new LabelAreaInfo();

        [DataMember]
        public LabelAreaInfo SharedGlobalLabelInfo { get; set; } = new LabelAreaInfo();
    }


    [DataContract]
    public class RecorderUnitInfo : UnitInfo
    {
        [DataMember]
        public RecorderUnitParam UnitParam { get; set; }

        /// <summary>
        /// The base call copies the unit's members first. If unitInfo is null, the method returns
        /// before storing unitParam, so UnitParam stays null even when a parameter object was
        /// passed.
        /// </summary>
        public RecorderUnitInfo(UnitInfo unitInfo, RecorderUnitParam unitParam) : base(unitInfo)
        {
            if (unitInfo == null)
            {
                return;
            }
            this.UnitParam = unitParam;

        }
    }


    /// <summary>
    /// KnownType lets a CameraRecorderUnitParam stored in a RecorderUnitParam member be written and
    /// read back as the derived type.
    /// </summary>
    [DataContract,
     KnownType(typeof(CameraRecorderUnitParam))]
    public class RecorderUnitParam
    {
        [DataMember]
        public string UnitIPAdress { get; set; }

        [DataMember]
        public Dictionary<int, int> RecordingBufferForLoging { get; set; }
    }

    /// <summary>
    /// Keeps two separate lists: program-style files (FileType1, with a number and CRC) and
    /// parameter-style files (FileType2, with an I/O and drive number). Every Add method appends,
    /// so adding the same file twice keeps both entries.
    /// </summary>
    public class FileList
    {

        List<FileType1> type1Files = new List<FileType1>();

        List<FileType2> type2Files = new List<FileType2>();

        /// <summary>
        /// Distinct uses the default case-sensitive string comparison, so .ABC and .abc appear as
        /// two entries here, even though GetType1Files treats them as the same extension.
        /// </summary>
        public List<string> Type1FileExtensions
        {
            get
            {
                return this.type1Files.Select(file => file.Extension).Distinct().ToList();
            }
        }

        public List<string> Type2FileExtensions
        {
            get
            {
                return this.type2Files.Select(file => file.Extension).Distinct().ToList();
            }
        }

        /// <summary>
        /// Appends the six common parameter files in a fixed order. Nothing clears the list first,
        /// so calling it twice lists each file twice. Overrides add to this set rather than replace
        /// it.
        /// </summary>
        public virtual void InitalizeType2Files()
        {
            this.AddType2File(new Files.CPUParameterFile());
            this.AddType2File(new Files.SystemParameterFile());
            this.AddType2File(new Files.UnitParameterFile());
            this.AddType2File(new Files.GlobalLabelSettingFile());
            this.AddType2File(new Files.CallTreeInformationFile());
            this.AddType2File(new Files.SourceInformationFile());
        }

        /// <summary>
        /// Adds straight to the backing list, which has the same effect as going through
        /// AddType1File.
        /// </summary>
        public void AddSequenceProgramFile(string name, ushort number, ulong crc)
        {
            this.type1Files.Add(new Files.SequenceProgramFile(name, number, crc));
        }

        public void AddFunctionBlockFile(string name, ushort number, ulong crc)
        {
            this.AddType1File(new Files.FunctionBlockFile(name, number, crc));
        }

        /// <summary>
        /// The default ioNumber 0xFFFF is the same value as UnitInfo.NoneSettingIONumber.
        /// </summary>
        public void AddDeviceCommentFile(string name, ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory)
        {
            this.AddType2File(new Files.DeviceCommentFile(name, ioNumber, driveNumber));
        }

        public void AddRecordingSettingFile(string name, ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory)
        {
            this.AddType2File(new Files.RecordingSettingFile(name, ioNumber, driveNumber));
        }

        /// <summary>
        /// With a null or empty extension, the backing list itself is returned, so changes made
        /// through it show up in this FileList. With an extension, a new list is built by matching
        /// case-insensitively under the invariant culture, so .ABC finds files whose extension is
        /// .abc.
        /// </summary>
        public List<FileType1> GetType1Files(string extension = null)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return this.type1Files;
            }
            return this.type1Files.Where(file => string.Compare(file.Extension, extension, true, System.Globalization.CultureInfo.InvariantCulture) == 0).ToList();
        }

        public List<FileType2> GetType2Files(string extension = null)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return this.type2Files;
            }
            return this.type2Files.Where(file => string.Compare(file.Extension, extension, true, System.Globalization.CultureInfo.InvariantCulture) == 0).ToList();
        }

        /// <summary>
        /// Protected so that derived lists such as SafetyFileList can add files of their own kinds.
        /// </summary>
        protected void AddType1File(FileType1 file)
        {
            this.type1Files.Add(file);
        }

        protected void AddType2File(FileType2 file)
        {
            this.type2Files.Add(file);
        }
    }

    public class SafetyFileList : FileList
    {

        /// <summary>
        /// Calls the base first, so each call leaves the six common files followed by the four
        /// safety and shared files, ten in total.
        /// </summary>
        public override void InitalizeType2Files()
        {
            base.InitalizeType2Files();
            this.AddType2File(new Files.SafetyCPUParameterFile());
            this.AddType2File(new Files.SafetyUnitParameterFile());
            this.AddType2File(new Files.SafetyGlobalLabelSettingFile());
            this.AddType2File(new Files.SharedGlobalLabelSettingFile());
        }

        /// <summary>
        /// Safety files share the one type1 list with ordinary program files, so GetType1Files
        /// returns both together unless filtered by extension.
        /// </summary>
        public void AddSafetySequenceProgramFile(string name, ushort number, ulong crc)
        {
            this.AddType1File(new Files.SafetySequenceProgramFile(name, number, crc));
        }

        public void AddSafetyFunctionBlockFile(string name, ushort number, ulong crc)
        {
            this.AddType1File(new Files.SafetyFunctionBlockFile(name, number, crc));
        }
    }

    /// <summary>Representation of a recording file class for the first type.</summary>
    public abstract class FileType1 : FileType
    {
        /// <summary>The type of FileType1.</summary>
        public enum FileType1Kind
        {
            /// <summary>Sequence program file.</summary>
            SequenceProgramFile,
            /// <summary>Safety sequence program file.</summary>
            SafetySequenceProgramFile,
            /// <summary>Function block file.</summary>
            FunctioinBlockFile,
            /// <summary>Safety function block file.</summary>
            SafetyFunctionBlockFile
        }

        /// <summary>The kind of FileType1.</summary>
        public abstract FileType1Kind Kind { get; }

        /// <summary>Number for of recording file.</summary>
        public ushort Number { get; private set; }
            /// <summary>CRC value for of recording file.</summary>
            public ulong CRC { get; private set; }

        /// <summary>Constructor.</summary>
        internal FileType1(string name, ushort number, ulong crc) : base(name)
        {
            // Number and CRC have private setters, so this constructor is the only place they are
            // set. Because the constructor is internal, derived file kinds must live in this
            // assembly.
            this.Number = number;
            this.CRC = crc;
        }
    }

    /// <summary>Recording file class for the second type.</summary>
    public abstract class FileType2 : FileType
    {
        /// <summary>Constructor.</summary>
        internal FileType2(string name, ushort ioNumber = 0xFFFF, DriveNumber driveNumber = DriveNumber.DataMemory) : base(name)
        {
            // IONumber and DriveNumber are fixed here for the life of the file object, defaulting
            // to 0xFFFF and DataMemory when the caller gives none.
            this.IONumber = ioNumber;
            this.DriveNumber = driveNumber;
        }

        /// <summary>I/O number of recording file.</summary>
        public ushort IONumber { get; private set; }
        /// <summary>Drive number of recording file.</summary>
        public DriveNumber DriveNumber { get; private set; }
    }

    /// <summary>
    /// When built with new, BlockNo and SDeviceNo start at -1 and BlockName starts empty.
    /// </summary>
    [DataContract]
    public class SfcBlockInfo
    {
        [DataMember]
        public int BlockNo { get; set; } = -1;

        [DataMember]
        public string BlockName { get; set; } = "";

        [DataMember]
        public int SDeviceNo { get; set; } = -1;
    }

    [DataContract]
    public class SfcBlockInfoList
    {
        [DataMember]
        public List<SfcBlockInfo> SfcBlockInfos { get; set; } = new List<SfcBlockInfo>();
    }

    [DataContract]
    public class SupportDeviceInfo
    {
        [DataMember]
        public ExpansionCode ExpansionCode { get; set; }

        /// <summary>
        /// A constant rather than a DataMember, so it is never serialized; it equals the 0 that
        /// ExpansionNo holds when not assigned.
        /// </summary>
        public const uint DefaultExtensionNo = 0;

        [DataMember]
        public uint ExpansionNo { get; set; }

        [DataMember]
        public byte DeviceCode { get; set; }

        [DataMember]
        public uint Start { get; set; }

        [DataMember]
        public uint Size { get; set; }
    }

    /// <summary>
    /// Root of a project description. Every nested list and info object starts as an empty instance
    /// when built with new, so a fresh EntityData can be queried without first creating them.
    /// </summary>
    [DataContract]
    public class EntityData
    {
        [DataMember]
        public string WorkAreaPath { get; set; }

        [DataMember]
        public string UnSavedWorkAreaPath { get; set; }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public bool IsProjectConverted { get; set; }

        [DataMember]
        public bool IsSafetyProject { get; set; }

        [DataMember]
        public ModelInfo ModelInfo { get; set; } = new ModelInfo();

        [DataMember]
        public SupportDeviceInfoList SupportDeviceInfoList { get; set; } = new SupportDeviceInfoList();

        [DataMember]
        public ProgramInfoList ProgramInfoList { get; set; } = new ProgramInfoList();

        [DataMember]
        public LabelAreaInfoList LabelAreaInfoList { get; set; } = new LabelAreaInfoList();

        [DataMember]
        public UnitInfoList UnitInfoList { get; set; } = new UnitInfoList();


        /// <summary>
        /// Both master recorder members run the lookup again on every read, passing
        /// ModelInfo.CpuNumber; this one reads IONumber straight off the unit it returns.
        /// </summary>
        public ushort MasterRecorderUnitIONumber
        {
            get
            {
                return this.UnitInfoList.GetMasterRecorderUnit(ModelInfo.CpuNumber).IONumber;
            }
        }
        public UnitInfo MasterRecorderUnit
        {
            get
            {
                return this.UnitInfoList.GetMasterRecorderUnit(ModelInfo.CpuNumber);
            }
        }

        /// <summary>
        /// Delegates to UnitInfoList, passing the project's CpuNumber as the host station together
        /// with the given slot.
        /// </summary>
        public bool IsHostStationContolUnit(ushort slotNumber)
        {
            return this.UnitInfoList.IsHostStationContol(ModelInfo.CpuNumber, slotNumber);
        }

        public bool IsMultiCPU()
        {
            return this.UnitInfoList.IsMultiCPU();
        }

        public List< CameraRecorderUnitInfo> GetCameraRecorderUnit()
        {
            return this.UnitInfoList.GetCameraRecorderUnitList(ModelInfo.CpuNumber);
        }
    }

    /// <summary>Information on file.</summary>
    [Serializable, DataContract]
    public class FileInfo
    {
        /// <summary>Id of file information specified as the recording file.</summary>
        public static readonly short IdOfRecordingManagementFile = 52;
        /// <summary>Extension of file information specified as the recording file.</summary>
        public static readonly string ExtensionOfRecordingManagementFile = ".zalvitor";
        /// <summary>File name of file information specified as the recording file.</summary>
        public static readonly string RecordingManagementFileName = "record" + ExtensionOfRecordingManagementFile;

        /// <summary>
        /// Only these five properties are DataMembers; the static readonly members above are not
        /// instance data, so they are never serialized. RecordingManagementFileName relies on
        /// ExtensionOfRecordingManagementFile being declared before it, because static initializers
        /// run in textual order.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public short FileTypeId { get; set; }
        [DataMember]
        public bool IsDirectory { get; set; }
        [DataMember]
        public long Size { get; set; }
        [DataMember]
        public DateTime LastUpdate { get; set; }
    }

    [DataContract]
    public class LabelInfo
    {
        [DataMember]
        public string AllocatedAddress { get; set; }

        [DataMember]
        public int Size { get; set; }
    }
    [DataContract]
    public class ModelInfo
    {
        /// <summary>
        /// Members without a value count up by one from the previous member: R08 is 0x1002, R16 is
        /// 0x1003, R32 is 0x1004 and R120 is 0x1005, then R08EN is 0x1009 through R120EN at 0x100C.
        /// No member sits at 0x1006 or 0x1007.
        /// </summary>
        public enum PCFlags
        {
            R04 = 0x1001,
            R08,
            R16,
            R32,
            R120,
            R04EN = 0x1008,
            R08EN,
            R16EN,
            R32EN,
            R120EN
        }

        [DataMember]
        public string TypeName { get; set; }

        /// <summary>
        /// 制御CPU番号.
        /// </summary>
        [DataMember]
        public ushort CpuNumber { get; set; }

        /// <summary>
        /// Stored as a raw ushort rather than as PCFlags, so any value can be held. To compare with
        /// a member, cast it: (ushort)PCFlags.R04EN is 0x1008.
        /// </summary>
        [DataMember]
        public ushort PCFlag { get; set; }
        
        [DataMember]
        public bool UsingExtendedSramCassette { get; set; }

        [DataMember]
        public bool UsingBatterylessOptionCassette { get; set; }

        [DataMember]
        public uint HighSpecAreaSize { get; set; }

        /// <summary>
        /// Has no initializer, so it is null unless a caller assigns it.
        /// </summary>
        [DataMember]
        public Dictionary<int, int> DataCollectBufferAreaSize { get; set; }
    }

    [DataContract]
    public class CollectTargetInfoList
    {
        /// <summary>
        /// All six collections start empty when built with new, so entries can be added without
        /// first creating the container.
        /// </summary>
        [DataMember]
        public Dictionary<ushort, List<DeviceInfo>> DeviceInfosByProgram { get; set; } = new Dictionary<ushort, List<DeviceInfo>>();

        [DataMember]
        public Dictionary<ushort, List<DeviceInfo>> DeviceInfosBySlot { get; set; } = new Dictionary<ushort, List<DeviceInfo>>();

        [DataMember]
        public Dictionary<ushort, List<LabelInfo>> LabelInfosByProgram { get; set; } = new Dictionary<ushort, List<LabelInfo>>();

        [DataMember]
        public Dictionary<ushort, List<LabelInfo>> LabelInfosBySlot { get; set; } = new Dictionary<ushort, List<LabelInfo>>();

        [DataMember]
        public Dictionary<ushort, bool> UsedFunctionBlockConverted { get; set; } = new Dictionary<ushort, bool>();

        [DataMember]
        public List<ushort> UsedFunctionBlock { get; set; } = new List<ushort>();

    }


    [DataContract]
    public class ProgramFileInfo
    {
        /// <summary>
        /// The defaults mark an unset entry: program number 0xFFFF, an empty name, Unregistered
        /// execution type, Unknown file type and CRC 0xFFFFFFFF. This CRC is a uint, while
        /// FileType1.CRC is a ulong.
        /// </summary>
        [DataMember]
        public ushort ProgramNumber { get; set; } = 0xFFFF;

        [DataMember]
        public string Name { get; set; } = "";

        [DataMember]
        public ExecutionType ExecutionType { get; set; } = ExecutionType.Unregistered;

        [DataMember]
        public bool Converted { get; set; }

        [DataMember]
        public uint CRC { get; set; }= 0xFFFFFFFF;

        [DataMember]
        public ProgramFileType FileType { get; set; } = ProgramFileType.Unknown;

        [DataMember]
        public SfcBlockInfoList SfcBlockInfoList { get; set; } = new SfcBlockInfoList();

        /// <summary>
        /// HasSfcBlock is stored on its own and is not computed from the contents of
        /// SfcBlockInfoList.
        /// </summary>
        [DataMember]
        public bool HasSfcBlock { get; set; }

        /// <summary>
        /// Returns true only when FileType is SafetyProgramFile; every other value, including
        /// Unknown, gives false.
        /// </summary>
        public bool IsSafetyProgram()
        {
            return this.FileType == ProgramFileType.SafetyProgramFile;
        }

    }

    [DataContract]
    public class ProgramInfoList
    {
        [DataMember]
        public List<ProgramFileInfo> ProgramFileInfos { get; set; } = new List<ProgramFileInfo>();

        /// <summary>
        /// Uses the first entry with the given number, so later duplicates are ignored, and a
        /// number with no entry gives false. With entries 3 (converted) and 3 (not converted),
        /// GetConverted(3) returns true.
        /// </summary>
        public bool GetConverted(ushort programNo)
        {
            var info = this.ProgramFileInfos.FirstOrDefault(item => (item.ProgramNumber == programNo));
            return (info != null && info.Converted);
        }

        /// <summary>
        /// Uses the same first-match lookup as GetConverted; a program with no entry counts as not
        /// safety.
        /// </summary>
        public bool IsSafetyProgram(ushort programNo)
        {
            var info = this.ProgramFileInfos.FirstOrDefault(item => (item.ProgramNumber == programNo));
            return (info != null && info.IsSafetyProgram());
        }
    }

    /// <summary>
    /// Holds the capacities of the device and label areas. Both device lists start empty and every
    /// capacity starts at 0.
    /// </summary>
    [DataContract]
    public class SupportDeviceInfoList
    {
        [DataMember]
        public uint DeviceAreaCapacity { get; set; }

        [DataMember]
        public uint LabelAreaCapacity { get; set; }

        [DataMember]
        public List<SupportDeviceInfo> GlobalDeviceInfos { get; set; } = new List<SupportDeviceInfo>();

        [DataMember]
        public List<SupportDeviceInfo> LocalDeviceInfos { get; set; } = new List<SupportDeviceInfo>();

        [DataMember]
        public uint SafetySpecialDeviceAreaCapacity { get; set; }

        [DataMember]
        public uint SafetyDeviceLabelAreaCapacity { get; set; }

        [DataMember]
        public uint SafetyDeviceAreaCapacity { get; set; }

        [DataMember]
        public uint SharedLabelAreaCapacity { get; set; }

        [DataMember]
        public uint RefreshDataRegisterArea { get; set; }

        [DataMember]
        public uint UnitLabelAssignmentArea { get; set; }
    }
}
