using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// EDS[Groups] Class
    /// </summary>
    public class GroupsSection : SectionBase
    {
        // Member variables 
        /// <summary>Group list</summary>
        private List<GroupEntry> m_groupList = null;

        // member functions
        internal GroupsSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        // For dispose processing
        /// <summary>For dispose processing</summary>
        private bool m_disposed = false;

        // for Create Entrys
        /// <summary>Factory of Entry</summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates;

        /// <summary>
        /// Property of Group list
        /// </summary>
        public List<GroupEntry> GroupList
        {
            // Null until Parse has run successfully, and null again after Dispose.
            get { return m_groupList; }
        }

        /// <summary>
        /// The factory takes an extra number, the index that ParseEntryKeyword splits off the
        /// keyword, so numbered Group entries map to one GroupEntry builder.
        /// </summary>
        static GroupsSection()
        {
            // Entry Function Set
            m_creates = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase){
              {ParseConstant.Group, (k, val, number) => new GroupEntry(k, val, number)}};

        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether included in IDispose</param>
        protected override void Dispose(bool disposing)
        {
            if (m_disposed == true)
            {
                return;
            }

            if (disposing == true)
            {
                // Releasing the list lets the group entries be collected; GroupList returns null
                // afterwards.
                m_groupList = null;

            }

            m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build Parse Result of Entry in Structure
        /// </summary>
        /// <returns>Parse Result</returns>
        internal override ParseState Parse()
        {
            // Basiek operation of base class Parse
            ParseState ret = base.Parse();
            if (ret != ParseState.Normal)
            {
                return ret;
            }

            try
            {
                // Collects every GroupEntry built during base parsing, whatever its number; an
                // exception here is treated as a file error, not a system error.
                m_groupList = ExtractionEntry<GroupEntry>();
            }
            catch (Exception)
            {
                // Unlike the Device and File sections, a failure here is reported as
                // FileParseError.
                return ParseState.FileParseError;
            }

            // Normal
            return ParseState.Normal;
        }

        /// <summary>
        /// Create Entry
        /// </summary>
        /// <param name="key">Entry keyword</param>
        /// <param name="fieldstringList">Field string list of Entry come from EDS file</param>
        /// <param name="entry">Class that implements the IEntry interface(Return parameter)</param>
        /// <returns>Parse Result</returns>
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                // An entry with no fields is skipped without error.
                if (fieldstringList == null || fieldstringList.Count == 0)
                {
                    // This Entry is null. Stop parsing.
                    entry = null;
                    return ParseState.Normal;
                }
                // Check Factory's dictionary
                if (m_creates == null)
                {
                    // Can not create instance.
                    entry = null;
                    return ParseState.SystemError;
                }
                // Parse the keyword, [Group] is a keyword
                string keyWordP = null;
                int number;
                // The keyword is split into its base name and number before lookup, so the factory
                // is keyed by the base name only; a keyword that cannot be split stops creation
                // with that state.
                ParseState state = ParseEntryKeyword(key, out keyWordP, out number);
                if (state != ParseState.Normal)
                {
                    entry = null;
                    return state;
                }
                // 如果[Groups]中声明了可以处理Entry的类型，调用工厂类生成它。
                // Create Entry Instance
                Func<string, List<string>, int, EntryBase> createEntry = null;
                // The full key, not the base name, is passed to the entry so it keeps its original
                // keyword together with its number.
                if (m_creates.TryGetValue(keyWordP, out createEntry) == true)
                {
                    // Generate instance.
                    entry = createEntry(key, fieldstringList, number);
                    return ParseState.Normal;
                }
                else
                {
                    // Base class method call (Unknown access)
                    ParseState parseState = base.CreateEntry(key, fieldstringList, out entry);
                    if (parseState != ParseState.Normal)
                    {
                        entry = null;
                        return parseState;
                    }
                }
            }
            catch (Exception)
            {
                // Can not create instance.
                entry = null;
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }
    }
}
