/*
 * Constructs the ladder editor's PlatformAdapter by giving every instance field its starting value
 * before any other member can run. The constructor first creates empty caches and work
 * collections: argument-spec lookups, monitor instruction lists, variable and type-info lookups,
 * and comment-registration flags. It then fills fixed lookup tables: instruction names with
 * special argument layouts, instruction names allowed for sequence monitoring, timer and counter
 * variable types, and timer symbol triples. It also builds a lazily created map from device kind
 * to data type. Only after all of that does it call SetRootName and then PlatformAdapterCommon,
 * both with the same id, so those two calls find every field set here already assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Controller.WaveMonitor.Managed; //[CK013]
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat; //[CK013]
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// 平台适配器
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// The id goes to both calls at the end and labelDatabase only to PlatformAdapterCommon;
        /// neither is stored or checked for null directly in this constructor body.
        /// </summary>
        public PlatformAdapter(ulong id, AbstractLabelDatabase labelDatabase) {
            // A Consumer typed on Action and the m_action list start empty here; nothing is queued
            // or run while the object is being constructed.
            _concumer = new Consumer<Action>();
            m_action = new List<Action>();
            // The key pairs a name with two lists, and Tuple compares its items with their own
            // Equals, which for List<T> means reference identity. The VariableTypes comparer
            // passed here therefore decides when two keys match. Without it, a key built from
            // freshly created lists would never find an earlier entry, and the cache would only
            // grow.
            m_MilArgSpecCache = new Dictionary<Tuple<string, List<Type>, List<TypeInfo>>, List<MilArgSpec>>(new VariableTypes());
            // The two monitor caches start empty. The HashSet uses InstructionDataList's own
            // equality, and the dictionary is keyed by an int, with each entry holding a list of
            // DbInstructionArgList.
            m_InstListCacheForMonitor = new HashSet<InstructionDataList>();;
            m_InstructionArgListCasheForMonitor = new Dictionary<int, List<DbInstructionArgList>>();

            // Both write strings start as empty strings rather than null, so code that appends to
            // them or compares them works before any value has been assigned.
            m_writeBoolString = string.Empty; //#8148
            m_writeOtherString = string.Empty; //#8148

            //#00232
            _dispScale = 100;

            // A fresh EmulateUtility per adapter, so its state is not shared with other
            // PlatformAdapter instances.
            m_EmulateUtility = new EmulateUtility();
            // Composite format with six placeholders: the ID, then BlockID, Col, Row, Note and
            // PIStatement, with a tab after the ID part. For example, string.Format with 7, 3, 2,
            // 5, "a", "b" gives "ID=7", a tab, then
            // "PI=BlockID=3,Col=2,Row=5,Note=a,PIStatement=b".
            m_jumpFormat = "ID={0}\tPI=BlockID={1},Col={2},Row={3},Note={4},PIStatement={5}";
            // The end form uses only placeholder {0} and always writes Col=0,Row=0, so
            // string.Format with 7 gives "ID=7", a tab, then "PI=Col=0,Row=0".
            m_jumpEndFormat = "ID={0}\tPI=Col=0,Row=0";
            // A single tab character, the same separator the two jump formats above put between
            // the ID and PI parts.
            m_localProgramtab = "\t";
            // Keyed by a Tuple of a string and a VariableType. Both items compare by value, so two
            // separately built keys with the same text and the same type reach the same cached
            // Variable. Text that differs only in case is a different key.
            m_UserStringToVariableCahse = new Dictionary<Tuple<string, VariableType>, Variable>();
            // Keyed by Variable itself, so whether two Variable objects share an entry depends on
            // how Variable defines equality.
            m_VariableToTypeInfoCahse = new Dictionary<Variable, TypeInfo>();
            // Fixed set of elementary, array, generic ANY, constant, pointer, label, FB-instance
            // and device variable types. As a HashSet it answers membership in constant time, and
            // a repeated entry would be ignored rather than throw.
            m_ObscureVariableTypeHashSet = new HashSet<VariableType>
            {
                VariableType.BIT, VariableType.BIT_ARRAY, VariableType.WORD, VariableType.WordArray,
                VariableType.DWORD, VariableType.DoubleWordArray, VariableType.INT, VariableType.INT_ARRAY,
                VariableType.DINT, VariableType.DINT_ARRAY, VariableType.REAL, VariableType.REAL_ARRAY,
                VariableType.LREAL, VariableType.LREAL_ARRAY, VariableType.STRING, VariableType.STRING_ARRAY,
                VariableType.WSTRING, VariableType.WSTRING_ARRAY, VariableType.TIME, VariableType.DeviceWord,
                VariableType.ANY16, VariableType.ANY16_U, VariableType.ANY32_S, VariableType.ANY32,
                VariableType.ANY32_U, VariableType.ANY_REAL, VariableType.ANYREAL_32, VariableType.ANYREAL_64,
                VariableType.ANY_STRING, VariableType.ANYSTRING_SINGLE, VariableType.AnyDoubleWord, VariableType.ANY_NUM,
                VariableType.ANY_INT, VariableType.ANY_BIT, VariableType.ANY_ELEMENTARY, VariableType.ANY_STRUCT,
                VariableType.ANY_ARRAY, VariableType.POINTER, VariableType.Label, VariableType.FbInstance,
                VariableType.Constant, VariableType.ConstantBit, VariableType.ConstantWord, VariableType.ConstantDoubleWord,
                VariableType.ConstantReal, VariableType.DeviceBitArray, VariableType.ModuleString, VariableType.BitOrWordDevice
            };
            // Starts as an empty string, not null.
            m_szOldFbInstanceNameString = "";
            // A new EntityProvider per adapter instance.
            m_provider = new EntityProvider();
            // The four mode numbers are assigned per instance in the constructor rather than
            // declared as constants, so code reading them sees these values only after
            // construction has reached this point.
            Safety_Circuit_Mode = 6L;
            Normal_Circuit_Mode = 1L;
            SfcAction_Mode = 3L;
            SfcTransition = 4L;

            // Maps an instruction name to a triple: an argument count, the expected VariableType
            // for each argument in order, and a trailing int. In every entry the count equals the
            // list length; for example, ZP.REMFR has 8, with ModuleString, six DeviceWord, then
            // DeviceBitArray. The trailing int is 0 for the six OUT, OUTH and OUTHS width variants
            // and -1 for all other entries. Every Z. and ZP. entry lists ModuleString first. Keys
            // are matched case-sensitively. Because the initializer calls Add, a repeated key
            // would throw ArgumentException and abort construction.
            m_exceptionalInstruction = new Dictionary<string, Tuple<int, List<VariableType>, int>>
            {
                { "OUT__16", Tuple.Create(2, new List<VariableType> { VariableType.ANY16, VariableType.ANY16 }, 0) },
                { "OUT__32", Tuple.Create(2, new List<VariableType> { VariableType.ANY32, VariableType.ANY32 }, 0) },
                { "OUTH__16", Tuple.Create(2, new List<VariableType> { VariableType.ANY16, VariableType.ANY16 }, 0) },
                { "OUTH__32", Tuple.Create(2, new List<VariableType> { VariableType.ANY32, VariableType.ANY32 }, 0) },
                { "OUTHS__16", Tuple.Create(2, new List<VariableType> { VariableType.ANY16, VariableType.ANY16 }, 0) },
                { "OUTHS__32", Tuple.Create(2, new List<VariableType> { VariableType.ANY32, VariableType.ANY32 }, 0) },
                { "Z.ABRST1", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.ABRST2", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.ABRST3", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.ABRST4", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.BUFRCVS", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord }, -1) },
                { "Z.FTPGET", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.FTPPUT", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.LOG", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.LOGDEL", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.MBREQ", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.MBRW", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RCPREAD", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RCPWRITE", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RECVS", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RRUN", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RSTOP", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RTMRD", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.AnyDoubleWord, VariableType.DeviceBitArray }, -1) },
                { "Z.RTMWR", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.AnyDoubleWord, VariableType.DeviceBitArray }, -1) },
                { "Z.TAG", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.UINI", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.WFDEL", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.WFREAD", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.WFWRITE", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.WMSEND", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "Z.YCHECK", Tuple.Create(2, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord }, -1) },
                { "ZP.BUFRCV", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.BUFSND", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.CLOSE", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.CSET", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.DSTRT1", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.DSTRT2", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.DSTRT3", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.ERRCLEAR", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.ERRRD", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.FTPGET", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.FTPPUT", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.LOG", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.LOGDEL", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.MBREQ", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.MBRW", Tuple.Create(5, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.OPEN", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PFWRT", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PINIT", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PSTRT1", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PSTRT2", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PSTRT3", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.PSTRT4", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RCPREAD", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RCPWRITE", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.REMFR", Tuple.Create(8, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.REMTO", Tuple.Create(8, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RRUN", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RSTOP", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RTMRD", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.AnyDoubleWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.RTMWR", Tuple.Create(6, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.AnyDoubleWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.SPCHG1", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.SPCHG2", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.SPCHG3", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.TAG", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.TEACH1", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.TEACH2", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.TEACH3", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.TEACH4", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.UINI", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.WFDEL", Tuple.Create(3, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.WFREAD", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.WFWRITE", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.WMSEND", Tuple.Create(4, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord, VariableType.DeviceWord, VariableType.DeviceBitArray }, -1) },
                { "ZP.YCHECK", Tuple.Create(2, new List<VariableType> { VariableType.ModuleString, VariableType.DeviceWord }, -1) },
                { "DHSCS", Tuple.Create(3, new List<VariableType> { VariableType.ANY32_S, VariableType.ANY32_S, VariableType.BitOrWordDevice }, -1) }
            };

            // Starts empty. An entry's bool is recorded per CanRegisterCommentDeviceData key, so
            // equality of that type decides when two devices share a cached answer.
            m_CanRegCmntDic = new Dictionary<CanRegisterCommentDeviceData, bool>();
            // Plain numeric identifiers assigned per instance; the code gives them no derivation.
            COLOR_FONT_DATA_ID = 1u;
            Ladder_ShortCut_ID = 2000;
            m_monitorbleSequenceInstruction = new HashSet<string>
            {
                "LD", "LDP", "LDF", "LDI", "LDPI", "LDFI",
                "AND", "ANDP", "ANDF", "ANI", "ANDPI", "ANDFI",
                "OR", "ORP", "ORF", "ORI", "ORPI", "ORFI",
                "INV", "MEP", "MEF", "EGP", "EGF",
                "OUT", "OUTH", "OUTHS", "ANS", "ALT", "ALTP"
            };
            // The six timer and counter VariableTypes, covering the plain, long and retentive
            // timers and the plain and long counters.
            m_timer = new HashSet<VariableType>
            {
                VariableType.RETENTIVETIMER, VariableType.LONGRETENTIVETIMER, VariableType.TIMER,
                VariableType.LONGTIMER, VariableType.COUNTER, VariableType.LONGCOUNTER
            };

            // Built in a local variable and assigned to the field only after all six entries are
            // added.
            Dictionary<string, Tuple<string, string, string>> timerSymbolConvertDictionary = new Dictionary<string, Tuple<string, string, string>>();
            // Each key is a base timer or counter symbol's ToString text, mapped to three related
            // symbols. In every row the first ends in S, the second in C and the third in N, for
            // example T to TS, TC and TN, and LC to LCS, LCC and LCN.
            timerSymbolConvertDictionary.Add(DeviceSymbol.T.ToString(), new Tuple<string, string, string>(DeviceSymbol.TS.ToString(), DeviceSymbol.TC.ToString(), DeviceSymbol.TN.ToString()));
            // Add throws on a repeated key, so each base symbol may appear only once in these six
            // rows.
            timerSymbolConvertDictionary.Add(DeviceSymbol.ST.ToString(), new Tuple<string, string, string>(DeviceSymbol.STS.ToString(), DeviceSymbol.STC.ToString(), DeviceSymbol.STN.ToString()));
            timerSymbolConvertDictionary.Add(DeviceSymbol.LT.ToString(), new Tuple<string, string, string>(DeviceSymbol.LTS.ToString(), DeviceSymbol.LTC.ToString(), DeviceSymbol.LTN.ToString()));
            timerSymbolConvertDictionary.Add(DeviceSymbol.LST.ToString(), new Tuple<string, string, string>(DeviceSymbol.LSTS.ToString(), DeviceSymbol.LSTC.ToString(), DeviceSymbol.LSTN.ToString()));
            timerSymbolConvertDictionary.Add(DeviceSymbol.C.ToString(), new Tuple<string, string, string>(DeviceSymbol.CS.ToString(), DeviceSymbol.CC.ToString(), DeviceSymbol.CN.ToString()));
            timerSymbolConvertDictionary.Add(DeviceSymbol.LC.ToString(), new Tuple<string, string, string>(DeviceSymbol.LCS.ToString(), DeviceSymbol.LCC.ToString(), DeviceSymbol.LCN.ToString()));
            // Only after this assignment does the field hold the finished table. The entries are
            // never changed later in this constructor.
            m_TimerSymbolConvertDictionary = timerSymbolConvertDictionary;

            // Fixed text pieces: the "LV:" prefix, a ":" separator, and the ".1" and ".0"
            // suffixes, assigned as given with no derivation in this code.
            AutoAssingedLocalPrefix = "LV:";
            AutoAssingedChar = ":";
            AutoAssingedModifiedS = ".1";
            AutoAssingedModifiedC = ".0";
            // The C# escape "\\" is one backslash, so the prefix is the three characters S, A and
            // a backslash.
            SafetyDevicePrefix = "SA\\";
            // The monitoring POU and instance names both start empty rather than null.
            m_monitoringPrgPouName = string.Empty;
            m_monitoringInstanceName = string.Empty;
            // The device-kind table is not built until Value is first read. Passing true selects
            // Lazy's thread-safe mode, so concurrent first reads run the factory once and all
            // share one dictionary. Several kinds share a type: Word, Word_K and Index give
            // VarType_Word, while DoubleWord, LongIndex and QuadWord give VarType_Dword. A
            // repeated short key would throw from Add on that first read, not during construction,
            // and Lazy in this mode keeps rethrowing that same exception on later reads.
            m_deviceDataTypeMap = new Lazy<Dictionary<short, DataType>>(() => new Dictionary<short, DataType>
            {
                { DeviceKind.DeviceKindBit, DataType.VarType_Bool },
                { DeviceKind.DeviceKindTimer, DataType.VarType_Timer },
                { DeviceKind.DeviceKindCounter, DataType.VarType_Counter },
                { DeviceKind.DeviceKindRetentiveTimer, DataType.VarType_RetentiveTimer },
                { DeviceKind.DeviceKindLongTimer, DataType.VarType_Ltimer },
                { DeviceKind.DeviceKindLongCounter, DataType.VarType_Lcounter },
                { DeviceKind.DeviceKindLongRetentiveTimer, DataType.VarType_LretentiveTimer },
                { DeviceKind.DeviceKindWord, DataType.VarType_Word },
                { DeviceKind.DeviceKindWord_K, DataType.VarType_Word },
                { DeviceKind.DeviceKindIndex, DataType.VarType_Word },
                { DeviceKind.DeviceKindDoubleWord, DataType.VarType_Dword },
                { DeviceKind.DeviceKindLongIndex, DataType.VarType_Dword },
                { DeviceKind.DeviceKindQuadWord, DataType.VarType_Dword }
            }, true);

            // Runs after every field above is set, so SetRootName can read any of them with its
            // starting value.
            SetRootName(id);//[Constructing Program Part 2]
            // Called last and after SetRootName, with the same id and the labelDatabase passed to
            // this constructor, so any work in it sees the root name and every field initialized
            // above.
            PlatformAdapterCommon(id, labelDatabase); //[PERFORMANCE 2016/02/25]
        }
    }
}
