/*
 * Declares the per-instance state of PlatformAdapter and its constructor. The state includes
 * caches keyed by instruction, variable and type data, and fixed lookup tables: argument
 * signatures for specific instructions, monitorable sequence instruction names, generic type
 * categories, timer symbol expansions and device-kind-to-data-type mappings. It also holds format
 * strings and prefixes. Field initializers fill every table before the constructor body runs, so
 * SetRootName and PlatformAdapterCommon can already use them. All caches start empty. When
 * bConsume is true, the constructor also wires the Consumer so that each dispatched Action runs
 * immediately on the dispatching thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using DialogResult = System.Windows.Forms.DialogResult;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using System.Web;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// PlatformAdapterはLadderEditorDllのフレームワーク間インタフェースのアダプタ
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// Dispatches Action requests. Its DispatchRequest is assigned only in the constructor and
        /// only when bConsume is true; otherwise it keeps whatever the Consumer type starts with.
        /// </summary>
        private Mileria.GXW3.Standard.Managed.Consumer<Action> _concumer = new Mileria.GXW3.Standard.Managed.Consumer<Action>();

        /// <summary>
        /// List of Action delegates owned by this adapter. It starts empty and nothing here adds to
        /// it.
        /// </summary>
        private List<Action> m_action = new List<Action>();

        /// <summary>
        /// Cache of MilArgSpec lists keyed by a name plus lists of Type and TypeInfo. Tuple's
        /// default equality compares its List members by reference. Whether two keys with equal
        /// list contents hit the same entry therefore depends on the VariableTypes object passed to
        /// the dictionary constructor.
        /// </summary>
        private Dictionary<Tuple<string, List<Type>, List<TypeInfo>>, List<MilArgSpec>> m_MilArgSpecCache =
            new Dictionary<Tuple<string, List<Type>, List<TypeInfo>>, List<MilArgSpec>>(new VariableTypes());

        /// <summary>
        /// Set of InstructionDataList objects kept for monitoring. Duplicate detection follows
        /// InstructionDataList's own equality, because the set is created without a comparer.
        /// </summary>
        private HashSet<InstructionDataList> m_InstListCacheForMonitor = new HashSet<InstructionDataList>();

        /// <summary>
        /// Instruction argument lists for monitoring, grouped under an int key. One key holds a
        /// whole list, so adding to an existing key means fetching and extending its list, not
        /// calling Add again, which would throw on a duplicate key.
        /// </summary>
        private Dictionary<int, List<DbInstructionArgList>> m_InstructionArgListCasheForMonitor = new Dictionary<int, List<DbInstructionArgList>>();

        /// <summary>
        /// Starts as an empty string, so reads made before any assignment see "" rather than null.
        /// </summary>
        private string m_writeBoolString = string.Empty;

        /// <summary>
        /// Starts as an empty string, like the boolean counterpart above, so callers never get null
        /// before the first assignment.
        /// </summary>
        private string m_writeOtherString = string.Empty;

        /// <summary>
        /// Display scale value, initialised to 100 for every new adapter.
        /// </summary>
        private int _dispScale = 100;

        /// <summary>
        /// Each adapter creates and keeps its own EmulateUtility instance.
        /// </summary>
        private EmulateUtility m_EmulateUtility = new EmulateUtility();

        /// <summary>
        /// Composite format with six placeholders: {0} is the ID, and {1} to {5} fill BlockID, Col,
        /// Row, Note and PIStatement after a tab. For example, string.Format with 5, 12, 3, 7 as
        /// the first four arguments yields "ID=5\tPI=BlockID=12,Col=3,Row=7,..." followed by the
        /// Note and PIStatement values. Arguments must be supplied in this order.
        /// </summary>
        private string m_jumpFormat = "ID={0}\tPI=BlockID={1},Col={2},Row={3},Note={4},PIStatement={5}";

        /// <summary>
        /// Takes only the ID in {0}; the column and row are fixed at 0 in the text itself, so a
        /// string built from it always reads "Col=0,Row=0".
        /// </summary>
        private string m_jumpEndFormat = "ID={0}\tPI=Col=0,Row=0";

        /// <summary>
        /// A single tab character used as a separator string.
        /// </summary>
        private string m_localProgramtab = "\t";

        /// <summary>
        /// Maps a user-entered string and a VariableType to a resolved Variable. Tuple equality
        /// compares the string and the enum by value, so the same text with a different
        /// VariableType is a separate entry. Keys are case-sensitive because the default string
        /// comparison applies.
        /// </summary>
        private Dictionary<Tuple<string, VariableType>, Variable> m_UserStringToVariableCahse = new Dictionary<Tuple<string, VariableType>, Variable>();

        /// <summary>
        /// Caches the TypeInfo found for a Variable. Matching relies on Variable's own Equals and
        /// GetHashCode, because no comparer is given.
        /// </summary>
        private Dictionary<Variable, TypeInfo> m_VariableToTypeInfoCahse = new Dictionary<Variable, TypeInfo>();

        /// <summary>
        /// Set of generic VariableType categories, each a member whose name begins with ANY or Any.
        /// A HashSet gives constant-time membership tests for checking whether a type is one of
        /// these categories rather than a concrete type. A value left out of this list tests as not
        /// generic.
        /// </summary>
        private HashSet<VariableType> m_ObscureVariableTypeHashSet = new HashSet<VariableType>
        {
            VariableType.ANY,
            VariableType.ANY_ELEMENTARY,
            VariableType.ANY_MAGNITUDE,
            VariableType.ANY_NUM,
            VariableType.ANY_REAL,
            VariableType.ANY_INT,
            VariableType.ANY_BIT,
            VariableType.ANY_STRING,
            VariableType.AnyDate,
            VariableType.ANY_DERIVED,
            VariableType.ANY_STRUCT,
            VariableType.ANY_ARRAY,
            VariableType.ANY_POINTER,
            VariableType.AnyFb,
            VariableType.AnyWordString,
            VariableType.ANYSTRING_SINGLE,
            VariableType.ANYREAL_32,
            VariableType.ANYREAL_64,
            VariableType.Any16Bit,
            VariableType.ANY16,
            VariableType.ANY16_S,
            VariableType.ANY16_U,
            VariableType.ANY32,
            VariableType.ANY32_S,
            VariableType.ANY32_U,
            VariableType.ANY64,
            VariableType.ANY64_S,
            VariableType.ANY64_U,
            VariableType.AnyBitString16,
            VariableType.AnyBitString32,
            VariableType.AnyTime,
            VariableType.AnyTimer,
            VariableType.AnyCounter,
            VariableType.AnyRetentiveTimer,
            VariableType.AnyLongTimer,
            VariableType.AnyLongCounter,
            VariableType.AnyLongRetentiveTimer,
            VariableType.AnyDevice,
            VariableType.AnyLabel,
            VariableType.AnyConstant,
            VariableType.AnyIndex,
            VariableType.AnyNibble,
            VariableType.AnyWordDevice,
            VariableType.AnyBitDevice,
            VariableType.AnyBitArray16,
            VariableType.ANYBIT_ARRAY,
            VariableType.AnyStringConstant,
            VariableType.AnyBitOutput,
        };

        /// <summary>
        /// Initialised to an empty string, not null, so string comparisons against it are safe
        /// before any value is stored.
        /// </summary>
        private string m_szOldFbInstanceNameString = "";

        /// <summary>
        /// Each adapter constructs its own EntityProvider when the object is created.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.EntityProvider m_provider = new Mileria.GXW3.Entity.Managed.EntityProvider();

        /// <summary>
        /// Fixed long value 6, readonly and set per instance. Its value must stay distinct from the
        /// other mode values below, or comparisons against them become ambiguous.
        /// </summary>
        private readonly long Safety_Circuit_Mode = 6L;

        /// <summary>
        /// Fixed long value 1; keep it distinct from the other mode constants.
        /// </summary>
        private readonly long Normal_Circuit_Mode = 1L;

        /// <summary>
        /// Fixed long value 3, distinct from the values 1, 4 and 6 used by the neighbouring
        /// constants.
        /// </summary>
        private readonly long SfcAction_Mode = 3L;

        /// <summary>
        /// Fixed long value 4, readonly like the mode values above it.
        /// </summary>
        private readonly long SfcTransition = 4L;

        /// <summary>
        /// Per-instruction argument signatures keyed by exact instruction name. Each value holds a
        /// count, the ordered VariableType list for the arguments, and a trailing int. In every
        /// entry the count equals the list length (OUT__16 has 2 and two ANY16_S; ZP.REMFR has 8:
        /// AnyStringConstant, six ANY16, then ANYBIT_ARRAY), so keep the two in step when adding
        /// entries. The OUT* entries use 0 as the trailing int; all others use -1. Every Z. and ZP.
        /// signature begins with AnyStringConstant. Lookups are case-sensitive and throw
        /// KeyNotFoundException if read through the indexer with an absent name.
        /// </summary>
        private Dictionary<string, Tuple<int, List<VariableType>, int>> m_exceptionalInstruction = new Dictionary<string, Tuple<int, List<VariableType>, int>>
        {
            { "OUT__16", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY16_S, VariableType.ANY16_S }, 0) },
            { "OUT__32", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY32_S, VariableType.ANY32_S }, 0) },
            { "OUTH__16", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY16_S, VariableType.ANY16_S }, 0) },
            { "OUTH__32", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY32_S, VariableType.ANY32_S }, 0) },
            { "OUTHS__16", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY16_S, VariableType.ANY16_S }, 0) },
            { "OUTHS__32", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.ANY32_S, VariableType.ANY32_S }, 0) },
            { "Z.ABRST1", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.ABRST2", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.ABRST3", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.ABRST4", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.BUFRCVS", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16 }, -1) },
            { "Z.FTPGET", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.FTPPUT", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.LOG", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.LOGDEL", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.MBREQ", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.MBRW", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RCPREAD", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RCPWRITE", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RECVS", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RRUN", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RSTOP", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RTMRD", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.AnyTime, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.RTMWR", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.AnyTime, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.TAG", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.UINI", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.WFDEL", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.WFREAD", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.WFWRITE", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.WMSEND", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "Z.YCHECK", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16 }, -1) },
            { "ZP.BUFRCV", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.BUFSND", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.CLOSE", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.CSET", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.DSTRT1", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.DSTRT2", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.DSTRT3", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.ERRCLEAR", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.ERRRD", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.FTPGET", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.FTPPUT", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.LOG", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.LOGDEL", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.MBREQ", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.MBRW", new Tuple<int, List<VariableType>, int>(5, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.OPEN", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PFWRT", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PINIT", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PSTRT1", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PSTRT2", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PSTRT3", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.PSTRT4", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RCPREAD", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RCPWRITE", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.REMFR", new Tuple<int, List<VariableType>, int>(8, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.REMTO", new Tuple<int, List<VariableType>, int>(8, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RRUN", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RSTOP", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RTMRD", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.AnyTime, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.RTMWR", new Tuple<int, List<VariableType>, int>(6, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANY16, VariableType.AnyTime, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.SPCHG1", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.SPCHG2", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.SPCHG3", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.TAG", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.TEACH1", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.TEACH2", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.TEACH3", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.TEACH4", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.UINI", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.WFDEL", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.WFREAD", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.WFWRITE", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.WMSEND", new Tuple<int, List<VariableType>, int>(4, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16, VariableType.ANY16, VariableType.ANYBIT_ARRAY }, -1) },
            { "ZP.YCHECK", new Tuple<int, List<VariableType>, int>(2, new List<VariableType> { VariableType.AnyStringConstant, VariableType.ANY16 }, -1) },
            { "DHSCS", new Tuple<int, List<VariableType>, int>(3, new List<VariableType> { VariableType.ANY32, VariableType.ANY32, VariableType.AnyBitOutput }, -1) },
        };

        /// <summary>
        /// Caches a bool answer per CanRegisterCommentDeviceData key so the same query is not
        /// recomputed. Key matching follows that type's equality, since no comparer is supplied.
        /// </summary>
        private Dictionary<CanRegisterCommentDeviceData, bool> m_CanRegCmntDic = new Dictionary<CanRegisterCommentDeviceData, bool>();

        /// <summary>
        /// Readonly uint identifier with the value 1.
        /// </summary>
        private readonly uint COLOR_FONT_DATA_ID = 1u;

        /// <summary>
        /// Readonly int identifier with the value 2000.
        /// </summary>
        private readonly int Ladder_ShortCut_ID = 2000;

        /// <summary>
        /// Sequence instruction mnemonics treated as monitorable, all written in upper case. The
        /// set uses ordinal, case-sensitive string comparison, so "ld" does not match "LD". A
        /// mnemonic missing here tests as not monitorable.
        /// </summary>
        private HashSet<string> m_monitorbleSequenceInstruction = new HashSet<string>
        {
            "LD", "LDP", "LDF", "LDI", "LDPI", "LDFI",
            "AND", "ANDP", "ANDF", "ANI", "ANDPI", "ANDFI",
            "OR", "ORP", "ORF", "ORI", "ORPI", "ORFI",
            "INV", "MEP", "MEF", "EGP", "EGF",
            "OUT", "OUTH", "OUTHS", "ANS", "ALT", "ALTP"
        };

        /// <summary>
        /// Set of the six timer and counter VariableTypes, both short and long forms. Counters are
        /// included, so a membership test is true for COUNTER and LONGCOUNTER as well as the timer
        /// types.
        /// </summary>
        private HashSet<VariableType> m_timer = new HashSet<VariableType>
        {
            VariableType.COUNTER,
            VariableType.LONGCOUNTER,
            VariableType.TIMER,
            VariableType.LONGTIMER,
            VariableType.RETENTIVETIMER,
            VariableType.LONGRETENTIVETIMER
        };

        /// <summary>
        /// Maps a timer or counter device symbol name to three derived symbol names. Each base name
        /// is extended with S, C and N; for example, the key "T" yields ("TS", "TC", "TN"), and
        /// "LST" yields ("LSTS", "LSTC", "LSTN"). Keys and values come from enum ToString, so they
        /// equal the DeviceSymbol member names. Lookups must use those exact names, because
        /// comparison is case-sensitive.
        /// </summary>
        private Dictionary<string, Tuple<string, string, string>> m_TimerSymbolConvertDictionary = new Dictionary<string, Tuple<string, string, string>>
        {
            { DeviceSymbol.T.ToString(), new Tuple<string, string, string>(DeviceSymbol.TS.ToString(), DeviceSymbol.TC.ToString(), DeviceSymbol.TN.ToString()) },
            { DeviceSymbol.C.ToString(), new Tuple<string, string, string>(DeviceSymbol.CS.ToString(), DeviceSymbol.CC.ToString(), DeviceSymbol.CN.ToString()) },
            { DeviceSymbol.LT.ToString(), new Tuple<string, string, string>(DeviceSymbol.LTS.ToString(), DeviceSymbol.LTC.ToString(), DeviceSymbol.LTN.ToString()) },
            { DeviceSymbol.LC.ToString(), new Tuple<string, string, string>(DeviceSymbol.LCS.ToString(), DeviceSymbol.LCC.ToString(), DeviceSymbol.LCN.ToString()) },
            { DeviceSymbol.ST.ToString(), new Tuple<string, string, string>(DeviceSymbol.STS.ToString(), DeviceSymbol.STC.ToString(), DeviceSymbol.STN.ToString()) },
            { DeviceSymbol.LST.ToString(), new Tuple<string, string, string>(DeviceSymbol.LSTS.ToString(), DeviceSymbol.LSTC.ToString(), DeviceSymbol.LSTN.ToString()) },
        };

        /// <summary>
        /// Prefix string "LV:", readonly per instance.
        /// </summary>
        private readonly string AutoAssingedLocalPrefix = "LV:";

        /// <summary>
        /// Separator string ":", which is also the last character of the prefix above.
        /// </summary>
        private readonly string AutoAssingedChar = ":";

        /// <summary>
        /// Suffix string ".1", paired with the ".0" suffix below.
        /// </summary>
        private readonly string AutoAssingedModifiedS = ".1";

        /// <summary>
        /// Suffix string ".0"; the two suffixes differ only in their last digit.
        /// </summary>
        private readonly string AutoAssingedModifiedC = ".0";

        /// <summary>
        /// The escaped literal produces the three characters S, A and a single backslash, so code
        /// matching against it must expect one backslash, not two.
        /// </summary>
        private readonly string SafetyDevicePrefix = "SA\\";

        /// <summary>
        /// Starts empty rather than null, like the instance name below.
        /// </summary>
        private string m_monitoringPrgPouName = string.Empty;

        /// <summary>
        /// Empty until assigned, so comparisons against it never meet null.
        /// </summary>
        private string m_monitoringInstanceName = string.Empty;

        /// <summary>
        /// Maps DeviceKind short codes to data types. The map is built once, on the first read of
        /// Value. Passing true makes the Lazy thread-safe, so only one thread runs the builder and
        /// the others wait for its result. Several kinds share a type: Word, Word_K and Index map
        /// to Word; DoubleWord, LongIndex and QuadWord map to Dword. If two DeviceKind constants
        /// ever share a value, the collection initializer throws ArgumentException on that first
        /// read, and the Lazy keeps rethrowing it.
        /// </summary>
        private Lazy<Dictionary<short, DataType>> m_deviceDataTypeMap = new Lazy<Dictionary<short, DataType>>(() =>
            new Dictionary<short, DataType>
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
                { DeviceKind.DeviceKindQuadWord, DataType.VarType_Dword },
            }, true);

        /// <summary>
        /// The id is passed first to SetRootName and then to PlatformAdapterCommon. Because field
        /// initializers have already run, every cache and table above exists when these two calls
        /// execute.
        /// </summary>
        public PlatformAdapter(ulong id, bool bConsume)
        {
            // Called before PlatformAdapterCommon; keep this order when adding setup steps, since
            // the second call runs with whatever state the first leaves.
            SetRootName(id);
            PlatformAdapterCommon(id);

            // When bConsume is false, this constructor does not assign DispatchRequest at all, so
            // dispatch behaviour then rests on the Consumer's own initial state.
            if (bConsume)
            {
                // 排他処理のデリゲート
                _concumer.DispatchRequest = request =>
                {
                    // Invokes the request synchronously on the calling thread. There is no queue
                    // or thread switch in this delegate, so any exception from the Action
                    // propagates straight to whoever dispatched it.
                    request();
                };
            }
        }
    }
}
