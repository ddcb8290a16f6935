/*
 * Parses the capacity section of the file into typed entries. CreateEntry builds one entry per key
 * by looking up the bare keyword in a static creator table and otherwise deferring to the base
 * section. After the base parse succeeds, Parse gathers all TSpec entries into a list and looks up
 * the two connection limits in EntryDictionary. The public properties stay null until Parse has
 * succeeded, and Dispose clears them again.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Holds the TSpec entries and the two single-value connection limits of the capacity section.
    /// </summary>
    public class CapacitySection : SectionBase
    {
        private List<TSpecEntry> m_tSpecList;

        /// <summary>
        /// Stays null when the section has no MaxCIPConnections key, because Parse assigns it only
        /// when the dictionary lookup succeeds. Callers must test for null before reading it.
        /// </summary>
        private SingleFieldEntry<UINTField> m_maxCIPConnections;

        /// <summary>
        /// Like the field above, this is left null when its keyword is absent from the section.
        /// </summary>
        private SingleFieldEntry<UINTField> m_maxConsumersPerMcast;

        public List<TSpecEntry> TSpecList
        {
            get
            {
                return this.m_tSpecList;
            }
        }

        public SingleFieldEntry<UINTField> MaxCIPConnections
        {
            get
            {
                return this.m_maxCIPConnections;
            }
        }

        public SingleFieldEntry<UINTField> MaxConsumersPerMcast
        {
            get
            {
                return this.m_maxConsumersPerMcast;
            }
        }

        internal CapacitySection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        /// <summary>
        /// The table is shared by every instance. Its comparer ignores case, so a keyword spelled
        /// in any mix of upper and lower case finds the same creator.
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates
                 = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
        {
            {ParseConstant.TSpec, (k, val, number)=> 
                {
                    return new TSpecEntry(k, val, number);     
                }
            },
             {ParseConstant.MaxCIPConnections, (k, val, number)=>
                 {
                     // These two limits are single keywords, so the number from the key is ignored
                     // and 0 is always passed.
                     return new SingleFieldEntry<UINTField>(k, val, 0);
                 }
             },
             {ParseConstant.MaxConsumersPerMcast, (k, val, number)=>
                 {
                     return new SingleFieldEntry<UINTField>(k, val, 0);
                 }
             }
        };

        /// <summary>
        /// Guards Dispose so that a second call returns at once and base.Dispose runs only once.
        /// </summary>
        private bool m_disposed;

        protected override void Dispose(bool disposing)
        {
            if (this.m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // free managed resources
                // TSpecEntryList
                this.m_tSpecList = null;
                // MaxCIPConnectionsEntry
                this.m_maxCIPConnections = null;
                // MaxConsumersPerMcastEntry
                this.m_maxConsumersPerMcast = null;
            }

            // set falg
            this.m_disposed = true;
            // Runs after this section's own fields are cleared. It is reached whether disposing is
            // true or false.
            base.Dispose(disposing);
        }

        // CAPACITY節のParse
        internal override ParseState Parse()
        {
            // A failing base parse returns its state unchanged, and the lists are not touched. On
            // a first call they therefore stay null.
            ParseState result = base.Parse();
            if (ParseState.Normal != result)
            {
                return result;
            }

            try
            {
                // TSpecList
                this.m_tSpecList = this.ExtractionEntry<TSpecEntry>();

                // One holder serves both lookups. Each assignment is guarded by its own
                // TryGetValue, so a stale value is never assigned.
                EntryBase workEntry = null;
                // MaxCIPConnections
                if(this.EntryDictionary.TryGetValue(ParseConstant.MaxCIPConnections, out workEntry))
                {
                    // The cast throws if the stored entry has another type. The catch below turns
                    // that into SystemError.
                    this.m_maxCIPConnections = (SingleFieldEntry<UINTField>)workEntry;
                }

                // MaxConsumersPerMCast
                if (this.EntryDictionary.TryGetValue(ParseConstant.MaxConsumersPerMcast, out workEntry))
                {
                    this.m_maxConsumersPerMcast = (SingleFieldEntry<UINTField>)workEntry;
                }
            }
            catch (Exception)
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        // キーワードに沿ったエントリを作成し返却する
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                // A key with no fields gives no entry and still returns Normal.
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

                string onlyKeyword = null;
                int numberKey = 0;
                // A bad numbered key is passed back as is, so the caller sees the exact parse
                // state.
                ParseState parseResult = ParseEntryKeyword(key, out onlyKeyword, out numberKey);
                if (ParseState.Normal != parseResult)
                {
                    entry = null;
                    return parseResult;
                }
                Func<string, List<string>, int, EntryBase> workCreateFunc = null;

                // Only the table keywords get typed entries. Any other keyword goes to the base
                // class.
                if (m_creates.TryGetValue(onlyKeyword, out workCreateFunc))
                {
                    // The creator receives the full key, not the bare keyword, together with the
                    // number split from it.
                    entry = workCreateFunc(key, fieldstringList, numberKey);
                    return ParseState.Normal;
                }
                else
                {
                    // If the base returns Normal, control falls through to the final Normal return
                    // with whatever entry the base set, which may be null.
                    parseResult = base.CreateEntry(key, fieldstringList, out entry);
                    if (ParseState.Normal != parseResult)
                    {
                        entry = null;
                        return parseResult;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one thrown inside an entry constructor, clears the
                // entry and reports SystemError.
                entry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
