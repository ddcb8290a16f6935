/*
 * Holds a section's TSpec entries and its two single-value UINT entries, MaxCIPConnections and
 * MaxConsumersPerMcast. CreateEntry takes the keyword part of each key and looks it up, ignoring
 * case, in a shared static factory table; unknown keywords go to the base class. Parse runs the
 * base parse first and, only on Normal, gathers the TSpec list and picks the two single entries
 * out of the base entry dictionary. Until Parse succeeds, and after Dispose, the properties are
 * null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Section of parsing result.
    /// </summary>
    public class CapacitySection : SectionBase
    {
        #region Property

        /// <summary>
        /// Gets a list of  TSpec entry.
        /// </summary>
        public List<TSpecEntry> TSpecList
        {
            get
            {
                // Assigned by Parse from the base entries; null before that and after Dispose.
                return m_tSpecList;
            }
        }

        /// <summary>
        /// MaxCIPConnections
        /// </summary>
        public SingleFieldEntry<UINTField> MaxCIPConnections
        {
            get
            {
                // Stays null when the section has no MaxCIPConnections key, as well as before
                // Parse.
                return m_maxCIPConnections;
            }
        }

        /// <summary>
        /// MaxConsumersPerMcast
        /// </summary>
        public SingleFieldEntry<UINTField> MaxConsumersPerMcast
        {
            get
            {
                // Same rule as MaxCIPConnections: stays null when the key is absent.
                return m_maxConsumersPerMcast;
            }
        }
        #endregion

        #region Private Field

        /// <summary>
        /// Value of TSpec.
        /// </summary>
        private List<TSpecEntry> m_tSpecList = null;

        /// <summary>
        /// MaxCIPConnectionsフィールド
        /// </summary>
        private SingleFieldEntry<UINTField> m_maxCIPConnections;

        /// <summary>
        /// MaxConsumersPerMcastフィールド
        /// </summary>
        private SingleFieldEntry<UINTField> m_maxConsumersPerMcast;

        /// <summary>
        /// ディクショナリ
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates;

        /// <summary>
        /// Disposed has been completed already or not.
        /// </summary>
        private bool m_disposed;
        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CapacitySection"/> class.
        /// </summary>
        /// <param name="keyword">Target keyword.</param>
        /// <param name="stringValueDictionary">Target of data dictionary.</param>
        internal CapacitySection(string keyword, Dictionary<string, string> stringValueDictionary) : base(keyword, stringValueDictionary)
        {
        }

        #endregion

        #region Static Constructor

        /// <summary>
        /// Initializes the <see cref="CapacitySection"/> class.
        /// </summary>
        static CapacitySection()
        {
            // Both single-value factories ignore the number parsed from the key and always pass 0,
            // so a MaxCIPConnections entry is numbered 0 whatever its key carries. TSpec keeps its
            // parsed number.
            m_creates = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
            {
                { ParseConstant.TSpec, (k, val, number) => { return new TSpecEntry(k, val, number); } },
                { ParseConstant.MaxCIPConnections, (k, val, number) => { return new SingleFieldEntry<UINTField>(k, val, 0); } },
                { ParseConstant.MaxConsumersPerMcast, (k, val, number) => { return new SingleFieldEntry<UINTField>(k, val, 0); } },
            };
        }

        #endregion

        #region SectionBase メンバー

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            #region アルゴリズム

            // Repeated Dispose calls return here without calling the base again.
            if (m_disposed)
            {
                return;
            }

            // Entry references are released only on explicit disposal, not on the finalizer path.
            if (disposing)
            {
                m_tSpecList = null;
                m_maxCIPConnections = null;
                m_maxConsumersPerMcast = null;
            }

            m_disposed = true;

            base.Dispose(disposing);

            #endregion
        }

        /// <summary>
        /// Performs a parsing.
        /// </summary>
        /// <returns>State of Parsing process.</returns>
        internal override ParseState Parse()
        {
            #region アルゴリズム

            // A failed base parse is returned unchanged, and no field below is assigned.
            ParseState ret = base.Parse();

            if (ret != ParseState.Normal)
            {
                return ret;
            }

            try
            {
                m_tSpecList = ExtractionEntry<TSpecEntry>();

                EntryBase entry = null;
                // The lookup uses the constant as key. If the stored entry has another type the
                // cast throws, and the catch turns that into SystemError.
                if (EntryDictionary.TryGetValue(ParseConstant.MaxCIPConnections, out entry))
                {
                    m_maxCIPConnections = (SingleFieldEntry<UINTField>)entry;
                }

                // The same out variable is reused. An absent key leaves the property as it was
                // rather than resetting it, so a repeated Parse can keep an older value.
                if (EntryDictionary.TryGetValue(ParseConstant.MaxConsumersPerMcast, out entry))
                {
                    m_maxConsumersPerMcast = (SingleFieldEntry<UINTField>)entry;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }

            return ParseState.Normal;

            #endregion
        }


        /// <summary>
        /// 指定されたキーワードに該当するEntryクラスを作成する
        /// </summary>
        /// <param name="key">Entry key.</param>
        /// <param name="fieldstringList">Field strings.</param>
        /// <param name="entry">Created entry.</param>
        /// <returns>Parsing result.</returns>
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                // No field strings means nothing to build: the result is Normal with a null entry.
                if (fieldstringList == null || fieldstringList.Count == 0)
                {
                    entry = null;
                    return ParseState.Normal;
                }

                if (m_creates == null)
                {
                    entry = null;
                    return ParseState.SystemError;
                }

                string keyword = null;
                int number;
                // The key is split into keyword and number, and a failing split ends creation with
                // its own state.
                ParseState state = ParseEntryKeyword(key, out keyword, out number);
                if (state != ParseState.Normal)
                {
                    entry = null;
                    return state;
                }

                Func<string, List<string>, int, EntryBase> func = null;
                // Table factories receive the full key; keywords not in the table go to the base
                // factory below.
                if (m_creates.TryGetValue(keyword, out func))
                {
                    entry = func(key, fieldstringList, number);
                    return ParseState.Normal;
                }

                state = base.CreateEntry(key, fieldstringList, out entry);
                if (state != ParseState.Normal)
                {
                    entry = null;
                    return state;
                }
            }
            catch (Exception)
            {
                // Any exception during creation maps to SystemError and a null entry.
                entry = null;
                return ParseState.SystemError;
            }

            return ParseState.Normal;
        }
        #endregion
    }
}
