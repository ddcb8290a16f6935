/*
 * Parses the CONNECTION MANAGER section into three typed entry lists: connections, proxy
 * connections and proxied connections. It then links connection entries to the PARAMS and ASSEMBLY
 * sections. Parse must succeed before the other calls: it fills the lists by extracting entries of
 * each type. GetConnectionEntry looks up one connection by its number, and the two SetReference
 * overloads walk ConnectionList only. Only the Connection keyword has its own factory here; other
 * keywords go to the base class's CreateEntry. Dispose drops all three lists.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ConnectionManagerSection : SectionBase
    {
        private List<ConnectionEntry> m_connectionList;
        private List<ProxyConnectionEntry> m_proxyConnectionList;
        private List<ProxiedConnectionEntry> m_proxiedConnectionList;

        public List<ConnectionEntry> ConnectionList
        {
            get
            {
                return this.m_connectionList;
            }
        }

        public List<ProxyConnectionEntry> ProxyConnectionList
        {
            get
            {
                return this.m_proxyConnectionList;
            }
        }

        public List<ProxiedConnectionEntry> ProxiedConnectionList
        {
            get
            {
                return this.m_proxiedConnectionList;
            }
        }

        internal ConnectionManagerSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        /// <summary>
        /// Keyword-to-factory map with case-insensitive lookup on the bare keyword. It holds only
        /// the Connection factory, so every other keyword is left to base.CreateEntry.
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates
                 = new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
        {
            {ParseConstant.Connection, (k, val, number)=> 
                {
                    return new ConnectionEntry(k, val, number);     
                }
            },
        };

        private bool m_disposed;
        protected override void Dispose(bool disposing)
        {
            if (this.m_disposed)
            {
                return;
            }

            if (disposing)
            {
                this.m_connectionList = null;
                this.m_proxyConnectionList = null;
                this.m_proxiedConnectionList = null;
            }

            this.m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the first connection whose EntryNumber equals entryNumber; with duplicate
        /// numbers, the earliest in list order wins. A missing number is not an error, and neither
        /// is a list that is still null because Parse has not run. In both cases the result is
        /// Normal with a null entry, so callers must check the out value as well as the state.
        /// </summary>
        public ParseState GetConnectionEntry(int entryNumber, out ConnectionEntry cConnectionEntry)
        {
            cConnectionEntry = null;
            try
            {
                ConnectionEntry workEntry = null;
                if (null != this.m_connectionList)
                {
                    int index = this.m_connectionList.FindIndex(x => x.EntryNumber == entryNumber);
                    if (-1 != index)
                    {
                        workEntry = this.m_connectionList[index];
                    }
                    else
                    {
                        workEntry = null;
                    }
                    cConnectionEntry = workEntry;
                }
            }
            catch
            {
                cConnectionEntry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        // CONNECTION MANAGER節のParse
        internal override ParseState Parse()
        {
            // A failing base parse is returned unchanged, and the lists are not touched.
            ParseState result = base.Parse();
            if (ParseState.Normal != result)
            {
                return result;
            }

            // The three lists are filled in order. If one extraction throws, the result is
            // SystemError, and lists filled earlier keep their new values.
            try
            {
                // ConnectionList
                this.m_connectionList = this.ExtractionEntry<ConnectionEntry>();

                // ProxyConnectionList
                this.m_proxyConnectionList = this.ExtractionEntry<ProxyConnectionEntry>();

                // ProxiedConnectionList
                this.m_proxiedConnectionList = this.ExtractionEntry<ProxiedConnectionEntry>();
 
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
                // No field strings means no entry. This returns Normal with a null entry rather
                // than an error.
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
                // The bare keyword picks the factory. The number and the full key are passed to
                // the entry's constructor.
                ParseState parseResult = ParseEntryKeyword(key, out onlyKeyword, out numberKey);
                if (ParseState.Normal != parseResult)
                {
                    entry = null;
                    return parseResult;
                }
                Func<string, List<string>,int, EntryBase> workCreateFunc = null;
                if (m_creates.TryGetValue(onlyKeyword, out workCreateFunc))
                {
                    entry = workCreateFunc(key, fieldstringList, numberKey);
                    return ParseState.Normal;
                }
                else
                {
                    // Keywords with no factory here, meaning anything other than Connection, are
                    // created by the base class. If it fails, its entry is discarded.
                    parseResult = base.CreateEntry(key, fieldstringList, out entry);
                    if (ParseState.Normal != parseResult)
                    {
                        entry = null;
                        return parseResult;
                    }
                }
            }
            catch(Exception)
            {
                entry = null;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }

        /// <summary>
        /// Resolves each connection's references against the PARAMS section in list order and stops
        /// at the first non-Normal result. If ConnectionList is null, the foreach throws and the
        /// result is SystemError.
        /// </summary>
        internal ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                ParseState result = ParseState.Normal;
                
                foreach (ConnectionEntry entry in this.ConnectionList)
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

        /// <summary>
        /// Same walk as the PARAMS overload, but against the ASSEMBLY section. Both overloads touch
        /// only ConnectionList, not the proxy or proxied lists.
        /// </summary>
        internal ParseState SetReference(AssemblySection cAssemblySection)
        {
            try
            {
                ParseState result = ParseState.Normal;
                
                foreach (ConnectionEntry entry in this.ConnectionList)
                {
                    result = entry.SetReference(cAssemblySection);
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
