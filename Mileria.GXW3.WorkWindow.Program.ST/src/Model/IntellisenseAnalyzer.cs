/*
 * Answers the lookups an ST program editor makes while the user types. It checks whether a token
 * is a device and what data type it has, resolves dotted label paths to label rows, lists the
 * arguments of functions and function blocks, and finds the device assigned to a label for
 * monitoring. Initialize has to run before label queries. It records the POU, picks the ST
 * language variant from the body's function mode, and caches the POU's single local label table,
 * which is the default first scope. Resolving a label path walks one segment at a time, moving
 * into the related label table of each FB or structure member and linking LabelReference objects
 * as parents. m_fbScopeLabelId and m_fbLabelType are shared state: SetFbFunScope and that walk set
 * them, and ClearLabelCash resets them. Device questions go to a device analyzer proxy that
 * Dispose releases, and CPU, instruction and range data come from a hardware info provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.MotionControlPartsLibrary;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.DynamicTree;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using PlatformProvider;
using Mileria.GXW3.Controller.Help.Managed.EManualController.Code;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Program;
using Mileria.GXW3.Utility.Managed.Converter.UnitLabelVarName;
using Mileria.GXW3.Utility.Managed.Converter.UnitLabelVarName.Impl;
using System.ComponentModel.Design;
using Mileria.GXW3.ServiceBus.Managed;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;
using ResultCode = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.ResultCode;
using Mileria.GXW3.Utility.Managed.Translator;
using Mileria.GXW3.Utility.Managed.Language.ProgramLang.ST.ParserExt;
using Mileria.GXW3.Utility.Managed.Converter;
using Mileria.GXW3.Utility.Managed.Translator.STCompiler;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    public partial class IntellisenseAnalyzer: IDisposable
    {
        /// <summary>
        /// Set by Initialize to the POU's only local label element; its Id is copied into
        /// m_localLabelId for the lookups that follow.
        /// </summary>
        public ILocalLabel ILocalLabel { get; private set; }
        /// <summary>
        /// Element type code of the edited POU, read in Initialize; compared with Types.FunPou,
        /// Types.FbPou and Types.PrgPou to choose instance paths, allocation scope and SFC block
        /// handling.
        /// </summary>
        public uint PouType { get; set; }
        /// <summary>
        /// Instance path of the FB being viewed. GetInstancePath turns it into a dotted prefix and
        /// GetInstanceInfo takes it as the instance to resolve.
        /// </summary>
        public string FbPouInstancePath { get; set; }
        /// <summary>
        /// Set by GetDynamicArrayMonitoringSupported. When true, NormalizeArraySpecifyConstIndex
        /// also accepts a subscript that names a label with a constant value, not only an integer
        /// literal.
        /// </summary>
        public bool IsDynamicArrayMonitoringSupported { get; set; }
        /// <summary>
        /// Every device query goes through this proxy. Dispose(true) disposes it and sets it to
        /// null, so device methods are only usable before disposal.
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer = new CDeviceAnalyzerProxy();
        /// <summary>
        /// POU element id stored by Initialize; used for comments, safety mode, SFC block number
        /// and the local label lookup.
        /// </summary>
        private ulong m_pouId;
        /// <summary>
        /// Id of the local label table; the first scope searched by label resolution unless the
        /// caller gives another.
        /// </summary>
        private ulong m_localLabelId;
        /// <summary>
        /// Makes Dispose idempotent: the second and later calls do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Built-in instruction controller resolved once in the constructor; it creates elements
        /// for built-in instructions by name or id.
        /// </summary>
        private IBuildinLibInstructionController m_buildinLibController;
        /// <summary>
        /// Hardware info provider resolved in the constructor; it supplies CPU ids, instruction
        /// tables, device ranges and monitorability.
        /// </summary>
        private IHWInfoProvider m_hwInfoProvider;
        private const string szGXW2Suffix = "_M2";
        /// <summary>
        /// One of ProgramLanguageType.ST, SFC_Step_ST or SFC_Tran_ST, set in Initialize. It is
        /// passed to the instruction name check and decides the clipboard format and internal
        /// instruction names.
        /// </summary>
        private int m_iLanguageId;
        /// <summary>
        /// Body name stored only for SFC transition bodies; IsInternalInstruction compares names
        /// against it.
        /// </summary>
        private string m_szTranName;
        /// <summary>
        /// Extra label scope searched after the local label table. SetFbFunScope sets it, and so
        /// does IsRelationLabelData for rows with VarType 3. ClearLabelCash, SetFbFunScope and a
        /// structure row met outside the local scope reset it to 0.
        /// </summary>
        private ulong m_fbScopeLabelId;
        /// <summary>
        /// Label type that rows found inside m_fbScopeLabelId inherit in
        /// DetermineLabelTypeOutLocalScope; Global or Local depending on where the FB instance was
        /// declared.
        /// </summary>
        private LabelType m_fbLabelType;
        /// <summary>
        /// Device style to allowed suffixes, used by IsSuffixDevice when the CPU support value is
        /// not 1. A null list accepts any suffix. For example, style "J" passes only with suffix
        /// "W", and "U" passes with "G" or "HG". Styles missing from the table are rejected.
        /// </summary>
        private Dictionary<string, List<string>> m_suffixTable = new Dictionary<string, List<string>>() {
            { "D", null },
            { "W", null },
            { "J", new List<string>() { "W" } },
            { "U", new List<string>() { "G", "HG" } },
            { "R", null },
            { "ZR",null},
            { "RD",null}
        };
        /// <summary>
        /// Stricter table used when the CPU support value is 1: one allowed suffix per style, null
        /// for any. "U" accepts only "G", and "J", "ZR" and "RD" are absent, so they are rejected.
        /// </summary>
        private Dictionary<string, string> m_suffixTablePattern1 = new Dictionary<string, string>() {
            { "D", null },
            { "W", null },
            { "U", "G" },
            { "R", null },
        };
        /// <summary>
        /// Maps a device kind from the analyzer to a label data type for plain devices in
        /// GetDeveiceDataType. It is built on first use, and the true flag makes Lazy initialize it
        /// thread-safely. Quad word maps explicitly to Unknown, and kinds not listed also end as
        /// Unknown.
        /// </summary>
        private Lazy<Dictionary<short, DataType>> m_deviceDataTypeMap = new Lazy<Dictionary<short,DataType>>(() => new Dictionary<short,DataType>() {
                { DeviceKind.DeviceKindBit                 , DataType.VarType_Bool },
                { DeviceKind.DeviceKindTimer               , DataType.VarType_Timer },
                { DeviceKind.DeviceKindCounter             , DataType.VarType_Counter  },
                { DeviceKind.DeviceKindRetentiveTimer      , DataType.VarType_RetentiveTimer  },
                { DeviceKind.DeviceKindLongTimer           , DataType.VarType_Ltimer  },
                { DeviceKind.DeviceKindLongCounter         , DataType.VarType_Lcounter  },
                { DeviceKind.DeviceKindLongRetentiveTimer  , DataType.VarType_LretentiveTimer  },
                { DeviceKind.DeviceKindWord                , DataType.VarType_Word  },
                { DeviceKind.DeviceKindWord_K              , DataType.VarType_Word  },
                { DeviceKind.DeviceKindIndex               , DataType.VarType_Word  },
                { DeviceKind.DeviceKindDoubleWord          , DataType.VarType_Dword  },
                { DeviceKind.DeviceKindLongIndex           , DataType.VarType_Dword  },
                { DeviceKind.DeviceKindQuadWord            , DataType.VarType_Unknown },
        }, true);

        /// <summary>
        /// Resolves the two services this class keeps for its lifetime; label reference services
        /// are resolved again in each method that needs them.
        /// </summary>
        public IntellisenseAnalyzer()
        {
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out m_buildinLibController);
            sp.ProvideService(out m_hwInfoProvider);
        }

        /// <summary>
        /// The finalizer passes false, so only the disposed flag is set and the analyzer proxy is
        /// not touched from the finalizer thread.
        /// </summary>
        ~IntellisenseAnalyzer()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Standard dispose pattern: releases the proxy and stops the finalizer from running later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the analyzer proxy only on an explicit Dispose call; the flag makes repeated
        /// calls harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    m_deviceAnalyzer.Dispose();
                    m_deviceAnalyzer = null;
                }
                this._disposed = true;
            }
        }

        /// <summary>
        /// Stores the POU id, reads its type, and derives the language variant from the body's
        /// FunctionMode bits. The transition bit is tested before the action bit, so a body with
        /// both bits is treated as a transition. It then loads the local label table;
        /// GetLocalLabelElement throws StViewException unless the POU has exactly one.
        /// </summary>
        public void Initialize(ulong pouId ,ulong bodyId)
        {
            m_pouId = pouId;

            using (EntityProvider provider = new EntityProvider())
            {
                PouType = provider.FindElement(m_pouId).Type;

                IBody body = provider.FindElement(bodyId) as IBody;
                uint mode = body.FunctionMode;
                if ((mode & FunctionMode.SfcTransition) != 0)
                {
                    m_iLanguageId = ProgramLanguageType.SFC_Tran_ST;
                    m_szTranName = body.Name;
                }
                else if ((mode & FunctionMode.SfcAction) != 0)
                {
                    m_iLanguageId = ProgramLanguageType.SFC_Step_ST;
                }
                else
                {
                    m_iLanguageId = ProgramLanguageType.ST;
                }
            }

            ILocalLabel = GetLocalLabelElement();
            m_localLabelId = ILocalLabel.Id;
        }


        /// <summary>
        /// This and the next three methods forward to the device analyzer with the keyword
        /// unchanged.
        /// </summary>
        public bool IsDeveiceString(string keyword)
        {
            return m_deviceAnalyzer.IsDeviceString(keyword);
        }

        public bool HasDeviceSuffix(string keyword)
        {
            return m_deviceAnalyzer.HasSuffix(keyword);
        }

        public bool IsDeviceBitSpecified(string keyword)
        {
            return m_deviceAnalyzer.IsBitSpecified(keyword);
        }

        public bool HasDeviceIndirect(string keyword)
        {
            return m_deviceAnalyzer.IsIndirect(keyword);
        }

        /// <summary>
        /// Only the start of the keyword is checked, case-insensitively: "K4X0" and "k1abc" match,
        /// "K9Y0" does not, and "K10" matches because it begins with "K1".
        /// </summary>
        public bool IsDeviceDigitSpecify(string keyword)
        {
            Regex digitSpecifyReg = new Regex("^k([1-8])", GXW3RegexOptions.IgnoreCase);
            return digitSpecifyReg.IsMatch(keyword);
        }

        /// <summary>
        /// Checks run in a fixed order: a suffix decides the type first, then bit specification
        /// gives Bool, then indirect notation gives Word, and only a plain device looks up its kind
        /// in the map. A keyword that is not a device string returns Unknown.
        /// </summary>
        public DataType GetDeveiceDataType(string keyword)
        {
            DataType dataType = DataType.VarType_Unknown;
            if (m_deviceAnalyzer.IsDeviceString(keyword))
            {
                if (m_deviceAnalyzer.HasSuffix(keyword))
                {
                    dataType = ToLabelDataType(m_deviceAnalyzer.GetSuffixDataType(keyword));
                }
                else if (m_deviceAnalyzer.IsBitSpecified(keyword))
                {
                    dataType = DataType.VarType_Bool;
                }
                else if (m_deviceAnalyzer.IsIndirect(keyword))
                {
                    dataType = DataType.VarType_Word;
                }
                else
                {
                    short kind = m_deviceAnalyzer.GetDeviceKind(keyword);
                    if (!m_deviceDataTypeMap.Value.TryGetValue(kind, out dataType))
                    {
                        dataType = DataType.VarType_Unknown;
                    }
                }
            }
            return dataType;
        }

        /// <summary>
        /// サフィックス付デバイスかどうか
        /// </summary>
        /// <param name="keyword">デバイス名</param>
        /// <returns>true:サフィックス付デバイスである</returns>
        public bool IsSuffixDevice(string keyword)
        {
            // Reads the CPU suffix-restriction support value from a freshly resolved provider on
            // each call; value 1 selects m_suffixTablePattern1, any other value m_suffixTable.
            IHWInfoProvider provider = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out provider);
            int hardType = provider.GetSupportInfo((ulong)HardwareInformation.INFORMATION_KIND.INFO_KIND_CPU_CONFIG, 
                ((ulong)HardwareInformation.AttributeOfSupport2.DEV_SUFFIX_RESTRICTION));

            // Counts colons as the length lost by removing them: "D0:W:X" has two and is rejected,
            // and a lone ":" is rejected by the next check as empty.
            if (1 < keyword.Length - keyword.Replace(":", "").Length) { return false; }
            if (string.IsNullOrEmpty(keyword.Replace(":", ""))) { return false; }
            string kw = keyword;
            int idx = kw.IndexOf(":");
            // Only the part before the colon is checked as a device; the analyzer then reports the
            // style and suffix for that part, and both are compared in upper case.
            if (0 <= idx) { kw = kw.Remove(idx); }
            try
            {
                if (!IsDeveiceString(kw)) { return false; }
                string style;
                string suffix;
                m_deviceAnalyzer.GetDeviceSymbolString(kw, out style, out suffix);
                if (!string.IsNullOrEmpty(style))
                {
                    if(1 == hardType)
                    {
                        string pattern;
                        if (m_suffixTablePattern1.TryGetValue(style.ToUpper(GXW3CultureInfo.CurrentCulture), out pattern))
                        {
                            // A null pattern means this style accepts any suffix; otherwise
                            // exactly one suffix, compared in upper case.
                            return pattern == null || pattern == suffix.ToUpper(GXW3CultureInfo.CurrentCulture);
                        }                           
                    }
                    else
                    {
                        List<string> list;
                        if (m_suffixTable.TryGetValue(style.ToUpper(GXW3CultureInfo.CurrentCulture), out list))
                        {
                            // A null list accepts any suffix; otherwise the upper-cased suffix
                            // must be in the list.
                            return list == null || list.Contains(suffix.ToUpper(GXW3CultureInfo.CurrentCulture));
                        }
                    }
                }
                return false;
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Cuts at the first colon: "D100:W" becomes "D100", and a name without a colon is returned
        /// as is.
        /// </summary>
        public string RemoveSuffix(string device)
        {
            int idx = device.IndexOf(':');
            if (idx < 0)  {  return device; }
            return device.Remove(idx);
        }

        /// <summary>
        /// True when the analyzer reports a local device or a local index on a normal or extended
        /// device, or when HasIndexDevice is true. Any exception gives false.
        /// </summary>
        public bool HasLocalDevice(string device)
        {
            bool ret = false;
            try 	{	ret = m_deviceAnalyzer.IsLocalDevice(device) || 
                    m_deviceAnalyzer.IsLocalIndexForDevice(device) || 
                    m_deviceAnalyzer.IsLocalIndexForExtendedDevice(device) ||
                    HasIndexDevice(device);
            }
            catch (Gxw3Exception){ ret = false; }
            catch { ret = false; }
            return ret;
        }

        /// <summary>
        /// True when the device carries an index on a normal or extended device, or when its raw
        /// kind is itself an index or long index register. Any exception gives false.
        /// </summary>
        public bool HasIndexDevice(string device)
        {
            bool ret = false;
            try
            {
                ret = m_deviceAnalyzer.HasIndexForDevice(device) ||
                    m_deviceAnalyzer.HasIndexForExtendedDevice(device) ||
                    new short[] { DeviceKind.DeviceKindIndex, DeviceKind.DeviceKindLongIndex }.Contains(m_deviceAnalyzer.GetDeviceRawKind(device));
            }
            catch (Gxw3Exception) { ret = false; }
            catch { ret = false; }
            return ret;
        }

        /// <summary>
        /// Non-device strings return false without asking for a device code; otherwise only the
        /// kind byte is compared, and the device code is ignored.
        /// </summary>
        public bool IsBufferLinkMemory(string device)
        {
            bool ret = false;
            if (m_deviceAnalyzer.IsDeviceString(device))
            {
                byte deviceCode;
                byte kind;
                m_deviceAnalyzer.GetDeviceCode(device, out deviceCode, out kind);
                ret = 0xd1 == kind || 0xd0 == kind;    // U**\G**\HG**
            }
            return ret;
        }

        /// <summary>
        /// Asks the device comment service in this POU's scope. The size output is discarded, and
        /// an empty comment is reported as null.
        /// </summary>
        public string GetDeviceComment(string deviceName)
        {
            IDeviceCommentReferDataController dcrController = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out dcrController);

            string comment;
            uint size = 0;
            dcrController.GetDeviceCommentOptiongSize(m_pouId, deviceName, out comment, out size);
            if (!string.IsNullOrEmpty(comment)) { return comment; }

            return null;
        }

        /// <summary>
        /// The SFC block prefix is added before normalizing, so step devices inside a block are
        /// checked in their block form. A normalized name with a colon that the analyzer does not
        /// see as a suffix is accepted without asking the hardware provider.
        /// </summary>
        public bool CanMonitoring(string deviceName)
        {
            if(!m_deviceAnalyzer.IsDeviceString(deviceName))
            {
                return false;
            }

            //SFCブロック番号の設定
            string datatmp = AppendSfcBlockNo(deviceName);
            string normalDevice = m_deviceAnalyzer.Normalize(datatmp);
            if(normalDevice.Contains(':') && !m_deviceAnalyzer.HasSuffix(normalDevice))
            {
                return true;
            }

            byte device = 0;
            byte kind = 0;
            m_deviceAnalyzer.GetDeviceCode(normalDevice, out device, out kind);
            return m_hwInfoProvider.IsMonitorableDevice(device, kind, MonitorableFlag.Device);
        }

        /// <summary>
        /// Returns an empty string for non-devices. For an indexed word device, only the device
        /// part is advanced and the index part is kept. For example, "D10Z1" splits into "D10" and
        /// "Z1", and increase 2 advances "D10" before "Z1" is appended again. Bit devices and
        /// failed matches advance the whole address.
        /// </summary>
        public string IncreaseAddress(string address, uint increase)
        {
            string ret = string.Empty;
            if (m_deviceAnalyzer.IsDeviceString(address))
            {
                bool isbit = m_deviceAnalyzer.IsBitSpecified(address);
                bool isindex = m_deviceAnalyzer.HasIndexForDevice(address);

                if (!isbit && isindex)
                {
                    // The lazy first group stops at the earliest point where an index register,
                    // with an optional "#" or "L"/"Z" lead and an optional colon suffix, runs to
                    // the end of the string.
                    const string pattern = @"(^.*?)(#?[LZ]?Z[0-9]*(:.*)?$)";
                    Match match = Regex.Match(address, pattern);
                    if (match.Success)
                    {
                        string addr = match.Groups[1].Value;
                        string suffix = match.Groups[2].Value;
                        addr = m_deviceAnalyzer.IncreaseDeviceNo(addr, increase);
                        return addr + suffix;
                    }
                }
                ret = m_deviceAnalyzer.IncreaseDeviceNo(address, increase);
            }
            return ret;
        }
        /// <summary>
        /// Uses the block number of the edited program POU; GetSfcBlockNo returns -1 for other POU
        /// types, so those names are returned unchanged.
        /// </summary>
        public string AppendSfcBlockNo(string deviceName)
        {
            return AppendSfcBlockNo(deviceName, this.GetSfcBlockNo());
        }

        /// <summary>
        /// Adds the prefix "BL&lt;n&gt;\" when the block number is not -1, the device code is 8 or
        /// 118, the kind is not 210, and the device number lies in the range the hardware reports
        /// for that code with kind 210. For example, block 3 with a number inside the range gives
        /// "BL3\" followed by the name.
        /// </summary>
        public string AppendSfcBlockNo(string deviceName, int sfcBlockNo)
        {
            //SFCブロック番号の設定
            if (-1 != sfcBlockNo)
            {
                byte share = 0;
                byte kind = 0;
                m_deviceAnalyzer.GetDeviceCode(deviceName, out share, out kind);
                if ((8 == share || 118 == share) && 210 != kind)
                {
                    ulong no = m_deviceAnalyzer.GetDeviceNo(deviceName);
                    ulong start = 0;
                    ulong count = 0;
                    // The range check is half-open: start <= no < start + count. A nonzero return
                    // from GetDeviceRange skips the prefix.
                    if(0 == m_hwInfoProvider.GetDeviceRange((byte)share, ((byte)210), out start, out count) 
                        && start <= no && (start + count) > no)
                    {
                        deviceName = "BL" + sfcBlockNo.ToString() + "\\" + deviceName;
                    }
                }
            }
            return deviceName;
        }

        /// <summary>
        /// Keeps the text before the first '[' or '.': "arr[1].x" and "arr.x" both give "arr". A
        /// name without either character is returned unchanged.
        /// </summary>
        public string GetLabelFaceName(string labelName)
        {
            int subscriptIndex = labelName.IndexOfAny(new char[] { '[', '.' });
            if (0 <= subscriptIndex)
            {
                labelName = labelName.Substring(0, subscriptIndex);
            }

            return labelName;
        }

        /// <summary>
        /// 添字で指定すべきサイズリストを取得する
        /// </summary>
        /// <param name="isTemplate">FBテンプレートか否か</param>
        /// <returns>サイズリスト</returns>
        public string GetLabelSubscriptList(string labelName, bool isTemplate)
        {
            // The result is "" when the label does not resolve or has no dimensions. Otherwise it
            // is the range text in brackets, for example "[0..9,1..3]", or "[ ?0..9? , ?1..3? ]"
            // for a template.
            var subscriptList = "";

            LabelReference labelReference = this.CreateLabelReference(labelName);
            if (labelReference != null)
            {
                string range = labelReference.GetSubscriptRange(isTemplate);
                if (string.IsNullOrEmpty(range) == false)
                {
                    subscriptList = @"[" + range + @"]";
                }
            }
            return (subscriptList);
        }


        /// <summary>
        /// Splits the text between the first '[' and the final ']' on commas: "a[i,j]" gives
        /// {"i","j"}. Commas inside nested brackets split too. A name without '[' or not ending in
        /// ']' gives an empty array.
        /// </summary>
        public string[] GetVariableNamesInSubScriptList(string labelName)
        {
            var subscriptList = new string[]{};
            int subscriptIndex = labelName.IndexOf('[');
            if (0 > subscriptIndex) { return (subscriptList); }
            if (!labelName.EndsWith("]")) { return (subscriptList); }
            int offset = subscriptIndex + 1;
            int count = labelName.Length - offset - 1;
            subscriptList = labelName.Substring(offset, count).Split(',');
          
            return (subscriptList);
        }

        /// <summary>
        /// Any failure of the name conversion is swallowed, and the result stays Unknown.
        /// </summary>
        public static DataType GetDataTypeId(string strDataType)
        {
            DataType dataType = DataType.VarType_Unknown;
            using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
            {
                try
                {
                    dataType = (DataType)dataTypeConverter.ConvertNameToId(strDataType);
                }
                catch
                { }
            }

            return dataType;
        }
        /// <summary>
        /// Maps each listed type code to a plain base type, for example (DataType)210 to Word and
        /// 203 to Int. Codes 247 and 254 map to themselves, so a second call leaves a normalized
        /// value unchanged. Unlisted codes such as 263 and 264 give Unknown. The table is rebuilt
        /// on every call.
        /// </summary>
        public DataType NormalizeDataType(DataType dataType)
        {
            Dictionary<DataType, DataType> table = new Dictionary<DataType, DataType>()
            {
                {DataType.VarType_Bool, DataType.VarType_Bool },
                {DataType.VarType_Int, DataType.VarType_Int },
                {DataType.VarType_Dint, DataType.VarType_Dint },
                {DataType.VarType_Word, DataType.VarType_Word },
                {DataType.VarType_Dword, DataType.VarType_Dword },
                {DataType.VarType_Real, DataType.VarType_Real },
                {DataType.VarType_Lreal, DataType.VarType_Lreal },
                {DataType.VarType_Time, DataType.VarType_Time },
                {DataType.VarType_String, DataType.VarType_String },
                {DataType.VarType_WString, DataType.VarType_WString },
                {(DataType)11, (DataType)11 },
                {DataType.VarType_Timer, DataType.VarType_Timer },
                {DataType.VarType_Counter, DataType.VarType_Counter },
                {DataType.VarType_Lcounter, DataType.VarType_Lcounter },
                {DataType.VarType_RetentiveTimer, DataType.VarType_RetentiveTimer },
                {DataType.VarType_LretentiveTimer, DataType.VarType_LretentiveTimer },
                {DataType.VarType_Ltimer, DataType.VarType_Ltimer },
                {DataType.VarType_Unknown, DataType.VarType_Unknown },
                {(DataType)201, DataType.VarType_Unknown },
                {(DataType)202, DataType.VarType_Bool },
                {(DataType)203, DataType.VarType_Int },
                {(DataType)204, DataType.VarType_String },
                {(DataType)205, DataType.VarType_String },
                {(DataType)206, DataType.VarType_WString },
                {(DataType)207, DataType.VarType_Unknown },
                {(DataType)208, DataType.VarType_Unknown },
                {(DataType)209, DataType.VarType_Unknown },
                {(DataType)210, DataType.VarType_Word },
                {(DataType)211, DataType.VarType_Bool },
                {(DataType)212, DataType.VarType_Word },
                {(DataType)213, DataType.VarType_Word },
                {(DataType)214, DataType.VarType_Int },
                {(DataType)215, DataType.VarType_Real },
                {(DataType)216, DataType.VarType_Lreal },
                {(DataType)217, DataType.VarType_Real },
                {(DataType)218, DataType.VarType_Unknown },
                {(DataType)219, DataType.VarType_Unknown },
                {(DataType)220, DataType.VarType_Word },
                {(DataType)221, DataType.VarType_Word },
                {(DataType)222, DataType.VarType_Int },
                {(DataType)223, DataType.VarType_Dword },
                {(DataType)224, DataType.VarType_Dword },
                {(DataType)225, DataType.VarType_Dint },
                {(DataType)226, (DataType)247 },
                {(DataType)227, (DataType)247 },
                {(DataType)228, (DataType)254 },
                {(DataType)229, DataType.VarType_Unknown },
                {(DataType)230, DataType.VarType_Int },
                {(DataType)231, DataType.VarType_Word },
                {(DataType)232, DataType.VarType_Word },
                {(DataType)233, DataType.VarType_Int },
                {(DataType)234, DataType.VarType_Dword },
                {(DataType)235, DataType.VarType_Dword },
                {(DataType)236, DataType.VarType_Dint },
                {(DataType)237, (DataType)247 },
                {(DataType)238, (DataType)247 },
                {(DataType)239, (DataType)254 },
                {(DataType)240, DataType.VarType_Real },
                {(DataType)241, DataType.VarType_Real },
                {(DataType)242, DataType.VarType_Lreal },
                {(DataType)243, DataType.VarType_String },
                {(DataType)244, DataType.VarType_String },
                {(DataType)245, DataType.VarType_WString },
                {(DataType)246, DataType.VarType_Bool },
                {(DataType)247, (DataType)247 },
                {(DataType)248, DataType.VarType_Int },
                {(DataType)249, DataType.VarType_Dint },
                {(DataType)250, (DataType)247 },
                {(DataType)251, DataType.VarType_Int },
                {(DataType)252, DataType.VarType_Dint },
                {(DataType)253, (DataType)254 },
                {(DataType)254, (DataType)254 },
                {(DataType)255, DataType.VarType_Unknown },
                {(DataType)256, DataType.VarType_Unknown },
                {(DataType)257, (DataType)247 },
                {(DataType)258, DataType.VarType_Dword },
                {(DataType)259, DataType.VarType_Word },
                {(DataType)260, DataType.VarType_Word },
                {(DataType)261, DataType.VarType_Bool },
                {(DataType)262, DataType.VarType_Unknown },
                {(DataType)265, DataType.VarType_Unknown },
                {(DataType)266, DataType.VarType_Unknown },
                {(DataType)267, DataType.VarType_Unknown },
                {(DataType)268, DataType.VarType_Unknown },
                {(DataType)269, DataType.VarType_Bool },
                {(DataType)270, DataType.VarType_Unknown },
                {(DataType)271, DataType.VarType_String },
                {(DataType)272, DataType.VarType_WString },
                {(DataType)273, (DataType)247 },
                {(DataType)274, (DataType)254 },
                {(DataType)275, DataType.VarType_Dword },
                {(DataType)276, DataType.VarType_Dint },
                {(DataType)277, DataType.VarType_Word },
                {(DataType)278, DataType.VarType_Int },
                {(DataType)279, DataType.VarType_Real },
                {(DataType)280, DataType.VarType_Lreal },
                {(DataType)281, DataType.VarType_Time },
                {(DataType)282, DataType.VarType_Unknown },
                {(DataType)283, DataType.VarType_WString },
                {(DataType)284, DataType.VarType_WString },
                {(DataType)285, DataType.VarType_WString },
                {(DataType)286, DataType.VarType_WString },
                {(DataType)287, DataType.VarType_WString },
                {(DataType)288, DataType.VarType_WString },
                {(DataType)289, DataType.VarType_WString },
                {(DataType)290, DataType.VarType_Unknown },
                {(DataType)291, DataType.VarType_Unknown },
                {(DataType)292, DataType.VarType_Unknown },
                {(DataType)293, DataType.VarType_String },
                {(DataType)294, DataType.VarType_String },
                {(DataType)295, DataType.VarType_String },
                {(DataType)296, DataType.VarType_String },
                {(DataType)297, DataType.VarType_String },
                {(DataType)298, DataType.VarType_String },
                {(DataType)299, DataType.VarType_String },
                {(DataType)300, DataType.VarType_Word },
                {(DataType)301, DataType.VarType_String },
                {(DataType)302, DataType.VarType_Unknown },
                {(DataType)303, DataType.VarType_Unknown },
                {(DataType)304, DataType.VarType_Unknown },
            };

            DataType ret = DataType.VarType_Unknown;
            if (table.ContainsKey(dataType))
            {
                ret = table[dataType];
            }
            return ret;
        }
        /// <summary>
        /// Label table kinds compared with IRowData.LabelType and ILabelBase.LabelType during label
        /// resolution; decimal values are in the trailing comments.
        /// </summary>
        private class LabelTypeID
        {
            public const int Local = 0x1401; // 5121;
            public const int Global = 0x1402; // 5122;
            public const int Struct = 0x1403; // 5123;
            public const int Task = 0x1404; // 5124;
            public const int Function = 0x1405; // 5125;
            public const int FunctionBlock = 0x1406; // 5126;
        }
        /// <summary>
        /// Data type ids read from a row's data type column; STRING and WSTRING carry a length in
        /// the column's string value, and BOOL, INT and WORD decide whether K-digit or bit notation
        /// is allowed.
        /// </summary>
        private class DateTypeID
        {
            public const int LABEL_TYPE_NOTDEFINE = 0x00;
            public const int LABEL_TYPE_BOOL = 0x01;
            public const int LABEL_TYPE_INT = 0x02;
            public const int LABEL_TYPE_DINT = 0x03;
            public const int LABEL_TYPE_WORD = 0x04;
            public const int LABEL_TYPE_DWORD = 0x05;
            public const int LABEL_TYPE_REAL = 0x06;
            public const int LABEL_TYPE_LREAL = 0x07;
            public const int LABEL_TYPE_TIME = 0x08;
            public const int LABEL_TYPE_STRING = 0x09;
            public const int LABEL_TYPE_WSTRING = 0x0A;
            public const int LABEL_TYPE_STRUCT = 0x64;
            public const int LABEL_TYPE_ARRAY = 0x65;
        }

        /// <summary>
        /// Modification codes returned by GetModify for a monitored label.
        /// </summary>
        private class LabelModification
        {
            public const Byte MODIFY_EMPTY = 0;
            public const Byte MODIFY_BIT = 1;
            public const Byte MODIFY_DIGIT = 2;
        }


        /// <summary>
        /// Wraps one label row together with the label type found while resolving it and a Parent
        /// link to the reference for the previous path segment. Properties read the row's columns
        /// again on each access.
        /// </summary>
        public class LabelReference
        {
            private IRowData m_rowData;
            private IHWInfoProvider m_hwInfoProvider;

            public LabelReference(IRowData rowData, LabelType labelType, IHWInfoProvider hwInfoProvider, LabelReference parent = null)
            {
                m_rowData = rowData;
                LabelType = labelType;
                m_hwInfoProvider = hwInfoProvider;
                Parent = parent;
            }

            public LabelType LabelType { get; protected set; }
            public LabelReference Parent { get; protected set; }

            public int RowID
            {
                get
                {
                    return m_rowData.RowID;
                }
            }

            /// <summary>
            /// Fetched through the label reference service on each read; null when the service is
            /// missing, the lookup throws, or no comment column comes back.
            /// </summary>
            public string Comment
            {
                get
                {
                    return GetLabelComment(m_rowData);
                }
            }

            /// <summary>
            /// Null when the row has no label name column; AliasName, Address and ConstantValue
            /// below follow the same rule for their columns.
            /// </summary>
            public string LabelName
            {
                get
                {
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_LABELNAME);
                    if (data != null) { return data.ColumnStringValue; }
                    return null;
                }
            }

            /// <summary>
            /// Builds a display type. Id 99 takes the column's string as the type name. Other ids
            /// are converted to their defined name, and STRING or WSTRING with a positive parsed
            /// length gets it in parentheses. For example, a length column "32" appends "(32)". Any
            /// array range is then appended, for example "(0..9)".
            /// </summary>
            public string DataType
            {
                get
                {
                    IColumnData dataTypeData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_DATATYPE);
                    string type = "";
                    int dataId = dataTypeData.ColumnLongValue;
                    if (99 != dataId)
                    {
                        using (IDataTypeConverter dataTypeConverter = new DataTypeConverter())
                        {
                            type = dataTypeConverter.ConvertNameToDefName(dataTypeConverter.ConvertIdToName((ulong)dataId));
                        }
                        if (DateTypeID.LABEL_TYPE_STRING == dataId ||
                            DateTypeID.LABEL_TYPE_WSTRING == dataId)
                        {
                            int length;
                            if (
                                int.TryParse(dataTypeData.ColumnStringValue, out length) &&
                                0 < length)
                            {
                                type = type + "(" + dataTypeData.ColumnStringValue + ")";
                            }
                        }
                    }
                    else
                    {
                        type += dataTypeData.ColumnStringValue;
                    }

                    string subscriptRange = this.GetSubscriptRange(false);
                    if(string.IsNullOrEmpty(subscriptRange) == false )
                    {
                        type += "(";
                        type += subscriptRange;
                        type += ")";
                    }
                    return type;
                }
            }

            /// <summary>
            /// Each dimension becomes start..start+count-1, so start 0 with count 10 gives "0..9".
            /// Dimensions are joined by commas. The template format surrounds each range with " ?"
            /// and "? ". No dimensions gives "".
            /// </summary>
            public string GetSubscriptRange(bool isFbArrayTemplate)
            {
                string range = "";
                List<IArrayData> array = new List<IArrayData>();
                m_rowData.GetArrayInfo(array);
                if (0 < array.Count)
                {
                    var format = isFbArrayTemplate == true ? " ?{0}..{1}? " : "{0}..{1}";
                    foreach (var item in array)
                    {
                        if (item != array [ 0 ])
                        {
                            range += ",";
                        }
                        range += string.Format(format, item.ArrayStartNo, item.ArrayStartNo + item.ArrayCount - 1);
                    }
                }
                return range;
            }

            /// <summary>
            /// A new list is filled from the row on each read, so changes to it do not reach the
            /// row.
            /// </summary>
            public List<IArrayData> ArrayInfo
            {
                get
                {
                    List<IArrayData> infoList = new List<IArrayData>();
                    m_rowData.GetArrayInfo(infoList);
                    return infoList;
                }
            }

            /// <summary>
            /// Id of the label table the row links to, from its first relation, or 0 when it has
            /// none. CreateLabelReferenceEx uses it as the next scope.
            /// </summary>
            public ulong RelatedLabelID
            {
                get
                {
                    ulong id = 0;
                    List<IRelationData> list = new List<IRelationData>();
                    m_rowData.GetRelatedLabelDataEx(list);
                    if (0 != list.Count)
                    {
                        id = list.First().RelatedLabelID;
                    }
                    return id;
                }
            }

            /// <summary>
            /// Returns the class text when the column holds one. Otherwise it maps the numeric
            /// class id through the hardware provider's class list for function labels, and gives
            /// "" for an unknown id or null when the column is missing.
            /// </summary>
            public string Class
            {
                get
                {
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_CLASS);
                    if (columnData == null) { return null; }
                    if (!string.IsNullOrEmpty(columnData.ColumnStringValue))
                    {
                        return columnData.ColumnStringValue;
                    }
                    Dictionary<int, string> dict = new Dictionary<int, string>();
                    m_hwInfoProvider.GetClassTypeList((LABEL_TYPE)LabelTypeID.Function, out dict);
                    if (!dict.ContainsKey(columnData.ColumnLongValue))
                    {
                        return "";
                    }
                    return dict[columnData.ColumnLongValue];
                }
            }
            public string ConstantValue
            {
                get
                {
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.CONSTANT);
                    if (data != null) { return data.ColumnStringValue; }
                    return null;
                }
            }
            public string AliasName
            {
                get
                {
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_NEW_NAME);
                    if (data != null) { return data.ColumnStringValue; }
                    return null;
                }
            }
            public string Address
            {
                get
                {
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.ADR);
                    if (data != null) { return data.ColumnStringValue; }
                    return null;
                }
            }
            /// <summary>
            /// 0 unless the row is STRING or WSTRING and its length text parses as an unsigned
            /// number.
            /// </summary>
            public uint StringLength
            {
                get
                {
                    uint length = 0;
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_DATATYPE);
                    int dataId = data.ColumnLongValue;
                    if (DateTypeID.LABEL_TYPE_STRING == dataId || DateTypeID.LABEL_TYPE_WSTRING == dataId)
                    {
                        uint.TryParse(data.ColumnStringValue, out length);
                    }
                    return length;
                }
            }
            /// <summary>
            /// Register notation decides first. K1–K4 give Word, K5–K8 give Dword, and a bit
            /// specification gives Bool. Otherwise the data type column's id is cast directly, and
            /// Unknown is returned when the column is missing.
            /// </summary>
            public Domain.Managed.Lang.DataType SimpleDataType
            {
                get
                {
                    if (DigitSpecify.HasValue)
                    {
                        if (4 >= DigitSpecify.Value) { return Domain.Managed.Lang.DataType.VarType_Word; }
                        return Domain.Managed.Lang.DataType.VarType_Dword;
                    }
                    else if (BitSpecify.HasValue) { return Domain.Managed.Lang.DataType.VarType_Bool; }
                    IColumnData data = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_DATATYPE);
                    if (data != null) { return (Domain.Managed.Lang.DataType)data.ColumnLongValue; }
                    return Domain.Managed.Lang.DataType.VarType_Unknown;
                }
            }

            #region 表示時用追加プロパティ

            /// <summary>
            /// Element id of the label table that holds the row; GetAutonymLabel looks alias names
            /// up in this same table.
            /// </summary>
            public ulong LabelId
            {
                get { return m_rowData.LabelID; }
            }

            /// <summary>
            /// レジスタ表記時の桁指定 
            /// </summary>
            public int? DigitSpecify { get; set; }
            /// <summary>
            /// レジスタ表記時のビット指定
            /// </summary>
            public int? BitSpecify { get; set; }

            #endregion
        }

        /// <summary>
        /// Reads one row by id. The reference is Local when the element is this POU's local label
        /// table and Global otherwise, and null when the row lookup does not return exactly one
        /// row.
        /// </summary>
        public LabelReference CreateLabelReference(ulong elementId, ulong rowId)
        {
            LabelReference reference = null;
            ILabelBase labelBase = null;
            using (EntityProvider provider = new EntityProvider())
            {
                labelBase = provider.FindElement(elementId) as ILabelBase;
            }

            var rowIdList = new List<int>() { (int)rowId };
            var rows = new List<IRowData>();
            labelBase.GetRowData(rowIdList, rows);

            if (1 == rows.Count)
            {
                LabelType type = elementId == ILocalLabel.Id ? LabelType.Local : LabelType.Global;
                reference = new LabelReference(rows[0], type, m_hwInfoProvider);
            }

            return reference;
        }


        /// <summary>
        /// Accepts a following segment as a bit number only for a WORD or INT row and only when it
        /// is exactly one hex digit: "3" or "F" pass, "10" does not.
        /// </summary>
        private Boolean IsAppendBitSpecifySuffix(IRowData rowData, string suffix)
        {
            Boolean append = false;
            if (CanAppendBitSpecifySuffix(rowData))
            {
                String pattern = "^[0-9a-f]$";
                Regex reg = new Regex(pattern, GXW3RegexOptions.IgnoreCase);
                if (reg.IsMatch(suffix))
                {
                    append = true;
                }
            }
            return append;
        }

        /// <summary>
        /// When the row's first relation points to a nonzero label table, scopeLabelId is moved
        /// there so the next segment is looked up inside that FB or structure. Rows without such a
        /// relation return false and leave the scope as it is.
        /// </summary>
        private Boolean IsRelationLabelData(IRowData rowData, LabelType labelType, ref ulong scopeLabelId)
        {
            Boolean isRelationData = false;

            var relations = new List<IRelationData>();
            rowData.GetRelatedLabelDataEx(relations);

            var relation = relations.ElementAtOrDefault(0);

            if (relation != null && relation.RelatedLabelID != 0)
            {
                // FBJ(局所ラベルに宣言されているFB)で宣言されたラベルは、最後のFB(FBJ)を保持
                if (3 == rowData.VarType)
                {
                    m_fbScopeLabelId = relation.RelatedLabelID;
                    m_fbLabelType = labelType;
                }
                scopeLabelId = relation.RelatedLabelID;
                isRelationData = true;
            }

            return isRelationData;
        }

        /// <summary>
        /// The local table is searched first, and the remembered FB scope is added only when it is
        /// set.
        /// </summary>
        private List<ulong> GetReferenceLabelScopeId()
        {
            var scopeIdList = new List<ulong>() { m_localLabelId };
            if (0 != m_fbScopeLabelId)
            {
                scopeIdList.Add(m_fbScopeLabelId);
            }
            return scopeIdList;
        }

        /// <summary>
        /// The new reference links the previous one as Parent and gets the type determined for this
        /// row, starting from the previous one's type (Undefine for the first segment). Returns
        /// true when the walk must stop.
        /// </summary>
        private Boolean DetermineLabel(IRowData rowData, ulong scopeLabelId, ref LabelReference labelRef)
        {
            Boolean isEnd = false;

            // The first segment starts from Undefine; later segments start from the previous
            // segment's type, which the out-of-local-scope rules may keep unchanged.
            var labelType = labelRef != null ? labelRef.LabelType : LabelType.Undefine;

            if (scopeLabelId == m_localLabelId)
            {
                isEnd = DetermineLabelTypeInLocalScope(rowData, ref labelType);
            }
            else
            {
                isEnd = DetermineLabelTypeOutLocalScope(rowData, scopeLabelId, ref labelType);
            }
            labelRef = new LabelReference(rowData, labelType, m_hwInfoProvider, labelRef);

            return isEnd;
        }


        /// <summary>
        /// Same decision as DetermineLabel without building a reference; GetLabelTypeForToken
        /// carries the type across segments through labelType.
        /// </summary>
        private Boolean DetermineLabelType(IRowData rowData, ulong scopeLabelId, ref LabelType labelType)
        {
            Boolean isEnd = false;

            if (scopeLabelId == m_localLabelId)
            {
                isEnd = DetermineLabelTypeInLocalScope(rowData, ref labelType);
            }
            else
            {
                isEnd = DetermineLabelTypeOutLocalScope(rowData, scopeLabelId, ref labelType);
            }

            return isEnd;
        }


        /// <summary>
        /// Rows of a local or FB label table count as Local, function rows as FunctionOrLocal, and
        /// global rows as Global. Any other table kind ends the walk with Undefine.
        /// </summary>
        private Boolean DetermineLabelTypeInLocalScope(IRowData rowData, ref LabelType labelType)
        {
            Boolean isEnd = false;
            LABEL_TYPE type = (LABEL_TYPE)rowData.LabelType;
            if (LabelTypeID.Local == (int)type || LabelTypeID.FunctionBlock == (int)type)
            {
                labelType = LabelType.Local;
            }
            else if (LabelTypeID.Function == (int)type)
            {
                labelType = LabelType.FunctionOrLocal;
            }
            else if (LabelTypeID.Global == (int)type)
            {
                labelType = LabelType.Global;
            }
            else
            {
                labelType = LabelType.Undefine;
                isEnd = true;
            }
            return isEnd;
        }

        /// <summary>
        /// Inside a related table, FB and function rows take the remembered FB label type only when
        /// this is the remembered FB scope, and otherwise keep the incoming type. Structure rows
        /// keep the type but clear the remembered FB scope id. Any other kind ends the walk with
        /// Undefine.
        /// </summary>
        private Boolean DetermineLabelTypeOutLocalScope(IRowData rowData, ulong scopeLabelId, ref LabelType labelType)
        {
            Boolean isEnd = false;
            LABEL_TYPE varType = (LABEL_TYPE)rowData.LabelType;
            if (LabelTypeID.FunctionBlock == (int)varType || LabelTypeID.Function == (int)varType)
            {
                if (m_fbScopeLabelId == scopeLabelId)
                {
                    labelType = m_fbLabelType;
                }
            }
            else if (LabelTypeID.Struct == (int)varType)
            {
                m_fbScopeLabelId = 0;
            }
            else
            {
                labelType = LabelType.Undefine;
                isEnd = true;
            }
            return isEnd;
        }

        /// <summary>
        /// Resets the remembered FB scope so later resolutions search only the local table, until
        /// SetFbFunScope or a VarType 3 row sets it again.
        /// </summary>
        public void ClearLabelCash()
        {
            m_fbScopeLabelId = 0;
            m_fbLabelType = LabelType.Undefine;
        }


        /// <summary>
        /// K-digit notation such as "K4flags" is allowed only on a BOOL label that is an array.
        /// </summary>
        private Boolean CanAppendDigitSpecifyPrefix(IRowData rowData)
        {
            Boolean append = false;
            Boolean isArray = false;
            UInt64 dataType = GetLabelDataType(rowData, ref isArray);
            if (DateTypeID.LABEL_TYPE_BOOL == dataType)
            {
                if (isArray)
                {
                    append = true;
                }
            }
            return append;
        }


        /// <summary>
        /// Bit notation is allowed on WORD and INT labels, arrays included.
        /// </summary>
        private Boolean CanAppendBitSpecifySuffix(IRowData rowData)
        {
            Boolean append = false;
            Boolean isArray = false;
            UInt64 dataType = GetLabelDataType(rowData, ref isArray);
            if (DateTypeID.LABEL_TYPE_WORD == dataType || DateTypeID.LABEL_TYPE_INT == dataType)
            {
                append = true;
            }
            return append;
        }

        /// <summary>
        /// Requests a single column by id; null when the row returns none.
        /// </summary>
        private static IColumnData GetColumnData(IRowData rowData, COLUMNID_LIST columnId)
        {
            var list = new List<COLUMNID_LIST>() { columnId };
            var data = new List<IColumnData>();
            rowData.GetColumnDataByColumnID(list, data);
            return data.FirstOrDefault();
        }
        /// <summary>
        /// Reports through isArray whether the row has dimensions and returns the first data type
        /// column's numeric id.
        /// </summary>
        private static UInt64 GetLabelDataType(IRowData rowData, ref Boolean isArray)
        {
            var list = new List<COLUMNID_LIST>(){ COLUMNID_LIST.COLUMNID_DATATYPE };
            var data = new List<IColumnData>();
            rowData.GetColumnDataByColumnID(list, data);
            isArray = IsArrayLabel(rowData);
            return (UInt64)data.FirstOrDefault().ColumnLongValue;
        }

        private static Boolean IsArrayLabel(IRowData rowData)
        {
            var list = new List<IArrayData>();
            rowData.GetArrayInfo(list);
            return 0 != list.Count;
        }

        /// <summary>
        /// The service is resolved on each call. A system exception from the lookup is treated like
        /// an empty result, and the first column's text is returned or null.
        /// </summary>
        private static string GetLabelComment(IRowData rowData)
        {
            ILabelReferenceDataController labelRefData = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefData);
            if (labelRefData == null) { return null; }
            var columnDataList = new List<IColumnData>();
            try
            {
                labelRefData.SeeLabelComment(rowData.LabelID, (ulong)rowData.RowID, columnDataList);
            }
            catch (Gxw3SystemException)
            {
                columnDataList.Clear();
            }
            var columnData = columnDataList.FirstOrDefault();
            if (columnData != null)
            {
                return columnData.ColumnStringValue;
            }
            return null;
        }
        /// <summary>
        /// Looks up the token in the local scope. A missing service gives null, while a failed
        /// lookup gives an empty string.
        /// </summary>
        public string GetAssignedComment(string tokenText)
        {
            ILabelReferenceDataController labelReferenceDataController = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelReferenceDataController);
            if (labelReferenceDataController == null) { return null; }
            string comment = string.Empty;
            try
            {
                comment = labelReferenceDataController.SeeAssignedComment(this.m_localLabelId, tokenText);
            }
            catch (Gxw3SystemException)
            {
                comment = string.Empty;
            }
            return comment;
        }

        /// <summary>
        /// The six timer and counter types; ConvertAllocationSystemStruct maps their members to
        /// member devices.
        /// </summary>
        public static bool IsSystemStruct(DataType dataType)
        {
            var list = new List<DataType>()
            {
                DataType.VarType_Timer,
                DataType.VarType_Counter,
                DataType.VarType_RetentiveTimer,
                DataType.VarType_Ltimer,

                DataType.VarType_Lcounter,
                DataType.VarType_LretentiveTimer,
            };
            return list.Contains(dataType);
        }

        /// <summary>
        /// Only STRING and WSTRING count as multi-word here.
        /// </summary>
        public static bool IsMultiWordDataType(DataType dataType)
        {
            var list = new List<DataType>()
            {
                DataType.VarType_String,
                DataType.VarType_WString,
            };
            return list.Contains(dataType);
        }

        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILocalLabel GetLocalLabelElement()
        {
            return GetLocalLabelElement(m_pouId);
        }
        /// <summary>
        /// Throws StViewException(0) unless the POU has exactly one LocalLabel descendant, so a POU
        /// without one cannot be initialized.
        /// </summary>
        internal Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILocalLabel GetLocalLabelElement(ulong pouId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement[] localLabels = provider.FindElement(pouId).FindDescendants(Types.LocalLabel);
                if (1 != localLabels.Count())
                {
                    throw new StViewException(0);
                }
                return localLabels.ElementAt(0) as ILocalLabel;
            }
        }


        /// <summary>
        /// Asks the label comment window to show the entry for tokenText in this POU's local scope.
        /// </summary>
        public void UpdateLabelCommentWindow(string tokenText)
        {
            ILabelCommentAction lca = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out lca);
            lca.UpdateLabelCommentWindowByName(m_localLabelId, tokenText, m_pouId);
        }


        /// <summary>
        /// Convenience overload that allows the built-in instruction fallback and discards the
        /// element type and global flag.
        /// </summary>
        public ulong GetFbFunElementId(string name, bool header, bool bAutoCompleteLocalLabel = true, bool bAutoCompleteGlobalLabel = true, bool bAutoCompleteUnitLabel = true)
        {
            uint type = 0;
            bool global = false;
            return GetFbFunElementId(name, header, true, ref type, ref global, bAutoCompleteLocalLabel, bAutoCompleteGlobalLabel, bAutoCompleteUnitLabel);
        }
        /// <summary>
        /// Resolves a name to an element id: the header (label table) when header is true,
        /// otherwise the body. Dotted segments are resolved through label tables first. If that
        /// fails, it tries project function POUs and then built-in function instructions. type
        /// receives the found element's kind, and global is true when the first scope that matched
        /// was a global label table.
        /// </summary>
        public ulong GetFbFunElementId(string name, bool header, bool buildinLib, ref uint type, ref bool global, bool bAutoCompleteLocalLabel = true, bool bAutoCompleteGlobalLabel = true, bool bAutoCompleteUnitLabel = true)
        {
            global = false;
            ulong elementId = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                type = 0;
                string[] list = name.Split('.');

                List<ulong> scopes = new List<ulong>();

                IRoot root = (IRoot)provider.FindRoot("Project");
                if (bAutoCompleteLocalLabel)
                {
                    scopes.Add(m_localLabelId);
                }

                // Global label tables are searched in project order; those whose names start with
                // "M+" are skipped unless unit labels are enabled.
                if (bAutoCompleteGlobalLabel)
                {
                    foreach (IElement element in root.FindDescendants(Types.GlobalLabel))
                    {
                        if (bAutoCompleteUnitLabel || !element.Name.StartsWith("M+"))
                        {
                            scopes.Add(element.Id);
                        }
                    }
                }

                // Each segment is searched only in the table found for the previous one. For
                // example, in "fb1.inner" the id found for "fb1" becomes the sole scope for
                // "inner". The first unresolved segment leaves elementId at 0.
                foreach (string elem in list)
                {
                    elementId = GetFbFunElementId(elem, true, scopes, ref type, ref global);
                    if (0 == elementId) { break; }
                    scopes.Clear();
                    scopes.Add(elementId);
                }
                // For a body request, the header's parent POU provides the body: FbdBody for LD
                // POUs, Body otherwise. A header without a POU parent gives 0.
                if (0 != elementId && !header)
                {
                    IPou pou = provider.FindElement(elementId).Parent as IPou;
                    if (pou == null)
                    {
                        return 0;
                    }
                    uint bodyTpe = POU_LANG_TYPE.LD == pou.LangType ? Types.FbdBody : Types.Body;
                    var bodyList = pou.FindChildren(bodyTpe);
                    elementId = bodyList[0] == null ? 0 : bodyList[0].Id;
                }
                // When label resolution fails inside a function POU, a name equal to the function
                // being edited returns 0 immediately instead of resolving to the function itself.
                if (0 == elementId)
                {
                    if (Types.FunPou == PouType)
                    {
                        IFunPou element = provider.FindElement(m_pouId) as IFunPou;
                        if (name.Equals(element.Name, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return 0;
                        }
                    }
                    // type is set to FunPou before the project search and stays so when nothing is
                    // found, unless the built-in branch overwrites it with the instruction's
                    // parent type.
                    type = Types.FunPou;
                    ulong id = GetProjectElementId(name, header, type);
                    if (0 != id)
                    {
                        elementId = id;
                    }
                    else if (buildinLib && -1 != CheckBuildinInstructionName(InstructionKind.NoType, name))
                    {
                        ulong buildid = GetBuildinLibElementId(name);
                        if (0 != buildid)
                        {
                            IElement parent = provider.FindElement(buildid).Parent;
                            type = parent.Type;
                            if (header)
                            {
                                elementId = buildid;
                            }
                            else
                            {
                                uint bodyTpe = Types.Body;
                                IPou pou = parent as IPou;
                                if (pou != null && POU_LANG_TYPE.LD == pou.LangType)
                                {
                                    bodyTpe = Types.FbdBody;
                                }
                                var children = parent.FindChildren(bodyTpe);
                                // A built-in body id is returned only when the parent has exactly
                                // one body of the expected kind; otherwise 0.
                                elementId = 1 == children.Count() && children[0] != null ? children[0].Id : 0;
                            }
                        }
                    }
                }
            }
            return elementId;
        }

        /// <summary>
        /// Scans the given label tables in order and returns on the first row that links to another
        /// element. A label qualifies when its function mode shares the edited POU's Normal or
        /// Safety bits, or when it is a structure label table. The header result is the related id;
        /// the body result is the related element's POU body, or 0 for structure data.
        /// </summary>
        public ulong GetFbFunElementId(string name, bool header, List<ulong> labelIdList, ref uint type, ref bool global)
        {
            ILabelReferenceDataController controller = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out controller);
            if (controller == null) { return 0; }

            uint functionMode = GetSafetyNormalMode(m_pouId);

            foreach (var id in labelIdList)
            {
                IRowData rowData = null;
                try
                {
                    controller.SeeLabelInfoByLabelName(id, name, ref rowData, null);
                }
                catch (Gxw3SystemException)
                { }
                // A row number of -1 means no such label in this table.
                if (rowData != null && -1 != rowData.RowNo)
                {
                    using (EntityProvider provider = new EntityProvider())
                    {
                        ILabelBase label = (ILabelBase)provider.FindElement(rowData.LabelID);
                        bool isFbFunLabel = false;
                        if (label != null)
                        {
                            if (LabelTypeID.Struct == label.LabelType)
                            {
                                isFbFunLabel = true;
                            }
                        }
                        if (label != null && (functionMode & label.FunctionMode) != 0 || isFbFunLabel)
                        {
                            List<IRelationData> relations = new List<IRelationData>();
                            rowData.GetRelatedLabelDataEx(relations);
                            IRelationData relation = relations.FirstOrDefault();
                            if (relation != null && 0 != relation.RelatedLabelID)
                            {
                                IElement element = null;
                                using (ElementFinder finder = new ElementFinder())
                                {
                                    element = finder.Provider.FindElement(id);
                                    // The global flag depends on the table where the name was
                                    // found, not on the related element.
                                    if (Types.GlobalLabel == element.Type) { global = true; }
                                    element = finder.Provider.FindElement(relation.RelatedLabelID);
                                }
                                ulong bodyId = 0;
                                if (Types.StructureData == element.Type)
                                {
                                    type = element.Type;
                                }
                                else
                                {
                                    type = element.Parent.Type;
                                    uint bodyTpe = Types.Body;
                                    IPou pou = element.Parent as IPou;
                                    if (pou != null && POU_LANG_TYPE.LD == pou.LangType)
                                    {
                                        bodyTpe = Types.FbdBody;
                                    }
                                    IElement body = element.Parent.FindFirstChild(bodyTpe);
                                    bodyId = body != null ? body.Id : 0;
                                }
                                return header ? relation.RelatedLabelID : bodyId;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the first element of the given type whose name matches case-insensitively.
        /// Functions from the two library function files named here count only when the hardware
        /// lists them as built-in instructions for the current language; otherwise 0 is returned
        /// without checking later elements. Structure data gives its id only for header requests.
        /// </summary>
        private ulong GetProjectElementId(string name, bool header, uint type)
        {

            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = (IRoot)provider.FindRoot("Project");
                foreach (IElement element in root.FindDescendants(type))
                {
                    if (0 == string.Compare(element.Name, name, true, GXW3CultureInfo.CurrentCulture))
                    {
                        IElement parent = element.Parent;

                        const string fbdStdLib = "slibfunfile";
                        const string fbdMcLib = "mlibfunfile";
                        if (Types.FunFile == parent.Type && (0 == string.Compare(fbdStdLib, parent.Name, true, GXW3CultureInfo.CurrentCulture) || 0 == string.Compare(fbdMcLib, parent.Name, true, GXW3CultureInfo.CurrentCulture)))
                        {
                            if (-1 == m_hwInfoProvider.CheckBuildinInstructionName(InstructionKind.NoType, m_iLanguageId, element.Name))
                            {
                                return 0;
                            }
                        }

                        if (Types.StructureData == type)
                        {
                            return (ulong)(header ? element.Id : 0);
                        }
                        else if (header)
                        {
                            return element.FindChildren(Types.LocalLabel)[0].Id;
                        }
                        else
                        {
                            IElement[] body = element.FindChildren(Types.Body);
                            return body[0] == null ? 0 : body[0].Id;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Each tuple holds the argument name, data type, comment, class and hidden row id (0 for
        /// ordinary arguments). For local or global label types, the label's related local label
        /// table supplies the list. Otherwise a project POU of the given type is tried, and then
        /// the built-in instruction tables. argumentLabelId is 0 when the list comes from built-ins
        /// or nothing is found.
        /// </summary>
        public List<Tuple<string, string, string, string, int>> GetArgumentList(
            string name, uint type, ulong labelId, bool abbrVariableLengthArgument,
            out string retType, out ulong argumentLabelId)
        {
            List<Tuple<string, string, string, string, int>> list = null;
            retType = null;
            argumentLabelId = 0;

            if (Types.LocalLabel == type || Types.GlobalLabel == type)
            {
                ILabelReferenceDataController controller = null;
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService(out controller);

                IRowData rowData = null;
                try
                {
                    controller.SeeLabelInfoByLabelName(labelId, name, ref rowData);
                }
                catch (Gxw3SystemException)
                { }
                if (rowData != null)
                {
                    var relations = new List<IRelationData>();
                    rowData.GetRelatedLabelDataEx(relations);
                    var relation = relations.FirstOrDefault();
                    if (relation != null && 0 != relation.RelatedLabelID)
                    {
                        ILocalLabel localLabel = null;
                        using (EntityProvider provider = new EntityProvider())
                        {
                            localLabel = provider.FindElement(relation.RelatedLabelID) as ILocalLabel;
                        }
                        if (localLabel != null)
                        {
                            list = GetArgumentList(localLabel.Parent as IPou, localLabel, abbrVariableLengthArgument, out retType);
                            argumentLabelId = localLabel.Id;
                        }
                    }
                }
            }
            else
            {
                ulong id = GetProjectElementId(name, true, type);

                if (0 != id)
                {
                    ILocalLabel element = null;
                    using (EntityProvider provider = new EntityProvider())
                    {
                        element = provider.FindElement(id) as ILocalLabel;
                    }
                    if (element != null)
                    {
                        list = GetArgumentList(element.Parent as IPou, element, abbrVariableLengthArgument, out retType);
                        argumentLabelId = element.Id;
                    }
                }
                else
                {
                    list = GetBuildinArgumentList(name, abbrVariableLengthArgument, out retType);
                }
            }
            return list;
        }

        /// <summary>
        /// Searches standard library instructions first, then motion library ones; a name in
        /// neither returns null.
        /// </summary>
        private List<Tuple<string, string, string, string, int>> GetBuildinArgumentList(string funName, bool abbrVariableLengthArgument, out string retType)
        {
            retType = null;
            if (string.IsNullOrEmpty(funName)) { return null; }

            bool isMLib = false;
            int id = CheckBuildinInstructionName(InstructionKind.SLib, funName);
            if (-1 == id)
            {
                id = CheckBuildinInstructionName(InstructionKind.MLib, funName);
                isMLib = (-1 != id);
            }
            if (-1 != id)
            {
                List<DbIdTable> cpuInfoes = new List<DbIdTable>();
                if ((m_hwInfoProvider.GetCpuID(out cpuInfoes) == 0 && 0 < cpuInfoes.Count))
                {
                    List<DbInstructionArgList> args = new List<DbInstructionArgList>();
                    stInstructionInfo info = new stInstructionInfo() { };
                    if (m_hwInfoProvider.GetInstructionArgList(cpuInfoes[0].iID, id, true, out args) == 0)
                    {
                        if (m_hwInfoProvider.GetInstructionInformation(cpuInfoes[0].iID, id, out info) == 0)
                        {
                            int abbrLoc = -1;
                            if (abbrVariableLengthArgument)
                            {
                                abbrLoc = info.iCircuitSign;
                                // With abbreviation, the list stops growing once it holds
                                // iCircuitSign plus ExtendLabelStartNoOffset entries. For example,
                                // iCircuitSign 1 gives a limit of 3, so after EN and ENO only one
                                // argument is added. A value of -1 means no limit.
                                abbrLoc += -1 == abbrLoc ? 0 : ExtendLabelStartNoOffset;
                            }

                            List<Tuple<string, string, string, string, int>> list = new List<Tuple<string, string, string, string, int>>();

                            using (IDataTypeConverter converter = new DataTypeConverter())
                            {
                                String returnType = null;
                                // A return type id of 290 leaves returnType null, so no result
                                // type is reported.
                                if (info.iReturnValueTypeId != 290)
                                {
                                    try
                                    {
                                        returnType = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)info.iReturnValueTypeId));
                                    }
                                    catch { }
                                }
                                // EN is inserted first and ENO is inserted before it, so a
                                // standard library list starts ENO, EN. Motion library
                                // instructions get only EN, report "ENO" as retType, and get their
                                // return value as a final unnamed VAR_OUTPUT entry.
                                if (0 != info.lIsENENO)
                                {
                                    list.Insert(0, new Tuple<string, string, string, string, int>("EN", "BOOL", ResourceAdapter.Instance.GetString(GXW3StringID.SID_STVIEWERR_EN_DECARATION_MESSAGE), "VAR_INPUT", Entity.Managed.Base.ProjectInfo.Project.LabelHiddenRow.RowId_En));
                                    if (!isMLib)
                                    {
                                        list.Insert(0, new Tuple<string, string, string, string, int>("ENO", "BOOL", ResourceAdapter.Instance.GetString(GXW3StringID.SID_STVIEWERR_ENO_DECARATION_MESSAGE), "VAR_OUTPUT", Entity.Managed.Base.ProjectInfo.Project.LabelHiddenRow.RowId_Eno));
                                        retType = returnType;
                                    }
                                    else
                                    {
                                        retType = "ENO";
                                    }
                                }

                                // Only input, output, retained output and in-out arguments are
                                // listed; other classes are skipped without counting toward the
                                // abbreviation limit.
                                foreach (var arg in args)
                                {
                                    if (-1 != abbrLoc && abbrLoc <= list.Count()) { break; }
                                    var className = arg.szClassName;
                                    if (className == "VAR_INPUT" ||
                                        className == "VAR_OUTPUT" ||
                                        className == "VAR_OUTPUT_RETAIN" ||
                                        className == "VAR_IN_OUT")
                                    {
                                        list.Add(new Tuple<string, string, string, string, int>(arg.szDataKind, arg.szDataType, arg.szComment, arg.szClassName, 0));
                                    }
                                }
                                if (isMLib && 0 != info.lIsENENO && returnType != null)
                                {
                                    list.Add(new Tuple<string, string, string, string, int>("", returnType, ResourceAdapter.Instance.GetString(GXW3StringID.SID_STVIEWERR_RESULT_DECARATION_MESSAGE), "VAR_OUTPUT", Entity.Managed.Base.ProjectInfo.Project.LabelHiddenRow.RowId_FunctionReturnType));
                                }
                            }

                            return list;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The instruction must be known for the current language and, on the first reported CPU,
        /// be of POU kind function; anything else, including a Gxw3Exception, gives -1.
        /// </summary>
        private int CheckBuildinInstructionName(int instructionKind, string name)
        {
            try
            {
                int ret = m_hwInfoProvider.CheckBuildinInstructionName(instructionKind, m_iLanguageId, name);
                if (-1 != ret)
                {
                    List<DbIdTable> cpuInfoes = new List<DbIdTable>();
                    if ((m_hwInfoProvider.GetCpuID(out cpuInfoes) == 0 && 0 < cpuInfoes.Count))
                    {
                        stInstructionInfo info = new stInstructionInfo() { };
                        if (m_hwInfoProvider.GetInstructionInformation(cpuInfoes[0].iID, ret, out info) == 0 &&
                            (int)POU_KIND.POU_FUNCTION == info.iPouKind)
                        {
                            return ret;
                        }
                    }
                }
                return -1;
            }
            catch (Gxw3Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Builds or finds the element for a built-in instruction by name; a false result or a
        /// system exception gives 0.
        /// </summary>
        private ulong GetBuildinLibElementId(string name)
        {
            ulong elementId = 0;
            try
            {
                if (!m_buildinLibController.CreateBuildinInstructionDataByName(InstructionKind.NoType, name, ref elementId))
                { elementId = 0; }
            }
            catch (Gxw3SystemException)
            {
                return 0;
            }
            return elementId;
        }

        /// <summary>
        /// Same as the name overload but keyed by instruction id.
        /// </summary>
        public ulong GetBuildinLibElementId(uint instructionId)
        {
            ulong elementId = 0;
            try
            {
                if (!m_buildinLibController.CreateBuildinInstructionDataById((int)instructionId, ref elementId))
                { elementId = 0; }
            }
            catch (Gxw3SystemException)
            {
                return 0;
            }
            return elementId;
        }
        /// <summary>
        /// Prefers the navigation tree's sorted first body of the header's parent and falls back to
        /// its first Body child; 0 when neither exists.
        /// </summary>
        public ulong GetBodyId(ulong headerId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(headerId);
                IElement body = NavigationTreeItemWindowJumper.GetSortedFirstBodyElement(element.Parent.Id);
                if (body == null)
                {
                    body = element.Parent.FindFirstChild(Types.Body);
                }
                return body == null ? 0 : body.Id;
            }
        }

        /// <summary>
        /// Clears the FB scope first, so an empty or unresolved name leaves only the local table
        /// searched. A resolved name stores its label table id and marks it Global or Local by
        /// where it was declared. Built-in instructions are not considered here.
        /// </summary>
        public void SetFbFunScope(string name)
        {
            m_fbScopeLabelId = 0;
            m_fbLabelType = Mileria.GXW3.WorkWindow.Program.ST.Model.LabelType.Undefine;
            if (string.IsNullOrEmpty(name)) { return; }

            uint type = 0;
            bool global = false;
            ulong id = GetFbFunElementId(name, true, false, ref type, ref global);
            if (0 != id)
            {
                m_fbScopeLabelId = id;
                m_fbLabelType = (global ? Model.LabelType.Global : Model.LabelType.Local);
            }
        }

        /// <summary>
        /// A POU whose grandparent is an FB/function folder is a library POU and uses its Title.
        /// Otherwise the built-in instruction title is used, and "" when neither applies.
        /// </summary>
        public string GetDescription(IPou pou)
        {
            IElement libFolder = pou.Parent.Parent;

            bool isLibrary = libFolder != null && Types.FbFunFolder == libFolder.Type;

            string desc = "";
            if (isLibrary)
            {
                desc = pou.Title;
            }
            else
            {
                int id = CheckBuildinInstructionName(InstructionKind.NoType, pou.Name);
                if (-1 != id)
                {
                    List<DbIdTable> cpuInfoes = new List<DbIdTable>();
                    if ((m_hwInfoProvider.GetCpuID(out cpuInfoes) == 0 && 0 < cpuInfoes.Count))
                    {
                        stInstructionInfo info = new stInstructionInfo() { };
                        if (m_hwInfoProvider.GetInstructionInformation(cpuInfoes[0].iID, id, out info) == 0)
                        {
                            desc = info.szTitle;
                        }
                    }
                }
            }

            return desc;
        }
        /// <summary>
        /// Project function POUs are checked first, then built-in function instructions.
        /// </summary>
        public bool IsFunction(string name)
        {
            bool ret = 0 != GetProjectElementId(name, true, Types.FunPou);
            if (!ret)
            {
                ret = (-1 != this.CheckBuildinInstructionName(InstructionKind.NoType, name));
            }
            return ret;
        }


        /// <summary>
        /// Writes varType only when the argument's type converts to a known type; every other path
        /// leaves it unchanged. index is the textual position, but a named argument at targetOffset
        /// takes precedence through GetArgumentIndex. The argument list is abbreviated, as for
        /// completion.
        /// </summary>
        public void GetLabelDataTypeFunc(ulong stBodyID, string funcName, ulong targetOffset, int index, ref DataType varType)
        {

            uint type = 0;
            bool global = false;
            int argumentIndex = 0;
            ulong funObjectId = GetFbFunElementId(funcName, true, true, ref type, ref global);

            ILocalLabel funLocals = null;
            using (EntityProvider provider = new EntityProvider())
            {
                funLocals = provider.FindElement(funObjectId) as ILocalLabel;
            }
            if (funLocals != null)
            {
                IPou funObj = funLocals.Parent as IPou;
                if (funObj != null)
                {
                    string retType = string.Empty;

                    var argList = GetArgumentList(funObj, funLocals, true, out retType);

                    // サブスクリプトによる関数の引数の型決定
                    if (argList.Count <= index)
                    {
                        return;
                    }
                    argumentIndex = GetArgumentIndex(stBodyID, targetOffset, index, argList);
                    if (argumentIndex < 0)
                    {
                        return;
                    }
                    DataType dataType = GetDataTypeId(argList[argumentIndex].Item2);
                    if (DataType.VarType_Unknown != dataType)
                    {
                        varType = dataType;
                    }
                }
            }
        }

        /// <summary>
        /// Collapses the listed type codes to one primitive type and returns any other code
        /// unchanged. For example, 246 gives Bool, 291 gives Word and 11 stays 11. It differs from
        /// NormalizeDataType: 203 gives Word here but Int there.
        /// </summary>
        public static DataType ConvertDataTypeAnyToPrimitive(DataType dataType)
        {
            switch (dataType)
            {
                case (DataType)201:
                case (DataType)202:
                case (DataType)207:
                case (DataType)211:
                case (DataType)218:
                case (DataType)246:
                    return DataType.VarType_Bool;
                case (DataType)214:
                case (DataType)222:
                case (DataType)233:
                    return DataType.VarType_Int;
                case (DataType)225:
                case (DataType)236:
                    return DataType.VarType_Dint;
                case (DataType)223:
                case (DataType)224:
                case (DataType)234:
                case (DataType)235:
                    return DataType.VarType_Dword;
                case (DataType)215:
                case (DataType)217:
                case (DataType)240:
                case (DataType)241:
                    return DataType.VarType_Real;
                case (DataType)216:
                case (DataType)242:
                    return DataType.VarType_Lreal;
                case (DataType)204:
                case (DataType)205:
                case (DataType)243:
                case (DataType)244:
                    return DataType.VarType_String;
                case (DataType)206:
                case (DataType)245:
                    return DataType.VarType_WString;
                case (DataType)203:
                case (DataType)208:
                case (DataType)209:
                case (DataType)210:
                case (DataType)212:
                case (DataType)213:
                case (DataType)219:
                case (DataType)220:
                case (DataType)221:
                case (DataType)226:
                case (DataType)227:
                case (DataType)228:
                case (DataType)229:
                case (DataType)230:
                case (DataType)231:
                case (DataType)232:
                case (DataType)237:
                case (DataType)238:
                case (DataType)239:
                case (DataType)291:
                case (DataType)301:
                case (DataType)302:
                case (DataType)303:
                case (DataType)304:
                    return DataType.VarType_Word;
                default:
                    return dataType;
            }
        }

        /// <summary>
        /// Without a named argument at the offset, the textual index is used as is. A name that
        /// matches no argument entry exactly (case-sensitive) gives -1, and the caller then stops.
        /// </summary>
        private int GetArgumentIndex(ulong stBodyID, ulong targetOffset, int textArgIndex, List<Tuple<string, string, string, string, int>> argList)
        {
            int argumentIndex = -1;
            string argumentName = GetArgumentName(stBodyID, targetOffset);
            if (argumentName == null)
            {
                argumentIndex = textArgIndex;
            }
            else
            {
                int i = 0;
                foreach (var arg in argList)
                {
                    if (string.Compare(arg.Item1, argumentName) == 0)
                    {
                        argumentIndex = i;
                        break;
                    }
                    i++;
                }
            }
            return argumentIndex;
        }

        /// <summary>
        /// Looks up the token's relations at targetOffset in the ST body's storage. An "AssignTo"
        /// relation is preferred over "OutputOf", and the indexing entry of the first related
        /// offset supplies the argument name.
        /// </summary>
        private string GetArgumentName(ulong stBodyID, ulong targetOffset)
        {
            string argumentName = null;
            using (ElementFinder finder = new ElementFinder())
            {
                IStStorage storage = (finder.Provider.FindElement(stBodyID) as IStBody).GetStStorage();
                var relationData = storage.RelationData as Dictionary<ulong, Dictionary<string, List<ulong>>>;
                var indexingData = storage.IndexingData as Dictionary<ulong, Tuple<string, int, int, int, int>>;
                Dictionary<string, List<ulong>> relations;
                relationData.TryGetValue(targetOffset, out relations);
                if (relations != null)
                {
                    List<ulong> offsets;
                    if (relations.TryGetValue("AssignTo", out offsets) || relations.TryGetValue("OutputOf", out offsets))
                    {
                        Tuple<string, int, int, int, int> indexing;
                        if (indexingData.TryGetValue(offsets.First(), out indexing))
                        {
                            argumentName = indexing.Item1;
                        }
                    }
                }
            }
            return argumentName;
        }

        public Tuple<string, IPrgPou> GetInstanceInfo()
        {
            return GetInstanceInfo(FbPouInstancePath);
        }

        /// <summary>
        /// For a program POU, the path is "&lt;parent&gt;/&lt;pou&gt;/", skipping one user folder
        /// level; for example, parent "TaskA" and POU "Main" give "TaskA/Main/". An FB with
        /// instance path "Main.fb1" gives "Main.fb1.". All other cases give "".
        /// </summary>
        public string GetInstancePath()
        {
            string path = string.Empty;
            if (Types.PrgPou == PouType)
            {
                using (ElementFinder finder = new ElementFinder())
                {
                    IElement pou = finder.Provider.FindElement(m_pouId);
                    IElement parent = pou.Parent;
                    if (parent is IUserFolder)
                    {
                        parent = parent.Parent;
                    }
                    if (parent == null)
                    {
                        return string.Empty;
                    }
                    path = string.Format("{0}/{1}/", parent.Name, pou.Name);
                }
            }
            else if (Types.FbPou == PouType && !string.IsNullOrEmpty(FbPouInstancePath))
            {
                path = string.Format("{0}.", FbPouInstancePath);
            }
            return path;
        }

        /// <summary>
        /// Resets the output window with four column headers, then adds one tab-separated row per
        /// failed position, numbered from 1. The window is shown only when there were failures. The
        /// summary always reports the count, 0 included, and completes at 100 percent.
        /// </summary>
        public void ShowAutoReplaceErrors(List<string> failedPosList)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                Entity.Managed.Base.ProjectInfo.DockingWindow.IOutput output = provider.FindFirstElement(Entity.Managed.Base.ProjectInfo.DockingWindow.Types.Output, "Project") as Entity.Managed.Base.ProjectInfo.DockingWindow.IOutput;
                if (output != null)
                {
                    List<string> headers = new List<string>();
                    headers.Add(ResourceAdapter.Instance.GetString((GXW3StringID)90501));
                    headers.Add(ResourceAdapter.Instance.GetString((GXW3StringID)90502));
                    headers.Add(ResourceAdapter.Instance.GetString((GXW3StringID)90503));
                    headers.Add(ResourceAdapter.Instance.GetString((GXW3StringID)90504));
                    output.Initialize(DateTime.Now, headers, ResourceAdapter.Instance.GetString((GXW3StringID)90500));

                    int errorCount = 0;
                    if (0 < failedPosList.Count)
                    {
                        string message = ResourceAdapter.Instance.GetString((GXW3StringID)90505);
                        foreach (string failedPos in failedPosList)
                        {
                            errorCount++;
                            string item = string.Concat(errorCount.ToString(), "\tError\t", message, "\t", failedPos);
                            output.AddListItems(item);
                        }

                        IOutputWindowAction outputWindowAction = null;
                        ServiceProvider sp = new ServiceProvider();
                        sp.ProvideService(out outputWindowAction);
                        if (outputWindowAction != null)
                        {
                            outputWindowAction.ShowOutputWindow();
                        }
                    }

                    string summary = string.Format(ResourceAdapter.Instance.GetString((GXW3StringID)90506), errorCount);
                    output.Completion(DateTime.Now, 100, false, summary);
                }
            }
        }

        /// <summary>
        /// Falls back to Safety alone when the element is missing or not a POU; otherwise keeps
        /// only the POU's Normal and Safety bits.
        /// </summary>
        private uint GetSafetyNormalMode(ulong ElementId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                uint mode = FunctionMode.Safety;
                IElement element = provider.FindElement(ElementId);
                if (element != null)
                {
                    IPou pou = element as IPou;
                    if (pou != null)
                    {
                        mode = pou.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                    }
                }
                return mode;
            }
        }

        /// <summary>
        /// Only inside an SFC transition body: the transition's own name or "tran", compared
        /// case-insensitively.
        /// </summary>
        public bool IsInternalInstruction(string name)
        {
            return ProgramLanguageType.SFC_Tran_ST == m_iLanguageId &&
                (0 == string.Compare(m_szTranName, name, true, GXW3CultureInfo.CurrentCulture) ||
                 0 == string.Compare("tran", name, true, GXW3CultureInfo.CurrentCulture));
        }

        public string GetClipboardFormat()
        {
            if (ProgramLanguageType.SFC_Tran_ST == m_iLanguageId)
            {
                return DataTypeName.St_Transision;
            }
            if (ProgramLanguageType.SFC_Step_ST == m_iLanguageId)
            {
                return DataTypeName.St_Action;
            }
            return DataTypeName.St;
        }

        /// <summary>
        /// -1 unless the POU type derives from program POU; AppendSfcBlockNo treats -1 as no block.
        /// </summary>
        public int GetSfcBlockNo()
        {
            int blockNo = -1;
            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.IsDerived(PouType, Types.PrgPou))
                {
                    blockNo = (provider.FindElement(m_pouId) as IPrgPou).BlockNo;
                }
            }
            return blockNo;
        }

        /// <summary>
        /// Takes the first CPU entry the provider returns.
        /// </summary>
        private int GetHWInfoCPUID()
        {
            List<DbIdTable> cpuInfoes = new List<DbIdTable>();
            m_hwInfoProvider.GetCpuID(out cpuInfoes);
            return cpuInfoes[0].iID;
        }

        /// <summary>
        /// Returns whatever length the provider writes, 0 if it leaves the value unchanged.
        /// </summary>
        public uint GetLabelMaxLength()
        {
            uint length = 0;
            m_hwInfoProvider.GetLabelMaxLength(out length);
            return length;
        }

        /// <summary>
        /// Resolves a dotted token to a chain of LabelReference objects, ending at the last
        /// resolved segment. It searches the local table and then the remembered FB scope, or only
        /// scopeId when given, and the first scope giving a non-null result wins. A missing
        /// segment, a disallowed K-digit prefix, or a non-final segment without a related table
        /// gives null, except for a WORD/INT bit number as the last segment.
        /// </summary>
        public LabelReference CreateLabelReference(string token, ulong scopeId = 0)
        {
            ILabelReferenceDataController labelRefer = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefer);
            LabelReference labelRef = null;
            if (null == labelRefer) { return labelRef; }

            // Removes string literals in double or single quotes, where "$" escapes a quote and an
            // unclosed literal runs to the end.
            token = (new Regex(@"("".*?((?<!\$)""|$))|('.*?((?<!\$)'|$))")).Replace(token, "");
            // Balancing groups remove whole bracketed subscripts, nested ones included:
            // "arr[i[2]].x" becomes "arr.x".
            token = (new Regex(@"\[(?>[^\[\]]+|\[(?<DEPTH>)|\](?<-DEPTH>))*(?(DEPTH)(?!))\]")).Replace(token, "");

            var labelIdList = new List<ulong>();
            if (0 == scopeId)
            {
                labelIdList = GetReferenceLabelScopeId();
            }
            else
            {
                labelIdList = new List<ulong>() { scopeId };
            }

            foreach (var labelId in labelIdList)
            {
                ulong scopeLabelId = labelId;

                string[] tokens = token.Split('.');

                for (int i = 0; i < tokens.Count(); i++)
                {
                    const string digitSpecifyPattern = "^k([1-8])";
                    Regex digitSpecifyReg = new Regex(digitSpecifyPattern, GXW3RegexOptions.IgnoreCase);
                    // Strips one leading K1–K8 prefix; a change in length is how the digit prefix
                    // is detected.
                    string labelName = digitSpecifyReg.Replace(tokens[i], string.Empty, 1);
                    bool isDeviceDigitSpecify = false;
                    if (labelName.Count() != tokens[i].Count())
                    {
                        isDeviceDigitSpecify = true;
                    }

                    IRowData rowData = null;
                    try
                    {
                        labelRefer.SeeLabelInfoByLabelName(scopeLabelId, labelName, ref rowData);
                    }
                    catch (Gxw3SystemException)
                    { }
                    if (null == rowData)
                    {
                        labelRef = null;
                        break;
                    }

                    // A true result means the row's table kind ends resolution; the reference just
                    // built, with its Undefine type, is kept and returned.
                    if (true == DetermineLabel(rowData, scopeLabelId, ref labelRef))
                    {
                        break;
                    }

                    if (isDeviceDigitSpecify)
                    {
                        if (!CanAppendDigitSpecifyPrefix(rowData))
                        {
                            labelRef = null;
                            break;
                        }
                        Match match = digitSpecifyReg.Match(tokens[i]);
                        int value = 0;
                        int.TryParse(match.Groups[1].Value, out value);
                        labelRef.DigitSpecify = value;
                    }

                    // A non-final segment must lead into a related table; otherwise only
                    // "word.3"-style bit notation on the next-to-last segment is accepted.
                    if (i < tokens.Count() - 1 && false == IsRelationLabelData(rowData, labelRef.LabelType, ref scopeLabelId))
                    {
                        if (i == tokens.Count() - 2 && IsAppendBitSpecifySuffix(rowData, tokens[i + 1]))
                        {
                            int bit = 0;
                            // The bit digit is parsed as hex, so "A" gives bit 10.
                            int.TryParse(tokens[i + 1], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out bit);
                            labelRef.BitSpecify = bit;
                        }
                        else
                        {
                            labelRef = null;
                        }
                        break;
                    }
                }

                if (labelRef != null)
                {
                    break;
                }
            }

            return labelRef;
        }
        /// <summary>
        /// Tries the local table and then the remembered FB scope, stopping at the first scope
        /// where the token's type is not Undefine. safety is written only for Global results.
        /// </summary>
        public LabelType GetLabelType(string token, ref bool safety, List<Tuple<ulong, int>> relations = null)
        {
            ILabelReferenceDataController labelRefer = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefer);
            LabelType retval = LabelType.Undefine;
            if (null == labelRefer) { return retval; }

            foreach (ulong labelId in GetReferenceLabelScopeId())
            {
                GetLabelTypeForToken(token, labelId, labelRefer, ref retval, ref safety, relations);
                if (Model.LabelType.Undefine != retval)
                {
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Matches the argument name case-insensitively against the built-in argument list. Every
        /// entry in that list has one of the four classes, so any match gives Local and no match
        /// gives Undefine.
        /// </summary>
        public LabelType GetBuildinLibLabelType(string funName, string varName)
        {
            LabelType labelType = Model.LabelType.Undefine;
            if (string.IsNullOrEmpty(funName) || string.IsNullOrEmpty(varName)) { return labelType; }

            string retType;
            var argList = GetBuildinArgumentList(funName, false, out retType);
            if (argList != null)
            {
                foreach (var item in argList)
                {
                    if (string.Compare(item.Item1, varName, true, GXW3CultureInfo.CurrentCulture) == 0)
                    {
                        switch (item.Item4)
                        {
                            case "VAR_INPUT":
                            case "VAR_OUTPUT":
                            case "VAR_OUTPUT_RETAIN":
                            case "VAR_IN_OUT":
                                labelType = Model.LabelType.Local;
                                break;
                        }
                        break;
                    }
                }
            }
            return labelType;
        }
        /// <summary>
        /// Only the data type name from the service is used; an empty name gives Unknown.
        /// </summary>
        public DataType GetLabelDataType(ulong eId, ulong lRowID)
        {
            ILabelReferenceDataController labelRefer = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefer);

            string classType = "";
            string dataType = "";
            labelRefer.SeeClassAndDataTypeFromID(eId, lRowID, ref classType, ref dataType);
            DataType dType = DataType.VarType_Unknown;
            if (!string.IsNullOrEmpty(dataType))
            {
                using (IDataTypeConverter dataTypeConv = new DataTypeConverter())
                {
                    dType = (DataType)dataTypeConv.ConvertNameToId(dataType);
                }
            }

            return dType;
        }


        /// <summary>
        /// Follows alias names until a label without a user alias is reached. Local references and
        /// those whose alias is empty or a device string are returned as they are. Each alias is
        /// looked up in the same label table with the same label type. A name seen twice, as with A
        /// aliasing B and B aliasing A, gives null, as does a missing alias or service.
        /// </summary>
        public LabelReference GetAutonymLabel(LabelReference labelRef)
        {
            if (null == labelRef || LabelType.Undefine == labelRef.LabelType)
            {
                return null;
            }
            if (LabelType.Local == labelRef.LabelType)
            {
                return labelRef;
            }

            Func<string, bool> isUserAlias = (str) =>
            {
                return !string.IsNullOrEmpty(str) && !IsDeveiceString(str);
            };

            if (!isUserAlias(labelRef.AliasName))
            {
                return labelRef;
            }

            ILabelReferenceDataController labelRefer = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefer);
            if (labelRefer != null)
            {
                SortedSet<string> labelTable = new SortedSet<string>();
                LabelReference autonym = labelRef;
                while (isUserAlias(autonym.AliasName))
                {
                    string name = autonym.LabelName;
                    if (labelTable.Contains(name))
                    {
                        return null;
                    } // loop detected
                    labelTable.Add(name);
                    name = autonym.AliasName;
                    IRowData rowData = null;
                    try
                    {
                        labelRefer.SeeLabelInfoByLabelName(autonym.LabelId, autonym.AliasName, ref rowData);
                    }
                    catch (Gxw3SystemException)
                    {}
                    if (rowData == null) {
                        return null;
                    }
                    autonym = new LabelReference(rowData, autonym.LabelType, m_hwInfoProvider);
                }
                return autonym;
            }
            return null;
        }

        /// <summary>
        /// Rewrites every subscript into a decimal integer literal, working from the rightmost
        /// capture so that earlier positions stay valid. For example, "a[16#1F]" becomes "a[31]"
        /// and "a[2#1010,K3]" becomes "a[10,3]". Any subscript that is not a literal (or a constant
        /// label when allowed), or a name with '(', returns false and leaves variable unchanged.
        /// </summary>
        public bool NormalizeArraySpecifyConstIndex(ref string variable)
        {
            string src = variable;
            if (0 <= variable.IndexOf('(')) { return false; }
            Regex regex = new Regex(@"(?:[^\[]+\[([^\[\],]+)(?:,([^\[\],]+))*\][^\[\],]*)+");
            Match match = regex.Match(variable);

            if (match.Success)
            {
                // Groups at position 0, the whole match among them, are dropped, and only the
                // subscript captures remain.
                foreach (var capture in match.Groups.Cast<Group>().Where(g => 0 < g.Index).SelectMany(g => g.Captures.Cast<Capture>(), (g, c) => c).OrderByDescending(c => c.Index))
                {
                    dynamic v = MatchConstInteger(capture.Value);
                    if (IsDynamicArrayMonitoringSupported == true)
                    {
                        if ((dynamic)null == v)
                        {
                            LabelReference labelReference = CreateLabelReference(capture.Value);
                            if (labelReference != null && labelReference.ConstantValue != null)
                            {
                                v = MatchConstInteger(labelReference.ConstantValue);
                            }
                        }
                    }

                    if ((dynamic)null == v) { return false; }
                    var proc = new Func<int, Match, int>((b, m) =>
                    {
                        // Underscores between digits are removed before conversion in the matched
                        // base; an overflow is caught below and gives false.
                        return Convert.ToInt32(m.Groups[1].Captures[0].Value.Replace("_", string.Empty), b);
                    });
                    try
                    {
                        src = src.Remove(capture.Index, capture.Length).Insert(capture.Index, proc(v.digit, v.integerMatch).ToString());
                    }
                    catch (System.Exception) { return false; }
                }
                variable = src;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an anonymous object with the base and the Match of the first pattern that fits,
        /// or null. Patterns are tried in order: binary, octal, decimal, signed decimal, hex, then
        /// K and H notation. For example, "DINT#16#FF" gives base 16 with digits "FF". The K and H
        /// patterns are case-sensitive, so "k5" gives null.
        /// </summary>
        dynamic MatchConstInteger(string str)
        {
            const string bin = @"^(?:u?d?int#|d?word#)?2#([01](?:_?[01])*)$";
            Regex binReg = new Regex(bin, GXW3RegexOptions.IgnoreCase);
            const string oct = @"^(?:u?d?int#|d?word#)?8#([0-7](?:_?[0-7])*)$";
            Regex octReg = new Regex(oct, GXW3RegexOptions.IgnoreCase);
            const string dec = @"^(?:u?d?int#|d?word#)?([0-9](?:_?[0-9])*)$";
            Regex decReg = new Regex(dec, GXW3RegexOptions.IgnoreCase);
            const string dec2 = @"^(?:d?int#)?([-+][0-9](?:_?[0-9])*)$";
            Regex dec2Reg = new Regex(dec2, GXW3RegexOptions.IgnoreCase);
            const string hex = @"^(?:u?d?int#|d?word#)?16#([0-9a-f](?:_?[0-9a-f])*)$";
            Regex hexReg = new Regex(hex, GXW3RegexOptions.IgnoreCase);
            const string digit = @"^K([-+]?[0-9]+)$";
            Regex digitReg = new Regex(digit);
            const string hexDigit = @"^H([0-9a-fA-F]+)$";
            Regex hexDigitReg = new Regex(hexDigit);

            var xs = new List<Tuple<Regex, int>>()
            {
                Tuple.Create(binReg, 2),
                Tuple.Create(octReg, 8),
                Tuple.Create(decReg, 10),
                Tuple.Create(dec2Reg, 10),
                Tuple.Create(hexReg, 16),
                Tuple.Create(digitReg, 10),
                Tuple.Create(hexDigitReg, 16)
            };

            var ys = xs.Select(regex => new { regex = regex, integerMatch = regex.Item1.Match(str)});

            return ys.Where(b => b.integerMatch.Success).Select(b => new { digit = b.regex.Item2, integerMatch = b.integerMatch }).FirstOrDefault();
        }

        public bool IsArrayNotation(string variable)
        {
            return 0 <= variable.IndexOf('[');
        }

        /// <summary>
        /// For an FB POU, the instance POU and path are taken from GetInstanceInfo. isLocal then
        /// reports whether an instance POU was found, and the label name is prefixed with the
        /// instance path. For a function POU, isLocal becomes false and the name is kept.
        /// </summary>
        public string GetAllocation(string labelName, ref bool isLocal)
        {
            IPou pou = null;
            string instanceName = labelName;
            if (isLocal)
            {
                if (Types.FbPou == PouType)
                {
                    Tuple<string, IPrgPou> tpl = GetInstanceInfo();
                    pou = tpl.Item2;
                    isLocal = pou != null;
                    if (!string.IsNullOrEmpty(tpl.Item1)) { instanceName = string.Format("{0}.{1}", tpl.Item1, labelName); }
                }
                else if (Types.FunPou == PouType)
                {
                    isLocal = false;
                }
            }
            return GetAllocation(instanceName, pou);
        }


        /// <summary>
        /// Normalizes constant subscripts and strips the rightmost K1–K8 prefix at the start or
        /// after a dot, so "K4st.bits" becomes "st.bits". A single-letter last segment a–f is
        /// upper-cased, so "w.a" becomes "w.A". It then asks the label service for the assigned
        /// device in the given POU's local table, or the edited POU's own. A failed lookup gives
        /// "".
        /// </summary>
        public string GetAllocation(string instanceName, IPou pou)
        {
            string allocation = string.Empty;

            if (IsArrayNotation(instanceName) && !NormalizeArraySpecifyConstIndex(ref instanceName))
            {
                return allocation;
            }

            const string pattern = @"(?<=^|\.)(?:K([1-8]))";
            Regex digitSpecifyReg = new Regex(pattern, GXW3RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            digitSpecifyReg.Match(instanceName);
            instanceName = digitSpecifyReg.Replace(instanceName, string.Empty, 1);

            // 最終セグメントが1文字のa～fの場合は大文字に変換する
            string [] segments = instanceName.Split('.');
            string lastSeg = segments.LastOrDefault();
            if (1 < segments.Count() && 1 == lastSeg.Length)
            {
                char v = lastSeg.First();
                if ('a' <= v && v <= 'f')
                {
                    v = (char)(v - ('a' - 'A'));
                    instanceName = instanceName.Remove(instanceName.Length - 1);
                    instanceName += v;
                }
            }

            ulong labelId = GetLocalLabelElement().Id;
            if (pou != null)
            {
                using (ElementFinder finder = new ElementFinder())
                {
                    labelId = pou.FindFirstChild(Types.LocalLabel).Id;
                }
            }
            try
            {
                ILabelReferenceDataController labelRefer = null;
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService(out labelRefer);
                allocation = labelRefer.SeeAssignedDevice(instanceName, labelId);
            }
            catch(Gxw3SystemException)
            {
                allocation = "";
            }

            return allocation;
        }

        /// <summary>
        /// Adds K-digit notation only when the label has a digit specification and the address is
        /// not already digit notation. A bit device is wrapped, giving "K4(address)". Otherwise
        /// "K4" goes at the start, or after the last backslash for an extended device.
        /// </summary>
        public string ConvertAllocationSpecify(string address, LabelReference labelRef)
        {
            string alloc = address;
            bool isDevice = m_deviceAnalyzer.IsDeviceString(address);
            if (labelRef.DigitSpecify.HasValue && !m_deviceAnalyzer.IsDigit(address))
            {
                if (isDevice && m_deviceAnalyzer.IsBitSpecified(address))
                {
                    alloc = string.Format("K{0}({1})", labelRef.DigitSpecify, address);
                }
                else
                {
                    int index = m_deviceAnalyzer.HasExtendedDevice(address) ? address.LastIndexOf('\\') + 1 : 0;
                    alloc = address.Insert(index, string.Format("K{0}", labelRef.DigitSpecify));
                }
            }
            return alloc;
        }

        /// <summary>
        /// Only BOOL labels without a bit number are changed. A member of a timer or counter parent
        /// maps to that member's device. Otherwise a timer or counter device maps to its "S"
        /// member. Every other case, and a missing service, returns the address unchanged.
        /// </summary>
        public string ConvertAllocationSystemStruct(string address, LabelReference labelRef)
        {
            Func<DataType, string, string> proc = (deviceDataType, memberName) =>
            {
                ILabelReferenceDataController labelRefer = null;
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService(out labelRefer);
                if (labelRefer != null)
                {
                    return labelRefer.SeeSystemStructMemberDevice((int)deviceDataType, address, memberName);
                }
                return address;
            };

            if (DataType.VarType_Bool == labelRef.SimpleDataType)
            {
                if (!labelRef.BitSpecify.HasValue)
                {
                    if (labelRef.Parent != null)
                    {
                        DataType parentDataType = labelRef.Parent.SimpleDataType;
                        if (IsSystemStruct(parentDataType))
                        {
                            return proc(parentDataType, labelRef.LabelName);
                        }
                    }
                    // システム構造体のデバイスの場合はメンバ 'S' を組込む

                    DataType deviceDataType = GetDeveiceDataType(address);
                    if (IsSystemStruct(deviceDataType))
                    {
                        return proc(deviceDataType, "S");
                    }
                }
            }
            return address;
        }

        /// <summary>
        /// Walks the token like CreateLabelReference, but without removing literals or subscripts
        /// and carrying only the type. A segment that is empty after removing the K prefix stops
        /// the walk with the current type. relations receives the table and row id of each resolved
        /// segment, and safety comes from the table of the last resolved row.
        /// </summary>
        private void GetLabelTypeForToken(string token, ulong scopeLabelId, ILabelReferenceDataController labelRefer, ref LabelType retval, ref bool safety, List<Tuple<ulong, int>> relations = null)
        {
            string[] tokens = token.Split('.');
            if (relations != null) { relations.Clear(); }
            ulong labelId = 0;
            for (int i = 0; i < tokens.Count(); i++)
            {
                const string digitSpecifyPattern = "^k[1-8]";
                Regex digitSpecifyReg = new Regex(digitSpecifyPattern, GXW3RegexOptions.IgnoreCase);
                string labelName = digitSpecifyReg.Replace(tokens[i], string.Empty, 1);
                bool isDeviceDigitSpecify = false;
                if (string.IsNullOrEmpty(labelName)) { break; }
                if (labelName.Count() != tokens[i].Count())
                {
                    isDeviceDigitSpecify = true;
                }

                IRowData rowData = null;
                try
                {
                    labelRefer.SeeLabelInfoByLabelName(scopeLabelId, labelName, ref rowData);
                }
                catch (Gxw3SystemException)
                { }
                if (null == rowData)
                {
                    retval = Model.LabelType.Undefine;
                    break;
                }
                labelId = rowData.LabelID;
                if (relations != null) { relations.Add(new Tuple<ulong, int>(rowData.LabelID, rowData.RowID)); }

                if (true == DetermineLabelType(rowData, scopeLabelId, ref retval))
                {
                    break;
                }

                if (isDeviceDigitSpecify && !CanAppendDigitSpecifyPrefix(rowData))
                {
                    retval = Model.LabelType.Undefine;
                    break;
                }

                if (i < tokens.Count() - 1 && false == IsRelationLabelData(rowData, retval, ref scopeLabelId))
                {
                    if (i == tokens.Count() - 2 && IsAppendBitSpecifySuffix(rowData, tokens[i + 1]))
                    {
                        // ビット指定の場合は型をそのまま返す
                    }
                    else
                    {
                        retval = Model.LabelType.Undefine;
                    }
                    break;
                }
            }
            if (Model.LabelType.Global == retval && 0 != labelId)
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement element = provider.FindElement(labelId);
                    safety = Types.SafetyCommonGlobalLabel == element.Type;
                }
            }
        }

        /// <summary>
        /// Data type codes for the monitoring interface. Timer and counter types use the Word code
        /// 2 and their long variants the Dword code 3. Unknown is 0.
        /// </summary>
        private static Dictionary<DataType, int> typeDic
            = new Dictionary<DataType, int>()
            {
		        { DataType.VarType_Unknown , 0},
		        { DataType.VarType_Bool, 1 },
		        { DataType.VarType_Int , 4},
		        { DataType.VarType_Dint, 5 },
		        { DataType.VarType_Word , 2},
		        { DataType.VarType_Dword , 3},
		        { DataType.VarType_Real, 6 },
		        { DataType.VarType_Lreal , 7},
		        { DataType.VarType_Time, 8 },
		        { DataType.VarType_String, 9 },
		        { DataType.VarType_WString, 10 },

		        { DataType.VarType_Timer, 2 },
		        { DataType.VarType_Counter, 2},
		        { DataType.VarType_RetentiveTimer, 2},
		        { DataType.VarType_Ltimer, 3},
		        { DataType.VarType_Lcounter, 3},
		        { DataType.VarType_LretentiveTimer, 3},
            };

        /// <summary>
        /// Types missing from the table give 0, the same code as Unknown.
        /// </summary>
        public uint GetEasysocketDataType(DataType type)
        {
            if (typeDic.ContainsKey(type))
            {
                return (uint)typeDic[type];
            }
            return 0;
        }

        /// <summary>
        /// Gives the same codes as Word (2) and Dword (3) in typeDic for constant word and double
        /// word kinds, and 0 for any other kind.
        /// </summary>
        public uint GetEasysocketDataTypeForConstValue(string keyword)
        {
            short kind = m_deviceAnalyzer.GetDeviceKind(keyword);
            if (kind == DeviceKind.DeviceKindConstWord)
            {
                return 2;
            }
            else if (kind == DeviceKind.DeviceKindConstDoubleWord)
            {
                return 3;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Added to the instruction's iCircuitSign to give the abbreviation limit in
        /// GetBuildinArgumentList.
        /// </summary>
        private static readonly int ExtendLabelStartNoOffset = 2;

        public List<String> GetStructureArrayName(string variableName)
        {
            return GetStructureArrayName(variableName, string.Empty);
        }

        /// <summary>
        /// Splits at dots outside brackets: "a[b.c].d.e" gives {"a[b.c]","d","e"}. When bit is not
        /// empty, the trailing segment is left out, so "w[0].3" with bit "3" gives {"w[0]"}.
        /// </summary>
        public List<String> GetStructureArrayName(string variableName, string bit)
        {
            List<string> result = new List<string>();
            var sb = new StringBuilder();
            int nestDepth = 0;
            for (int i = 0, n = variableName.Length; i < n; i++)
            {
                char c = variableName[i];
                switch (c)
                {
                    case '[':
                        sb.Append(c);
                        nestDepth++;
                        break;
                    case ']':
                        sb.Append(c);
                        nestDepth--;
                        break;
                    case '.':
                        if (0 == nestDepth)
                        {
                            result.Add(sb.ToString());
                            sb.Length = 0;
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                    default:
                        sb.Append(c);
                        break;
                };
            }

            // ex) 100[0].3 (= 100[0].Bit3)
            if (string.IsNullOrEmpty(bit))
            {
                result.Add(sb.ToString());
            }
            return result;
        }

        /// <summary>
        /// A bit specification takes precedence over a digit specification.
        /// </summary>
        public byte GetModify(bool isBit, bool isDeviceDigitSpecify)
        {
            if (isBit)
            {
                return LabelModification.MODIFY_BIT;
            }

            if (isDeviceDigitSpecify)
            {
                return LabelModification.MODIFY_DIGIT;
            }

            return LabelModification.MODIFY_EMPTY;
        }

        /// <summary>
        /// Drops everything inside brackets, nested levels included: "a[i].b[j[1]]" becomes "a.b".
        /// A surplus ']' is ignored.
        /// </summary>
        public string EscapeArray(string variableName)
        {
            var sb = new StringBuilder();
            // [ ] ブラケットでネストした文字列を取り除く
            int nestDepth = 0;
            for (int i = 0; i < variableName.Length; i++)
            {
                switch (variableName[i])
                {
                    default:
                        if (nestDepth == 0) sb.Append(variableName[i]);
                        break;
                    case '[':
                        nestDepth++;
                        break;
                    case ']':
                        if (nestDepth > 0) nestDepth--;
                        break;
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns three empty element slots with zero sizes and starts, the same shape
        /// GetElementInfo fills.
        /// </summary>
        public Tuple<STDEVICEELEMENT_INFO[], uint[], int[]> GetElementInfoForSytemStruct()
        {
            STDEVICEELEMENT_INFO[] ma = new STDEVICEELEMENT_INFO[] 
            {
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
            };
            uint[] size = new uint[3];
            int[] start = new int[3];
            return new Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>(ma, size, start);
        }

        public Tuple<STDEVICEELEMENT_INFO[], uint[], int[]> GetElementInfoForMultiWord()
        {
            STDEVICEELEMENT_INFO[] ma = new STDEVICEELEMENT_INFO[] 
            {
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
            };
            uint[] size = new uint[3];
            int[] start = new int[3];
            return new Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>(ma, size, start);
        }

        /// <summary>
        /// Builds the element info for up to three array dimensions; the counts of dimensions and
        /// subscript texts must match. Each subscript becomes "K&lt;value&gt;" for a literal or a
        /// constant label, the suffix-free name for a device, or the allocated device of a label.
        /// Nested subscripts, constant-kind addresses or unresolvable labels give null. For
        /// example, a dimension starting at 1 with 10 elements and subscript "16#3" gives size 10,
        /// start 1 and name "K3".
        /// </summary>
        public Tuple<STDEVICEELEMENT_INFO[], uint[], int[]> GetElementInfo(List<IArrayData> arrayList, string[] arrayLabels, ulong scopeId, string fbInstancePathWithSubscriptArrayTop, IPrgPou fbPouInstancePou)
        {
            STDEVICEELEMENT_INFO[] ma = new STDEVICEELEMENT_INFO[] 
            {
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
                new STDEVICEELEMENT_INFO(){szName = string.Empty, ulDataType = 0 },
            };
            uint[] size = new uint[3];
            int[] start = new int[3];

            if (3 < arrayList.Count || 3 < arrayLabels.Count() || arrayList.Count != arrayLabels.Count())
            {
                return null;
            }
            for (int i = 0; i < arrayList.Count; i++)
            {
                if (arrayLabels[i].Contains('[')) { return null; }
                size [ i ] = (UInt32)arrayList[ i ].ArrayCount;
                start [ i ] = ( Int32 )arrayList[ i ].ArrayStartNo;
                dynamic v = MatchConstInteger(arrayLabels[i]);
                if ((dynamic)null != v)
                {
                    try
                    {
                        int num = v.digit;
                        Match integerMatch = v.integerMatch;
                        int value = Convert.ToInt32(integerMatch.Groups[1].Captures[0].Value.Replace("_", string.Empty), num);
                        ma[i].szName = "K" + value.ToString();
                        ma[i].ulDataType = GetEasysocketDataTypeForConstValue(ma[i].szName);
                    }
                    catch
                    {
                        return null;
                    }
                }
                else if (IsDeveiceString(arrayLabels[i]))
                {
                    if (!CheckAddressForArrayElements(arrayLabels[i]))
                    {
                        return null;
                    }
                    ma[i].szName = RemoveSuffix(arrayLabels[i]);
                    ma[i].ulDataType = GetEasysocketDataType(GetDeveiceDataType(arrayLabels[i]));
                }
                else
                {
                    var labelReference = CreateLabelReferenceEx(arrayLabels[i], scopeId);
                    if (labelReference == null)
                    {
                        return null;
                    }
                    string allocation = GetArrayLabelAllocation(arrayLabels[i], scopeId, fbInstancePathWithSubscriptArrayTop, fbPouInstancePou);
                    if (!string.IsNullOrEmpty(allocation))
                    {
                        if (!CheckAddressForArrayElements(allocation))
                        {
                            return null;
                        }
                        allocation = ConvertAllocationSpecify(allocation, labelReference);
                        ma[i].szName = allocation;
                        ma[i].ulDataType = GetEasysocketDataType(labelReference.SimpleDataType);
                    }
                    else if (labelReference.ConstantValue != null)
                    {
                        try
                        {
                            v = MatchConstInteger(labelReference.ConstantValue);
                            if ((dynamic)null == v) { return null; }
                            int num = ((dynamic)v).digit;
                            int value = Convert.ToInt32(((dynamic)v).integerMatch.Groups[1].Captures[0].Value.Replace("_", string.Empty), num);
                            ma[i].szName = "K" + value.ToString();
                            ma[i].ulDataType = GetEasysocketDataTypeForConstValue(ma[i].szName);
                        }
                        catch
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            return new Tuple<STDEVICEELEMENT_INFO[], uint[], int[]>(ma, size, start);
        }

        /// <summary>
        /// A label counts as local when its row lies in the given scope, or in the local table when
        /// scopeId is 0. Only local labels get the FB instance path prefix before the allocation
        /// lookup.
        /// </summary>
        private String GetArrayLabelAllocation(string arrayLabel, ulong scopeId, string fbInstancePathWithSubscriptArrayTop, IPrgPou fbPouInstancePou)
        {
            LabelReference labelReference = null;
            string instanceName = string.Empty;
            bool isLocalLabel = false;

            string labelName = GetLabelFaceName(arrayLabel);
            labelReference = CreateLabelReference(labelName, scopeId);
            if (labelReference == null)
            {
                return null;
            }

            if (scopeId == 0)
            {
                isLocalLabel = (m_localLabelId == labelReference.LabelId);
            }
            else
            {
                isLocalLabel = (scopeId == labelReference.LabelId);
            }

            instanceName = arrayLabel;
            if (isLocalLabel && !string.IsNullOrEmpty(fbInstancePathWithSubscriptArrayTop))
            {
                instanceName = string.Format("{0}.{1}", fbInstancePathWithSubscriptArrayTop, arrayLabel);
            }

            string allocation = GetAllocation(instanceName, fbPouInstancePou);

            return allocation;
        }

        
        /// <summary>
        /// With a scope, each field of a structure path is resolved in turn, and each reference's
        /// RelatedLabelID becomes the scope for the next field. A missing field, or a non-final
        /// field without a related table, gives null.
        /// </summary>
        private LabelReference CreateLabelReferenceEx(string token, ulong scopeId = 0)
        {
            LabelReference labelRef = null;

            if (scopeId == 0)
            {
                labelRef = this.CreateLabelReference(token, 0);
            }
            else
            {
                List<String> fieldNames = GetStructureArrayName(token);

                ulong lScopeId = scopeId;
                for (int i = 0; i < fieldNames.Count(); i++)
                {
                    string labelName = GetLabelFaceName(fieldNames [i]);
                    labelRef = CreateLabelReference(labelName, lScopeId);
                    if(labelRef != null)
                    {
                        lScopeId = labelRef.RelatedLabelID;
                        if(lScopeId == 0 && (i != (fieldNames.Count() - 1)))
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
			
            return labelRef;
        }

        /// <summary>
        /// Scope 0 means the local label table. The instance name is upper-cased invariantly, and
        /// false is returned when the service is missing, the call fails, or no list comes back.
        /// </summary>
        public bool GetInstanceDataOffset(ulong elementID, string szInstanceName, out List<UInt32> listDataOffset)
        {
            listDataOffset = new List<UInt32>();
            ILabelReferenceDataController labelRefer = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out labelRefer);

            ulong labelId = elementID == 0 ? this.m_localLabelId : elementID;
            if (null == labelRefer || false == labelRefer.GetInstanceDataOffset(labelId, szInstanceName.ToUpperInvariant(), out listDataOffset) || null == listDataOffset)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Stores the support flag for later calls of NormalizeArraySpecifyConstIndex and returns
        /// it.
        /// </summary>
        public bool GetDynamicArrayMonitoringSupported(int pcType)
        {
            this.IsDynamicArrayMonitoringSupported = m_hwInfoProvider.IsDynamicArrayMonitoringSupported(pcType);
            return this.IsDynamicArrayMonitoringSupported;
        }
        /// <summary>
        /// Constant word, double word, float and double kinds are refused, so GetElementInfo
        /// accepts only real devices as subscript addresses.
        /// </summary>
        public bool CheckAddressForArrayElements(string address)
        {
            short type = m_deviceAnalyzer.GetDeviceKind(address);
            if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindConstWord == type ||
                Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindConstDoubleWord == type ||
                Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindConstFloat == type ||
                Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindConstDouble == type)
            {
                return false;
            }
            return true;
        }
    }
}
