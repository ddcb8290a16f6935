/*
 * Parses the [Device] and [File] sections of an EDS file into typed single-field entries, with one
 * SectionBase subclass per section. Each class has a static, case-insensitive table that maps an
 * entry keyword to a constructor for that keyword's field type. CreateEntry uses the table to turn
 * a keyword and its list of field strings into an entry, and passes keywords that are not in the
 * table to the base class. Parse runs base.Parse first, then copies the entries it needs from the
 * inherited EntryDictionary into private fields. It returns FileParseError when a required entry
 * is absent or out of range, and SystemError when an exception escapes. Dispose drops the field
 * references once, then hands on to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// EDS[Device] Class
    /// </summary>
    public class DeviceSection : SectionBase
    {
        // Member variables 
        /// <summary>Field of VendCode</summary>
        private SingleFieldEntry<UINTField> m_vendCode;
        /// <summary>Field of VendName</summary>
        private SingleFieldEntry<STRINGField> m_vendName;
        /// <summary>Field of ProdType</summary>
        private SingleFieldEntry<UINTField> m_prodType;
        /// <summary>Field of ProdTypeStr</summary>
        private SingleFieldEntry<STRINGField> m_prodTypeStr;
        /// <summary>Field of ProdCode</summary>
        private SingleFieldEntry<UINTField> m_prodCode;
        /// <summary>Field of MajRev</summary>
        private SingleFieldEntry<USINTField> m_majRev;
        /// <summary>Field of MinRev</summary>
        private SingleFieldEntry<USINTField> m_minRev;
        /// <summary>Field of ProdName</summary>
        private SingleFieldEntry<STRINGField> m_prodName;
        /// <summary>Field of Catalog</summary>
        private SingleFieldEntry<STRINGField> m_catalog;
        /// <summary>Field of ExcludeFromAdapterRackConnection</summary>
        private SingleFieldEntry<STRINGField> m_ExcludeFromAdapterRackConnection;
        /// <summary>Field of Icon</summary>
        private SingleFieldEntry<STRINGField> m_icon;
        /// <summary>Field of IconContents</summary>
        private SingleFieldEntry<STRINGField> m_iconContents;

        // constructor
        static DeviceSection()
        {
            // Entry Function Set
            m_creates = new Dictionary<string, Func<string, List<string>, EntryBase>>(StringComparer.OrdinalIgnoreCase){ 
            {ParseConstant.VendCode, (k, val) => new SingleFieldEntry<UINTField>(k,val)},
            {ParseConstant.VendName, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.ProdType, (k, val) => new SingleFieldEntry<UINTField>(k,val)},
            {ParseConstant.ProdTypeStr, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.ProdCode, (k, val) => new SingleFieldEntry<UINTField>(k,val)},
            {ParseConstant.MajRev, (k, val) => new SingleFieldEntry<USINTField>(k,val)},
            {ParseConstant.MinRev, (k, val) => new SingleFieldEntry<USINTField>(k,val)},
            {ParseConstant.ProdName, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.Catalog, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.ExcludeFromAdapterRackConnection, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.Icon, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.IconContents, (k, val) => new SingleFieldEntry<STRINGField>(k,val)}};
        }
        
        // Member variable access method
        /// <summary>Property of VendCode</summary>
        public SingleFieldEntry<UINTField> VendCode { get { return m_vendCode; } }

        /// <summary>Property of VendName</summary>
        public SingleFieldEntry<STRINGField> VendName { get { return m_vendName; } }

        /// <summary>Property of ProdType</summary>
        public SingleFieldEntry<UINTField> ProdType { get { return m_prodType; } }

        /// <summary>Property of ProdTypeStr</summary>
        public SingleFieldEntry<STRINGField> ProdTypeStr { get { return m_prodTypeStr; } }

        /// <summary>Property of ProdCode</summary>
        public SingleFieldEntry<UINTField> ProdCode { get { return m_prodCode; } }

        /// <summary>Property of MajRev</summary>
        public SingleFieldEntry<USINTField> MajRev { get { return m_majRev; } }

        /// <summary>Property of MinRev</summary>
        public SingleFieldEntry<USINTField> MinRev { get { return m_minRev; } }

        /// <summary>Property of ProdName</summary>
        public SingleFieldEntry<STRINGField> ProdName { get { return m_prodName; } }

        /// <summary>Property of Catalog</summary>
        public SingleFieldEntry<STRINGField> Catalog { get { return m_catalog; } }

        /// <summary>Property of ExcludeFromAdapterRackConnection</summary>
        public SingleFieldEntry<STRINGField> ExcludeFromAdapterRackConnection { get { return m_ExcludeFromAdapterRackConnection; } }

        /// <summary>Property of Icon</summary>
        public SingleFieldEntry<STRINGField> Icon { get { return m_icon; } }

        /// <summary>Property of IconContents</summary>
        public SingleFieldEntry<STRINGField> IconContents { get { return m_iconContents; } }

        // member functions
        internal DeviceSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        // For dispose processing
        /// <summary>For dispose processing</summary>
        private bool m_disposed = false;

        // for Create Entrys
        /// <summary>Factory of Entry</summary>
        private static Dictionary<string, Func<string, List<string>, EntryBase>> m_creates;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether included in IDispose</param>
        protected override void Dispose(bool disposing)
        {
            // Makes Dispose run its body only once: a second call returns here, so the fields are
            // not touched again and base.Dispose is not called a second time.
            if (m_disposed == true)
            {
                return;
            }

            // References are cleared only on an explicit dispose (disposing true); when false,
            // only the flag is set and the base still runs.
            if (disposing == true)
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

            // The flag is set before the base call, so any nested call back into this method
            // during base.Dispose stops at the guard above.
            m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build Parse Result of Entry in Structure
        /// </summary>
        /// <returns>Parse Result</returns>
        internal override ParseState Parse()
        {
            // The base pass runs first; if it returns anything other than Normal, that state is
            // returned as is and none of this section's fields are assigned.
            ParseState ret = base.Parse();
            if (ret != ParseState.Normal)
            {
                return ret;
            }

            // A failed cast (an entry stored under a known key but not of the expected generic
            // type) or any other exception is caught below and reported as SystemError, not
            // FileParseError.
            try
            {
                // Shared by every lookup below; each TryGetValue overwrites it, and it is only
                // read when the lookup succeeds.
                EntryBase ent = null;
                
                // VendCode
                if (EntryDictionary.TryGetValue(ParseConstant.VendCode, out ent) == true)
                {
                    // Each required entry follows this pattern: take it if present, then return
                    // FileParseError if the field is still null. The first missing required key
                    // decides the result, and the fields after it stay unassigned.
                    m_vendCode = (SingleFieldEntry<UINTField>)ent;
                }
                if (m_vendCode == null)
                {
                    return ParseState.FileParseError;
                }
                
                // VendName
                if (EntryDictionary.TryGetValue(ParseConstant.VendName, out ent) == true)
                {
                    m_vendName = (SingleFieldEntry<STRINGField>)ent;
                }
                if (m_vendName == null)
                {
                    return ParseState.FileParseError;
                }
                
                // ProdType
                if (EntryDictionary.TryGetValue(ParseConstant.ProdType, out ent) == true)
                {
                    // ProdType has to be read before the MajRev check below, because its value
                    // chooses that check's lower bound.
                    m_prodType = (SingleFieldEntry<UINTField>)ent;
                }
                if (m_prodType == null)
                {
                    return ParseState.FileParseError;
                }

                // ProdTypeStr
                if (EntryDictionary.TryGetValue(ParseConstant.ProdTypeStr, out ent) == true)
                {
                    m_prodTypeStr = (SingleFieldEntry<STRINGField>)ent;
                }
                if (m_prodTypeStr == null)
                {
                    return ParseState.FileParseError;
                }

                // ProdCode
                if (EntryDictionary.TryGetValue(ParseConstant.ProdCode, out ent) == true)
                {
                    m_prodCode = (SingleFieldEntry<UINTField>)ent;
                }
                if (m_prodCode == null)
                {
                    return ParseState.FileParseError;
                }
                
                // MajRev
                if (EntryDictionary.TryGetValue(ParseConstant.MajRev, out ent) == true)
                {
                    // MajRev is both required and range-checked; the range is [majMin, majMax],
                    // with both ends inclusive.
                    m_majRev = (SingleFieldEntry<USINTField>)ent;
                }
                if (m_majRev == null)
                {
                    return ParseState.FileParseError;
                }
                // check value
                byte majMin = 0;
                // The upper bound is the same for every product type; only the lower bound depends
                // on ProdType.
                byte majMax = 127;
                // Embedded components may report major revision 0; every other product type needs
                // at least 1. Example: a ProdType equal to EmbeddedComponent with MajRev 0 passes,
                // while any other ProdType with MajRev 0 fails.
                if (ProdTypeConstant.EmbeddedComponent == m_prodType.Field.Value)
                {
                    majMin = 0;
                }
                else
                {
                    majMin = 1;
                }
                // Example: MajRev 128 is above 127 and returns FileParseError whatever the
                // ProdType; MajRev 5 passes for any ProdType.
                if (m_majRev.Field.Value < majMin || majMax < m_majRev.Field.Value)
                {
                    return ParseState.FileParseError;
                }

                // MinRev
                if (EntryDictionary.TryGetValue(ParseConstant.MinRev, out ent) == true)
                {
                    // MinRev is required but, unlike MajRev, only its presence is checked here,
                    // not its range.
                    m_minRev = (SingleFieldEntry<USINTField>)ent;
                }
                if (m_minRev == null)
                {
                    return ParseState.FileParseError;
                }

                // ProdName
                if (EntryDictionary.TryGetValue(ParseConstant.ProdName, out ent) == true)
                {
                    m_prodName = (SingleFieldEntry<STRINGField>)ent;
                }
                // ProdName is the last required entry. The four entries after it are optional and
                // stay null when absent, without affecting the result.
                if (m_prodName == null)
                {
                    return ParseState.FileParseError;
                }

				// Catalog
                if (EntryDictionary.TryGetValue(ParseConstant.Catalog, out ent) == true)
                {
                    // Catalog is optional; callers reading the Catalog property must allow for
                    // null.
                    m_catalog = (SingleFieldEntry<STRINGField>)ent;
                }

                // ExcludeFromAdapterRackConnection
                if (EntryDictionary.TryGetValue(ParseConstant.ExcludeFromAdapterRackConnection, out ent) == true)
                {
                    m_ExcludeFromAdapterRackConnection = (SingleFieldEntry<STRINGField>)ent;
                }

                // Icon
                if (EntryDictionary.TryGetValue(ParseConstant.Icon, out ent) == true)
                {
                    // Icon and IconContents are looked up independently; neither is required for
                    // the other to be kept.
                    m_icon = (SingleFieldEntry<STRINGField>)ent;
                }

                // IconContents
                if (EntryDictionary.TryGetValue(ParseConstant.IconContents, out ent) == true)
                {
                    m_iconContents = (SingleFieldEntry<STRINGField>)ent;
                }
            }
            catch (Exception)
            {
                // Other(Overflow etc.), System Error.
                return ParseState.SystemError;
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
            // The out parameter is cleared at the start, so it stays null on every early return
            // unless a factory or the base call assigns it.
            entry = null;
            try
            {
                // A keyword with no field strings is not treated as an error. Normal is returned
                // with a null entry, so no entry is produced for that keyword.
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
                    // m_creates is assigned only in the static constructor; this branch reports
                    // SystemError if the table is absent.
                    return ParseState.SystemError;
                }
                
                // Create Entry Instance
                Func<string, List<string>, EntryBase> createEntry = null;
                // Matching ignores case because the table was built with
                // StringComparer.OrdinalIgnoreCase, so "vendcode" and "VendCode" reach the same
                // factory. Any exception thrown while constructing the entry is caught below as
                // SystemError.
                if (m_creates.TryGetValue(key, out createEntry) == true)
                {
                    // Generate instance.
                    entry = createEntry(key, fieldstringList);
                    return ParseState.Normal;
                }
                else
                {
                    // Base class method call (Unknown access)
                    ParseState parseState = base.CreateEntry(key, fieldstringList, out entry);
                    // Keywords outside the table go to SectionBase.CreateEntry. A Normal result
                    // falls through to the final return and keeps whatever entry the base
                    // supplied; any other state discards it.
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
                // Exceptions from a factory lambda or from the base call end here, with the entry
                // set to null.
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }
    }

    /// <summary>
    /// EDS[File] Class
    /// </summary>
    public class FileSection : SectionBase
    {
        // Member variables 
        /// <summary>Field of DescText</summary>
        private SingleFieldEntry<STRINGField> m_descText;
        /// <summary>Field of CreateDate</summary>
        private SingleFieldEntry<UnknownField> m_createDate;
        /// <summary>Field of CreateTime</summary>
        private SingleFieldEntry<UnknownField> m_createTime;
        /// <summary>Field of ModDate</summary>
        private SingleFieldEntry<UnknownField> m_modDate;
        /// <summary>Field of ModTime</summary>
        private SingleFieldEntry<UnknownField> m_modTime;
        /// <summary>Field of Revision</summary>
        private SingleFieldEntry<EDSREVISIONField> m_revision;
        /// <summary>Field of HomeURL</summary>
        private SingleFieldEntry<UnknownField> m_homeURL;
        /// <summary>Field of Exclude</summary>
        private SingleFieldEntry<STRINGField> m_exclude;

        // constructor
        static FileSection()
        {
            // Entry Function Set
            m_creates = new Dictionary<string, Func<string, List<string>, EntryBase>>(StringComparer.OrdinalIgnoreCase){ 
            {ParseConstant.DescText, (k, val) => new SingleFieldEntry<STRINGField>(k,val)},
            {ParseConstant.CreateDate, (k, val) => new SingleFieldEntry<UnknownField>(k,val)},
            {ParseConstant.CreateTime, (k, val) => new SingleFieldEntry<UnknownField>(k,val)},
            {ParseConstant.Revision, (k, val) => new SingleFieldEntry<EDSREVISIONField>(k,val)},
            {ParseConstant.ModDate, (k, val) => new SingleFieldEntry<UnknownField>(k,val)},
            {ParseConstant.ModTime, (k, val) => new SingleFieldEntry<UnknownField>(k,val)},
            {ParseConstant.HomeURL, (k, val) => new SingleFieldEntry<UnknownField>(k,val)},
            {ParseConstant.Exclude, (k, val) => new SingleFieldEntry<STRINGField>(k,val)}};
        }

        // Member variable access method
        /// <summary>Property of DescText</summary>
        public SingleFieldEntry<STRINGField> DescText { get { return m_descText; } }

        /// <summary>Property of CreateTime</summary>
        public SingleFieldEntry<UnknownField> CreateTime { get { return m_createTime; } }

        /// <summary>Property of ModTime</summary>
        public SingleFieldEntry<UnknownField> ModTime { get { return m_modTime; } }

        /// <summary>Property of Revision</summary>
        public SingleFieldEntry<EDSREVISIONField> Revision { get { return m_revision; } }

        /// <summary>Property of Exclude</summary>
        public SingleFieldEntry<STRINGField> Exclude { get { return m_exclude; } }

        /// <summary>Property of ModDate</summary>
        public SingleFieldEntry<UnknownField> ModDate { get { return m_modDate; } }

        /// <summary>Property of HomeURL</summary>
        public SingleFieldEntry<UnknownField> HomeURL { get { return m_homeURL; } }

        // member functions
        internal FileSection(string keyword, Dictionary<string, string> stringValueDictionary)
            : base(keyword, stringValueDictionary)
        {
        }

        // For dispose processing
        /// <summary>For dispose processing</summary>
        private bool m_disposed = false;

        // for Create Entrys
        /// <summary>Factory of Entry</summary>
        private static Dictionary<string, Func<string, List<string>, EntryBase>> m_creates;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether included in IDispose</param>
        protected override void Dispose(bool disposing)
        {
            // The same run-once guard as in DeviceSection.Dispose: a repeated call neither clears
            // fields nor reaches base.Dispose.
            if (m_disposed == true)
            {
                return;
            }

            // Managed references are dropped only on an explicit dispose, never on the
            // disposing-false path.
            if (disposing == true)
            {
                m_descText = null;
                m_createDate = null;
                m_createTime = null;
                m_modDate = null;
                m_modTime = null;
                m_revision = null;
                m_homeURL = null;
                m_exclude = null;
            }

            // The flag is set before the base call for the same reason as in DeviceSection: a
            // nested call stops at the guard.
            m_disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build Parse Result of Entry in Structure
        /// </summary>
        /// <returns>Parse Result</returns>
        internal override ParseState Parse()
        {
            // Base parsing must succeed first; its non-Normal state is passed straight back, and
            // no [File] fields are assigned.
            ParseState ret = base.Parse();
            if (ret != ParseState.Normal)
            {
                return ret;
            }

            // As in DeviceSection.Parse, a failed cast or any other exception below becomes
            // SystemError.
            try
            {
                EntryBase ent = null;

                // DescText
                if (EntryDictionary.TryGetValue(ParseConstant.DescText, out ent) == true)
                {
                    // DescText, CreateDate, CreateTime and Revision are required and checked in
                    // that order; the first one missing returns FileParseError.
                    m_descText = (SingleFieldEntry<STRINGField>)ent;
                }
                if (m_descText == null)
                {
                    return ParseState.FileParseError;
                }

                // CreateDate
                if (EntryDictionary.TryGetValue(ParseConstant.CreateDate, out ent) == true)
                {
                    // CreateDate, CreateTime, ModDate, ModTime and HomeURL are all held as
                    // SingleFieldEntry<UnknownField>, matching the factory table.
                    m_createDate = (SingleFieldEntry<UnknownField>)ent;
                }
                if (m_createDate == null)
                {
                    return ParseState.FileParseError;
                }

                // CreateTime
                if (EntryDictionary.TryGetValue(ParseConstant.CreateTime, out ent) == true)
                {
                    m_createTime = (SingleFieldEntry<UnknownField>)ent;
                }
                if (m_createTime == null)
                {
                    return ParseState.FileParseError;
                }

                // Revision
                if (EntryDictionary.TryGetValue(ParseConstant.Revision, out ent) == true)
                {
                    // Revision is the only [File] entry typed as EDSREVISIONField; an entry of
                    // another type under this key fails the cast and ends in SystemError.
                    m_revision = (SingleFieldEntry<EDSREVISIONField>)ent;
                }
                if (m_revision == null)
                {
                    // Revision is the last required entry; after this check, Parse can only return
                    // Normal or SystemError.
                    return ParseState.FileParseError;
                }

                // ModDate
                if (EntryDictionary.TryGetValue(ParseConstant.ModDate, out ent) == true)
                {
                    // From ModDate on, every entry is optional: a missing one leaves its field
                    // null and Parse still returns Normal.
                    m_modDate = (SingleFieldEntry<UnknownField>)ent;
                }

                // ModTime
                if (EntryDictionary.TryGetValue(ParseConstant.ModTime, out ent) == true)
                {
                    m_modTime = (SingleFieldEntry<UnknownField>)ent;
                }

                // HomeURL
                if (EntryDictionary.TryGetValue(ParseConstant.HomeURL, out ent) == true)
                {
                    // HomeURL is optional and, like the date and time entries, stored as
                    // UnknownField.
                    m_homeURL = (SingleFieldEntry<UnknownField>)ent;
                }

                // Exclude
                if (EntryDictionary.TryGetValue(ParseConstant.Exclude, out ent) == true)
                {
                    // Exclude is optional and is the only optional [File] entry stored as a
                    // STRINGField.
                    m_exclude = (SingleFieldEntry<STRINGField>)ent;
                }
            }
            catch (Exception)
            {
                // Other(Overflow etc.), System Error.
                return ParseState.SystemError;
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
            // As in DeviceSection.CreateEntry, the out parameter starts as null so that every
            // early return leaves no entry.
            entry = null;
            try
            {
                // An empty or null field list produces no entry but still counts as success, so
                // parsing goes on.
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
                    // m_creates is assigned only in the static constructor; this branch reports
                    // SystemError if the table is absent.
                    return ParseState.SystemError;
                }

                // Create Entry Instance
                Func<string, List<string>, EntryBase> createEntry = null;
                // Lookup is case-insensitive through OrdinalIgnoreCase. Example: "revision"
                // selects the EDSREVISIONField factory, just as "Revision" does.
                if (m_creates.TryGetValue(key, out createEntry) == true)
                {
                    // Generate instance.
                    entry = createEntry(key, fieldstringList);
                    return ParseState.Normal;
                }
                else
                {
                    // Base class method call (Unknown access)
                    ParseState parseState = base.CreateEntry(key, fieldstringList, out entry);
                    // Keywords the [File] table does not know go to the base class; only a
                    // non-Normal base result clears the entry and is returned.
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
                // Any exception from creating the entry, whether in a factory lambda or in the
                // base call, is reported as SystemError.
                return ParseState.SystemError;
            }

            // Normal
            return ParseState.Normal;
        }
    }
}
