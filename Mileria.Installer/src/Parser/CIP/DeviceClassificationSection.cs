/*
 * Parses the DEVICE CLASSIFICATION section into a list of class entries and answers whether a
 * given classification name appears in any of them. Parse fills ClassList after the base parse.
 * IsSupportedClass then scans every classification string of every entry. The nested
 * PublicClassification class holds a classification name as a constant that callers can pass in.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class DeviceClassificationSection : SectionBase
    {
        /// <summary>
        /// Holds a classification name to pass to IsSupportedClass, which compares names without
        /// regard to case.
        /// </summary>
        public static class PublicClassification
        {
            public static readonly string EhterNetIP = "EtherNetIP";
        }

        private List<ClassEntry> m_classList;

        public List<ClassEntry> ClassList
        {
            get
            {
                return this.m_classList;
            }
        }


        internal DeviceClassificationSection(string keyword, Dictionary<string, string> stringValueDictionary) 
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
                // ClassList
                this.m_classList = null;
            }

            // set falg
            this.m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Single-entry factory table: the Class keyword, matched case-insensitively, builds a
        /// ClassEntry. Other keywords go to base.CreateEntry.
        /// </summary>
        private static Dictionary<string, Func<string, List<string>, int, EntryBase>> m_creates = 
                 new Dictionary<string, Func<string, List<string>, int, EntryBase>>(StringComparer.OrdinalIgnoreCase)
        {
            {ParseConstant.Class, (k, val, number)=> 
                {
                    return new ClassEntry(k, val, number);     
                }
            }
        };

        // DEVICE CLASSIFICATIONセクションのPARSE
        internal override ParseState Parse()
        {
            // Here the base parse runs inside the try. Any exception, whether from the base parse
            // or from extraction, is reported as FileParseError rather than SystemError.
            try
            {
                ParseState result = base.Parse();
                if (ParseState.Normal != result)
                {
                    return result;
                }

                this.m_classList = this.ExtractionEntry<ClassEntry>();
            }
            catch
            {
                return ParseState.FileParseError;
            }
            return ParseState.Normal;
        }

        // キーワードに沿ったエントリを作成し返却する
        protected override ParseState CreateEntry(string key, List<string> fieldstringList, out EntryBase entry)
        {
            entry = null;
            try
            {
                // An empty or null field list gives no entry and returns Normal.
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
                // The bare keyword selects the factory. The full key and the parsed number are
                // passed to the entry.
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
                    // Fallback for keywords with no factory. A failing base result clears the
                    // entry.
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

        // 対応する機器分類かを返す
        public ParseState IsSupportedClass(string keyword, out bool isSupported)
        {
            // Sets isSupported to true when keyword equals any non-null classification value of
            // any entry, using an ordinal, case-insensitive comparison. A null or empty keyword
            // returns SystemError. A null ClassList also returns SystemError, because the foreach
            // throws and the catch maps it. The break leaves only the inner loop, so later entries
            // are still scanned, but once isSupported is true it stays true.
            isSupported = false;
            try
            {
                if (string.IsNullOrEmpty(keyword))
                {
                    isSupported = false;
                    return ParseState.SystemError;
                }

                isSupported = false;
                foreach (ClassEntry entry in this.ClassList)
                {
                    foreach (STRINGField classification in entry.ClassificationList)
                    {
                        if (null != classification)
                        {
                            if (string.Compare(keyword, classification.Value, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                isSupported = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                isSupported = false;
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }



    }
}
