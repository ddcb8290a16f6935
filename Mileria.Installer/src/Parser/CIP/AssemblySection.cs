/*
 * Parses the ASSEMBLY section into two typed entry lists and then links each entry to the PARAMS
 * section. CreateEntry overrides the base hook so that Assem and AssemExa keywords build
 * AssemEntry and AssemExaEntry objects. Parse runs the base section parse and then pulls those
 * objects out by type into the two lists. SetReference walks both lists, so it must come after
 * Parse; before that the lists are null, and the resulting exception is reported as SystemError.
 * Dispose drops both lists and then lets the base class dispose.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class AssemblySection : SectionBase
    {
        private List<AssemEntry> m_AssemList;
        private List<AssemExaEntry> m_AssemExaList;

        public List<AssemEntry> AssemList
        {
            get
            {
                return this.m_AssemList;
            }
        }

        public List<AssemExaEntry> AssemExaList
        {
            get
            {
                return this.m_AssemExaList;
            }
        }

        internal AssemblySection(string keyword, 
                                        Dictionary<string, string> stringValueDictionary) 
                                     : base(keyword, stringValueDictionary)
        {

        }
        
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
                // AssemList
                this.m_AssemList = null;

                // AssemExaList
                this.m_AssemExaList = null;
            }

            // set falg
            this.m_disposed = true;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Factory table keyed by the bare keyword without its number, compared case-insensitively.
        /// Each lambda gets the full key, the field strings and the parsed number. Keywords not in
        /// the table fall through to base.CreateEntry.
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates
                 = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
        {
            {ParseConstant.Assem, (k, val, number)=> 
                {
                    return new AssemEntry(k, val, number);     
                }
            },

            {ParseConstant.AssemExa, (k, val, number)=> 
                {
                    return new AssemExaEntry(k, val, number);     
                }
            }
        };

        // ASSEMBLYセクションのPARSE
        internal override ParseState Parse()
        {
            // The base parse must succeed first. Any non-Normal state is passed straight back, and
            // both lists are left as they were.
            ParseState result = base.Parse();
            if (ParseState.Normal != result)
            {
                return result;
            }

            try
            {
                // AssemList
                this.m_AssemList = this.ExtractionEntry<AssemEntry>();

                // AssemExaList
                this.m_AssemExaList = this.ExtractionEntry<AssemExaEntry>();

                // Removes from AssemList every entry whose keyword contains the AssemExa keyword
                // text, so those entries are kept only in AssemExaList. The test is a substring
                // match, so any keyword that merely contains that text is dropped as well.
                this.m_AssemList = this.m_AssemList.FindAll(x => !(x.Keyword.Contains(ParseConstant.AssemExa)));
            }
            catch (Exception)
            {
                // Any exception during extraction is reported as SystemError. A list assigned
                // before the failure keeps its new value.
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
                // A key with no field strings produces no entry but still counts as success, so
                // the caller gets Normal with a null entry.
                if( fieldstringList == null || fieldstringList.Count == 0)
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
                // Splits the key into its bare keyword and its number. The bare keyword chooses
                // the factory, but the created entry receives the full key. A failure state is
                // returned as-is.
                ParseState parseResult = ParseEntryKeyword(key, out onlyKeyword, out numberKey);
                if (ParseState.Normal != parseResult)
                {
                    entry = null;
                    return parseResult;
                }
                Func<string, List<string>, int, EntryBase> workCreateFunc = null;

                if (m_creates.TryGetValue(onlyKeyword, out workCreateFunc))
                {
                    entry = workCreateFunc(key, fieldstringList, numberKey);
                    return ParseState.Normal;
                }
                else
                {
                    // Keywords without a factory here are handed to the base implementation. Its
                    // entry is kept on success and cleared on failure.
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
                entry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// Asks each AssemEntry, then each AssemExaEntry, to resolve its references against the
        /// given PARAMS section. It stops at the first non-Normal result, so later entries stay
        /// unresolved. Exceptions, including a null list when Parse has not run, become
        /// SystemError.
        /// </summary>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                ParseState result = ParseState.Normal;

                // Assemセクションに紐付いているExcessBytesをセットする。
                foreach (AssemEntry entry in this.AssemList)
                {
                    result = entry.SetReference(cParamsSection);
                    if (ParseState.Normal != result)
                    {
                        return result;
                    }
                }
                // AssemExaセクションに紐付いているExcessBytesをセットする。
                foreach (AssemExaEntry entry in this.AssemExaList)
                {
                    result = entry.SetReference(cParamsSection);
                    if (ParseState.Normal != result)
                    {
                        return result;
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }

}
