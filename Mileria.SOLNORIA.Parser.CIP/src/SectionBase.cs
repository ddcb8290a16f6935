/*
 * Turns one section of a configuration file, given as its keyword and raw key-to-text pairs, into
 * typed entry objects and reports the outcome as a ParseState code. SectionBase.Parse splits each
 * value into fields, asks the virtual CreateEntry for an entry, lets that entry parse itself, and
 * counts entries per base keyword (the key with trailing digits removed), failing once any base
 * keyword passes entryMaxCount. DeviceSection swaps in a key-to-factory table so known keys become
 * typed single-field entries, then checks that required entries exist and that the major revision
 * is in range. UnknownSection keeps the base behaviour, so every key becomes an UnknownEntry.
 * Callers construct a section, call Parse, and only then read EntryDictionary or the typed
 * properties; Dispose disposes the created entries.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
#pragma warning disable 1591
namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Codes are 0 for success, 1 and 2 for file problems, the 0x00010000 base plus 1 to 22 for
    /// "too many entries of one keyword", and all bits set for unexpected exceptions.
    /// </summary>
    public enum ParseState : uint
    {
        Normal = 0,
        FileReadError = 1,
        FileParseError = 2,
        EntryNumOutOfRangeError = 0x00010000,
        EntryNumOutOfRangeErrorParamN = EntryNumOutOfRangeError + 1,
        EntryNumOutOfRangeErrorProxyParamN = EntryNumOutOfRangeError + 2,
        EntryNumOutOfRangeErrorProxiedParamN = EntryNumOutOfRangeError + 3,
        EntryNumOutOfRangeErrorEnumN = EntryNumOutOfRangeError + 4,
        EntryNumOutOfRangeErrorProxyEnumN = EntryNumOutOfRangeError + 5,
        EntryNumOutOfRangeErrorProxiedEnumN = EntryNumOutOfRangeError + 6,
        EntryNumOutOfRangeErrorFixedN = EntryNumOutOfRangeError + 7,
        EntryNumOutOfRangeErrorConstructedParamN = EntryNumOutOfRangeError + 8,
        EntryNumOutOfRangeErrorProxyConstructedParamN = EntryNumOutOfRangeError + 9,
        EntryNumOutOfRangeErrorProxiedConstructedParamN = EntryNumOutOfRangeError + 10,
        EntryNumOutOfRangeErrorRangesN = EntryNumOutOfRangeError + 11,
        EntryNumOutOfRangeErrorProxyRangesN = EntryNumOutOfRangeError + 12,
        EntryNumOutOfRangeErrorProxiedRangesN = EntryNumOutOfRangeError + 13,
        EntryNumOutOfRangeErrorGroupN = EntryNumOutOfRangeError + 14,
        EntryNumOutOfRangeErrorTSpecN = EntryNumOutOfRangeError + 15,
        EntryNumOutOfRangeErrorConnectionN = EntryNumOutOfRangeError + 16,
        EntryNumOutOfRangeErrorProxyConnectN = EntryNumOutOfRangeError + 17,
        EntryNumOutOfRangeErrorProxiedConnectN = EntryNumOutOfRangeError + 18,
        EntryNumOutOfRangeErrorRackN = EntryNumOutOfRangeError + 19,
        EntryNumOutOfRangeErrorClassN = EntryNumOutOfRangeError + 20,
        EntryNumOutOfRangeErrorAssemN = EntryNumOutOfRangeError + 21,
        EntryNumOutOfRangeErrorAssemExaN = EntryNumOutOfRangeError + 22,
        SystemError = 0xFFFFFFFF,
    }

    /// <summary>
    /// Holds a section between construction and Parse; nothing is validated until Parse runs, and
    /// EntryDictionary is null until then.
    /// </summary>
    public abstract class SectionBase : IDisposable
    {
        /// <summary>
        /// Entry numbers taken from a key suffix must fall in 1..int.MaxValue, which also keeps the
        /// later cast from ulong to int from overflowing.
        /// </summary>
        private static readonly int entryNumberMin = 1;
        private static readonly int entryNumberMax = int.MaxValue;
        /// <summary>
        /// Limit applied separately to each base keyword, so 10240 Param entries and 10240 Enum
        /// entries are both allowed.
        /// </summary>
        public static readonly int entryMaxCount = 10240;

        private string m_keyword;
        /// <summary>
        /// Raw key to value text handed in by the constructor; it is read only by Parse.
        /// </summary>
        private Dictionary<string, string> m_stringValueDictionary;
        /// <summary>
        /// Built by Parse with case-insensitive keys; a key whose value split into no fields is
        /// stored with a null entry.
        /// </summary>
        private Dictionary<string, EntryBase> m_entryDictionary;
        /// <summary>
        /// Guards Dispose so entries are disposed at most once.
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// セクション名
        /// </summary>
        public string Keyword { get { return m_keyword; } }

        /// <summary>
        /// セクションEntry情報
        /// </summary>
        public Dictionary<string, EntryBase> EntryDictionary { get { return m_entryDictionary; } }

        /// <summary>
        /// Shared by all sections and only filled by the static constructor; it is consulted only
        /// when an entry count goes over entryMaxCount.
        /// </summary>
        private static Dictionary<string, ParseState> m_convertKeyToCodeDictionary = null;

        /// <summary>
        /// Stores the arguments as given without checking them; an empty keyword or a null
        /// dictionary is reported later by Parse.
        /// </summary>
        internal SectionBase(string keyword, Dictionary<string, string> stringValueDictionary)
        {
            m_keyword = keyword;
            m_stringValueDictionary = stringValueDictionary;
        }

        static SectionBase()
        {
            // Param<n>
            // ProxyParam<n>
            // ProxiedParam<n>
            // Enum<n>
            // ProxyEnum<n>
            // ProxiedEnum<n>
            // Fixed<n>
            // ConstructedParam<n>
            // ProxyConstructedParam<n>
            // ProxiedConstructedParam<n>
            // Ranges<n>
            // ProxyRanges<n>
            // ProxiedRanges<n>
            // Group<n>
            // TSpec<n>
            // Connection<n>
            // ProxyConnect<n>
            // ProxiedConnect<n>
            // Rack<n>
            // Class<n>
            // Assem<n>
            // AssemExa<n>
            m_convertKeyToCodeDictionary = new Dictionary<string, ParseState>(StringComparer.OrdinalIgnoreCase)
            {
                { ParseConstant.Param,                     ParseState.EntryNumOutOfRangeErrorParamN},
                { ParseConstant.ProxyParam,                ParseState.EntryNumOutOfRangeErrorProxyParamN},
                { ParseConstant.ProxiedParam,              ParseState.EntryNumOutOfRangeErrorProxiedParamN},
                { ParseConstant.Enum,                      ParseState.EntryNumOutOfRangeErrorEnumN},
                { ParseConstant.ProxyEnum,                 ParseState.EntryNumOutOfRangeErrorProxyEnumN},
                { ParseConstant.ProxiedEnum,               ParseState.EntryNumOutOfRangeErrorProxiedEnumN},
                { ParseConstant.Fixed,                     ParseState.EntryNumOutOfRangeErrorFixedN},
                { ParseConstant.ConstructedParam,          ParseState.EntryNumOutOfRangeErrorConstructedParamN},
                { ParseConstant.ProxyConstructedParam,     ParseState.EntryNumOutOfRangeErrorProxyConstructedParamN},
                { ParseConstant.ProxiedConstructedParam,   ParseState.EntryNumOutOfRangeErrorProxiedConstructedParamN},
                { ParseConstant.Ranges,                    ParseState.EntryNumOutOfRangeErrorRangesN},
                { ParseConstant.ProxyRanges,               ParseState.EntryNumOutOfRangeErrorProxyRangesN},
                { ParseConstant.ProxiedRanges,             ParseState.EntryNumOutOfRangeErrorProxiedRangesN},
                { ParseConstant.Group,                     ParseState.EntryNumOutOfRangeErrorGroupN},
                { ParseConstant.TSpec,                     ParseState.EntryNumOutOfRangeErrorTSpecN},
                { ParseConstant.Connection,                ParseState.EntryNumOutOfRangeErrorConnectionN},
                { ParseConstant.ProxyConnect,              ParseState.EntryNumOutOfRangeErrorProxyConnectN},
                { ParseConstant.ProxiedConnect,            ParseState.EntryNumOutOfRangeErrorProxiedConnectN},
                { ParseConstant.Rack,                      ParseState.EntryNumOutOfRangeErrorRackN},
                { ParseConstant.Class,                     ParseState.EntryNumOutOfRangeErrorClassN},
                { ParseConstant.Assem,                     ParseState.EntryNumOutOfRangeErrorAssemN},
                { ParseConstant.AssemExa,                  ParseState.EntryNumOutOfRangeErrorAssemExaN},
            };
        }

        #region Dispose
        /// <summary>
        /// オブジェクトで使用された全てのリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Runs the virtual overload so a derived class clears its own fields before the base
            // disposes the entries.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトで使用された全てのリソースを解放する
        /// Dispose
        /// 各継承クラス毎の情報解放処理はここにオーバーライドで実装する
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの解放を行うか</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so entries are not disposed twice.
            if (m_disposed) { return; }
            if (disposing)
            {
                m_keyword = null;
                m_stringValueDictionary = null;
                if (m_entryDictionary != null)
                {
                    // Null values are skipped; they come from keys whose field list was empty.
                    foreach (var obj in m_entryDictionary.Values)
                    {
                        if (obj != null) { obj.Dispose(); }
                    }
                    m_entryDictionary = null;
                }
            }
            m_disposed = true;
        }
        #endregion

        /// <summary>
        /// セクション情報パース
        /// </summary>
        internal virtual ParseState Parse()
        {
            // Any exception, for example two input keys that differ only in letter case colliding
            // in the case-insensitive entry dictionary, is turned into SystemError.
            try
            {
                // セクション名検査
                if (string.IsNullOrWhiteSpace(m_keyword)) { return ParseState.FileParseError; }

                // キー値ペア無しの場合量は無い
                if (m_stringValueDictionary == null) { return ParseState.Normal; }

                // 情報格納変数生成
                m_entryDictionary = new Dictionary<string, EntryBase>(StringComparer.OrdinalIgnoreCase);

                // エントリ数調査
                Dictionary<string, int> entryCounter = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

                // The first failing key returns at once, leaving m_entryDictionary holding only
                // the keys processed before it.
                foreach (var keyValue in m_stringValueDictionary)
                {
                    List<string> valList = null;
                    // The splitter reports failure by returning false, which is surfaced as
                    // FileParseError.
                    if (!FieldSplitter.Split(keyValue.Value, out valList)) { return ParseState.FileParseError; }

                    EntryBase entry = null;
                    // Virtual, so a derived section decides which entry type a key gets; any
                    // non-Normal result stops the whole section.
                    ParseState parseState = CreateEntry(keyValue.Key, valList, out entry);
                    if (parseState != ParseState.Normal) { return parseState; }

                    // A null entry is neither parsed nor counted, but it is still added to the
                    // dictionary below.
                    if (entry != null)
                    {
                        parseState = entry.Parse();
                        if (parseState != ParseState.Normal) { return parseState; }

                        //エントリ数調査
                        string baseSrtring = string.Empty;
                        int number = 0;
                        // For key "Param12" this yields base "Param" and number 12; a key such as
                        // "Param0" fails here even though its entry already parsed.
                        parseState = ParseEntryKeyword(keyValue.Key, out baseSrtring, out number);
                        if (parseState != ParseState.Normal) { return parseState; }
                        // Counts are kept per base keyword, so "Param1", "param2" and "Param3" all
                        // add to one "Param" counter.
                        if (!entryCounter.ContainsKey(baseSrtring))
                        {
                            entryCounter.Add(baseSrtring, 1);
                        }
                        else
                        {
                            entryCounter[baseSrtring]++;
                        }

                        // Fails only when the count goes above the limit, so the 10241st "Param"
                        // entry returns EntryNumOutOfRangeErrorParamN.
                        if (entryMaxCount < entryCounter[baseSrtring])
                        {
                            ParseState state = ParseState.EntryNumOutOfRangeError;
                            // A base keyword missing from the table, such as one with no numbered
                            // form, falls back to the generic EntryNumOutOfRangeError.
                            if (m_convertKeyToCodeDictionary.TryGetValue(baseSrtring, out state))
                            {
                                return state;
                            }
                            else
                            {
                                return ParseState.EntryNumOutOfRangeError;
                            }
                        }
                    }
                    // The key is stored as it appears in the file, even when the entry is null.
                    m_entryDictionary.Add(keyValue.Key, entry);
                }
            }
            catch (Exception)
            {
                // ここにはこないだろう
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// 情報クラス生成処理
        /// 必要に応じて継承しても良い
        /// 継承元ではUnknown情報のエントリに設定しているので、それを継承クラスのcreate情報に作りたい物がない場合は継承先でもこの方式にする
        /// 基本的には読み込んだキー保管
        /// </summary>
        /// <param name="key">情報キー</param>
        /// <param name="fieldstringList">値のリスト</param>
        /// <param name="entry">出力用情報クラス</param>
        /// <returns>実行結果</returns>
        protected virtual ParseState CreateEntry(
            string key,
            List<string> fieldstringList,
            out EntryBase entry)
        {
            entry = null;
            try
            {
                // An empty or null field list is not an error; the key is kept with no entry.
                if (fieldstringList == null || fieldstringList.Count == 0) { entry = null; return ParseState.Normal; }
                // The base section keeps every key as an UnknownEntry holding its raw fields.
                entry = new UnknownEntry(key, fieldstringList);
            }
            catch (Exception)
            {
                entry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        #region 文字列分割処理
        /// <summary>
        /// フィールド単位での分割
        /// ダブルコーテーションと , を使用しているケースがあるので特殊な感じの分割になってる
        /// </summary>
        /// <param name='value'>分割目標の文字列</param>
        /// <returns>分割後の文字列リスト</returns>
        protected List<string> SplitFields(string value)
        {
            List<string> fields = new List<string>();
            // Splits only at commas followed by an even number of double quotes up to the end, so
            // commas inside quotes stay put; for a, "b,c" , d the fields are a, "b,c" and d, with
            // the quotes kept.
            foreach (string str in Regex.Split(value, @"\s*,\s*(?=(?:[^""]*""[^""]*"")*[^""]*$)"))
            {
                fields.Add(str.Trim());
            }
            return fields;
        }
        #endregion

        /// <summary>
        /// キーワードからエントリの通し番号を分割する処理
        /// </summary>
        /// <param name="srcString">基本文字列</param>
        /// <param name="baseString">エントリ情報</param>
        /// <param name="number">エントリの通し番号</param>
        /// <returns>実行結果</returns>
        protected ParseState ParseEntryKeyword(
            string srcString,
            out string baseString,
            out int number)
        {
            baseString = null;
            number = -1;
            try
            {
                // A null key is treated as an internal error rather than a file error.
                if (srcString == null) { return ParseState.SystemError; }
                baseString = srcString;

                // ConnectivityTestConnectは番号付きに見えてしまうが特別に
                List<string> pattarns = new List<string>()
                {
                    ParseConstant.ConnectivityTestConnect1,
                };

                // This keyword ends in a digit but is matched whole and case-insensitively, so its
                // base stays the full key and its number is 0.
                if (pattarns.Exists(x => x.Equals(srcString, StringComparison.OrdinalIgnoreCase)) == true)
                {
                    number = 0;
                    return ParseState.Normal;
                }

                char[] digit = new[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                // Removes every trailing digit, so "Assem100" gives base "Assem" and suffix "100".
                baseString = srcString.TrimEnd(digit);
                // A key with no trailing digits is valid and gets number 0.
                if (srcString.Length <= baseString.Length) { number = 0; return ParseState.Normal; }

                string numberString = srcString.Substring(baseString.Length);
                ulong tmp = 0;
                // A suffix too long for ulong fails TryParse and is reported as FileParseError.
                if (ulong.TryParse(numberString, out tmp))
                {
                    // A suffix of 0, or one above int.MaxValue such as 3000000000, is rejected as
                    // FileParseError.
                    if (tmp < (ulong)entryNumberMin || (ulong)entryNumberMax < tmp)
                    {
                        return ParseState.FileParseError;
                    }
                    number = (int)tmp;
                }
                else
                {
                    return ParseState.FileParseError;
                }
            }
            catch (Exception)
            {
                // ここにはこない
                baseString = null;
                number = -1;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// エントリ情報を明確な物に置き換えて受け渡す
        /// 継承先のクラスで変数化を行うもの用
        /// </summary>
        /// <typeparam name="T">継承クラス指定</typeparam>
        /// <returns>明確なエントリ情報リスト</returns>
        protected List<T> ExtractionEntry<T>() where T : EntryBase
        {
            // Keeps only entries that are of type T; null values give null from the as cast and
            // are skipped. EntryDictionary must already be built by Parse.
            var list = new List<T>();
            foreach (var ety in EntryDictionary)
            {
                var tmp = ety.Value as T;
                if (tmp != null) { list.Add(tmp); }
            }
            return list;
        }

    }

    /// <summary>
    /// Requires VendCode, VendName, ProdType, ProdTypeStr, ProdCode, MajRev, MinRev and ProdName;
    /// Catalog, ExcludeFromAdapterRackConnection, Icon and IconContents may be absent.
    /// </summary>
    public class DeviceSection : SectionBase
    {
        /// <summary>
        /// Each typed field is set only inside Parse, so it stays null before Parse, after a failed
        /// Parse that stopped earlier, and for an absent optional key.
        /// </summary>
        private SingleFieldEntry<UINTField> m_vendCode;
        public SingleFieldEntry<UINTField> VendCode
        {
            get { return m_vendCode; }
        }

        private SingleFieldEntry<STRINGField> m_vendName;
        public SingleFieldEntry<STRINGField> VendName
        {
            get { return m_vendName; }
        }

        private SingleFieldEntry<UINTField> m_prodType;
        public SingleFieldEntry<UINTField> ProdType
        {
            get { return m_prodType; }
        }

        private SingleFieldEntry<STRINGField> m_prodTypeStr;
        public SingleFieldEntry<STRINGField> ProdTypeStr
        {
            get { return m_prodTypeStr; }
        }

        private SingleFieldEntry<UINTField> m_prodCode;
        public SingleFieldEntry<UINTField> ProdCode
        {
            get { return m_prodCode; }
        }

        private SingleFieldEntry<USINTField> m_majRev;
        public SingleFieldEntry<USINTField> MajRev
        {
            get { return m_majRev; }
        }

        private SingleFieldEntry<USINTField> m_minRev;
        public SingleFieldEntry<USINTField> MinRev
        {
            get { return m_minRev; }
        }

        private SingleFieldEntry<STRINGField> m_prodName;
        public SingleFieldEntry<STRINGField> ProdName
        {
            get { return m_prodName; }
        }

        private SingleFieldEntry<STRINGField> m_catalog;
        public SingleFieldEntry<STRINGField> Catalog
        {
            get { return m_catalog; }
        }

        private SingleFieldEntry<STRINGField> m_ExcludeFromAdapterRackConnection;
        public SingleFieldEntry<STRINGField> ExcludeFromAdapterRackConnection
        {
            get { return m_ExcludeFromAdapterRackConnection; }
        }

        private SingleFieldEntry<STRINGField> m_icon;
        public SingleFieldEntry<STRINGField> Icon
        {
            get { return m_icon; }
        }

        private SingleFieldEntry<STRINGField> m_iconContents;
        public SingleFieldEntry<STRINGField> IconContents
        {
            get { return m_iconContents; }
        }

        /// <summary>
        /// Shared factory table consulted by CreateEntry; keys match case-insensitively and missing
        /// keys fall back to the base UnknownEntry.
        /// </summary>
        static private Dictionary<string, Func<string, List<string>, EntryBase>> m_creates;

        /// <summary>
        /// Separate from the base flag so this class clears its fields once and still lets the base
        /// run its own guard.
        /// </summary>
        private bool m_disposed = false;

        internal DeviceSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
            // no-op
        }

        static DeviceSection()
        {
            // Each factory builds a single-field entry of the CIP data type expected for that key,
            // passing the key, the field list and 0 to the entry constructor.
            m_creates = new Dictionary<string, Func<string, List<string>, EntryBase>>(StringComparer.OrdinalIgnoreCase)
            {
                { ParseConstant.VendCode,                     (k, val) => { return new SingleFieldEntry<UINTField>(k, val, 0); } },
                { ParseConstant.VendName,                     (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.ProdType,                     (k, val) => { return new SingleFieldEntry<UINTField>(k, val, 0); } },
                { ParseConstant.ProdTypeStr,                  (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.ProdCode,                     (k, val) => { return new SingleFieldEntry<UINTField>(k, val, 0); } },
                { ParseConstant.MajRev,                       (k, val) => { return new SingleFieldEntry<USINTField>(k, val, 0); } },
                { ParseConstant.MinRev,                       (k, val) => { return new SingleFieldEntry<USINTField>(k, val, 0); } },
                { ParseConstant.ProdName,                     (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.Catalog,                      (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.ExcludeFromAdapterRackConnection, (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.Icon,                         (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
                { ParseConstant.IconContents,                 (k, val) => { return new SingleFieldEntry<STRINGField>(k, val, 0); } },
            };
        }

        /// <summary>
        /// Only drops references here; the entries themselves are disposed by the base call that
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_disposed) { return; }
            if (disposing)
            {
                m_vendCode = null;
                m_vendName = null;
                m_prodType = null;
                m_prodTypeStr = null;
                m_prodCode = null;
                m_majRev = null;
                m_minRev = null;
                m_prodName = null;
                m_catalog = null;
                m_ExcludeFromAdapterRackConnection = null;
                m_icon = null;
                m_iconContents = null;
            }
            m_disposed = true;
            base.Dispose(disposing);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal override ParseState Parse()
        {
            // Base parsing must run first because it builds EntryDictionary; if it returned Normal
            // without building it, TryGetValue below throws and the catch returns SystemError.
            ParseState ps = base.Parse();
            if (ps != ParseState.Normal) { return ps; }

            try
            {
                // 仕様上指定が必須の物を取り出す
                EntryBase entry = null;

                // A key present with a null entry (empty value) leaves the field null, so it fails
                // the same way as a missing key.
                if (EntryDictionary.TryGetValue(ParseConstant.VendCode, out entry))
                {
                    // The cast holds because CreateEntry built this exact type for this key
                    // through m_creates.
                    m_vendCode = (SingleFieldEntry<UINTField>)entry;
                }
                if (m_vendCode == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.VendName, out entry))
                {
                    m_vendName = (SingleFieldEntry<STRINGField>)entry;
                }
                if (m_vendName == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.ProdType, out entry))
                {
                    m_prodType = (SingleFieldEntry<UINTField>)entry;
                }
                if (m_prodType == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.ProdTypeStr, out entry))
                {
                    m_prodTypeStr = (SingleFieldEntry<STRINGField>)entry;
                }
                if (m_prodTypeStr == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.ProdCode, out entry))
                {
                    m_prodCode = (SingleFieldEntry<UINTField>)entry;
                }
                if (m_prodCode == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.MajRev, out entry))
                {
                    m_majRev = (SingleFieldEntry<USINTField>)entry;
                }
                if (m_majRev == null) { return ParseState.FileParseError; }
                // 配列アダプタ0組み込み部品1
                const byte ADAPTER_MJAJOR_REV_MIN = 0;
                // Embedded components may have major revision 0..127; every other product type
                // needs 1..127.
                const byte ADAPTER_MJAJOR_REV_MAX = 127;
                byte majorRevMin = 0;
                byte majorRevMax = ADAPTER_MJAJOR_REV_MAX;

                if (ProdTypeConstant.EmbeddedComponent == m_prodType.Field.Value)
                {
                    majorRevMin = ADAPTER_MJAJOR_REV_MIN;
                }
                else
                {
                    majorRevMin = ADAPTER_MJAJOR_REV_MIN + 1;
                }

                // For a non-embedded product, MajRev 0 gives FileParseError; MajRev 128 fails for
                // every product type.
                if (m_majRev.Field.Value < majorRevMin
                    || majorRevMax < m_majRev.Field.Value)
                {
                    return ParseState.FileParseError;
                }

                if (EntryDictionary.TryGetValue(ParseConstant.MinRev, out entry))
                {
                    m_minRev = (SingleFieldEntry<USINTField>)entry;
                }
                if (m_minRev == null) { return ParseState.FileParseError; }

                if (EntryDictionary.TryGetValue(ParseConstant.ProdName, out entry))
                {
                    m_prodName = (SingleFieldEntry<STRINGField>)entry;
                }
                if (m_prodName == null) { return ParseState.FileParseError; }

                // オプション
                if (EntryDictionary.TryGetValue(ParseConstant.Catalog, out entry))
                {
                    m_catalog = (SingleFieldEntry<STRINGField>)entry;
                }

                // Optional entries: absence is allowed and leaves the field null, but a present
                // entry of another type would make the cast throw and return SystemError.
                if (EntryDictionary.TryGetValue(ParseConstant.ExcludeFromAdapterRackConnection, out entry))
                {
                    m_ExcludeFromAdapterRackConnection = (SingleFieldEntry<STRINGField>)entry;
                }

                // オプション
                if (EntryDictionary.TryGetValue(ParseConstant.Icon, out entry))
                {
                    m_icon = (SingleFieldEntry<STRINGField>)entry;
                }

                // オプション
                if (EntryDictionary.TryGetValue(ParseConstant.IconContents, out entry))
                {
                    m_iconContents = (SingleFieldEntry<STRINGField>)entry;
                }
            }
            catch (Exception)
            {
                // ここにはこないだろう
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// Known keys get a typed entry from m_creates; others are passed to the base, which keeps
        /// them as UnknownEntry.
        /// </summary>
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                if (fieldstringList == null || fieldstringList.Count == 0) { entry = null; return ParseState.Normal; }
                // The table is filled by the static constructor, so a null table counts as an
                // internal error, not a file error.
                if (m_creates == null) { entry = null; return ParseState.SystemError; }

                Func<string, List<string>, EntryBase> create = null;
                if (m_creates.TryGetValue(key, out create))
                {
                    // A factory result is returned as Normal without further checks; the entry's
                    // own Parse validates it later.
                    entry = create(key, fieldstringList);
                    return ParseState.Normal;
                }
                // The base result is forwarded, and the entry is cleared if it is not Normal.
                ParseState ps = base.CreateEntry(key, fieldstringList, out entry);
                if (ps != ParseState.Normal) { entry = null; return ps; }
            }
            catch (Exception)
            {
                entry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }

    /// <summary>
    /// Adds nothing to ConnectionEntryBase; the constructor passes keyword, field list and number
    /// through unchanged.
    /// </summary>
    public class ProxiedConnectionEntry : ConnectionEntryBase
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProxiedConnectionEntry(
            string keyword,
            List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
            // no-op
        }
    }

    /// <summary>
    /// Uses the base CreateEntry and Parse, so all keys become UnknownEntry objects and only the
    /// keyword and per-keyword counts are checked.
    /// </summary>
    public class UnknownSection : SectionBase
    {
        internal UnknownSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
            // no-op
        }
    }
}
